/*
 * Represents a sequence region that must have at least two alleles, and builds its quality window:
 * a list of dispensations taken from the in-phase regions of the linked region chain.
 * GetQualityWindowPeaks walks backwards through every earlier subsequence, collecting non-repeated
 * dispensations of in-phase regions and counting those with a positive ideal intensity.
 * AddTrailingQualityDispensations then walks forwards from this region and keeps adding until both
 * the minimum peak count and the requested number of trailing dispensations are reached. An
 * optional bool mask, indexed by global dispensation position, removes peaks from the window.
 * Other methods list the constant-peak flags and scale factors of this region's own dispensations.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    [Serializable]
    public class OutOfPhaseRegion : SequenceRegion
    {
        #region Constructors and Init
        /// <summary>
        /// New Region where all the workers are created, based on sequenceToAnalyze and the dispensationOrder
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to examine, e.g. [A/C]</param>
        /// <param name="dispensationOrder">The dispensation order, e.g. "ACTG"</param>
        public OutOfPhaseRegion(Sequence sequenceToAnalyze, string dispensationOrder)
            : base(sequenceToAnalyze, dispensationOrder)
        {
            // The base constructor has already filled m_alleles by dispensing the sequence, so
            // this check sees the real allele count. A region with fewer than two alleles is
            // rejected.
            if (m_alleles.Count < 2)
            {
                throw new SequenceException(ExceptionMessages.NotValidVariableRegion);
            }
        }
        #endregion

        #region methods

        public override object Clone()
        {
            return ObjectCloner<OutOfPhaseRegion>.CreateDeepCopy(this);                        
        }
        /// <summary>
        /// A peak is excluded only when a mask is given, the position lies inside it and its entry
        /// is false. A null mask or a position past its end keeps the peak.
        /// </summary>
        private static bool IsQualityPeak(SequenceDispensation disp, bool[] userDefinedQualityWindowPeaks, int globalIdx)
        {
            if (userDefinedQualityWindowPeaks != null && globalIdx < userDefinedQualityWindowPeaks.Length && !userDefinedQualityWindowPeaks[globalIdx])
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts dispensations whose ideal intensity is positive. GetIdealIntensity returns -1 for
        /// peaks that differ between alternatives, so those never count.
        /// </summary>
        private static int NumberOfNonZeroQualityPeaks(List<SequenceDispensation> currentWindowList)
        {
            int numberOfNonZeroPeaks = 0;
            foreach (SequenceDispensation sqD in currentWindowList)
            {
                if (sqD.GetIdealIntensity() > 0)
                {
                    numberOfNonZeroPeaks++;
                }
            }
            return numberOfNonZeroPeaks;
        }

        /// <summary>
        /// One flag per dispensation of this region, in dispensation order.
        /// </summary>
        public List<bool> GetConstantPeaksInRegion()
        {
            List<bool> retList = new List<bool>();
            foreach (SequenceDispensation d in this)
            {
                retList.Add(d.IsConstantPeak());
            }
            return retList;
        }

        public  List<SequenceDispensation> GetQualityWindowPeaks(bool[] userDefinedQualityWindowPeaks,
                                                                            int nrOfIncludedDispsAfterVariableRegion, 
                                                                            int minimumNumberOfPeaksInWindow)
        {
            int numberOfNonZeroPeaks = 0;
            char prevDisp = '\0';
            int globalIdx = this.GetStartPosition() - 1;
            SequenceDispensation currentDispensation = null;
            List<SequenceDispensation> currentWindowList = new List<SequenceDispensation>();
            SubSequence ssPrev = this;
            // Walks back to the first subsequence of the chain; only in-phase regions contribute,
            // and other subsequence types are passed over.
            while (ssPrev.Previous != null)
            {
                ssPrev = ssPrev.Previous;
                // globalIdx starts at the global position of the region's last dispensation. It is
                // decremented once per dispensation below, skipped ones included, so it stays
                // aligned with the mask.
                globalIdx = ssPrev.GetStartPosition() + ssPrev.Length - 1;
                if (ssPrev is InPhaseRegion)
                {
                    InPhaseRegion inPhRegion = ssPrev as InPhaseRegion;
                    for (int iph = ssPrev.Length - 1; iph >= 0; iph--)
                    {
                        // prevDisp is the nucleotide dispensed just before the current one. That
                        // is the previous entry of this region, or, for the first entry, the last
                        // dispensation of the preceding region, or '\0' when there is none.
                        prevDisp = '\0';
                        if (iph > 0)
                        {
                            prevDisp = inPhRegion[iph - 1].Dispensation;
                        }
                        else
                        {
                            SequenceRegion preRegion = ssPrev.Previous as SequenceRegion;
                            if (preRegion != null && preRegion.Length > 0)
                            {
                                prevDisp = preRegion[preRegion.Length - 1].Dispensation;
                            }
                        }
                        currentDispensation = inPhRegion[iph];
                        // A dispensation equal to the one before it is skipped. Example with order
                        // "ACCT" read backwards: T (preceded by C) is taken, the second C
                        // (preceded by C) is skipped, the first C (preceded by A) is taken, and A
                        // is compared with the preceding region.
                        if (currentDispensation.Dispensation != prevDisp)
                        {
                            if (currentDispensation.GetIdealIntensity() > 0)
                            {
                                numberOfNonZeroPeaks++;
                            }
                            if (IsQualityPeak(currentDispensation, userDefinedQualityWindowPeaks, globalIdx))
                            {
                                // Inserting at the front keeps the list in forward order although
                                // the walk runs backwards.
                                currentWindowList.Insert(0,currentDispensation);
                            }
                        }
                        globalIdx--;
                    }
                }
            }
            // The count of positive peaks found before this region is passed on, so the forward
            // walk knows how many more it needs.
            AddTrailingQualityDispensations(currentWindowList, this, userDefinedQualityWindowPeaks, nrOfIncludedDispsAfterVariableRegion, minimumNumberOfPeaksInWindow, numberOfNonZeroPeaks);
            
            return currentWindowList;
        }

        private void AddTrailingQualityDispensations(List<SequenceDispensation> currentWindowList, 
                                                            OutOfPhaseRegion outOfPhaseRegion, 
                                                            bool[] userDefinedQualityWindowPeaks, 
                                                            int nrOfIncludedDispsAfterVariableRegion, 
                                                            int minimumNumberOfPeaksInWindow,
                                                            int nrOfQualifiedQualityPeaksLargerThanZero)
        {
            SubSequence currentSubSeq = outOfPhaseRegion;
            bool isLastOutOfPhaseRegion = false;
            // When this region is followed by exactly one in-phase region that ends the chain, all
            // of that region's non-repeated dispensations are visited regardless of the count
            // limits.
            if (currentSubSeq.Next != null && currentSubSeq.Next is InPhaseRegion && currentSubSeq.Next.Next == null)
            {
                isLastOutOfPhaseRegion = true;
            }
            SequenceDispensation currentDispensation = null;
            // Starts at this region and follows Next; only in-phase regions add dispensations. The
            // walk continues while fewer than minimumNumberOfPeaksInWindow positive peaks are
            // counted or fewer than nrOfIncludedDispsAfterVariableRegion dispensations have been
            // examined. Example: minimum 3, already 3 counted, include 2: it examines two
            // non-repeated dispensations and stops. With only 1 counted, it keeps going until 3
            // positive peaks are seen or the chain ends.
            for (int trailingIdx = 0;(currentSubSeq != null) && 
                                     (nrOfQualifiedQualityPeaksLargerThanZero < minimumNumberOfPeaksInWindow ||
                                     (trailingIdx < nrOfIncludedDispsAfterVariableRegion || isLastOutOfPhaseRegion)); currentSubSeq = currentSubSeq.Next)
            {
                if (currentSubSeq is InPhaseRegion)
                {
                    SequenceRegion preRegion = currentSubSeq.Previous as SequenceRegion;
                    // The first dispensation of a trailing in-phase region is compared with the
                    // last dispensation of the region before it.
                    char prevDisp = preRegion.Length > 0 ? preRegion[preRegion.Length - 1].Dispensation : '\0';
                    InPhaseRegion inPhRegion = (InPhaseRegion)currentSubSeq;
                    // The same stop condition is checked for each dispensation, so the walk can
                    // end in the middle of a region.
                    for (int iph = 0; (iph < currentSubSeq.Length) && 
                                      (nrOfQualifiedQualityPeaksLargerThanZero < minimumNumberOfPeaksInWindow ||
                                      (trailingIdx < nrOfIncludedDispsAfterVariableRegion || isLastOutOfPhaseRegion)); iph++)
                    {
                        currentDispensation = inPhRegion[iph];
                        if (currentDispensation.Dispensation != prevDisp)
                        {
                            if (currentDispensation.GetIdealIntensity() > 0)
                            {
                                nrOfQualifiedQualityPeaksLargerThanZero++;
                            }
                            // Here the mask is indexed by the dispensation's GlobalPosition, which
                            // is the sum of the lengths of all earlier subsequences plus its local
                            // position.
                            if (IsQualityPeak(currentDispensation, userDefinedQualityWindowPeaks, currentDispensation.GlobalPosition))
                            {
                                currentWindowList.Add(currentDispensation);
                            }
                            // trailingIdx counts every non-repeated dispensation examined, whether
                            // or not the mask kept it.
                            trailingIdx++;
                        }
                        // Updated for skipped dispensations too, so a run such as C, C, C is
                        // compared link by link.
                        prevDisp = currentDispensation != null ? currentDispensation.Dispensation : '\0';
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the quality window, this keeps repeated dispensations and covers every region
        /// from the chain start up to this one. The mask filters only in-phase regions; all
        /// dispensations of other regions, this one included, are kept. The result is in forward
        /// order.
        /// </summary>
        public List<SequenceDispensation> GetAllQualityPeaksBeforeAndInRegion(bool[] userDefinedQualityWindowPeaks)
        {
            SequenceDispensation d;
            List<SequenceDispensation> retList = new List<SequenceDispensation>();
            int globalIdx = this.GetStartPosition() - 1;
            
            for (SubSequence ss = this; ss != null; ss = ss.Previous)
            {
                globalIdx = ss.GetStartPosition() + ss.Length - 1;
                // Every subsequence in the chain must be a SequenceRegion here, otherwise the cast
                // throws InvalidCastException.
                SequenceRegion region = (SequenceRegion)ss;
                for (int idx = region.Length - 1; idx >= 0; idx--)
                {
                    d = region[idx];
                    if (region is InPhaseRegion)
                    {
                        if (IsQualityPeak(d, userDefinedQualityWindowPeaks, globalIdx))
                        {
                            retList.Insert(0, d);
                        }
                    }
                    else
                    {
                        retList.Insert(0, d);
                    }
                    globalIdx--;
                }
            }
            
            return retList;
        }

        public double GetAverageScaleFactor()
        {
            double retVal = 0;
            for (int dispIdx = 0; dispIdx < Length; dispIdx++)
            {
                // Each factor is divided by Length before adding, so the loop yields the mean:
                // factors 1.0 and 3.0 give 0.5 + 1.5 = 2.0. An empty region returns 0 without
                // dividing. GetScaleFactor throws when the alternatives disagree at a position.
                retVal += this[dispIdx].GetScaleFactor() / Length;
            }
            return retVal;
        }

        public double[] GetScaleFactors()
        {
            // One entry per dispensation of this region, in order.
            double[] retVal = new double[Length];
            for (int dispIdx = 0; dispIdx < Length; dispIdx++)
            {
                retVal[dispIdx] = this[dispIdx].GetScaleFactor();
            }
            return retVal;
        }
        #endregion
    }
}

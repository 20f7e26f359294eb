/*
 * Works out which peaks in a CpG theoretical histogram play each role in later quality checks.
 * Calculate combines five boolean masks: scale peaks and quality peaks, both from base class
 * helpers, plus the two bisulfite control masks built here. Both bisulfite masks depend on the
 * sequence direction, which is taken from the first CpGRegion in the histogram. When no direction
 * can be found, both bisulfite masks stay all false. Nothing is cached between calls, so the
 * static methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    public class CpGDetermineUseOfPeaksAnalysis : DetermineUseOfPeaksAnalysis
    {
        public CpGDetermineUseOfPeaksAnalysis() : base() { }

        public static CpGDetermineUseOfPeaksResult Calculate(CpGDetermineUseOfPeaksInData inData,
            CpGDetermineUseOfPeaksParameters parameters)
        {
            // Each mask is indexed by the dispensation's global position in the histogram.
            bool[] scalePeaks = GetScalePeaks(inData.TheoreticalHistogram,
                inData.RealPeaks, parameters);

            bool[] allQualityPeaks;
            bool[] allQualityPeaksExcludingScale;
            GetAllQualityPeaks(inData.TheoreticalHistogram, parameters,
                out allQualityPeaks, out allQualityPeaksExcludingScale);

            bool[] bisulfiteTreatmentControls =
                GetBisulfiteTreatmentControls(inData.TheoreticalHistogram, parameters);

            // This mask marks where a control could go, whereas the previous mask marks the blank
            // dispensations in use as controls.
            bool[] possibleBisulfiteTreatmentControlsPositions =
                GetPossibleBisulfiteControlsPositions(inData.TheoreticalHistogram,
                parameters);
            
            return new CpGDetermineUseOfPeaksResult(scalePeaks, allQualityPeaks,
                allQualityPeaksExcludingScale, bisulfiteTreatmentControls, 
                possibleBisulfiteTreatmentControlsPositions);
        }

        /// <summary>
        /// Walks only the dispensations whose ideal intensity is above zero. It keeps the previous,
        /// current and next such peak in last, cur and next, and blank dispensations are skipped
        /// over. For example, if ForwardBisulfiteControlPosition were 'C' and the positive peaks
        /// read C G C A, the first C is followed by G and left unmarked, while the second C is
        /// followed by A and marked.
        /// </summary>
        private static bool[] GetPossibleBisulfiteControlsPositions(
            TheoreticalHistogram theoreticalHistogram,
            CpGDetermineUseOfPeaksParameters parameters)
        {
            int len = theoreticalHistogram.Length;

            bool[] result = new bool[len];

            // With Unknown direction no position is marked.
            SequenceDirection direction = GetSequenceDirection(theoreticalHistogram);

            if (direction == SequenceDirection.Forward
                || direction == SequenceDirection.Reverse)
            {
                SequenceDispensation cur = null;
                SequenceDispensation last = null;
                SequenceDispensation next = null;
                for (int i = 0; i < len; i++)
                {
                    if (theoreticalHistogram[i].GetIdealIntensity() > 0.0)
                    {
                        last = cur;
                        // On the first positive peak next is still null, so the current entry is
                        // used. After that, next already holds this same entry, because it was
                        // found as the first positive peak after the previous one.
                        cur = next ?? theoreticalHistogram[i];
                        int j = i + 1;
                        next = j < len ? theoreticalHistogram[j] : null;
                        while (next != null)
                        {
                            if (next.GetIdealIntensity() > 0.0)
                            {
                                break;
                            }
                            j++;
                            next = j < len ? theoreticalHistogram[j] : null;
                        }

                        if (direction == SequenceDirection.Forward)
                        {
                            if (cur.Dispensation == parameters.ForwardBisulfiteControlPosition)
                            {
                                // A forward control candidate at the last positive peak has no
                                // following G, so it is accepted.
                                if (next == null)
                                {
                                    result[cur.GlobalPosition] = true;
                                }
                                else if (next.Dispensation != 'G')
                                {
                                    result[cur.GlobalPosition] = true;
                                }
                            }
                        }
                        else
                        {
                            if (cur.Dispensation == parameters.ReverseBisulfiteControlPosition)
                            {
                                // In the reverse direction the peak before is checked for 'C'
                                // instead, and the first positive peak is accepted.
                                if (last == null)
                                {
                                    result[cur.GlobalPosition] = true;
                                }
                                else if (last.Dispensation != 'C')
                                {
                                    result[cur.GlobalPosition] = true;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Marks the blank dispensations of the direction's control nucleotide, letting the user's
        /// choices override the default of true.
        /// </summary>
        private static bool[] GetBisulfiteTreatmentControls(
            TheoreticalHistogram theoreticalHistogram,
            CpGDetermineUseOfPeaksParameters parameters)
        {
            bool[] result = new bool[theoreticalHistogram.Length];

            char? controlNucleotide =
                GetBisulfiteTreatmentControlNucleotide(theoreticalHistogram, parameters);
            // A null nucleotide means Unknown direction, so the mask stays all false.
            if (controlNucleotide != null)
            {
                List<SequenceDispensation> dispensations =
                    theoreticalHistogram.GetBlankDispensations(
                    Convert.ToChar(controlNucleotide));

                bool[] userDefinedBisulfiteControls =
                    parameters.UserDefinedBisulfiteControls;

                foreach (SequenceDispensation dispensation in dispensations)
                {
                    int idx = dispensation.GlobalPosition;
                    // A user value is used only when the array exists and covers the index. For
                    // example, with a user array of length 5, a blank at index 3 takes the user's
                    // value, but a blank at index 7 is marked true.
                    result[idx] = userDefinedBisulfiteControls != null
                        && idx < userDefinedBisulfiteControls.Length ?
                        userDefinedBisulfiteControls[idx] :
                        true;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the direction is neither Forward nor Reverse.
        /// </summary>
        private static char? GetBisulfiteTreatmentControlNucleotide(
            TheoreticalHistogram theoreticalHistogram,
            CpGDetermineUseOfPeaksParameters parameters)
        {
            SequenceDirection direction = GetSequenceDirection(theoreticalHistogram);

            char? result = null;

            if (direction == SequenceDirection.Forward)
            {
                result = parameters.ForwardBisulfiteControl;
            }
            else if (direction == SequenceDirection.Reverse)
            {
                result = parameters.ReverseBisulfiteControl;
            }

            return result;
        }

        private static SequenceDirection GetSequenceDirection(
            TheoreticalHistogram theoreticalHistogram)
        {
            SequenceDirection result = SequenceDirection.Unknown;
            // Only the first CpGRegion counts, and the rest of the regions are ignored.
            foreach (SequenceRegion region in theoreticalHistogram.Regions)
            {
                if (region is CpGRegion)
                {
                    result = ((CpGRegion) region).GetDirection();
                    break;
                }
            }

            return result;
        }
    }
}

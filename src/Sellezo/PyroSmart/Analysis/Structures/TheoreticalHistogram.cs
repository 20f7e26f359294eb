using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Collections.Generic;
using PririRa.Exceptions;
using PririRa.Utils;

namespace PririRa.Analysis.Structures
{
#if ANALYSIS_DUPLICATE_COPY // one copy built: the PririRa TheoreticalHistogram stands in PririRa/Analysis/Structures/TheoreticalHistogram.cs
    /// <summary>
    /// Class representing the theoretical output of the pyros sequence analysis.
    /// </summary>
    [Serializable]
    public class TheoreticalHistogram : ICloneable, IConstrainable<IConstraint<TheoreticalHistogram>>, IEnumerable
    {
        /// <summary>
        /// This caps the number of out-of-phase allele combinations. Going over it aborts
        /// construction with an out-of-phase error.
        /// </summary>
        const int m_maxNrOfOutOfPhaseAlleles = 32;

        SubSequenceCollection m_regions = new SubSequenceCollection();
        protected List<IConstraint<TheoreticalHistogram>> m_constraints = new List<IConstraint<TheoreticalHistogram>>();
        char? m_bisulfiteControl = null;
        AnalysisQuality m_generalQuality = new AnalysisQuality();
        double m_templateScaleFactor;

        /// <summary>
        /// Initializes a new instance of the TheoreticalHistogram class
        /// </summary>
        public TheoreticalHistogram()
        {
        }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TheoreticalHistogram class
        /// </summary>
        /// <param name="sequenceToAnalyze"></param>
        /// <param name="dispensationOrder"></param>
        public TheoreticalHistogram(string sequenceToAnalyze, string dispensationOrder)
            : this(new Sequence(sequenceToAnalyze), dispensationOrder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TheoreticalHistogram class
        /// </summary>
        /// <param name="sequenceToAnalyze"></param>
        /// <param name="dispensationOrder"></param>
        public TheoreticalHistogram(Sequence sequenceToAnalyze, string dispensationOrder)
        {
            string bufferDO, binDO;
            // Only the buffer form of the dispensation order drives construction, and the second
            // converted form is discarded.
            AnalysisUtils.ConvertDispensationOrders(dispensationOrder, out bufferDO, out binDO);
            this.SetTheoreticalHistogram(sequenceToAnalyze, bufferDO);
        }

        /// <summary>
        /// Initializes a new instance of the TheoreticalHistogram class
        /// </summary>
        /// <param name="sequenceToAnalyze"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="bisulfiteControl"></param>
        public TheoreticalHistogram(string sequenceToAnalyze, string dispensationOrder, char? bisulfiteControl)
            : this(new Sequence(sequenceToAnalyze), dispensationOrder, bisulfiteControl)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TheoreticalHistogram class
        /// </summary>
        /// <param name="sequenceToAnalyze"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="bisulfiteControl"></param>
        public TheoreticalHistogram(Sequence sequenceToAnalyze, string dispensationOrder, char? bisulfiteControl)
        {
            m_bisulfiteControl = bisulfiteControl;

            string bufferDO, binDO;
            AnalysisUtils.ConvertDispensationOrders(dispensationOrder, out bufferDO, out binDO);
            this.SetTheoreticalHistogram(sequenceToAnalyze, bufferDO);
        }

        /// <summary>
        /// Initializes a new instance of the TheoreticalHistogram class
        /// </summary>
        /// <param name="regions">A collection of regions that represent the TeoreticalHistogram</param>
        public TheoreticalHistogram(SubSequenceCollection regions)
        {
            // The given collection is used as is, not copied, so later changes to it show up in
            // this histogram.
            m_regions = regions;
        }
        #endregion


        /// <summary>
        /// Sets the theoretical histogram from out of a given sequence and dispensation order.
        /// </summary>
        /// <param name="sequenceToAnalyze"></param>
        /// <param name="dispensationOrder"></param>
        private void SetTheoreticalHistogram(Sequence sequenceToAnalyze, string dispensationOrder)
        {
            // The work is done on clones so the caller's sequence is never changed by the inserted
            // empty part or by the mode switch.
            Sequence tmp_sequenceToAnalyze = (Sequence)sequenceToAnalyze.Clone();
            // An empty conserved part is placed at the front so region positions start at
            // subsequence 1.
            tmp_sequenceToAnalyze.SubSequences.Insert(0, new ConservedSequence(String.Empty));
            AlleleCombinations combinations = new AlleleCombinations(tmp_sequenceToAnalyze);
            combinations.MaxNrOfOutOfPhaseAlleles = m_maxNrOfOutOfPhaseAlleles;
            // Regions start at subsequence 1, offset 0, which is the first real part after the
            // inserted empty one.
            SequencePosition regionStart = new SequencePosition(1, 0);
            Sequence tmp_sequenceToAnalyzeAlleles = (Sequence)tmp_sequenceToAnalyze.Clone();
            // This copy is kept in allele mode and is used only to step positions forward, while
            // the other copy supplies the region contents.
            tmp_sequenceToAnalyzeAlleles.SetRepresentationMode(RepresentationMode.ALLELES);
            SequencePosition prevInPhasePos = null;
            bool prevDispensationFinished = false;

            try
            {
                // A sequence with no parts produces no regions at all.
                if (tmp_sequenceToAnalyze.Count > 0) //Contains sequence
                {
                    string dispensations = String.Empty;
                    bool previousInPhase = true;
                    foreach (char nucleotide in dispensationOrder)
                    {
                        bool hasStored = false;								//  True if a region has been added already

                        // The position is taken before dispensing, so a region can end at the last
                        // in-phase point reached before this nucleotide.
                        prevInPhasePos = combinations.LastInPhasePosition;	// Saves the position of the latest in-phase allele combination
                        prevDispensationFinished = combinations.Dispensate(nucleotide, out bool drop);
                        // The combinations are compressed before the count check so that
                        // duplicates are not counted against the limit.
                        combinations.Compress();

                        if (combinations.Alleles.Count > m_maxNrOfOutOfPhaseAlleles)
                        {
                            throw new ToManyAllelesException(WarningMessages.OutOfPhaseError);
                        }

                        // On the step where phase is lost, the in-phase run so far is stored as a
                        // constant region ending at the last in-phase position.
                        if (!combinations.IsInPhase && previousInPhase != false)	// just out of phase
                        {
                            regionStart = SaveConstantRegion(tmp_sequenceToAnalyze, combinations, tmp_sequenceToAnalyzeAlleles, dispensations, regionStart, combinations.LastInPhasePosition);
                            dispensations = String.Empty;
                            previousInPhase = combinations.IsInPhase;
                            combinations.SetInPhaseStatus(drop);
                            combinations.Compress();
                        }
                        else if (drop)					// just in phase again
                        {
                            // A drop while staying in phase closes the constant region up to the
                            // previous position and then stores this single nucleotide as an
                            // out-of-phase region.
                            if (previousInPhase && combinations.IsInPhase)
                            {
                                regionStart = SaveConstantRegion(tmp_sequenceToAnalyze, combinations, tmp_sequenceToAnalyzeAlleles, dispensations, regionStart, prevInPhasePos);
                                regionStart = SaveOutOfPhaseRegion(tmp_sequenceToAnalyze, combinations, regionStart, tmp_sequenceToAnalyzeAlleles, combinations.LastOutOfPhaseRegionType, prevDispensationFinished, nucleotide.ToString());
                                dispensations = String.Empty;
                                previousInPhase = combinations.IsInPhase;
                                combinations.SetInPhaseStatus(drop);
                                combinations.Compress();
                                hasStored = true;
                            }
                        }

                        // Conversion controls are checked on every dispensation, and they can also
                        // store regions and clear the pending dispensations.
                        hasStored |= SetConversionControls(tmp_sequenceToAnalyze
                                                          , combinations
                                                          , ref regionStart
                                                          , tmp_sequenceToAnalyzeAlleles
                                                          , prevInPhasePos
                                                          , ref dispensations
                                                          , previousInPhase
                                                          , nucleotide);

                        // A nucleotide already written into a region is not added to the pending
                        // dispensations, so it is not counted twice.
                        if (!hasStored)
                        {
                            dispensations += nucleotide;
                        }

                        // When phase is regained, the pending dispensations, including this
                        // nucleotide, become one out-of-phase region.
                        if (combinations.IsInPhase && !previousInPhase)    // Out of phase and not in phase any more
                        {
                            regionStart = SaveOutOfPhaseRegion(tmp_sequenceToAnalyze, combinations, regionStart, tmp_sequenceToAnalyzeAlleles, combinations.LastOutOfPhaseRegionType, prevDispensationFinished, dispensations);
                            dispensations = String.Empty;
                        }

                        previousInPhase = combinations.IsInPhase;   // saves the current phase situation for comparison next time

                        // if latest sequence position has been passed, save region
                        SequencePosition nextPosition = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);
                        // Once no allele position follows the last in-phase one, the rest is
                        // stored and regionStart moves past the end, which becomes null.
                        if (regionStart != null && nextPosition == null)
                        {
                            AddLastRegion(tmp_sequenceToAnalyze, combinations, regionStart, prevDispensationFinished, dispensations, previousInPhase);
                            regionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);
                            dispensations = String.Empty;
                        }
                    }

                    //save the remaining dispensations
                    if (dispensations.Length > 0)
                    {
                        AddLastRegion(tmp_sequenceToAnalyze, combinations, regionStart, prevDispensationFinished, dispensations, previousInPhase);
                    }
                }
            }
            catch (AnalysisException ae)
            {
                // Analysis and constraint exceptions are passed on without being wrapped. Writing
                // "throw ae" resets their stack trace.
                throw ae;
            }
            catch (SequenceConstraintException se)
            {
                throw se;
            }
            catch (ToManyAllelesException me)
            {
                // Too many alleles is reported as an analysis error that carries the out-of-phase
                // message.
                throw new AnalysisException(WarningMessages.OutOfPhaseError, me);
            }
            catch (Exception ex)
            {
                throw new AnalysisException(ExceptionMessages.ErrorCreatingTheoHist, ex);
            }
        }

        private SequencePosition SaveOutOfPhaseRegion(Sequence tmp_sequenceToAnalyze, AlleleCombinations combinations, SequencePosition regionStart, Sequence tmp_sequenceToAnalyzeAlleles, RegionType regionType, bool dispensationFinished, string dispensations)
        {
            SequencePosition retVal = (SequencePosition)regionStart.Clone();

            // The region runs from regionStart to the last in-phase position, and the next start
            // is the allele position after it.
            Sequence seq = tmp_sequenceToAnalyze.SubSequence(regionStart, combinations.LastInPhasePosition);
            retVal = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);

            // With no dispensations no region is stored, but the returned start still advances.
            if (dispensations.Length > 0)
            {
                this.AddRegion(SequenceRegion.CreateRegion(seq,
                                                           dispensations,
                                                           regionType,
                                                           dispensationFinished));
            }

            return retVal;
        }

        private SequencePosition SaveConstantRegion(Sequence tmp_sequenceToAnalyze, AlleleCombinations combinations, Sequence tmp_sequenceToAnalyzeAlleles, string dispensations, SequencePosition regionStart, SequencePosition regionEnd)
        {
            Sequence seq;
            // With no pending dispensations nothing is stored and the start is returned unchanged,
            // as a copy.
            SequencePosition retVal = (SequencePosition)regionStart.Clone(); //Clone to make sure original data not altered


            if (!String.IsNullOrEmpty(dispensations))
            {
                seq = tmp_sequenceToAnalyze.SubSequence(regionStart, regionEnd);
                retVal = tmp_sequenceToAnalyzeAlleles.GetNextPosition(regionEnd);

                if (dispensations.Length > 0)
                {
                    this.AddRegion(SequenceRegion.CreateRegion(seq,
                                                               dispensations,
                                                               RegionType.Constant,
                                                               true));
                }
            }

            return retVal;
        }

        private bool SetConversionControls(Sequence tmp_sequenceToAnalyze, AlleleCombinations combinations, ref SequencePosition regionStart, Sequence tmp_sequenceToAnalyzeAlleles, SequencePosition prevInPhasePos, ref string dispensations, bool previousInPhase, char nucleotide)
        {
            // Without a control nucleotide no conversion-control regions are ever made.
            if (m_bisulfiteControl == null)
            {
                return false;
            }

            if (combinations.IsInPhase)
            {
                if (previousInPhase)
                {
                    // This compares the nucleotide's character code with the nullable char's
                    // value. It only applies while in phase on both this step and the previous
                    // one.
                    if ((Int32)nucleotide == m_bisulfiteControl)
                    {
                        Sequence seq = tmp_sequenceToAnalyze.SubSequence(tmp_sequenceToAnalyzeAlleles.GetNextPosition(prevInPhasePos), combinations.LastInPhasePosition);

                        // The control region is stored only when the dispensation added no
                        // sequence, meaning the control nucleotide gave no incorporation.
                        if (seq.ToString() != String.Empty)
                        {
                            return false;
                        }

                        // The pending constant region is added first, then the control region, so
                        // in Regions they follow the dispensation order.
                        if (!String.IsNullOrEmpty(dispensations))
                        {
                            Sequence constantSeq = tmp_sequenceToAnalyze.SubSequence(regionStart, prevInPhasePos);
                            regionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(prevInPhasePos);

                            if (dispensations.Length > 0)
                            {
                                this.AddRegion(SequenceRegion.CreateRegion(constantSeq,
                                                                           dispensations.ToString(),
                                                                           RegionType.Constant,
                                                                           true));
                            }
                        }

                        this.AddRegion(SequenceRegion.CreateRegion(seq,
                                                                   nucleotide.ToString(),
                                                                   RegionType.Control,
                                                                   true));

                        // The next region starts after the last in-phase position, skipping
                        // whatever the control and constant regions covered.
                        regionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);
                        dispensations = String.Empty;

                        return true;
                    }
                }
            }

            return false;
        }

        private void AddLastRegion(Sequence tmp_sequenceToAnalyze, AlleleCombinations combinations, SequencePosition regionStart, bool dispensationFinished, string dispensations, bool previousInPhase)
        {
            Sequence seq;

            // While in phase with the start inside the sequence, the tail is stored as a constant
            // region ending at the last in-phase position.
            if (previousInPhase && regionStart <= tmp_sequenceToAnalyze.GetLastPosition())
            {
                seq = tmp_sequenceToAnalyze.SubSequence(regionStart, combinations.LastInPhasePosition);
                this.AddRegion(SequenceRegion.CreateRegion(seq,
                                                           dispensations,
                                                           RegionType.Constant,
                                                           dispensationFinished));
                return;
            }

            RegionType regionType = RegionType.Undefined;

            // Otherwise the region covers everything from the start to the end of the sequence.
            seq = tmp_sequenceToAnalyze.SubSequence(regionStart);
            bool parsedPolimorphism = false;
            foreach (SubSequence subSeq in seq.SubSequences)
            {
                if (subSeq is Polymorphism)
                {
                    // The region is typed InDel only when an InDel is the only polymorphism in the
                    // tail. A second polymorphism of any kind makes it Undefined.
                    if ((subSeq is InDel) && (!parsedPolimorphism))
                    {
                        regionType = RegionType.InDel;
                    }
                    else
                    {
                        regionType = RegionType.Undefined;
                    }

                    parsedPolimorphism = true;
                }
            }

            this.AddRegion(SequenceRegion.CreateRegion(seq,
                                                       dispensations,
                                                       regionType,
                                                       dispensationFinished));
        }

        /// <summary>
        /// Gets all the dispensations that have a reducing effect
        /// </summary>
        /// <param name="nucleotide"></param>
        /// <returns></returns>
        public List<SequenceDispensation> GetBlankDispensations(char nucleotide)
        {
            List<SequenceDispensation> retVal = new List<SequenceDispensation>();

            foreach (SequenceDispensation seqDisp in this)
            {
                // Blank means an ideal intensity of exactly 0.0 for this nucleotide, so these
                // dispensations are expected to give no signal.
                if (seqDisp.Dispensation == nucleotide && seqDisp.GetIdealIntensity() == 0.0)
                {
                    retVal.Add(seqDisp);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets all dispensations that have a positive effect
        /// </summary>
        /// <param name="nucleotide"></param>
        /// <returns></returns>
        public List<SequenceDispensation> GetIncorporatedDispensations(char nucleotide)
        {
            List<SequenceDispensation> retVal = new List<SequenceDispensation>();

            foreach (SequenceDispensation seqDisp in this)
            {
                if (seqDisp.Dispensation == nucleotide && seqDisp.GetIdealIntensity() > 0.0)
                {
                    retVal.Add(seqDisp);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Adds a sequenceregion that describes a sequence in terms of the disp-order 
        /// required for the nucleotide to incorporate properly
        /// </summary>
        /// <param name="region"></param>
        public void AddRegion(SequenceRegion region)
        {
            m_regions.Add(region);
        }

        /// <summary>
        /// Gets the DispensationOrder that the TheoreticalHistogram represents.
        /// </summary>
        /// <returns></returns>
        public string GetDispensationOrder()
        {
            string dispOrder = String.Empty;

            // The dispensation orders of the regions are joined in region order, so the result
            // follows the order in which regions were added.
            foreach (SequenceRegion region in this.Regions)
            {
                dispOrder += region.DispensationOrder;
            }
            return dispOrder;
        }

        /// <summary>
        /// Returns a string representation of the sequencedispensations contained in the TheoreticalHistogram
        /// </summary>
        /// <returns></returns>
        public string GetRepresentation()
        {
            string representation = String.Empty;

            foreach (SequenceRegion region in this.Regions)
            {
                representation += region.Representation;
            }
            return representation;
        }

        /// <summary>
        /// Gets the length in-dispensations of the histogram. This is also the length of
        /// the dispensationOrder
        /// </summary>
        public int Length
        {
            get
            {
                int retVal = 0;

                foreach (SequenceRegion region in this.Regions)
                {
                    retVal += region.Length;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Collection of regions that form the totalt TheoreticalHistogram
        /// </summary>
        public SubSequenceCollection Regions
        {
            get { return m_regions; }
        }

        /// <summary>
        /// Gets a Dispensation in the TheoreticalHistogram using a 
        /// dispensation index
        /// </summary>
        public SequenceDispensation this[int idx]
        {
            get
            {
                int count = 0;
                foreach (SequenceRegion region in this.Regions)
                {
                    // The index is global across regions: with region lengths 3 and 4, index 5
                    // maps to position 2 of the second region.
                    if (idx < (count + region.Length))
                    {
                        return region[idx - count];
                    }
                    else
                    {
                        count += region.Length;
                    }
                }
                // A negative index passes the first check and goes to the first region. An index
                // at or beyond Length throws.
                throw new SequenceException(ExceptionMessages.IndexOutOfRangeInTheoHist);
            }
        }

        /// <summary>
        /// The overall quality of the TheoreticalHistogram
        /// </summary>
        public AnalysisQuality GeneralQuality
        {
            get { return this.m_generalQuality; }
            set { this.m_generalQuality = value; }
        }

        /// <summary>
        /// Template scale factor in theoretical histogram
        /// </summary>
        public double TemplateScaleFactor
        {
            get { return this.m_templateScaleFactor; }
            set { this.m_templateScaleFactor = value; }
        }

        /// <summary>
        /// The nucleotide used as bisulfite conversion control, or null if none
        /// </summary>
        public char? BisulfiteControl
        {
            get
            {
                return m_bisulfiteControl;
            }
        }

        /// <summary>
        /// Creates a copy of the TheoreticalHistogram
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Regions and quality are cloned, while the constraint list is a new list holding the
            // same constraint objects. The bisulfite control is not copied.
            TheoreticalHistogram theoretica2 = new TheoreticalHistogram((SubSequenceCollection)m_regions.Clone());
            theoretica2.m_constraints = new List<IConstraint<TheoreticalHistogram>>(m_constraints);
            theoretica2.m_generalQuality = (AnalysisQuality)m_generalQuality.Clone();
            theoretica2.m_templateScaleFactor = m_templateScaleFactor;

            return theoretica2;
        }

        /// <summary>
        /// Validates the TheoreticalHistogram against given constraints.
        /// </summary>
        /// <param name="constraints">Constraints to validate against</param>
        /// <param name="error">The errors produced during validation</param>
        /// <returns>Returns true if the TheoreticalHistogram is successfully validated 
        ///          against the constraints, false otherwise</returns>
        public bool Validate(out ConstraintError error, params IConstraint<TheoreticalHistogram>[] constraints)
        {
            List<SequenceArea> errAreas = new List<SequenceArea>();
            StringCollection errMessages = new StringCollection();
            List<SequenceArea> warnAreas = new List<SequenceArea>();
            StringCollection warnMessages = new StringCollection();
            foreach (IConstraint<TheoreticalHistogram> constraint in constraints)
            {
                bool valid = constraint.Validate(this, out ConstraintResult result);
                if (valid == false)
                {
                    // Results other than ConstraintError or ConstraintWarning are ignored even
                    // when the check fails.
                    if (result is ConstraintError)
                    {
                        errAreas.AddRange(result.Areas);
                        // Duplicate messages are reported once, but all of their areas are kept.
                        if (!errMessages.Contains(result.ErrorMessage))
                            errMessages.Add(result.ErrorMessage);
                    }
                    else if (result is ConstraintWarning)
                    {
                        warnAreas.AddRange(result.Areas);
                        if (!warnMessages.Contains(result.ErrorMessage))
                            warnMessages.Add(result.ErrorMessage);
                    }
                }
            }
            errAreas.Sort(new SequenceAreaComparer());
            warnAreas.Sort(new SequenceAreaComparer());
            // When there are errors, warnings are not reported.
            if (errMessages.Count > 0)
            {
                StringBuilder str = new StringBuilder();
                str.Append(errMessages[0]);
                for (int i = 1; i < errMessages.Count; i++)
                    str.Append(Environment.NewLine + errMessages[i]);
                error = new ConstraintError(str.ToString(), errAreas);
                return false;
            }
            if (warnMessages.Count > 0)
            {
                StringBuilder str = new StringBuilder();
                str.Append(warnMessages[0]);
                for (int i = 1; i < warnMessages.Count; i++)
                    str.Append(Environment.NewLine + warnMessages[i]);
                // Warnings are also returned as a ConstraintError and make validation fail.
                error = new ConstraintError(str.ToString(), warnAreas);
                return false;
            }
            else
            {
                error = null;
                // Validation passes with no constraints, and also when every failing result is of
                // an unhandled type.
                return true;
            }
        }

        /// <summary>
        /// Validates the TheoreticalHistogram against given constraints.
        /// </summary>
        /// <param name="constraints">Constraints to validate against</param>
        /// <returns>Returns true if the TheoreticalHistogram is successfully validated against the constraints, false otherwise</returns>
        public bool Validate(params IConstraint<TheoreticalHistogram>[] constraints)
        {
            ConstraintError error;
            return Validate(out error, constraints);
        }

        private static string FillBlanks(string line, int nrOfBlanks)
        {
            string strLine = line;
            for (int i = 0; i < nrOfBlanks; i++)
            {
                strLine += (' ');
            }
            return strLine;
        }

        private int GetMaxAlleles()
        {
            int max = 0;
            foreach (SequenceRegion subseq in m_regions)
                max = (subseq.Alleles.Count > max) ? subseq.Alleles.Count : max;
            // The largest allele count is rounded up to an odd number: a maximum of 4 gives 5, and
            // 3 stays 3.
            if (max % 2 == 0)
                return max + 1;
            else
                return max;
        }

        /// <summary>
        /// Enumerates all SequenceDispensation structures
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the SequenceDispensation structures in the TheoreticalHistogram</returns>
        public IEnumerator GetEnumerator()
        {
            // Dispensations are yielded region by region, in the same order that the indexer uses.
            foreach (SequenceRegion subregion in this.Regions)
            {
                foreach (SequenceDispensation dispensation in subregion)
                    yield return dispensation;
            }
        }

    }
#endif

    /// <summary>
    /// A constraint that checks that a sequence doesn't contain more
    /// SNPs than a given number.
    /// </summary>
    [Serializable]
    public class RegionConstraint : IConstraint<Sequence>
    {
        private int m_nrOfPolymorphisms;

        /// <summary>
        /// Initializes an instance of the RegionConstraint class
        /// </summary>
        public RegionConstraint(int nrOfPolymorphisms)
        {
            m_nrOfPolymorphisms = nrOfPolymorphisms;
        }

        /// <summary>
        /// Validates the Sequence
        /// </summary>
        /// <param name="sequence"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool Validate(Sequence sequence, out ConstraintResult result)
        {
            List<SequenceArea> errors = new List<SequenceArea>();
            int polymorphisms = 0;
            foreach (SubSequence subSeq in sequence.SubSequences)
            {
                // Only SNP parts are counted, and other polymorphism types do not count toward the
                // limit.
                if (subSeq is SNP)
                    ++polymorphisms;
            }
            if (polymorphisms > m_nrOfPolymorphisms)
            {
                // The error area is always the placeholder (0, 0) and does not point to where the
                // SNPs are.
                errors.Add(new SequenceArea(0, 0));
                result = new ConstraintError("To many polymorphisms in region (" + polymorphisms + ", should not be more than " + m_nrOfPolymorphisms + ").", errors);
                return false;
            }
            result = null;
            return true;
        }
    }
}

namespace PririRa.Analysis.Structures
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Text;

    using GlobalResources;
    using PririRa.Analysis.AnalysisSteps;
    using PririRa.Exceptions;
    using PririRa.GlobalResources.Analysis;
    using PririRa.Utils;

    #endregion

    /// <summary>
    /// This is a model of a perfect pyrogram. 
    /// In other words, it is the theoretical histogram of a specific 
    /// dispensation sequence.
    /// This class contains a list of SequenceRegions which spawn the 
    /// whole SequenceToAnalyze. 
    /// </summary>
    [Serializable]
    public class TheoreticalHistogram : ICloneable, IConstrainable<IConstraint<TheoreticalHistogram>>, IEnumerable
    {
        #region Private member variables

        /// <summary>
        /// Upper bound handed to AlleleCombinations as MaxNrOfOutOfPhaseAlleles; raising it lets
        /// longer out of phase stretches be resolved, and hitting it surfaces as the
        /// SequenceToLongOutOfPhase analysis warning.
        /// </summary>
        protected const int m_maxNrOfOutOfPhaseAlleles = 32;
        /// <summary>
        /// Null means no bisulfite control nucleotide is set, in which case SetConversionControls
        /// always returns false and no control regions are created.
        /// </summary>
        protected char? m_bisulfiteControl;
        protected SubSequenceCollection m_regions;
        protected List<IConstraint<TheoreticalHistogram>> m_constraints;
        protected AnalysisQuality m_generalQuality;
        protected double m_templateScaleFactor;
        protected ISequenceRegionFactory m_sequenceRegionFactory;
        #endregion


        /// <summary>
        /// Creates an empty histogram with no regions, no constraints, a fresh AnalysisQuality and
        /// the default SequenceRegionFactory; TemplateScaleFactor stays at 0 until set.
        /// </summary>
        public TheoreticalHistogram()
        {
            m_bisulfiteControl = null;
            m_regions = new SubSequenceCollection();
            m_constraints = new List<IConstraint<TheoreticalHistogram>>();
            m_generalQuality = new AnalysisQuality();
            m_sequenceRegionFactory = new SequenceRegionFactory();
        }


        /// <summary>
        /// Only the allele part of the converted dispensation order drives region building; the
        /// second output of ConvertDispensationOrders is discarded.
        /// </summary>
        public TheoreticalHistogram(Sequence sequenceToAnalyze, string dispensationOrder)
            : this()
        {
            string dO, alleleDispenstation;
            AnalysisUtils.ConvertDispensationOrders(dispensationOrder, out alleleDispenstation, out dO);

            this.SetTheoreticalHistogram(sequenceToAnalyze, alleleDispenstation);
        }

        /// <summary>
        /// The factory is assigned before SetTheoreticalHistogram runs, so every region built
        /// during construction comes from the supplied factory rather than the default one.
        /// </summary>
        public TheoreticalHistogram(Sequence sequenceToAnalyze, string dispensationOrder, ISequenceRegionFactory sequenceRegionFactory)
            : this()
        {
            this.SequenceRegionFactory = sequenceRegionFactory;
            string dO, alleleDispenstation;
            AnalysisUtils.ConvertDispensationOrders(dispensationOrder, out alleleDispenstation, out dO);

            this.SetTheoreticalHistogram(sequenceToAnalyze, alleleDispenstation);            
        }

        /// <summary>
        /// Does not chain to the parameterless constructor; the passed collection replaces the
        /// freshly created one, so the histogram shares the caller's region collection instead of
        /// copying it.
        /// </summary>
        public TheoreticalHistogram(SubSequenceCollection regions)
        {
            m_bisulfiteControl = null;
            m_regions = new SubSequenceCollection();
            m_constraints = new List<IConstraint<TheoreticalHistogram>>();
            m_generalQuality = new AnalysisQuality();
            m_sequenceRegionFactory = new SequenceRegionFactory();
            m_regions = regions;
        }


        /// <summary>
        /// Based on the dispensation order the theoretical histogram is created.
        /// </summary>
        /// <param name="sequenceToAnalyze"></param>
        /// <param name="dispensationOrder"></param>
        /// <exception cref="AnalysisException">
        /// Gets thrown if any arbitrary exception for the user occured during the creation of the theoretical histogram.
        /// </exception>
        /// <exception cref="SequenceConstraintException">
        /// Gets thrown when building up the regions results in an invalid sequence. E.g. there are multiple InDels next to each other. 
        /// </exception>
        private void SetTheoreticalHistogram(Sequence sequenceToAnalyze, string dispensationOrder )
        {
            // Must be done becase of ToManyAllelesException during dispensation and globalAlignment
            Sequence tmp_sequenceToAnalyze = (Sequence)sequenceToAnalyze.Clone();
            // Create the alleles of the input sequence, must be done because of the dispensation and the globalAlignment
            tmp_sequenceToAnalyze.SubSequences.Insert(0, new ConservedSequence(String.Empty));

            // Built from the padded clone, so allele bookkeeping sees the same leading empty
            // conserved part as the region slicing below.
            AlleleCombinations combinations = new AlleleCombinations(tmp_sequenceToAnalyze);
            // Set Max. Number of out of phase alleles. The more, the slower the algorithm becomes...
            combinations.MaxNrOfOutOfPhaseAlleles = m_maxNrOfOutOfPhaseAlleles;

            // Region slicing starts at subsequence 1, skipping the empty conserved part inserted
            // at index 0.
            SequencePosition tmp_regionStart = new SequencePosition(1, 0);
            // A second clone in allele representation is used only to step through positions with
            // GetNextPosition; the region text itself is cut from tmp_sequenceToAnalyze.
            Sequence tmp_sequenceToAnalyzeAlleles = (Sequence)tmp_sequenceToAnalyze.Clone();
            tmp_sequenceToAnalyzeAlleles.SetRepresentationMode(RepresentationMode.ALLELES);

            SequencePosition prevInPhasePos = null;
            bool dispensationFinished = false;

            try
            {
                // For an empty sequence no dispensation is processed and no region is added, so
                // the histogram stays empty.
                if (tmp_sequenceToAnalyze.Count > 0)
                {
                    string dispensations = String.Empty;
                    bool previousInPhase = true;
                    bool continue_foreach;
                    bool inPhaseStatus;
                    int j = 0;                    

                    /* Create the theoretical pyrogram.
                     * Store all regions of the sequence during the looping in a desired manner. 
                     * E.g. constant regions, conversion controls, out of phase regions
                     * 
                     * N.B
                     * --------------------------------------------------------
                     * The InDel are treated in such a way that the dispensation
                     * order is taken into account and the peaks of the InDels
                     * are placed within [0,3]. The fill-in of the other dispensation
                     * is done in order to continue the calculations.
                     * 
                     * N.B
                     * --------------------------------------------------------
                     * The last region will be determined automatically. 
                     * Regions will start at the first position where the 
                     * combinations returns out of phase.
                     */
                     
                    foreach ( char nucleotide in dispensationOrder )
                    {
                        // Set to true when this dispensation has already been written into a
                        // region, so it must not also be appended to the pending dispensations
                        // string.
                        continue_foreach = false;

                        // Captured before Dispensate moves the in phase position, because regions
                        // that close on this round must end at the position reached before the
                        // current nucleotide.
                        prevInPhasePos = combinations.LastInPhasePosition;
                        dispensationFinished = combinations.Dispensate(nucleotide, out inPhaseStatus);
                        combinations.Compress();

                        // Switching from in phase into out of phase
                        if (!combinations.IsInPhase && previousInPhase == true)
                        {
                            // The constant region ends at the last position that was still in
                            // phase; the dispensations collected so far belong to it, and the new
                            // region start follows that position.
                            tmp_regionStart = SaveConstantRegion(tmp_sequenceToAnalyze, combinations, tmp_sequenceToAnalyzeAlleles, dispensations, tmp_regionStart, combinations.LastInPhasePosition);
                            dispensations = String.Empty;
                            previousInPhase = combinations.IsInPhase;
                            // Must be set to make, e.g. conversion controls of the constant areas behind the out of phase region.
                            combinations.SetInPhaseStatus(inPhaseStatus);
                            //Compress to remove "duplicated" sequences
                            combinations.Compress();
                        }
                        else if (inPhaseStatus && previousInPhase && combinations.IsInPhase)
                        {
                            // Switching from out of phase into in phase at the same round

                            // Save Const Region
                            tmp_regionStart = SaveConstantRegion(tmp_sequenceToAnalyze, combinations, tmp_sequenceToAnalyzeAlleles, dispensations, tmp_regionStart, prevInPhasePos);
                            // Save transition region.
                            tmp_regionStart = SaveOutOfPhaseRegion(tmp_sequenceToAnalyze, combinations, tmp_regionStart, tmp_sequenceToAnalyzeAlleles, combinations.LastOutOfPhaseRegionType, dispensationFinished, nucleotide.ToString());
                            // The current nucleotide went into the transition region built just
                            // above, so it is consumed here and not appended again.
                            dispensations = String.Empty;
                            previousInPhase = combinations.IsInPhase;
                            // Must be set to make, e.g. conversion controls of the constant areas behind the out of phase region.
                            combinations.SetInPhaseStatus(true);
                            //Compress to remove "duplicated" sequences
                            combinations.Compress();

                            // Stops the current nucleotide being appended to the pending
                            // dispensations, since it is already part of the transition region.
                            continue_foreach = true;
                        }

                        // Combined with OR so that a conversion control handled here also
                        // suppresses appending the nucleotide, even when the branch above did not.
                        continue_foreach |= SetConversionControls(tmp_sequenceToAnalyze,
                                                                 combinations,
                                                                 ref tmp_regionStart,
                                                                 tmp_sequenceToAnalyzeAlleles,
                                                                 prevInPhasePos,
                                                                 ref dispensations,
                                                                 previousInPhase,
                                                                 nucleotide);

                        if (!continue_foreach)
                        {
                            dispensations += nucleotide;
                        }

                        // Switching from out of phase into in phase
                        if (combinations.IsInPhase && !previousInPhase)
                        {
                            // On leaving the out of phase state, the out of phase region takes
                            // every dispensation collected since it began, including the current
                            // one appended just above.
                            tmp_regionStart = SaveOutOfPhaseRegion(tmp_sequenceToAnalyze,
                                                                   combinations,
                                                                   tmp_regionStart,
                                                                   tmp_sequenceToAnalyzeAlleles,
                                                                   combinations.LastOutOfPhaseRegionType,
                                                                   dispensationFinished,
                                                                   dispensations);
                            dispensations = String.Empty;
                        }

                        previousInPhase = combinations.IsInPhase;

                        // A null next position means the in phase position has reached the end of
                        // the sequence, which closes the last region.
                        SequencePosition nextPosition = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);

                        // Last region reached
                        if (tmp_regionStart != null && nextPosition == null)
                        {
                            AddLastRegion(tmp_sequenceToAnalyze,
                                          combinations,
                                          tmp_regionStart,
                                          dispensationFinished,
                                          dispensations,
                                          previousInPhase);

                            // After the last region this normally becomes null, so the check above
                            // is not met again on later dispensations.
                            tmp_regionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);
                            dispensations = String.Empty;
                        }
                    }

                    // Dispensations left over when the order runs out, without the sequence end
                    // having been reached, still form a final region.
                    if (dispensations.Length > 0)
                    {
                        AddLastRegion(tmp_sequenceToAnalyze,
                                      combinations,
                                      tmp_regionStart,
                                      dispensationFinished,
                                      dispensations,
                                      previousInPhase);
                    }
                    j++;
                }
            }
            catch (AnalysisException ae)
            {
                throw ae;
            }
            catch (SequenceConstraintException sce)
            {
                throw sce;
            }
            catch (ToManyAllelesException exToManyAlleles)
            {                
                // Too many alleles is reported to the user as a sequence too long to stay out of
                // phase; the original exception is kept as the inner exception.
                throw new AnalysisException(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarning.SequenceToLongOutOfPhase, null), 
                                            exToManyAlleles);
            }
            catch (Exception exc)
            {
                // Any other failure is wrapped so that callers only have to handle
                // AnalysisException and SequenceConstraintException.
                throw new AnalysisException(AnalysisExceptions.ErrorCreatingTheoHist, exc);
            }
        }
        /// <summary>
        /// Cuts the part from regionStart up to the current last in phase position and returns the
        /// position after it. When no dispensations are pending, no region is added, but the start
        /// still moves forward.
        /// </summary>
        private SequencePosition SaveOutOfPhaseRegion(
            Sequence tmp_sequenceToAnalyze,
            AlleleCombinations combinations,
            SequencePosition regionStart,
            Sequence tmp_sequenceToAnalyzeAlleles,
            RegionType regionType,
            bool dispensationFinished,
            string dispensations)
        {
            // The clone is overwritten just below; the returned start always comes from
            // GetNextPosition.
            SequencePosition newRegionStart= (SequencePosition)regionStart.Clone();

            Sequence outOfPhasePart = tmp_sequenceToAnalyze.SubSequence(regionStart,
                                                                    combinations.LastInPhasePosition);
            newRegionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);
            if (dispensations.Length > 0)
            {
                AddRegion(this.SequenceRegionFactory.CreateRegion(outOfPhasePart,
                                                      dispensations,
                                                      regionType,
                                                      dispensationFinished));
            }

            return newRegionStart;
        }

        private SequencePosition SaveOutOfPhaseRegion2(
           Sequence tmp_sequenceToAnalyze,
           AlleleCombinations combinations,
           SequencePosition regionStart,
           Sequence tmp_sequenceToAnalyzeAlleles,
           RegionType regionType,
           bool dispensationFinished,
           string dispensations)
        {
            SequencePosition newRegionStart = (SequencePosition)regionStart.Clone();

            Sequence outOfPhasePart = tmp_sequenceToAnalyze.SubSequence(regionStart,
                                                                    combinations.LastInPhasePosition);
            newRegionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);
            if (dispensations.Length > 0)
            {
                AddRegion(this.SequenceRegionFactory.CreateRegion(outOfPhasePart,
                                                      dispensations,
                                                      regionType,
                                                      dispensationFinished));
            }

            return newRegionStart;
        }

        /// <summary>
        /// Adds a constant region from regionStart to regionEnd only when dispensations are
        /// pending; otherwise the start is returned unchanged as a copy.
        /// </summary>
        private SequencePosition SaveConstantRegion(
            Sequence tmp_sequenceToAnalyze,
            AlleleCombinations combinations,
            Sequence tmp_sequenceToAnalyzeAlleles,
            string dispensations,
            SequencePosition regionStart,
            SequencePosition regionEnd)
        {
            Sequence constPart;
            SequencePosition newRegionStart = (SequencePosition)regionStart.Clone();
            

            if (!String.IsNullOrEmpty(dispensations))
            {
                constPart = tmp_sequenceToAnalyze.SubSequence(regionStart,
                                                                     regionEnd);
                newRegionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(regionEnd);
                if (dispensations.Length > 0)
                {
                    AddRegion(this.SequenceRegionFactory.CreateRegion(constPart,
                                                            dispensations,
                                                            RegionType.Constant,
                                                            true));
                }
            }
            return newRegionStart;
        }

        /// <summary>
        /// Returns true when the current nucleotide was used as a bisulfite control. In that case
        /// it is put in a one dispensation Control region, and any pending constant region that
        /// ends at prevInPhasePos is closed first.
        /// </summary>
        private bool SetConversionControls(Sequence tmp_sequenceToAnalyze,
                                           AlleleCombinations combinations,
                                           ref SequencePosition regionStart,
                                           Sequence tmp_sequenceToAnalyzeAlleles,
                                           SequencePosition prevInPhasePos,
                                           ref string dispensations,
                                           bool previousInPhase,
                                           char nucleotide)
        {
            Sequence constPart;
            
             if (m_bisulfiteControl != null)
             {

                 //Construct the sequence that was corrupted by insertions. (I.e. use only one allele)
                 if (combinations.IsInPhase && previousInPhase && nucleotide == m_bisulfiteControl)
                 {
                     constPart = tmp_sequenceToAnalyze.SubSequence(
                                                                    tmp_sequenceToAnalyzeAlleles.GetNextPosition(prevInPhasePos),
                                                                    combinations.LastInPhasePosition);
                 }
                 else
                 {
                     return false;
                 }
                 // A control is only taken when this dispensation advanced over nothing; a
                 // non-empty part means the nucleotide was incorporated, so it is handled as an
                 // ordinary dispensation.
                 if ( ( constPart.ToString() != String.Empty )  )
                 {
                        return false;
                 }
                 // The Control region is added after the pending constant region below, so the
                 // order in Regions matches the dispensation order.
                 SequenceRegion controlRegion = this.SequenceRegionFactory.CreateRegion(constPart,
                                                        nucleotide.ToString(),
                                                        RegionType.Control,
                                                        true);

                if (!String.IsNullOrEmpty(dispensations))
                {
                    constPart = tmp_sequenceToAnalyze.SubSequence(regionStart,
                                                                         prevInPhasePos);
                    regionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(prevInPhasePos);
                    if (dispensations.Length > 0)
                    {
                        AddRegion(this.SequenceRegionFactory.CreateRegion(constPart,
                                                                dispensations,
                                                                RegionType.Constant,
                                                                true));
                    }
                }
                 AddRegion(controlRegion);
                 // The next region starts after the control, whether or not a constant region was
                 // saved above.
                 regionStart = tmp_sequenceToAnalyzeAlleles.GetNextPosition(combinations.LastInPhasePosition);
                 dispensations = String.Empty;
                 return true;
             }
             return false;
        }

        /// <summary>
        /// Closes the sequence: while in phase and regionStart still lies inside the sequence, the
        /// rest is a constant region; otherwise everything from regionStart is one out of phase
        /// region whose type depends on the polymorphisms it holds.
        /// </summary>
        private void AddLastRegion(Sequence tmp_sequenceToAnalyze,
                                   AlleleCombinations combinations,
                                   SequencePosition regionStart,
                                   bool dispensationFinished,
                                   string dispensations,
                                   bool previousInPhase)
        {
            

            if (previousInPhase == true && regionStart <= tmp_sequenceToAnalyze.GetLastPosition() )
            {
                Sequence lastConstPart = tmp_sequenceToAnalyze.SubSequence(regionStart,
                                                                combinations.LastInPhasePosition);

                AddRegion(this.SequenceRegionFactory.CreateRegion(lastConstPart,
                                                       dispensations,
                                                       RegionType.Constant,
                                                       dispensationFinished));
            }
            else
            {
                Sequence lastRegion = tmp_sequenceToAnalyze.SubSequence(regionStart);


                // Create out of phase region
                RegionType type = RegionType.Undefined;
                // Tracks whether a polymorphism was already seen. The type is InDel only when the
                // first polymorphism is an InDel and no other follows; two or more polymorphisms
                // give Undefined.
                bool indel = false;
                foreach (SubSequence subseq in lastRegion.SubSequences)
                {
                    if (subseq is Polymorphism)
                    {
                        if (subseq is InDel && !indel)
                            type = RegionType.InDel;
                        else
                            type = RegionType.Undefined;
                        indel = true;
                    }
                }
                AddRegion(this.SequenceRegionFactory.CreateRegion(lastRegion,
                                                                  dispensations,
                                                                  type,
                                                                  dispensationFinished));
            }
        }

        /// <summary>
        /// Gets the dispensations that are background.
        /// </summary>
        /// <param name="nucleotide">
        /// The nucleotide for which the background dispensations are sorted out.
        /// </param>
        /// <returns>List of all dispensations that have theoretical intensity zero.</returns>
        public List<SequenceDispensation> GetBlankDispensations(char nucleotide)
        {
            // Ideal intensity is compared exactly with 0.0, so only dispensations whose ideal
            // value is exactly zero count as blank.
            List<SequenceDispensation> blanks = new List<SequenceDispensation>();

            foreach (SequenceDispensation seqDis in this)
            {
                if (seqDis.Dispensation == nucleotide && seqDis.GetIdealIntensity() == 0.0)
                {
                    blanks.Add(seqDis);
                }
            }

            return blanks;
        }
        /// <summary>
        /// Gets the dispensations that are incorporated.
        /// </summary>
        /// <param name="nucleotide">
        /// The nucleotide for which the incorporated dispensations are sorted out.
        /// </param>
        /// <returns>List of all dispensations that have a theoretical intensity greater than zero.</returns>
        public List<SequenceDispensation> GetIncorporatedDispensations(char nucleotide)
        {
            List<SequenceDispensation> incorporatedList = new List<SequenceDispensation>();

            foreach (SequenceDispensation seqDis in this)
            {
                if (seqDis.Dispensation == nucleotide && seqDis.GetIdealIntensity() > 0.0)
                {
                    incorporatedList.Add(seqDis);
                }
            }

            return incorporatedList;
        }

        /// <summary>
        /// Adds a new region on the end of this SequenceDispensationCollection.
        /// </summary>
        /// <param name="region">New SequenceRegion to append.</param>
        public void AddRegion(SequenceRegion region)
        {
            this.m_regions.Add(region);
        }

        /// <summary>
        /// Gets the dispensation order.
        /// </summary>
        /// <returns></returns>
        public string GetDispensationOrder()
        {
            string d = string.Empty;
            foreach (SequenceRegion region in this.Regions)
            {
                d += region.DispensationOrder;
            }
            return d;
        }

        /// <summary>
        /// Gets the pryogamm representation of this theoretical histogram,
        /// mainly used for debugging reason.
        /// </summary>
        /// <returns>The representation of this theoretical histogram
        /// follows the pyrogramm for simplicity.</returns>
        public string GetRepresentation()
        {
            string d = string.Empty;
            foreach (SequenceRegion region in this.Regions)
            {
                d += region.Representation;
            }
            return d;
        }

        #region Properties

        /// <summary>
        /// Calculates the mathematical length of this object. Note that 
        /// the resulting integer is different from the number of nucleotides
        /// in the sequence used for this theoretical pyrogramm.
        /// </summary>
        public int Length
        {
            // The sum of region lengths in dispensations; the indexer uses the same counting.
            get
            {
                int length = 0;
                foreach (SequenceRegion region in Regions)
                {
                    length += region.Length;
                }
                return length;
            }
        }

        /// <summary>
        /// Gets the regions of constant and varying sequence sections.
        /// </summary>
        public SubSequenceCollection Regions
        {
            get
            {
                return m_regions;
            }
        }

        /// <summary>
        /// Gets a SequenceDispensation from either a constant or a polymorphism. 
        /// </summary>
        /// <param name="idx">Is the summed position in the sequence.</param>
        /// <exception cref="PyroMark.Exceptions.SequenceException">
        /// Gets thrown when the required position cannot be found in the sequence.
        /// </exception>
        /// <returns>A the semi-theoretical dispensation of the sequence.</returns>
        /// <remarks>
        /// Semi-theoretical, since it is not a real sequence but a pyrogram compiled out of a sequence. 
        /// In the sense of a model from which the real pyrogram is expected close to.
        /// </remarks>
        public SequenceDispensation this[int idx]
        {
            get
            {
                // Walks the regions and turns the overall index into an offset within one region;
                // for example, with region lengths 4 and 6, idx 5 gives offset 1 in the second
                // region.
                int i = 0;
                foreach (SequenceRegion region in Regions)
                {
                    if (idx < i + region.Length)
                    {
                        return region[idx - i];
                    }
                    i += region.Length;
                }

                // Reached for a negative index as well as for an index at or beyond Length.
                throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInTheoHist);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this theoretical histogram is set correctly.
        /// </summary>
        public AnalysisQuality GeneralQuality
        {
            get
            {
                return m_generalQuality;
            }

            set
            {
                m_generalQuality = value;
            }
        }

        /// <summary>
        /// Gets or sets the scale difference between the template used to create the optimal concentraion matrix and the template used to produce this TheoreticalHistogram 
        /// </summary>
        public double TemplateScaleFactor
        {
            get
            {
                return m_templateScaleFactor;
            }
            set
            {
                m_templateScaleFactor = value;
            }
        }

        /// <summary>
        /// Gets the nucleotide used for bisulfite controls or null if no control nucleotide is set.
        /// </summary>
        public char? BisulfiteControl
        {
            get
            {
                return m_bisulfiteControl;
            }
        }

        public ISequenceRegionFactory SequenceRegionFactory
        {
            get
            {
                return m_sequenceRegionFactory;
            }
            set
            {
                m_sequenceRegionFactory = value;
            }
        }
        #region ICloneable implementation
        /// <summary>
        /// Creates a new TheoreticalHistogram with the same properties as this object.
        /// </summary>
        /// <returns>A copy of this pyrogram.</returns>
        public object Clone()
        {
            // Goes through the region constructor, so the clone keeps the default factory and no
            // bisulfite control; constraints are copied as a new list that refers to the same
            // constraint objects.
            TheoreticalHistogram newObject = new TheoreticalHistogram((SubSequenceCollection)m_regions.Clone());
            newObject.m_constraints = new List<IConstraint<TheoreticalHistogram>>(m_constraints);
            newObject.m_generalQuality = (AnalysisQuality)m_generalQuality.Clone();
            newObject.m_templateScaleFactor = this.m_templateScaleFactor;
            return newObject;
        }
        #endregion

        #region IConstrainable<IConstraint<TheoreticalHistogram>> implementation
        /// <summary>
        /// Checks whether this instance does not violate some rules.
        /// </summary>
        /// <param name="error">Gets an error report describing the
        /// part of this instance which is causing the error</param>
        /// <param name="constraints">The rules which will be checked
        /// against this instance.</param>
        /// <returns>True if no constraint has been violated.</returns>
        public bool Validate(out ConstraintError error, params IConstraint<TheoreticalHistogram>[] constraints)
        {
            // Errors take precedence: warnings only decide the result when no constraint produced
            // an error. Identical messages are kept once, but all of their areas are kept.
            List<SequenceArea> errorAreas = new List<SequenceArea>();
            StringCollection errors = new StringCollection();
            List<SequenceArea> warningAreas = new List<SequenceArea>();
            StringCollection warnings = new StringCollection();
            foreach (IConstraint<TheoreticalHistogram> constraint in constraints)
            {
                ConstraintResult result;
                if (!constraint.Validate(this, out result))
                {
                    if (result is ConstraintError)
                    {
                        errorAreas.AddRange(result.Areas);
                        if (!errors.Contains(result.ErrorMessage))
                        {
                            errors.Add(result.ErrorMessage);
                        }
                    }
                    else if (result is ConstraintWarning)
                    {
                        warningAreas.AddRange(result.Areas);
                        if (!warnings.Contains(result.ErrorMessage))
                        {
                            warnings.Add(result.ErrorMessage);
                        }
                    }
                }
            }
            errorAreas.Sort(new SequenceAreaComparer());
            warningAreas.Sort(new SequenceAreaComparer());

            if (errors.Count > 0)
            {
                StringBuilder error1 = new StringBuilder();
                error1.Append(errors[0]);
                for (int i = 1; i < errors.Count; i++)
                {
                    error1.Append(Environment.NewLine + errors[i]);
                }
                error = new ConstraintError(error1.ToString(),
                    errorAreas);
                return false;
            }
            else if (warnings.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(warnings[0]);
                for (int i = 1; i < warnings.Count; i++)
                {
                    sb.Append(Environment.NewLine + warnings[i]);
                }
                // Warnings are also returned as a ConstraintError with false, so callers cannot
                // tell an error from a warning by the return value alone.
                error = new ConstraintError(sb.ToString(),
                    warningAreas);
                return false;
            }
            error = null;
            return true;
        }


        /// <summary>
        /// Calls Validate(out ConstraintResult,params IConstraint<T>[])
        /// and discards the detailed error report if available.
        /// </summary>
        /// <param name="constraints">The rules which will be checked
        /// against this instance.</param>
        /// <returns>True if no constraint has been violated.</returns>
        public bool Validate(params IConstraint<TheoreticalHistogram>[] constraints)
        {
            ConstraintError error;
            return Validate(out error, constraints);
        }
        #endregion

        #endregion

        #region methods

        /// <summary>
        /// Adds blanks to a specified string.
        /// </summary>
        /// <param name="line">The string to be padded.</param>
        /// <param name="nrOfBlanks">The number of blanks to be added.</param>
        /// <returns>Returns the padded string.</returns>
        private static string FillBlanks(string line, int nrOfBlanks)
        {
            string sequence = line;
            for (int i = 0; i < nrOfBlanks; i++)
            {
                sequence = sequence + '\u0020';
            }
            return sequence;
        }
        private int GetMaxAlleles()
        {
            int maxAlleleCount = 0;
            foreach (SequenceRegion region in this.m_regions)
            {
                maxAlleleCount = region.Alleles.Count > maxAlleleCount ?
                    region.Alleles.Count : maxAlleleCount;
            }

            // An even maximum is rounded up to the next odd number; for example, 4 alleles give 5
            // and 3 stay 3. If there are no regions the result is 1.
            if (maxAlleleCount % 2 == 0)
                return ++maxAlleleCount;
            else
                return maxAlleleCount;
        }


        /// <summary>
        /// Yields every dispensation region by region in order, which matches the positions used by
        /// the indexer.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (SequenceRegion region in this.Regions)
            {
                foreach (SequenceDispensation dispense in region)
                {
                    yield return dispense;
                }
            }
        }

        #endregion
    }
}

/*
 * Builds a nucleotide dispensation order for a sequence by repeatedly dispensing one nucleotide
 * into an AlleleCombinations model, compressing it, checking stop conditions on reference peaks
 * and then choosing the next nucleotide. The choice depends on whether the alleles are still in
 * phase: in phase, the next base of the template (or the best allele start at a polymorphism)
 * passes through the order, out-of-phase and homopolymer rules supplied by subclasses; out of
 * phase, only the homopolymer rule is applied to a suggestion taken from the lagging alleles.
 * After generation the order can have blank dispensations inserted before out-of-phase regions,
 * picking bases from a preferred order that is rotated after each use through a shared ref string.
 * Separate static helpers rewrite 'A' dispensations into the multi-shot text, either all of them
 * or only those the theoretical histogram shows as incorporating or undefined.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

namespace PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    using PririRa.Analysis.Structures;
    using GlobalResources;
    using Exceptions;

    public abstract class DispensationOrderGenerationAnalysis : BaseAnalysisStep
    {
        // The A dispensation and its multi-shot form (stood nowhere): A and one more A shot.
        private const char ADispensation = 'A';
        private const string ADispNameMultiShot = "A(A)";
        /// <summary>
        /// Static backing field for ADispMultiShot, initialised from the constant; its length
        /// drives the offset arithmetic in InsertMultiShotForADispenation.
        /// </summary>
        private static string aDispMultiShot = ADispNameMultiShot;

        #region Properties
        /// <summary>
        /// Multi-shot text that replaces a single 'A' in both conversion overloads and in
        /// InsertMultiShotForADispenation.
        /// </summary>
        public static string ADispMultiShot
        {
            get { return aDispMultiShot; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// practical dispensation only
        /// </summary>
        /// <param name="sequence">the sequence</param>
        /// <param name="dispensationOrder">generated dispOrder
        /// </param>
        /// <returns>Practical pdispensation order</returns>
        public static String ConvertADispensationToMultiShots(string sequence, string dispensationOrder)
        {
            // An empty order is returned unchanged. Otherwise a theoretical histogram of the
            // sequence under the order is walked, and an 'A' is rewritten unless its ideal
            // intensity is 0 and its region is not an UnDefinedRegion; so incorporating A's and
            // A's in undefined regions get the multi-shot form.
            if (dispensationOrder.Length > 0)
            {
                try
                {
                    // dispIdx counts the histogram items and is then used as an index into the
                    // original order string, so the code treats the histogram as yielding one item
                    // per dispensation character, in order.
                    TheoreticalHistogram updatedHistogram = new TheoreticalHistogram(new Sequence(sequence), dispensationOrder);
                    int dispIdx = 0;
                    string realDispOrder = dispensationOrder;
                    // Each rewrite lengthens the string by ADispMultiShot.Length - 1 (3), so later
                    // indices of the original order must be shifted. Example: "GATA" with both A's
                    // rewritten: the first A at index 1, offset 0, gives "GA(A)TA" and offset 3;
                    // the second at index 3 lands on 3 + 3 = 6, giving "GA(A)TA(A)".
                    int offSet = 0;
                    foreach (SequenceDispensation item in updatedHistogram)
                    {
                        if (item.Dispensation == ADispensation)
                        {
                            if (!(item.GetIdealIntensity() == 0 && !(item.Region is UnDefinedRegion)))
                            {
                                realDispOrder = InsertMultiShotForADispenation(realDispOrder, dispIdx, ref offSet);
                            }
                        }
                        ++dispIdx;
                    }
                    return realDispOrder;
                }
                catch (AnalysisException)
                {
                    // An AnalysisException while building or walking the histogram gives null, not
                    // the input order, so callers must handle a null result.
                    return null;
                }
            } 
            else
            {
                return dispensationOrder;
            }
        }

        /// <summary>
        /// Rewrites every 'A' without consulting a sequence, e.g. "GAT" becomes "GA(A)T"; an empty
        /// order is returned unchanged.
        /// </summary>
        public static string ConvertADispensationToMultiShots(string dispensationOrder)
        {
            if (dispensationOrder.Length > 0)
            { 
                return dispensationOrder.Replace(ADispensation.ToString(), ADispMultiShot);
            }
            else
            {
                return dispensationOrder;
            }
        }

        /// <summary>
        /// Replaces the single character at dispIdx + offSet, which must be the 'A' being
        /// rewritten, then grows offSet by 3 so the caller's next original index still points at
        /// the right character.
        /// </summary>
        protected static string InsertMultiShotForADispenation(string newDispensationOrder, int dispIdx, ref int offSet)
        {
            newDispensationOrder = newDispensationOrder.Remove(dispIdx + offSet, 1);
            newDispensationOrder = newDispensationOrder.Insert(dispIdx + offSet, ADispMultiShot);
            offSet = offSet + (ADispMultiShot.Length - 1);
            return newDispensationOrder;
        }

        /// <summary>
        /// Generate a new DNA dispensation order
        /// </summary>
        /// <param name="sequence">sequence</param>
        /// <param name="messages">messages from the analysis</param>
        /// <param name="parameters">Parameters used during dispensation order generation</param>
        /// <returns>DispensationOrder</returns>
        protected String GenerateDispOrder(Sequence sequence, out List<string> messages, DispensationOrderGenerationParameters parameters)
        {
            // Assigned first so the out parameter is always set; it only receives a message when
            // too many alleles stop generation.
            messages = new List<string>();

            //Generate the dispensation order
            string dispensationOrder = string.Empty;
            // The allele model is the mutable state the whole loop works on;
            // MaxNrOfOutOfPhaseAlleles is set before any dispensation so the limit applies from
            // the start.
            AlleleCombinations alleleCombinations = new AlleleCombinations(sequence);
            alleleCombinations.MaxNrOfOutOfPhaseAlleles = parameters.MaxNrOfOutOfPhaseAlleles;

            try
            {
                // An empty sequence skips generation, so the order stays empty and is returned as
                // such.
                if (sequence.Length > 0)
                {
                    // Ends as the index of the last Polymorphism subsequence, or -1 when there is
                    // none; trailing reference peaks are only counted once the in-phase position
                    // has moved past it.
                    int furthestAlleleStartIndex = -1;
                    int index = 0;
                    foreach (SubSequence subSequence in sequence.SubSequences)
                    {
                        if (subSequence is Polymorphism)
                        {
                            furthestAlleleStartIndex = index;
                        }
                        index++;
                    }
                    
                    //Create a dummy sequence. Needed by the validator to reduce InDelRegion and Polymorphism
                    //To ensure that a InDelRegions and Polymorphisms are represented as an Alleles instead of InPhaseRegions
                    //before compression.
                    Sequence clonedSequence = (Sequence)sequence.Clone();
                    clonedSequence.SetRepresentationMode(RepresentationMode.Dummy); //Enables dummy replacements to occur.

                    // Starting from char 0 guarantees the first dispensation is never treated as a
                    // repeat of the previous one.
                    char prevDispensation = (char)0;
                    // Seeded with the first template base, then refined by the in-phase rules with
                    // zero incorporated bases; the seed also serves as the previous dispensation
                    // for the homopolymer rule.
                    char nextDispensation = clonedSequence[0];
                    GetNextDispensationWhenInPhase(alleleCombinations, clonedSequence, 0, parameters, ref nextDispensation);
                    bool stopFlag = false;
                    bool firstLoop = true;
                    int maxNrOfReferencePeaks = 0;
                    int nrOfIncorporatedBases = 0;
                    int indexOfLastTrailingReferencPeak = 0;
                    // Starts true so the loop runs at least once; afterwards it holds whether a
                    // next dispensation was found, and the loop ends when none is.
                    bool heightIsToHigh = true;
                    bool sameDispensation = false;
                    bool lastIsInPhase = false;
                    bool handleOutOfPhaseAlleleFound = false;

                    while (heightIsToHigh)
                    {
                        // Captured before dispensing, so the counting below reflects the phase
                        // state the current dispensation was made in.
                        lastIsInPhase = alleleCombinations.IsInPhase;
                        // Dispensate reports how many bases were incorporated and whether an
                        // out-of-phase allele was handled; both feed the stop checks and the next
                        // choice.
                        alleleCombinations.Dispensate(nextDispensation, out nrOfIncorporatedBases, out handleOutOfPhaseAlleleFound);
                        // Appended before compression and the stop checks so those checks see the
                        // order including this dispensation.
                        dispensationOrder += nextDispensation.ToString();
                        alleleCombinations.Compress();

                        // The early condition only applies to two-allele states ahead of a long
                        // InDel; the follow-up check passes int.MaxValue as the trailing count, so
                        // only the reference-peak count and incorporation limit decide whether to
                        // stop there.
                        stopFlag = CheckEarlyStopConditions(alleleCombinations, clonedSequence, dispensationOrder, parameters);
                        if (stopFlag && CheckStopConditions(clonedSequence, dispensationOrder, int.MaxValue, nrOfIncorporatedBases, parameters))
                        {
                            break;
                        }

                        // Compares the nucleotide just dispensed with the one before it; the
                        // result decides below whether a new trailing reference peak may be
                        // counted.
                        sameDispensation = nextDispensation == prevDispensation;
                        prevDispensation = nextDispensation;
                        // Writes the next nucleotide into nextDispensation; false means no next
                        // position or suggestion exists, which ends the loop after this pass.
                        heightIsToHigh = NextDispension(alleleCombinations, clonedSequence, nrOfIncorporatedBases, parameters, ref nextDispensation);

                        // Peaks are only counted when this dispensation was made in phase (or is
                        // the first) and no out-of-phase allele was handled, since only then does
                        // it read a known template base.
                        if ((lastIsInPhase || firstLoop) && !handleOutOfPhaseAlleleFound)
                        {
                            if (!sameDispensation)
                            {
                                if (nrOfIncorporatedBases <= parameters.MaxReferencePeakMultiplicity && nrOfIncorporatedBases > 0)
                                {
                                    maxNrOfReferencePeaks++;
                                }
                                SequencePosition lastInPhasePosition = alleleCombinations.LastInPhasePosition;
                                // Example: with no polymorphism, furthestAlleleStartIndex is -1,
                                // so every distinct in-phase dispensation counts as a trailing
                                // reference peak; otherwise counting starts only after the last
                                // polymorphism.
                                if (lastInPhasePosition.SubSequenceIndex > furthestAlleleStartIndex)
                                {
                                    indexOfLastTrailingReferencPeak++;
                                    // Stops as soon as enough trailing peaks and reference peaks
                                    // exist and the last incorporation is within the multiplicity
                                    // limit.
                                    if (CheckStopConditions(clonedSequence, dispensationOrder, indexOfLastTrailingReferencPeak, nrOfIncorporatedBases, parameters))
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                //Test if the dispensation has been reached its end. Because the clonedSequence now contains dummies
                                //in regions where the real sequence contains something else!
                                if (CheckStopConditions(clonedSequence, dispensationOrder, indexOfLastTrailingReferencPeak, nrOfIncorporatedBases, parameters))
                                {
                                    break;
                                }
                            }
                        }

                        // Cleared after the first pass so only the seed dispensation gets the
                        // first-loop exemption from the in-phase requirement.
                        firstLoop = false;
                    }

                    // Reaching here out of phase means the loop ran out of dispensations without
                    // resolving the alleles, unless the early InDel stop was taken.
                    if (!alleleCombinations.IsInPhase && !stopFlag)
                    {
                        throw new DispensationOrderException(WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarning.NoDispensationOrderFound));
                    }

                    // Applies when the last dispensation was made in phase (or is the only one),
                    // the last NextDispension call found nothing and no out-of-phase allele was
                    // handled.
                    if ((lastIsInPhase || dispensationOrder.Length == 1) && !heightIsToHigh
                        && !handleOutOfPhaseAlleleFound)
                    {
                        //Removed the last nucleotide as the dispensation is already over at this time
                        dispensationOrder = dispensationOrder.Substring(0, dispensationOrder.Length - 1);
                    }

                    // Blanks are added after trimming so their positions are computed against the
                    // final order.
                    if(parameters.IncludeBlankDispensation)
                    {
                        dispensationOrder = AddBlankDispensations(sequence, dispensationOrder, parameters);
                    }
                }
                TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, dispensationOrder);
                return dispensationOrder;
            }
            catch (ToManyAllelesException)
            {
                // The partially built order is returned together with the warning instead of
                // failing.
                messages.Add(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarning.ToomuchVariationToCallDispensation, null));
                return dispensationOrder;
            }
            catch (PyroSmartAnalysisException ex)
            {
                // Other analysis failures are rethrown as DispensationOrderException carrying the
                // same message.
                throw new DispensationOrderException(ex.Message);
            }
        }

        /// <summary>
        /// Generate a new DNA dispensation order
        /// </summary>
        /// <param name="sequence">input sequence</param>
        /// <param name="parameters">Parameters used during dispensation order generation</param>
        /// <returns>DispensationOrder</returns>
        public virtual string GenerateDispOrder(string sequence, DispensationOrderGenerationParameters parameters)
        {
            // Convenience overload that wraps the string in a Sequence and discards any warning
            // messages.
            List<string> messages;
            string results = this.GenerateDispOrder(new Sequence(sequence), out messages, parameters);
            return results;
        }

        /// <summary>
        /// Abstract method to validate an dispensation order
        /// </summary>
        /// <param name="sequence">sequence string</param>
        /// <param name="dispensationOrder">dispensation order string</param>
        /// <param name="parameters">Parameters used during dispensation order generation</param>
        /// <param name="error">constraint error</param>
        /// <returns>true if dispensation order is valid, otherwise false</returns>
        public abstract bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out Structures.ConstraintError error);

        /// <summary>
        /// Abstract method to validate an dispensation order
        /// </summary>
        /// <param name="sequence">Sequence object</param>
        /// <param name="dispensationOrder">dispensation order string</param>
        /// <param name="parameters">Parameters used during dispensation order generation</param>
        /// <param name="error">constraint error</param>
        /// <returns>true if dispensation order is valid, otherwise false</returns>
        protected abstract bool ValidateDispOrder(Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out Structures.ConstraintError error);

        #endregion

        #region Protected methods
        /// <summary>
        /// Rebuilds the theoretical histogram for the whole order on every call and counts constant
        /// peaks whose ideal intensity lies in 1..MaxReferencePeakMultiplicity. Example:
        /// multiplicity 2, minimum 3 reference peaks, maximum 2 trailing peaks; constant peaks of
        /// heights 1, 2, 3, 1 give 3 reference peaks, so with 2 trailing dispensations and a last
        /// incorporation of 1 the result is true.
        /// </summary>
        protected virtual bool CheckStopConditions(Sequence sequence, string dispensationOrder, int nrOfTrailingDisps, int nrOfIncorporatedBases, DispensationOrderGenerationParameters parameters)
        {
            TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, dispensationOrder);
            int nrOfReferencePeaks = 0;
            foreach (SequenceDispensation item in histogram)
            {
                if (item.IsConstantPeak() && item.GetIdealIntensity() > 0 && item.GetIdealIntensity() <= parameters.MaxReferencePeakMultiplicity)
                {
                    nrOfReferencePeaks++;
                }
            }   
            if (nrOfTrailingDisps >= parameters.MaximalNumberOfTrailingReferencePeaks && nrOfReferencePeaks >= parameters.MinimalNumberOfReferencePeaks
                 && nrOfIncorporatedBases <= parameters.MaxReferencePeakMultiplicity)
            {
                return true;
            } 
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Only considered when exactly two alleles are tracked: it looks for polymorphisms after
        /// the last in-phase subsequence and, if the first is an InDel followed by a
        /// ConservedSequence, compares two theoretical alternatives over the current region
        /// dispensations.
        /// </summary>
        private bool CheckEarlyStopConditions(AlleleCombinations alleleCombinations, Sequence sequenceToAnalyze, string dispensationOrder, DispensationOrderGenerationParameters parameters)
        {
            bool stopExec = false;
            if (alleleCombinations.Alleles.Count == 2) 
            {
                int firstAlleleIndex = -1;
                int secondAlleleIndex = -1;
                int index = alleleCombinations.LastInPhasePosition.SubSequenceIndex + 1;
                while (index < sequenceToAnalyze.SubSequences.Count)
                {
                    if (sequenceToAnalyze.SubSequences[index] is Polymorphism)
                    {
                        firstAlleleIndex = firstAlleleIndex == -1 ? index : firstAlleleIndex;
                        secondAlleleIndex = (firstAlleleIndex != -1 && secondAlleleIndex == -1) ? index : -1;
                    }
                    index++;
                }
                // Continues only when the index bookkeeping above left both indices set and a
                // subsequence follows firstAlleleIndex, so the +1 lookup stays in range.
                if (secondAlleleIndex >= 0 && firstAlleleIndex >= 0 && firstAlleleIndex + 1 < sequenceToAnalyze.SubSequences.Count)
                {
                    InDel inDel = sequenceToAnalyze.SubSequences[firstAlleleIndex] as InDel;
                    ConservedSequence conservedSeq = sequenceToAnalyze.SubSequences[firstAlleleIndex + 1] as ConservedSequence;
                    if (conservedSeq != null && inDel != null)
                    {
                        // Both alternatives are evaluated against the same region dispensations so
                        // their per-dispensation values can be compared position by position.
                        string dispOrder = alleleCombinations.RegionDispensations;
                        SequencePosition firstPos = alleleCombinations.Alleles[0].Position;
                        SequencePosition secondPos = alleleCombinations.Alleles[1].Position;

                        // The two templates start one subsequence apart: one just after the last
                        // in-phase subsequence, the other one further on.
                        Sequence firstSequence = sequenceToAnalyze.SubSequence(new SequencePosition(alleleCombinations.LastInPhasePosition.SubSequenceIndex + 1, 0));
                        Sequence secondSequence = sequenceToAnalyze.SubSequence(new SequencePosition(alleleCombinations.LastInPhasePosition.SubSequenceIndex + 2, 0));          

                        TheoreticalAlternative firstHistogram = new TheoreticalAlternative(dispOrder, firstSequence.ToString());
                        TheoreticalAlternative secondHistogram = new TheoreticalAlternative(dispOrder, secondSequence.ToString());
                        // Counts dispensations where the two alternatives differ; e.g. with
                        // NrOfUniqueDispensationInLongInDels of 3, three differing positions are
                        // enough to flag an early stop.
                        int crossing = 0;
                        for (int i = 0; i < dispOrder.Length; i++)
                        {
                            if (firstHistogram[i] != secondHistogram[i])
                            {
                                crossing++;
                            }

                        }
                        if (crossing >= parameters.NrOfUniqueDispensationInLongInDels)
                        {
                            stopExec = true;
                        }
                    }

                }
            }
            
            return stopExec;
        }

        /// <summary>
        /// Sets the next dispensation
        /// </summary>
        /// <param name="alleleCombinations">allele combinations</param>
        /// <param name="sequenceToAnalyze">the template</param>
        /// <param name="nrOfIncorporatedBases">nr of incorpored bases as ex. a "string TTTT" would make 4 consequtive incorporations</param>
        /// <param name="nextDispensation">the next dispensation character</param>
        /// <returns>Indicates whether a next dispensation was found</returns>
        protected bool NextDispension(AlleleCombinations alleleCombinations, Sequence sequenceToAnalyze, int nrOfIncorporatedBases, DispensationOrderGenerationParameters parameters, ref char nextDispensation)
        {
            // Dispatches on the current phase state; both paths update nextDispensation through
            // ref and return false when nothing can be dispensed.
            bool heightIsToHigh;

            bool isInPhase = alleleCombinations.IsInPhase;
            if (!isInPhase)
            {
                heightIsToHigh = GetNextDispensationWhenNotInPhase(alleleCombinations, nrOfIncorporatedBases, parameters, ref nextDispensation);
            } 
            else
            {
                heightIsToHigh = GetNextDispensationWhenInPhase(alleleCombinations, sequenceToAnalyze, nrOfIncorporatedBases, parameters, ref nextDispensation);
            }

            return heightIsToHigh;
        }

        protected bool GetNextDispensationWhenInPhase(AlleleCombinations alleleCombinations, Sequence sequenceToAnalyze, int nrOfIncorporatedBases, DispensationOrderGenerationParameters parameters, ref char nextDispensation)
        {
            // The next template position after the last in-phase position; null means the template
            // is exhausted.
            SequencePosition nextDispensationPosition = sequenceToAnalyze.GetNextPosition(alleleCombinations.LastInPhasePosition);

            if (nextDispensationPosition != null)
            {
                // nextDispensation still holds the previous dispensation here, and it is passed to
                // ApplyRules as such before being overwritten.
                char initialSuggestion = GetInitialSuggestionWhenInPhase(alleleCombinations, sequenceToAnalyze, nextDispensationPosition);
                nextDispensation = ApplyRules(alleleCombinations, sequenceToAnalyze, nextDispensationPosition, nrOfIncorporatedBases, nextDispensation, initialSuggestion, parameters);
                return true;
            }
            // nextDispensation is left unchanged when no next position exists.
            return false;
        }

        /// <summary>
        /// Out of phase there is no single template position, so only the homopolymer rule is
        /// applied to the allele-based suggestion; char 0 from the suggestion means no allele can
        /// advance.
        /// </summary>
        protected bool GetNextDispensationWhenNotInPhase(AlleleCombinations alleleCombinations, int nrOfIncorporatedBases, DispensationOrderGenerationParameters parameters, ref char nextDispensation)
        {
            char prevDispensation = nextDispensation;
            char initialSuggestion = GetInitialSuggestionWhenNotInPhase(alleleCombinations);
            if (initialSuggestion != (char)0)
            {
                nextDispensation = ApplyHomopolymerRule(nrOfIncorporatedBases, prevDispensation, initialSuggestion, parameters);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rules are chained in a fixed order, each receiving the previous rule's result: order
        /// rule, then out-of-phase rule, then homopolymer rule, which therefore has the last word.
        /// </summary>
        protected char ApplyRules(AlleleCombinations alleleCombinations, Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters)
        {
            char result = ApplyOrderRule(sequenceToAnalyze, nextDispensationPosition, initialSuggestion);
            result = ApplyOutOfPhaseRule(sequenceToAnalyze, nextDispensationPosition, result);
            result = ApplyHomopolymerRule(nrOfIncorporatedBases, previousDispensation, result, parameters);

            return result;
        }

        /// <summary>
        /// Abstract method to apply homopolymer rule
        /// </summary>
        /// <param name="nrOfIncorporatedBases">nr of incorpored bases as ex. a "string TTTT" would make 4 consequtive incorporations</param>
        /// <param name="previousDispensation">previously dispensated nucleotide</param>
        /// <param name="initialSuggestion">applicable nucleotides to homopolymer</param>
        /// <param name="parameters">Parameters used during dispensation order generation</param>
        /// <returns>no homopolymers based on the parameter MaxReferencePeakMultiplicity</returns>
        protected abstract char ApplyHomopolymerRule(int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters);

        /// <summary>
        /// Abstract method of the out of phase rule
        /// </summary>
        /// <param name="sequenceToAnalyze">sequence to analyze</param>
        /// <param name="nextDispensationPosition">next dipensation position</param>
        /// <param name="initialSuggestion">nucleotide</param>
        /// <returns>nucleotide based on out of phase rule, when accepted</returns>
        protected abstract char ApplyOutOfPhaseRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion);

        /// <summary>
        /// Abstract method of the order rule
        /// </summary>
        /// <param name="sequenceToAnalyze">sequence to analyze</param>
        /// <param name="nextDispensationPosition">the next dispensation position</param>
        /// <param name="initialSuggestion">nucleotide</param>
        /// <returns>nucleotide based on out of order rule, when accepted</returns>
        protected abstract char ApplyOrderRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion);

        /// <summary>
        /// Supplies the initial preferred blank string that GenerateBlankDispensation consumes and
        /// rotates.
        /// </summary>
        protected abstract string GetPreferredBlankOrder(Sequence sequenceToanalyze, DispensationOrderGenerationParameters parameters);

        /// <summary>
        /// Per-region bases that the first, strictest blank selection pass must not use.
        /// </summary>
        protected abstract char[] GetAvoidedBlanks(SequenceRegion variableRegion);
        #endregion

        #region Private methods
        /// <summary>
        /// Defaults to the template base at the position; at a Polymorphism it instead tries each
        /// non-empty allele's first base on a cloned allele model and keeps the one whose furthest
        /// allele position is smallest, with the earlier allele winning ties because the comparison
        /// is strict.
        /// </summary>
        private static char GetInitialSuggestionWhenInPhase(AlleleCombinations alleleCombinations, Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition)
        {
            char initialSuggestion = sequenceToAnalyze[nextDispensationPosition];
            SubSequence subSequence = sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex];
            //Try all possible candidates and select the most appropriate candidate for the next dispensation in allele combinations
            if (subSequence is Polymorphism)
            {
                // Maximal sentinel so the first tried allele always replaces it.
                SequencePosition furthestAllelePosition = new SequencePosition(int.MaxValue, int.MaxValue);
                foreach (string allele in subSequence.Alleles)
                {
                    if (allele.Length > 0)
                    {
                        char variation = allele[0];
                        AlleleCombinations testedAlleleCombinations;
                        testedAlleleCombinations = (AlleleCombinations)alleleCombinations.Clone();

                        testedAlleleCombinations.Dispensate(variation);

                        SequencePosition nextAllelePosition = testedAlleleCombinations.GetFurthestAllelePosition();
                        if (nextAllelePosition < furthestAllelePosition)
                        {
                            furthestAllelePosition = nextAllelePosition;
                            initialSuggestion = variation;
                        }
                    }
                }
            }
            return initialSuggestion;
        }

        /// <summary>
        /// Walks the alleles while tracking prevAllele, starting with the first allele, so at least
        /// one allele is expected. An allele is considered if it is not ahead of prevAllele or
        /// prevAllele's text is empty; a lagging allele's next base simply becomes the suggestion.
        /// Returns char 0 when no considered allele has a next position.
        /// </summary>
        private static char GetInitialSuggestionWhenNotInPhase(AlleleCombinations alleleCombinations)
        {
            char initialSuggestion = (char)0;
            Allele prevAllele = alleleCombinations.Alleles[0];
            foreach (Allele allele in alleleCombinations.Alleles)
            {
                if (allele.Position <= prevAllele.Position || prevAllele.Sequence.ToString() == string.Empty)
                {
                    SequencePosition nextPos = allele.Sequence.GetNextPosition(allele.Position);
                    if (nextPos != null)
                    {
                        char nextSugg = allele.Sequence[nextPos];
                        // On equal positions a tie is first broken by simulation; on the first
                        // iteration the allele equals prevAllele and no suggestion exists yet, so
                        // its next base is taken directly.
                        if (allele.Position == prevAllele.Position)
                        {
                            char shortestIncorporation = (char)0;
                            if (initialSuggestion != (char)0)
                            {
                                shortestIncorporation = GetDispensationGeneratingShortestIncorporation(alleleCombinations, initialSuggestion, nextSugg);
                            }
                            if (shortestIncorporation == (char)0)
                            {
                                // With no simulated winner the lower character code wins, e.g. 'C'
                                // is kept over 'G' because 'C' < 'G'.
                                if (nextSugg < initialSuggestion || initialSuggestion == (char)0)
                                {
                                    initialSuggestion = nextSugg;
                                    prevAllele = allele;
                                }
                            }
                            else if (shortestIncorporation == nextSugg)
                            {
                                initialSuggestion = nextSugg;
                                prevAllele = allele;
                            }
                        }
                        else
                        {
                            initialSuggestion = nextSugg;
                            prevAllele = allele;
                        }
                    }
                }
            } //End foreach
            return initialSuggestion;
        }

        /// <summary>
        /// Simulates each candidate on its own clone so the real model is untouched, and returns
        /// the candidate whose furthest allele position ends up smaller; char 0 signals a tie.
        /// </summary>
        private static char GetDispensationGeneratingShortestIncorporation(AlleleCombinations alleleCombinations, char initialSuggestion, char nextDispensation)
        {
            AlleleCombinations initialCombinationAfterSimulation = (AlleleCombinations)alleleCombinations.Clone();
            initialCombinationAfterSimulation.Dispensate(initialSuggestion);

            SequencePosition initialSuggestionMaxPos = initialCombinationAfterSimulation.GetFurthestAllelePosition();
            AlleleCombinations nextDisCombinationAfterSimulation = (AlleleCombinations)alleleCombinations.Clone();
            nextDisCombinationAfterSimulation.Dispensate(nextDispensation);

            SequencePosition nextDisSuggestionMaxPos = nextDisCombinationAfterSimulation.GetFurthestAllelePosition();
            if (initialSuggestionMaxPos > nextDisSuggestionMaxPos)
            {
                return nextDispensation;
            }
            else if (initialSuggestionMaxPos < nextDisSuggestionMaxPos)
            {
                return initialSuggestion;
            }
            else
            {
                return (char)0;
            }
        }

        /// <summary>
        /// Rebuilds the order region by region from the histogram, appending each region's
        /// dispensations. Before appending an OutOfPhaseRegion it may insert one blank one position
        /// before the end of what is built. Example: built "TGC" before an out-of-phase region
        /// gives first 'G' and second 'C'; a blank b that is neither G, C nor avoided gives "TGbC".
        /// A leading blank may then be added at position 0.
        /// </summary>
        protected virtual string AddBlankDispensations(Sequence sequenceToanalyze, string dispensationOrder, DispensationOrderGenerationParameters parameters)
        {
            int lengthofBlanks = 1;
            if (dispensationOrder.Length > 0)
            {
                try
                {
                    TheoreticalHistogram newHistogram = new TheoreticalHistogram(sequenceToanalyze, dispensationOrder);
                    StringBuilder newDispensationOrder = new StringBuilder();
                    // True until the first out-of-phase region, so that region is not held to the
                    // minimum blank spacing.
                    bool varSeqFound = true;
                    bool sameBaseDetected = false;
                    // Counts region lengths since the last blank; reset to 1 on insertion, then
                    // compared against ShortestDistanceBetweenBlanks.
                    int noDispensation = 0;
                    List<char> blankChars = new List<char>();
                    string preferredBlanks = this.GetPreferredBlankOrder(sequenceToanalyze, parameters);

                    foreach (SequenceRegion item in newHistogram.Regions)
                    {
                        SequenceRegion prevItem = item.Previous as SequenceRegion;
                        if (item is OutOfPhaseRegion)
                        {
                            if (newDispensationOrder.Length >= lengthofBlanks && (varSeqFound || noDispensation >= parameters.ShortestDistanceBetweenBlanks))
                            {
                                // char.MinValue stands for no earlier character when only one
                                // dispensation has been built.
                                char first = newDispensationOrder.Length > lengthofBlanks ? newDispensationOrder[newDispensationOrder.Length - lengthofBlanks - 1] : char.MinValue;
                                char second = newDispensationOrder[newDispensationOrder.Length - lengthofBlanks];
                                // No blank is inserted between two identical dispensations.
                                if (first != second)
                                {
                                    if (prevItem != null && prevItem is InPhaseRegion && prevItem.Length >= lengthofBlanks)
                                    {
                                        char[] avoidedBlanks = GetAvoidedBlanks(item);

                                        char blanks;
                                        // When the preceding in-phase region is a single
                                        // dispensation right after another out-of-phase region,
                                        // the blank must also differ from the last base of each
                                        // allele of that region.
                                        if (prevItem.Length == lengthofBlanks && prevItem.Previous is OutOfPhaseRegion)
                                        {
                                            char[] lastBases = GetLastBasesInAllAlleles(((OutOfPhaseRegion)prevItem.Previous).Alleles);
                                            blanks = GenerateBlankDispensation(lastBases, new char[] { second }, avoidedBlanks, ref preferredBlanks);
                                        }
                                        else
                                        {
                                            char[] previousBases;
                                            if (first != char.MinValue)
                                            {
                                                previousBases = new char[] { first };
                                            }
                                            else
                                            {
                                                // With nothing before the insertion point the flag
                                                // is set, which later suppresses the leading blank.
                                                previousBases = new char[0];
                                                sameBaseDetected = true;
                                            }
                                            blanks = GenerateBlankDispensation(previousBases, new char[] { second }, avoidedBlanks, ref preferredBlanks);
                                        }
                                        // char.MinValue means every preferred base was excluded,
                                        // so nothing is inserted.
                                        if (blanks != char.MinValue)
                                        {
                                            blankChars.Add(blanks);
                                            noDispensation = lengthofBlanks;
                                            // Inserted before the last built dispensation, i.e.
                                            // between the in-phase region's final base and its
                                            // predecessor.
                                            newDispensationOrder.Insert(newDispensationOrder.Length - lengthofBlanks, blanks);
                                        }
                                    }
                                }
                            }
                            // After the first out-of-phase region every later blank needs the
                            // minimum spacing.
                            varSeqFound = false;
                        }
                        noDispensation += item.Length;
                        newDispensationOrder.Append(item.DispensationOrder);

                    }
                    // The leading blank is built with the first inserted blank as its avoided
                    // base, so the two differ.
                    if (!sameBaseDetected)
                    {
                        char[] previousBases = blankChars.Count > 0 ? new char[] { blankChars[0] } : new char[0];
                        if (sequenceToanalyze.SubSequences.Count > 0 && sequenceToanalyze.SubSequences[0] is Polymorphism)
                        {
                            Polymorphism pol = (Polymorphism)sequenceToanalyze.SubSequences[0];
                            char[] noPreviousBases = new char[0];
                            // Position (-1, -1) asks for the first nucleotide of every allele,
                            // since the order starts inside a polymorphism.
                            char[] nextBases = sequenceToanalyze.GetNextNucleotidesInAllAlleles(new SequencePosition(-1, -1));
                            char blank = GenerateBlankDispensation(noPreviousBases, nextBases, previousBases, ref preferredBlanks);
                            if (blank != char.MinValue)
                            {
                                ////Insert as very fist
                                newDispensationOrder.Insert(0, blank);
                            }
                        }
                        else
                        {
                            char[] noPreviousBases = new char[0];
                            // Without a leading polymorphism the blank only has to differ from the
                            // first dispensation of the rebuilt order.
                            char[] nextBases = new char[] { newDispensationOrder[0] };
                            char firstBlank = GenerateBlankDispensation(noPreviousBases, nextBases, previousBases, ref preferredBlanks);
                            if (firstBlank != char.MinValue)
                            {
                                newDispensationOrder.Insert(0, firstBlank);
                            }
                        }
                    }
                    return newDispensationOrder.ToString();
                }
                catch (AnalysisException ex)
                {
                    // Analysis errors are rethrown as DispensationOrderException with the same
                    // message.
                    throw new DispensationOrderException(ex.Message);    
                }
                
            }
            else
            {
                return dispensationOrder;
            }
        }

        /// <summary>
        /// Generates the blank dispensation not compromising 
        /// sequence and multiplicity constraints.
        /// 
        /// Blank dispensation cannot be equal to previous and next bases
        /// </summary>
        /// <param name="previousBases">previousBase</param>
        /// <param name="nextBases">next bases</param>
        protected static char GenerateBlankDispensation(char[] previousBases, char[] nextBases, char[] avoidedBlanks, ref string preferredBlanks)
        {
            /*Determine last bases most dangerous*/
            List<char> inPhaseFirst = new List<char>();
            // Three exclusion lists of falling strictness are built: next, previous and avoided
            // bases; next and previous bases; next bases only. Each pass takes the first preferred
            // base not in its list, so a blank that clashes with a previous or avoided base is
            // only used when nothing better exists.
            foreach (char item in nextBases)
            {
                inPhaseFirst.Add(item);
            }

            foreach (char item in previousBases)
            {
                inPhaseFirst.Add(item);
            }

            foreach (char item in avoidedBlanks)
            {
                inPhaseFirst.Add(item);
            }

            List<char> prevBasesFirst = new List<char>();
            foreach (char item in nextBases)
            {
                prevBasesFirst.Add(item);
            }
            foreach (char item in previousBases)
            {
                prevBasesFirst.Add(item);
            }

            List<char> nextBasesFirst = new List<char>();
            foreach (char item in nextBases)
            {
                nextBasesFirst.Add(item);
            }

            // char 0 equals char.MinValue, which callers treat as no blank found.
            char blank = (char)0;
            foreach (char item in preferredBlanks)
            {
                if (TestDispensation(item, inPhaseFirst))
                {
                    blank = item;
                    break;
                }
            }
            if (blank == (char)0)
            {
                foreach (char item in preferredBlanks)
                {
                    if (TestDispensation(item, prevBasesFirst))
                    {
                        blank = item;
                        break;
                    }
                }
            }
            if (blank == (char)0)
            {
                foreach (char item in preferredBlanks)
                {
                    if (TestDispensation(item, nextBasesFirst))
                    {
                        blank = item;
                        break;
                    }
                }
            }

            // The chosen base is moved to the end of the preferred string through the ref
            // parameter, so later calls prefer other bases; e.g. "ACGT" with C chosen becomes
            // "AGTC".
            if (blank != char.MinValue && preferredBlanks.Contains(blank.ToString()))
            {
                preferredBlanks = preferredBlanks.Replace(blank.ToString(), string.Empty);
                preferredBlanks = preferredBlanks + blank;
            }

            return blank;
        }

        /// <summary>
        /// True when testBase is absent from the list; an empty list allows any base.
        /// </summary>
        protected static bool TestDispensation(char testBase, List<char> notAllowedBases)
        {
            foreach (char notAllowedChar in notAllowedBases)
            {
                if (testBase == notAllowedChar)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One slot per allele, in collection order; an empty allele leaves its slot as char 0.
        /// </summary>
        protected static char[] GetFirstBasesInAllAlleles(StringCollection alleles)
        {
            char[] bases = new char[alleles.Count];
            int index = 0;

            foreach (string allele in alleles)
            {
                if (allele.Length > 0)
                {
                    bases[index] = allele[0];
                }
                index++;
            }

            return bases;
        }

        /// <summary>
        /// Same layout as GetFirstBasesInAllAlleles but with each allele's final base, e.g. {"AT",
        /// "", "G"} gives {'T', '\0', 'G'}.
        /// </summary>
        protected static char[] GetLastBasesInAllAlleles(StringCollection alleles)
        {
            char[] bases = new char[alleles.Count];
            int index = 0;

            foreach (string allele in alleles)
            {
                if (allele.Length > 0)
                {
                    bases[index] = allele[allele.Length - 1];
                }
                index++;
            }

            return bases;
        }

        #endregion
    }
}

using System;
using SequencePosition = PririRa.Analysis.Structures.SequencePosition;
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources.AnalysisGT;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration {
    /// <summary>
    /// Genotyping variant of dispensation order generation: sets the homopolymer and out-of-phase
    /// rules, blank order and validation constraints.
    /// </summary>
    public class GTDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis {
        ///////////////////////////////////////////////////////////////////
        /// Constructors
        #region Constructors

        public GTDispensationOrderGenerationAnalysis() { 
        }

        #endregion

        //////////////////////////////////////////////////////////////////
        /// public methods
        #region public methods
        /// <summary>
        /// Starts the dispensation order generation algorithm.
        /// </summary>
        public new GTDispensationOrderGenerationResult Calculate(GTDispensationOrderGenerationInData inData, 
            GTDispensationOrderGenerationParameters parameters) {

            List<string> conflictMessages;
            // conflictMessages comes from the base generator and is passed on unchanged in the
            // result.
            string newOrder = base.GenerateDispOrder(inData.SequenceToAnalyze, out conflictMessages, parameters);

            return new GTDispensationOrderGenerationResult(newOrder, conflictMessages);
        }


        #endregion




        //////////////////////////////////////////////////////////////////
        /// protected methods
        #region protected methods
        /// <summary>
        /// Implements the concrete method to apply the Homopolymer Rule.
        /// </summary>
        /// <param name="nrOfIncorporatedBases">Number of equal bases incorporated in a row</param>
        /// <param name="previousDispensation">Previous dispensation</param>
        /// <param name="initialSuggestion">Base that should be dispensated next, not taking the Homopolymer Rule into account</param>
        /// <param name="parameters">Object holding the actual parameters for the given dispensation order algorithm</param>
        /// <returns>Base that should be dispensated next, taking the Homopolymer Rule into account</returns>
        protected override char ApplyHomopolymerRule(int nrOfIncorporatedBases,
                                                     char previousDispensation,
                                                     char initialSuggestion,
                                                     DispensationOrderGenerationParameters parameters)
        {
            char nextDispensation = initialSuggestion;
            // At or above the threshold the previous base is dispensed again, giving a double
            // dispensation for long homopolymers; below it the suggestion stands.
            if (nrOfIncorporatedBases >= parameters.MinPeakMultiplicityForDoubleDispensation)
            {
                nextDispensation = previousDispensation;                
            }

            return nextDispensation;
        }

        /// <summary>
        /// Implements the concrete method to apply the Out of Phase Rule.
        /// </summary>
        /// <param name="sequenceToAnalyze">The whole sequence to analyze</param>
        /// <param name="nextDispensationPosition">SequencePosition situated just after nextDispensationPosition</param>
        /// <param name="initialSuggestion">Base that should be dispensated next, not taking the Out of Phase Rule into account</param>
        /// <returns>Base that should be dispensated next, taking the Out of Phase Rule into account</returns>
        protected override char ApplyOutOfPhaseRule(Sequence sequenceToAnalyze,
                                                    SequencePosition nextDispensationPosition,
                                                    char initialSuggestion)
        {

            // Out-of-phase Rule: If the next variable position in a sequence (e.g. GCG) only
            // contains a deletion, but the base directly following it equals the last base(s) of
            // the deletion, two cycles instead of one are lost in the deleted area: The
            // dispensation of the first base of the subsequent sequence area will cause all the
            // lost cycles to be regained. In such a case, the first base of the subsequent
            // sequence area has to be dispensed first one step in advance. 

            char nextDispensation = initialSuggestion;
            // Needs a following subsequence, so an InDel in the last subsequence never triggers
            // the rule.
            if (nextDispensationPosition.SubSequenceIndex < sequenceToAnalyze.SubSequences.Count - 1 &&
                sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] is InDel)
            {
                InDel inDel = sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] as InDel;
                if (sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex + 1] is ConservedSequence)
                {
                    ConservedSequence nextConSeq = sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex + 1] as ConservedSequence;
                    // Only homopolymer InDels followed by a non-empty conserved stretch can lose
                    // two cycles as the comment above describes.
                    if (inDel.IsHomopolymer() && nextConSeq.Length > 0)
                    {
                        // position after the deleted area
                        SequencePosition nextOnePosition = new SequencePosition(nextDispensationPosition.SubSequenceIndex + 1, 0);
                        if (nextOnePosition != null)
                        {
                            char directlyFollowingChar = nextConSeq[0];
                            // create sequence to analyze without sequence area in front of the argument position
                            Sequence reducedSequenceToAnalyze = sequenceToAnalyze.SubSequence(nextOnePosition);
                            //calculate combinations
                            AlleleCombinations allAlleleCombinations = new AlleleCombinations(reducedSequenceToAnalyze);
                            // Dispensing the following base first shows how far each allele gets
                            // in the reduced sequence.
                            allAlleleCombinations.Dispensate(directlyFollowingChar);
                            SequencePosition furthestAllelePosition = reducedSequenceToAnalyze.GetNextPosition(allAlleleCombinations.GetFurthestAllelePosition());
                            Sequence subSequenceAfterFurthestPosition = reducedSequenceToAnalyze.SubSequence(furthestAllelePosition);
                            // Implementation of Out-of-Phase Rule

                            bool oneStepSkipping = false;
                            // Skipping needs all alleles to reach the same place and more than one
                            // base left afterwards to test.
                            if (allAlleleCombinations.Alleles.Count == 1 &&
                                subSequenceAfterFurthestPosition.Length > 1)
                            {
                                // Check if it is possible to remove the first allele representation in the sequence area after the actual one
                                System.Collections.Specialized.StringCollection subSequenceAfterFurthestPositionAlleles = subSequenceAfterFurthestPosition.SubSequences[0].Alleles;
                                oneStepSkipping = true;
                                foreach (string allele in inDel.Alleles)
                                {
                                    if (allele.Length > 0)
                                    {
                                        foreach (string alleleAfter in subSequenceAfterFurthestPositionAlleles)
                                        {
                                            // Calculate combinations
                                            AlleleCombinations skipAllAlleleCombinations = new AlleleCombinations(subSequenceAfterFurthestPosition);
                                            // If dispensing the InDel's first base would carry any
                                            // allele past the first subsequence after the furthest
                                            // point, skipping is refused.
                                            skipAllAlleleCombinations.Dispensate(allele[0]);
                                            //calculate the furthest position with allow allele dispensation
                                            SequencePosition skippedFurthestAllelePosition = skipAllAlleleCombinations.GetFurthestAllelePosition();

                                            if (skippedFurthestAllelePosition != null && skippedFurthestAllelePosition.SubSequenceIndex > 0)
                                            {
                                                oneStepSkipping = false;
                                            }

                                        }
                                    }

                                }
                            }

                            if (oneStepSkipping)
                            {
                                // Dispense the base after the deletion one step early so the lost
                                // cycles are regained.
                                nextDispensation = directlyFollowingChar;
                            }
                        }

                    }
                }

            }

            return nextDispensation;
        }

        /// <summary>
        /// Implements the concrete method to apply the Order Rule.
        /// </summary>
        /// <param name="sequenceToAnalyze">The whole sequence to analyze</param>
        /// <param name="nextDispensationPosition">SequencePosition of subSeqence with variable sequence, directly following fixed sequence</param>
        /// <param name="initialSuggestion">Base that should be dispensated next, not taking the Order Rule into account</param>
        /// <returns>Base that should be dispensated next, taking the Order Rule into account</returns>
        protected override char ApplyOrderRule(Sequence sequenceToAnalyze,
                                               SequencePosition nextDispensationPosition,
                                               char initialSuggestion)
        {
            // This optimization function doesn't do anything for GT sequencing.
            // Thats way it is just retuning the initial suggestion
            char nextDispensation = initialSuggestion;  
            // Genotyping applies no order optimization; the suggestion is returned as is.
            return nextDispensation;
        }

        /// <summary>
        /// Method that returns the preferred blank order, refactored to allow easy changes in the GT dispensation order generation type
        /// </summary>
        /// <param name="sequenceToanalyze">The sequence to analyze</param>
        /// <returns>The preferred blank order in the GT analysis, taking into account the conserved and variable regions</returns>
        protected override string GetPreferredBlankOrder(Structures.Sequence sequenceToanalyze, DispensationOrderGenerationParameters parameters) 
        {
            GTDispensationOrderGenerationParameters gtParamers = parameters as GTDispensationOrderGenerationParameters;
            if (gtParamers == null)
            {
                // Genotyping needs its own parameter type to supply the blank order; any other
                // type is refused.
                throw new Exceptions.DispensationOrderException(AnalysisExceptionsGT.WrongParamToDispOrder);
            }
            return gtParamers.PreferredBlankOrder;
        }


        /// <summary>
        /// Method that returns the blanks to avoid in the given variable region
        /// </summary>
        /// <param name="variableRegion">The variable region of interest</param>
        /// <returns>The first bases of all alleles in the variable region</returns>
        protected override char[] GetAvoidedBlanks(SequenceRegion variableRegion) 
        {
            // Blanks starting any allele in the region are avoided, since such a base would be
            // taken up by that allele and not stay blank.
            return GetFirstBasesInAllAlleles(variableRegion.Alleles);
        }
        #endregion

        #region Validation of a given dispensation order
        /// <summary>
        /// Validates the given dispensation order.
        /// </summary>
        /// <param name="sequence">The sequence to validate.</param>
        /// <param name="dispensationOrder">The dispensationOrder order to validate.</param>
        /// <param name="error">The error.</param>
        public override bool ValidateDispOrder(string sequence, string dispensationOrder, 
            DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            // The string is wrapped in a Sequence so both overloads run the same checks.
            return ValidateDispOrder(new Structures.Sequence(sequence), dispensationOrder, parameters, out error);
        }


        /// <summary>
        /// Validates the given dispensation order.
        /// </summary>
        /// <param name="sequence">The sequence to validate.</param>
        /// <param name="dispensationOrder">The dispensationOrder order to validate.</param>
        /// <param name="error">The error.</param>
        protected override bool ValidateDispOrder(Structures.Sequence sequence, string dispensationOrder, 
            DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            try
            {
                // Built before the length check, so an order the histogram cannot be built from is
                // caught below even for blank sequences.
                TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, dispensationOrder);
                bool isValid;

                // is this is a blank sequence we cannot do the histogram evaluation so we just 
                // validate the lenght of the dispensation order
                if (sequence.Length > 0)
                {
                    // Validate returns false if any constraint fails; the genotype constraint may
                    // also switch off analysis of polymorphisms in the sequence.
                    isValid = histogram.Validate(out error,
                        new GTTheoreticalHistogramConstraint(),
                        new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks),
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit),
                        new OutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new InDelOutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new InDelHomopolymerConstraint(parameters.InDelHomopolymerWarningLimit)
                        );
                }
                else
                {
                    isValid = histogram.Validate(out error,
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit)
                        );
                }

                return isValid;
            }
            catch (Exceptions.AnalysisException exp)
            {
                // Analysis exceptions become a constraint error with no areas, so the caller gets
                // false instead of an exception.
                error = new ConstraintError(exp.Message, null);
                return false;
            }
        }
        #endregion
    }
}

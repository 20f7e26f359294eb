/*
 * Generates and validates dispensation orders for AQ analysis by overriding the hooks that
 * DispensationOrderGenerationAnalysis declares: the homopolymer, out-of-phase and order rules, the
 * preferred blank order and the avoided blanks. Calculate hands the sequence and parameters to the
 * inherited GenerateDispOrder and packages the order and messages it returns. Validation builds a
 * TheoreticalHistogram from the sequence and order, then checks it against a set of constraints.
 * The rules and the validation share no state beyond the parameters passed in.
 */
using System;
using SequencePosition = PririRa.Analysis.Structures.SequencePosition;
using System.Collections.Generic;
using System.Collections.Specialized;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.GlobalResources.AnalysisAQ;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Analysis step that calculates on AND validates the dispensation order.
    /// </summary>
    public class AQDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis
    {

        #region Constructor

        public AQDispensationOrderGenerationAnalysis()
            : base()
        {
        }

        #endregion
        /// <summary>
        /// The messages list starts as null and is filled through the out argument of
        /// GenerateDispOrder.
        /// </summary>
        public AQDispensationOrderGenerationResult Calculate(AQDispensationOrderGenerationInData inData, AQDispensationOrderGenerationParameters parameters)
        {
            List<string> messages = null;
            
            string dispOrder = GenerateDispOrder(inData.SequenceToAnalyze, out messages, parameters);

            return new AQDispensationOrderGenerationResult(dispOrder, messages);
        }

        protected override char ApplyHomopolymerRule(int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters)
        {
            char finalSuggestion = initialSuggestion;
            
            // Example: with MinPeakMultiplicityForDoubleDispensation set to 3, three incorporated
            // bases return the previous dispensation, while two keep the initial suggestion.
            if (nrOfIncorporatedBases >= parameters.MinPeakMultiplicityForDoubleDispensation)
            {
                finalSuggestion = previousDispensation;
            }

            return finalSuggestion;
        }

        /// <summary>
        /// Applies the out of phase rule.
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to analyze.</param>
        /// <param name="nextDispensationPosition">The next dispensation position.</param>
        /// <param name="initialSuggestion">The initial suggestion.</param>
        /// <returns>a corrected suggestion.</returns>
        protected override char ApplyOutOfPhaseRule( Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion )
        {
            char suggestion = initialSuggestion;
            // The index must be below the last one, so that a subsequence exists after the InDel
            // for the next lines to read.
            if ( nextDispensationPosition.SubSequenceIndex < sequenceToAnalyze.SubSequences.Count - 1 && sequenceToAnalyze.SubSequences [ nextDispensationPosition.SubSequenceIndex ] is InDel )
            {
                InDel indel = sequenceToAnalyze.SubSequences [ nextDispensationPosition.SubSequenceIndex ] as InDel;
                ConservedSequence seq = sequenceToAnalyze.SubSequences [ nextDispensationPosition.SubSequenceIndex + 1 ] as ConservedSequence;
                // The rule applies only to a homopolymer InDel that is followed by a non-empty
                // conserved sequence.
                if ( seq != null && indel.IsHomopolymer() && seq.Length > 0 )
                {
                    SequencePosition conservedPosition = new SequencePosition( nextDispensationPosition.SubSequenceIndex + 1, 0 );
                    if ( conservedPosition != null )
                    {
                        // The first conserved base after the InDel becomes the candidate that may
                        // replace the initial suggestion.
                        char nonInDelAllele = seq [ 0 ];
                        Sequence subSeq = sequenceToAnalyze.SubSequence( conservedPosition );
                        AlleleCombinations nonInDelPots = new AlleleCombinations( subSeq );
                        nonInDelPots.Dispensate( nonInDelAllele );
                        // This dispenses the candidate against the sequence that starts at the
                        // conserved part, then moves to the position after the furthest allele it
                        // reaches.
                        SequencePosition nonInDelPosition = subSeq.GetNextPosition( nonInDelPots.GetFurthestAllelePosition() );
                        Sequence subSeq2 = subSeq.SubSequence( nonInDelPosition );

                        bool ok = false;
                        // The candidate is considered only if dispensing it leaves a single allele
                        // and more than one base remains after it.
                        if ( nonInDelPots.Alleles.Count == 1 && subSeq2.Length > 1 )
                        {
                            StringCollection alleles = subSeq2.SubSequences[ 0 ].Alleles;
                            ok = true;
                            foreach ( string allele in indel.Alleles )
                            {
                                if ( allele.Length > 0 )
                                {
                                    foreach ( string subAllele in alleles )
                                    {
                                        AlleleCombinations indelAlleles = new AlleleCombinations( subSeq2 );
                                        // This dispenses the first base of each non-empty InDel
                                        // allele against the remaining sequence.
                                        indelAlleles.Dispensate( allele[ 0 ] );
                                        SequencePosition nonInDelPosition2 = indelAlleles.GetFurthestAllelePosition();
                                        if ( nonInDelPosition2 != null )
                                            if ( nonInDelPosition2.SubSequenceIndex > 0 )
                                            {
                                                // If that base reaches past the first subsequence of
                                                // the remainder, the candidate is rejected.
                                                ok = false;
                                            }
                                    }
                                }
                            }

                        }
                        if ( ok )
                        {
                            // The suggestion changes only when every check passed. Otherwise the
                            // initial suggestion is returned unchanged.
                            suggestion = nonInDelAllele;
                        }
                    }
                }
            }
            return suggestion;
        }
        protected override char ApplyOrderRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            char finalSuggestion = initialSuggestion;

            // AQ adds no order rule, so the suggestion passes through as it is.
            return finalSuggestion;
        }

        /// <summary>
        /// Returns the preferred blank order of the AQ step, taken from the parameters.
        /// </summary>
        /// <param name="sequenceToanalyze">Sequence to analyze. Unused.</param>
        /// <param name="parameters">AQ Parameters, used for reading the preferred blank order</param>
        protected override string GetPreferredBlankOrder (Sequence sequenceToanalyze, DispensationOrderGenerationParameters parameters)
        {
            AQDispensationOrderGenerationParameters aqDispensationOrderGenerationParameters = parameters as AQDispensationOrderGenerationParameters;
            if (aqDispensationOrderGenerationParameters == null)
            {
                // Any parameter object other than AQDispensationOrderGenerationParameters is
                // rejected, because only that type carries a preferred blank order.
                throw new DispensationOrderException(AnalysisExceptionsAQ.WrongParamToDispOrder);
            }

            return aqDispensationOrderGenerationParameters.PreferredBlankOrder;
        }

        /// <summary>
        /// Returns the bases that should be avoided based on data from the variableRegion.
        /// </summary>
        /// <param name="variableRegion">Region to read.</param>
        /// <returns>The bases that should be avoided.</returns>
        protected override char[] GetAvoidedBlanks (SequenceRegion variableRegion)
        {
            // The bases to avoid are the first bases of the region's alleles, as found by the
            // shared base-class helper.
            return DispensationOrderGenerationAnalysis.GetFirstBasesInAllAlleles(variableRegion.Alleles);
        }

        public override bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            // The string is wrapped in a Sequence and passed to the protected overload.
            return ValidateDispOrder(new Sequence(sequence), dispensationOrder, parameters, out error);
        }

        protected override bool ValidateDispOrder(Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            TheoreticalHistogram thisHistogram;
            bool validates;

            try
            {

                thisHistogram = new TheoreticalHistogram(sequence, dispensationOrder);

                // A non-empty sequence is checked against the AQ rules, the reference peak count,
                // the order length, two out-of-phase stretch limits and the InDel homopolymer
                // limit. An empty sequence is checked only for order length.
                if (sequence.Length > 0)
                {
                    validates = thisHistogram.Validate(
                        out error,
                        new AQTheoreticalHistogramConstraint(),
                        new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks),
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit),
                        new OutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new InDelOutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new InDelHomopolymerConstraint(parameters.InDelHomopolymerWarningLimit)
                        );
                }
                else
                {
                    validates = thisHistogram.Validate(
                        out error,
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit)
                        );
                }
            }
            catch (AnalysisException e)
            {
                // An AnalysisException raised while building or validating becomes a failed
                // result, with the exception message and no sequence areas. Other exceptions still
                // propagate.
                error = new ConstraintError(e.Message, null);
                validates = false;
            }
            return validates;
        }
    }
}

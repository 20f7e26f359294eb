namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
    using Sellezo.PyroSmart.Analysis.Structures;
    using Sellezo.PyroSmart.Exceptions;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;

    /// <summary>
    /// Generates a dispensation order according to Sellezo™ syBlank rules.
    /// </summary>
    /// <remarks>sySeq rules are preseved as much as possible but are sometimes
    /// overriden by sySeq rules.
    /// In variable positions the amount of time for which Cytosine is added
    /// is minimalized as far as possible if not broken by sySeq (is multiple allele layed with C
    /// first in dispensation order).
    /// </remarks>
    public class AQDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis
    {
        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="AQDispensationOrderGenerationAnalysis"/> class.
        /// </summary>
        public AQDispensationOrderGenerationAnalysis()
            : base()
        {
        }

        #endregion Constructors 

        #region Methods (8)

        // Public Methods (1) 

		/// <summary>
		/// Uses the sequence present in the provided <see cref="DispensationOrderGenerationInData"/> in
		/// order to generate a dispensation order. 
		/// </summary>
		/// <param name="inData">In data holding the sequence that should be used as base 
		/// for dispensation order generation.</param>
		/// <param name="parameters">Additional parameters.</param>
		/// <returns>
		/// Result structure holding the dispensation order or any messages generated during
		/// dispensation order generation.
		/// </returns>
        public AQDispensationOrderGenerationResult Calculate( AQDispensationOrderGenerationInData inData, AQDispensationOrderGenerationParameters parameters )
        {
            List<string> messages;
            // Generation is delegated to the base, which calls back into the overridden rule
            // methods below. Messages from the base are passed on unchanged.
            string dispensationOrder = base.GenerateDispOrder( inData.SequenceToAnalyze, out messages, parameters );
            return new AQDispensationOrderGenerationResult( dispensationOrder, messages );
        }

        // Protected Methods (5) 

        /// <summary>
        /// Applies the homopolymer rule.
        /// </summary>
        /// <param name="nrOfIncorporatedBases">The nr of incorporated bases.</param>
        /// <param name="previousDispensation">The previous dispensation.</param>
        /// <param name="initialSuggestion">The initial suggestion.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>a corrected suggestion.</returns>
        protected override char ApplyHomopolymerRule( int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters )
        {
            // Once the incorporated count reaches MinPeakMultiplicityForDoubleDispensation, the
            // previous base is dispensed again instead. For example, with a limit of 3, a count of
            // 3 repeats the previous dispensation.
            char suggestion = initialSuggestion;
            if ( nrOfIncorporatedBases >= parameters.MinPeakMultiplicityForDoubleDispensation )
            {
                suggestion = previousDispensation;
            }
            return suggestion;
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
            // Applies only when the next position is an InDel that is not the last subsequence, so
            // that index plus one is always in range.
            if ( nextDispensationPosition.SubSequenceIndex < sequenceToAnalyze.SubSequences.Count - 1 && sequenceToAnalyze.SubSequences [ nextDispensationPosition.SubSequenceIndex ] is InDel )
            {
                InDel indel = sequenceToAnalyze.SubSequences [ nextDispensationPosition.SubSequenceIndex ] as InDel;
                ConservedSequence seq = sequenceToAnalyze.SubSequences [ nextDispensationPosition.SubSequenceIndex + 1 ] as ConservedSequence;
                // Only homopolymer indels followed by a non-empty conserved stretch qualify;
                // otherwise the initial suggestion is kept.
                if ( seq != null && indel.IsHomopolymer() && seq.Length > 0 )
                {
                    SequencePosition conservedPosition = new SequencePosition( nextDispensationPosition.SubSequenceIndex + 1, 0 );
                    if ( conservedPosition != null )
                    {
                        // The candidate is the first conserved base after the indel, tried as the
                        // next dispensation.
                        char nonInDelAllele = seq [ 0 ];
                        Sequence subSeq = sequenceToAnalyze.SubSequence( conservedPosition );
                        AlleleCombinations nonInDelPots = new AlleleCombinations( subSeq );
                        nonInDelPots.Dispensate( nonInDelAllele );
                        SequencePosition nonInDelPosition = subSeq.GetNextPosition( nonInDelPots.GetFurthestAllelePosition() );
                        Sequence subSeq2 = subSeq.SubSequence( nonInDelPosition );

                        bool ok = false;
                        // The candidate is used only if dispensing it leaves a single allele
                        // combination, and more than one base remains after it.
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
                                        // Each indel allele's first base is dispensed against the
                                        // remaining sequence. If that reaches past its first
                                        // subsequence, the candidate is rejected.
                                        AlleleCombinations indelAlleles = new AlleleCombinations( subSeq2 );
                                        indelAlleles.Dispensate( allele[ 0 ] );
                                        SequencePosition nonInDelPosition2 = indelAlleles.GetFurthestAllelePosition();
                                        if ( nonInDelPosition2 != null )
                                            if ( nonInDelPosition2.SubSequenceIndex > 0 )
                                            {
                                                ok = false;
                                            }
                                    }
                                }
                            }

                        }
                        if ( ok )
                        {
                            suggestion = nonInDelAllele;
                        }
                    }
                }
            }
            return suggestion;
        }

        /// <summary>
        /// Applies the order rule.
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to analyze.</param>
        /// <param name="nextDispensationPosition">The next dispensation position.</param>
        /// <param name="initialSuggestion">The initial suggestion.</param>
        /// <returns>a corrected suggestion.</returns>
        protected override char ApplyOrderRule( Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion )
        {
            // Returns the suggestion unchanged, so the base ordering decision always stands for
            // AQ.
            char suggestion = initialSuggestion;
            return suggestion;
        }

        /// <summary>
        /// Gets the preferred blank order.
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>a sequence (and created dispensation order)</returns>
        protected override string GetPreferredBlankOrder( TheoreticalHistogram theoreticalHistogram, DispensationOrderGenerationParameters parameters )
        {
            // Only AQ parameters carry a preferred blank order. Any other parameter type throws
            // instead of falling back.
            AQDispensationOrderGenerationParameters pmParameters = parameters as AQDispensationOrderGenerationParameters;
            if ( pmParameters == null )
                throw new DispensationOrderException( ExceptionMessages.WrongParamToDispOrder );
            return pmParameters.PreferredBlankOrder;
        }

        /// <summary>
        /// Gets the first bases found in all alternatives in the variable region.
        /// </summary>
        /// <param name="variableRegion">The variable region.</param>
        /// <returns>all the first bases</returns>
        protected override char[] GetAvoidedBlanks( SequenceRegion variableRegion )
        {
            // The first bases of every allele in the variable region are returned as blanks to
            // avoid.
            return GetFirstBasesInAllAlleles( variableRegion.Alleles );
        }

        // Public Methods (2) 

        /// <summary>
        /// Validates the disp order.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">Errors.</param>
        /// <returns>true or false</returns>
        public override bool ValidateDispOrder( String sequence, String dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error )
        {
            // The raw string is wrapped in a Sequence and validated through the overload below.
            return ValidateDispOrder( new Sequence( sequence ), dispensationOrder, parameters, out error );
        }

        /// <summary>
        /// Validates the disp order.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">Errors.</param>
        /// <returns></returns>
        public override bool ValidateDispOrder( Sequence sequence, String dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error )
        {
            TheoreticalHistogram th;
            bool res;
            try
            {
                th = new TheoreticalHistogram( sequence, dispensationOrder );
                // An empty sequence is checked only for dispensation order length, because the
                // region and peak constraints need sequence content.
                if ( sequence.Length > 0 )
                {
                    // The AQ constraint comes first and can set Analyze to false on polymorphisms
                    // before the other constraints run.
                    res = th.Validate( out error,
                        new AQTheoreticalHistogramConstraint(),
                        new NrOfConstantPeaksConstraint( parameters.MinimalNumberOfReferencePeaks ),
                        new DispensationOrderLengthConstraint( parameters.DispensationOrderLengthWarningLimit ),
                        new OutOfPhaseLengthConstraint( parameters.LongOutOfPhaseStretchLimit ),
                        new InDelOutOfPhaseLengthConstraint( parameters.LongOutOfPhaseStretchLimit ),
                        new InDelHomopolymerConstraint( parameters.InDelHomopolymerWarningLimit ) );
                }
                else
                    res = th.Validate( out error,
                        new DispensationOrderLengthConstraint( parameters.DispensationOrderLengthWarningLimit )
                        );
            }
            catch ( AnalysisException e )
            {
                // Analysis exceptions, including any thrown while the histogram is built, become a
                // failed validation with no error area instead of propagating.
                error = new ConstraintError( e.Message, null );
                res = false;
            }
            return res;
        }

        #endregion Methods 
    }
}

using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.GlobalResources.AnalysisMeth;


namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration
{
    public class CpNDispensationOrderGenerationAnalysis : MethDispensationOrderGenerationAnalysis
    {
        /// <summary>
        /// Gets the preferred blank order.
        /// </summary>
        /// <param name="sequenceToanalyze">The sequence to analyze.</param>
        /// <param name="parameters">The parameters.</param>
        protected override string GetPreferredBlankOrder(Sequence sequenceToanalyze, DispensationOrderGenerationParameters parameters)
        {
            MethDispensationOrderGenerationParameters methParameters = parameters as MethDispensationOrderGenerationParameters;
            
            if (methParameters == null)
            {
                // Both checks throw the same message, so the caller cannot tell a wrong parameter
                // type from a wrong sequence type.
                throw new DispensationOrderException(AnalysisExceptionsMeth.WrongParamToDispOrder);
            }

            CpNSequence converted = sequenceToanalyze as CpNSequence;
            if (converted == null)
            {
                throw new DispensationOrderException(AnalysisExceptionsMeth.WrongParamToDispOrder);
            }

            // Only Reverse picks the reverse order; Forward, Undefined and Conflicting all fall
            // back to the forward order.
            SequenceDirection direction = converted.GetDirection();

            if (direction == SequenceDirection.Reverse)
            {
                return methParameters.PreferredReverseBlankOrder;
            }
            else
            {
                // returning forward order as default option
                return methParameters.PreferredForwardBlankOrder;
            }
        }

        /// <summary>
        /// Generates a dispensation order for the given sequence and the given parameter set.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        /// <param name="parameters">The parameters.</param>
        /// <exception cref="SequenceException">Is thrown if the sequence is invalid.</exception>
        public override string GenerateDispOrder(string sequence, DispensationOrderGenerationParameters parameters)
        {
            List<string> preferredBlankOrder;
            // The string is wrapped in CpNSequence so CpG and CpN sites are marked before
            // generation; the returned blank order is discarded.
            return base.GenerateDispOrder(new CpNSequence(sequence), out preferredBlankOrder, parameters);
        }


        /// <summary>
        /// Validates the given dispensation order.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">The error.</param>
        /// <returns>
        /// true if the given Dispensation Order is valid
        /// </returns>
        public override bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            // An empty sbbt string is passed when the caller supplies none.
            return this.ValidateDispOrder(sequence, string.Empty, dispensationOrder, parameters, out error);
        }
        
        /// <summary>
        /// Validates the given dispensation order.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">The error.</param>
        protected override bool ValidateDispOrder(Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            return this.ValidateDispOrder(sequence, string.Empty, dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// Validates the given dispensation order.
        /// </summary>
        /// <param name="sequence">The sequence as string.</param>
        /// <param name="sbbt">The sbbt as string.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">The error.</param>
        public bool ValidateDispOrder(string sequence, string sbbt, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            return this.ValidateDispOrder(new CpNSequence(sequence), sbbt, dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// Validates the given dispensation order.
        /// </summary>
        /// <param name="sequence">The sequence as Sequence object.</param>
        /// <param name="sbbt">The sbbt as string.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">The error.</param>
        protected bool ValidateDispOrder(Sequence sequence, string sbbt, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            bool result;

            try
            {
                // Building the histogram can throw AnalysisException, which the catch below turns
                // into a ConstraintError instead of letting it escape.
                MethTheoreticalHistogram theoHisto = new MethTheoreticalHistogram(sequence, dispensationOrder, sbbt);

                // An empty sequence is checked only for dispensation order length, since the site,
                // reference peak, out-of-phase and BC constraints need sequence content.
                if (sequence.Length > 0)
                {
                    result =
                        theoHisto.Validate(
                        out error,
                        new CpNTheoreticalHistogramConstraint(),
                        new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks),
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit),
                        new OutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new BCConstraint());
                }
                else
                {
                    result =
                        theoHisto.Validate(out error, new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit));
                }
            }
            catch (AnalysisException exception)
            {
                // The exception message becomes the error text, and result is false, so the out
                // parameter is always assigned.
                error = new ConstraintError(exception.Message, null);
                result = false;
            }


            return result;
        }

        /// <summary>
        /// <see cref="ConvertDispensationOrderToMultiShotDispensationOrder(Sequence, string, string, MethDispensationOrderGenerationParameters)"/>
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="sbbt">The sbbt as string.</param>
        /// <param name="parameters">The parameters.</param>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder(string sequence, string dispensationOrder, string sbbt, MethDispensationOrderGenerationParameters parameters)
        {
            // Wrapping in CpNSequence makes the conversion see methylation sites rather than plain
            // SNPs.
            return ConvertDispensationOrderToMultiShotDispensationOrder(new CpNSequence(sequence), dispensationOrder, sbbt, parameters);
        }
    }
}

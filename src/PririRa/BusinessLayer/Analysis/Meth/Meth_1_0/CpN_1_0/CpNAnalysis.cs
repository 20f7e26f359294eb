namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpN_1_0
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using PririRa.Analysis;
    using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
    using PririRa.Analysis.Structures;
    using PririRa.Exceptions;
    using PririRa.Interfaces;
    using PririRa.Utils;

    /// <summary>
    /// Implementation of the CpNAnalysis.
    /// </summary>
    [Obfuscation]
    public class CpNAnalysis : Analysis, IApplicationAnalysisWithS2A
    {
        #region Public Methods and Properties

        /// <summary>
        /// Creates a new CpNAnalysis setup.
        /// </summary>
        /// <param name="s2a">The S2A sequence.</param>
        /// <returns>The created analysis setup.</returns>
        public static IMethylationWellAnalysisSetup NewSetup(string s2a)
        {
            // A null sequence gives no setup rather than an exception; an empty string still
            // creates one.
            if (s2a == null)
            {
                return null;
            }

            return new CpNWellAnalysisSetup(s2a);
        }

        /// <summary>
        /// Gets a new setup.
        /// </summary>
        /// <param name="sequenceToAnalyze">The seuence to analyze.</param>
        /// <returns>The analysis setup.</returns>
        public IPolymorphismWellAnalysisSetup GetNewSetup(string sequenceToAnalyze)
        {
            return NewSetup(sequenceToAnalyze);
        }

        /// <summary>
        /// Validates a sequence to analyze.
        /// </summary>
        /// <param name="s2a">The sequence.</param>
        /// <returns>Whether the sequence is valid or not.</returns>
        public bool ValidateSequenceToAnalyze(string s2a)
        {
            return ValidateS2AIsCpN(s2a);
        }

        /// <summary>
        /// Validates a sequence to analyze.
        /// </summary>
        /// <param name="s2a">The sequence.</param>
        /// <returns>Whether the sequence is valid or not.</returns>
        public static bool ValidateS2AIsCpN(string s2a)
        {
            // Used only to satisfy the out parameter; callers of this overload get just the valid
            // or invalid result.
            ConstraintError error;
            return ValidateS2AIsCpN(s2a, out error);
        }

        /// <summary>
        /// Validates a sequence to analyze.
        /// </summary>
        /// <param name="s2a">The sequence.</param>
        /// <param name="error">Out parameter to return first encontered validation error.</param>
        /// <returns>Whether the sequence is valid or not.</returns>
        public static bool ValidateS2AIsCpN(string s2a, out ConstraintError error)
        {
            // The error is assigned before the try so the out parameter holds a value even when
            // construction throws and false is returned.
            error = new ConstraintError();
            try
            {
                Sequence sequence = new CpNSequence(s2a);
                return
                    sequence.Validate(
                        out error,
                        new CpNAllelesConstraint(),
                        new CpNSequenceConstraint());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a list with the indexes of all analyzable polymorphisms.
        /// </summary>
        /// <param name="s2a">The sequence to analyzer (without conversion parts).</param>
        /// <param name="dispensationOrder">The dispensationorder.</param>
        /// <returns>The indexes of the analyzable polymorphismss.</returns>
        public static List<int> AnalyzablePolymorphsism(string s2a, string dispensationOrder)
        {
            try
            {
                // Builds a plain Sequence rather than a CpNSequence, so the sequence must be given
                // without the conversion parts.
                Sequence seq = new Sequence(s2a);
                TheoreticalHistogram th = new TheoreticalHistogram(seq, dispensationOrder);
                // Validation against the CpN histogram constraint is what sets the Analyze flag
                // read below; an invalid sequence or histogram ends in one of the catches and
                // yields an empty list.
                th.Validate(new CpNTheoreticalHistogramConstraint());

                List<int> indexes = new List<int>();
                // Counts every polymorphism in region order, analyzable or not, so each stored
                // index is the position among all polymorphisms. For example, if the second and
                // fourth are analyzable, the result is [1, 3].
                int indexInTas = 0;
                foreach (SubSequence ss in
                    from SequenceRegion sr in th.Regions from ss in sr.Sequence.SubSequences where ss is Polymorphism select ss)
                {
                    if (((Polymorphism)ss).Analyze)
                    {
                        indexes.Add(indexInTas);
                    }

                    indexInTas++;
                }

                return indexes;
            }
            catch (InvalidSequenceException)
            {
                return new List<int>();
            }
            catch (AnalysisException)
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// Generates the dispensationorder.
        /// </summary>
        /// <param name="s2a">The sequence to analyze.</param>
        /// <param name="sbbt">The sequencebefore bisulfite treatment.</param>
        /// <returns>The generated dispensationorder.</returns>
        public static string GenerateDispensationOrder(string s2a, string sbbt)
        {
            // A null or empty sequence is answered with an empty string before any sequence is
            // built.
            if (string.IsNullOrEmpty(s2a))
            {
                return string.Empty;
            }

            // Validation runs before generation so that an invalid sequence throws here instead of
            // being turned into an empty result by the catch below, which only handles
            // dispensation order failures.
            CpNSequence cpnSequence = new CpNSequence(s2a);
            cpnSequence.Validate(new CpNAllelesConstraint(), new CpNSequenceConstraint());

            // generate parameters
            MethDispensationOrderGenerationParameters parameters =
                new MethDispensationOrderGenerationParameters(
                    (IMethDispensationOrderGenerationDefaultParameterProvider)GetMethDefaultParameters());
            // These three settings override the defaults from the provider; validation and
            // multi-shot conversion keep the plain defaults, so generation may follow stricter
            // blank placement than they check.
            parameters.ShortestDistanceBetweenBlanks = MinNrOfDispensationsBetweenBlanks;
            parameters.PreferredForwardBlankOrder = PreferredForwardBlankOrder;
            parameters.PreferredReverseBlankOrder = PreferredReverseBlankOrder;

            MethDispensationOrderGenerationInData indata =
                new MethDispensationOrderGenerationInData(cpnSequence, sbbt);
            MethDispensationOrderGenerationAnalysis analysis =
                new CpNDispensationOrderGenerationAnalysis();

            try
            {
                MethDispensationOrderGenerationResult result =
                    (MethDispensationOrderGenerationResult)analysis.Calculate(indata, parameters);

                return result.DispensationOrder;
            }
            catch (DispensationOrderException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Validates the dispens to verify that the dispenstionorder is correct and can be used.
        /// </summary>
        /// <param name="s2a">The sequence to analyze.</param>
        /// <param name="sbbt">The sequencebefore bisulfite treatment.</param>
        /// <param name="dispensationOrder">The dispensationorder to validate.</param>
        /// <returns>Whether the dispensationorder is valid or not.</returns>
        public static bool ValidateDispensationOrder(string s2a, string sbbt, string dispensationOrder)
        {
            // The error explaining an invalid order is discarded; only the result is returned.
            ConstraintError error;
            return ValidateDispensationOrder(s2a, sbbt, dispensationOrder, out error);
        }

        /// <summary>
        /// Validates the dispens to verify that the dispenstionorder is correct and can be used.
        /// </summary>
        /// <param name="s2a">The sequence to analyze.</param>
        /// <param name="sbbt">The sequencebefore bisulfite treatment.</param>
        /// <param name="dispensationOrder">The dispensationorder to validate.</param>
        /// <param name="error">The error that explains why the dispensationorder is invalid.</param>
        /// <returns>Whether the dispensationorder is valid or not.</returns>
        public static bool ValidateDispensationOrder(string s2a, string sbbt, string dispensationOrder, out ConstraintError error)
        {
            MethDispensationOrderGenerationParameters parameters =
                new MethDispensationOrderGenerationParameters(
                    (IMethDispensationOrderGenerationDefaultParameterProvider)GetMethDefaultParameters());

            // Validation uses the default parameters without the blank order overrides applied
            // during generation.
            CpNDispensationOrderGenerationAnalysis analysis = new CpNDispensationOrderGenerationAnalysis();
            
            return analysis.ValidateDispOrder(s2a, sbbt, dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// Converts a regular dispensationorder to a multi-shot dispensationorder.
        /// </summary>
        /// <param name="sequence">The sequence to analyze.</param>
        /// <param name="dispensationOrder">The dispensationorder.</param>
        /// <param name="sbbt">The sequencebeforebisulfitetreatment.</param>
        /// <returns>The multi-shot dispensationorder.</returns>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder(
            string sequence, string dispensationOrder, string sbbt)
        {
            string multiDispensationOrder = string.Empty;
            if (!string.IsNullOrEmpty(sequence))
            {
                MethDispensationOrderGenerationParameters parameters =
                new MethDispensationOrderGenerationParameters(
                    (IMethDispensationOrderGenerationDefaultParameterProvider)GetMethDefaultParameters());

                // May return null or an empty string, and both are handled by the fallback below.
                multiDispensationOrder =
                    CpNDispensationOrderGenerationAnalysis
                    .ConvertDispensationOrderToMultiShotDispensationOrder(sequence, dispensationOrder, sbbt, parameters);

                // The restart catch-up step is applied only to forward sequences, and only when
                // the CpN conversion returned a value; reverse sequences keep the converted order
                // as it is.
                if (multiDispensationOrder != null &&
                    new CpNSequence(sequence).GetDirection() == SequenceDirection.Forward)
                {
                    multiDispensationOrder = MethDispensationOrderGenerationAnalysis.InsertMultiShotForRestartCatchUpInFwdSequece(
                        sequence, dispensationOrder, multiDispensationOrder, parameters);
                }
            }

            // Falls back to the generic per-dispensation conversion when the sequence is null or
            // empty, or when the CpN conversion produced null or an empty string, so the caller
            // still gets a multi-shot form built from the dispensation order alone.
            if (string.IsNullOrEmpty(multiDispensationOrder))
            {
                multiDispensationOrder =
                    DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots(dispensationOrder);
            }

            return multiDispensationOrder;
        }
        #endregion
    }
}

/*
 * Exposes the CpG methylation operations as static helpers: creating a well setup, checking a
 * sequence to analyze against CpG constraints, listing analyzable polymorphism indices, and
 * generating, validating and multi-shot converting dispensation orders. Each helper builds its own
 * sequence and parameter objects from Analysis.GetMethDefaultParameters(), so calls share no state
 * and need no order. The helpers hand the work to the MethylationAnalysis step classes and turn
 * the failures they catch into null, false, empty strings or empty lists. The two instance members
 * only forward to the static ones to satisfy the interfaces.
 */
using System;
using System.Collections.Generic;

using PririRa.Analysis;

using PririRa.Analysis.Structures;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.Meth.Properties;

using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Exceptions;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls.
    /// </summary>
    public class CpGAnalysis : Analysis, IApplicationAnalysisWithS2A
    {
        /// <summary>
        /// A null sequence gives a null setup rather than an exception; any other string, even an
        /// empty one, is passed to CpGWellAnalysisSetup.
        /// </summary>
        public static IMethylationWellAnalysisSetup NewSetup(string s2a)
        {
            return (s2a != null) ? new CpGWellAnalysisSetup(s2a) : null;
        }

        #region IApplicationAnalysis Members

        /// <summary>
        /// Forwards to NewSetup, so the returned methylation setup is also used as the polymorphism
        /// setup the interface asks for.
        /// </summary>
        public IPolymorphismWellAnalysisSetup GetNewSetup(string sequenceToAnalyze)
        {
            return NewSetup(sequenceToAnalyze);
        }

        #endregion

        #region IApplicationAnalysisWithS2A Members

        public bool ValidateSequenceToAnalyze(string s2a)
        {
            return ValidateS2AIsCpG(s2a);
        }

        #endregion

        public static bool ValidateS2AIsCpG(string s2a)
        {
            // The constraint error is thrown away; callers needing the reason use the overload
            // with the out parameter.
            ConstraintError error;
            return ValidateS2AIsCpG(s2a, out error);
        }

        public static bool ValidateS2AIsCpG(string s2a, out ConstraintError error)
        {
            // Assigned before the try so the out parameter holds a value even if building the
            // CpGSequence throws.
            error = new ConstraintError();
            try
            {
                Sequence sequence = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpGSequence(s2a);
                // The sequence is accepted only if both the CpG allele constraint and the CpG
                // sequence constraint pass.
                return sequence.Validate(out error, new IConstraint<Sequence>[]
                               { new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGAllelesConstraint(), new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGSequenceConstraint() });
            }
            catch
            {
                // Any exception, such as one from parsing a null or malformed sequence, is
                // reported as an invalid sequence.
                return false;
            }
        }

        /// <summary>
        /// Returns zero-based positions among all polymorphisms, in region order, of those marked
        /// to be analyzed; for example polymorphisms flagged true, false, true give [0, 2].
        /// </summary>
        public static List<int> AnalyzablePolymorphsism(string s2a, string dispensationOrder)
        {
            List<int> index = new List<int>();
            try
            {
                Sequence sequence = new Sequence(s2a);
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                // The boolean result is not read; the regions are walked whether the constraint
                // passes or not, and only an exception from it leads to an empty list.
                theoreticalHistogram.Validate(
                  new IConstraint<TheoreticalHistogram>[]
								  { 
								  new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGTheoreticalHistogramConstraint() 
								  });
                List<int> res = new List<int>();
                int count = 0;
                foreach (SequenceRegion region in theoreticalHistogram.Regions)
                {
                    foreach (SubSequence subSequence in region.Sequence.SubSequences)
                    {
                        if (subSequence is Polymorphism)
                        {
                            if (((Polymorphism)subSequence).Analyze)
                            { res.Add(count); }
                            // Incremented for every polymorphism, analyzed or not, so the indices
                            // stay aligned with the full polymorphism numbering.
                            count++;
                        }
                    }
                }
                index = res;
            }
            catch (InvalidSequenceException)
            {
                // Only these two exception types become an empty list; other exceptions reach the
                // caller.
                index = new List<int>();
            }
            catch (AnalysisException)
            {
                index = new List<int>();
            }
            return index;
        }

        public static string GenerateDispensationOrder(string s2a, string sbbt)
        {
            // A null or empty sequence gives an empty order without any validation.
            if (s2a == null || s2a == string.Empty)
            {
                return string.Empty;
            }
            PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpGSequence sequence = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpGSequence(s2a);
            // The return value is ignored; only an exception thrown here stops generation, and it
            // is not caught below.
            sequence.Validate(new IConstraint<Sequence>[] 
							   { new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGAllelesConstraint(), new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGSequenceConstraint() });

            PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationParameters dogParameters =
                new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationParameters(Analysis.GetMethDefaultParameters());
            // These three overrides of the defaults apply only to generation; the validate and
            // convert helpers below use the plain defaults.
            dogParameters.ShortestDistanceBetweenBlanks = Analysis.MinNrOfDispensationsBetweenBlanks;
            dogParameters.PreferredForwardBlankOrder = Analysis.PreferredForwardBlankOrder;
            dogParameters.PreferredReverseBlankOrder = Analysis.PreferredReverseBlankOrder;

            PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationInData inData = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationInData(sequence, sbbt);

            // Declared as the methylation base type but built as the CpG variant, so Calculate
            // runs the CpG generation.
            PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationAnalysis analysis = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.CpGDispensationOrderGenerationAnalysis();

            try
            {
                PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationResult result = analysis.Calculate(inData, dogParameters);
                return result.DispensationOrder;
            }
            catch (PririRa.Exceptions.DispensationOrderException)
            {
                // A generation failure is reported as an empty order rather than thrown.
                return string.Empty;
            }
        }

        public static bool ValidateDispensationOrder(string s2a, string sbbt, string dispensationOrder)
        {
            ConstraintError error;
            return ValidateDispensationOrder(s2a, sbbt, dispensationOrder, out error);
        }

        /// <summary>
        /// Uses the default parameters without the blank spacing and blank order overrides that
        /// GenerateDispensationOrder applies.
        /// </summary>
        public static bool ValidateDispensationOrder(string s2a, string sbbt, string dispensationOrder, out ConstraintError error)
        {
            PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationParameters parameters =
                new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationParameters(Analysis.GetMethDefaultParameters());

            PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.CpGDispensationOrderGenerationAnalysis analysis =
                new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.CpGDispensationOrderGenerationAnalysis();

            return analysis.ValidateDispOrder(s2a, sbbt, dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// Tries the CpG conversion first; when the sequence is empty or that conversion returns
        /// null or empty, it falls back to the generic per-dispensation conversion.
        /// </summary>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder(string sequence, string dispensationOrder, string sbbt)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(sequence))
            {
                PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationParameters dogParameters =
                    new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationParameters(Analysis.GetMethDefaultParameters());

                result = PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.CpGDispensationOrderGenerationAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder(sequence, dispensationOrder, sbbt, dogParameters);

                if (result != null)
                {
                    // Only add catch-up and restart in the forward part.
                    PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpGSequence s2a = new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpGSequence(sequence);
                    if (s2a.GetDirection() == SequenceDirection.Forward)
                    {
                        // Receives the original order and the converted one, and returns the
                        // converted order with extra shots inserted for the restart and catch-up.
                        result = PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationAnalysis.InsertMultiShotForRestartCatchUpInFwdSequece(sequence, dispensationOrder, result, dogParameters);
                    }
                }
            }

            if (String.IsNullOrEmpty(result))
            {
                // Also reached when the sequence is empty, so a dispensation order is converted
                // even without a sequence.
                result = PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration.DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots(dispensationOrder);
            }

            return result;
        }
    }
}

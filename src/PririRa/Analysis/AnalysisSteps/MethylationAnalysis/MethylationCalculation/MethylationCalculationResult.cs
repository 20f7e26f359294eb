/*
 * Methylation calculation result; it only passes the theoretical histogram to
 * FrequencyCalculationResult and adds nothing else.
 */
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation
{
    /* PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation.MethylationCalculationResult */
    public class MethylationCalculationResult : FrequencyCalculationResult
    {
        public MethylationCalculationResult(PririRa.Analysis.Structures.TheoreticalHistogram theoreticalHistogram) : base(theoreticalHistogram)
        {
        }
    }
}

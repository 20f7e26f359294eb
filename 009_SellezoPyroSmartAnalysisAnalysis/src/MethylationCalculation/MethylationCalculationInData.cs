/*
 * Carries a theoretical histogram and a peak-properties provider, adding no members beyond the
 * inherited frequency-calculation input type.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation
{
    public class MethylationCalculationInData : FrequencyCalculationInData
    {
        /// <summary>
        /// Both arguments pass to the base constructor as given; this class adds no checks or extra
        /// state.
        /// </summary>
        public MethylationCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        {
        }
    }
}

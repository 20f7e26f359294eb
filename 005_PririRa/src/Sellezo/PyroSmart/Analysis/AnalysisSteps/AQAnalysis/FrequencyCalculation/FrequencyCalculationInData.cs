namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
    using Sellezo.PyroSmart.Analysis.Structures;

    /// <summary>
    /// Gives the frequency step its own input type; everything it holds comes from the base class.
    /// </summary>
    public class FrequencyCalculationInData : PolymorphismCalculationInData
    {
        public FrequencyCalculationInData(
            TheoreticalHistogram theoreticalHistogram,
            IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        { }
    }
}

using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation
{
    /// <summary>
    /// Default parameters of the methylation calculation step: those of the frequency calculation.
    /// </summary>
    public interface IMethylationCalculationDefaultParameterProvider : IFrequencyCalculationDefaultParameterProvider
    {
    }
}

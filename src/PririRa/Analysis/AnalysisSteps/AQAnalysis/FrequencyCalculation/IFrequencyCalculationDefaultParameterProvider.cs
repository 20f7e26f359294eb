using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// Interface defining what a frequency calculation provider must deliver.
    /// </summary>
    public interface IFrequencyCalculationDefaultParameterProvider : IPolymorphismCalculationDefaultParameterProvider
    {
        /// <summary>
        /// Indicates if alternative frequency calculation should be used for homopolymer regions or not.
        /// </summary>
        bool UseAlternativeHomopolymerFrequencyCalculation { get; }
    }
}

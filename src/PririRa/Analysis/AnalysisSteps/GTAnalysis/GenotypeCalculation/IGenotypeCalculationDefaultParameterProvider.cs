using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    /// <summary>
    /// Default parameters of the genotype calculation step: those of the polymorphism calculation.
    /// </summary>
    public interface IGenotypeCalculationDefaultParameterProvider : IPolymorphismCalculationDefaultParameterProvider
    {
    }
}

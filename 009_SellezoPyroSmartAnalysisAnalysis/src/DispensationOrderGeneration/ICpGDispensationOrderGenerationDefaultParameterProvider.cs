/*
 * Adds per-direction bisulfite control nucleotides and preferred blank orders to the general
 * dispensation order defaults.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
    public interface ICpGDispensationOrderGenerationDefaultParameterProvider : IDispensationOrderGenerationDefaultParameterProvider
    {
        char ForwardBisulfiteControl { get; }
        char ReverseBisulfiteControl { get; }
        string PreferredForwardBlankOrder { get; }
        string PreferredReverseBlankOrder { get; }
    }
}

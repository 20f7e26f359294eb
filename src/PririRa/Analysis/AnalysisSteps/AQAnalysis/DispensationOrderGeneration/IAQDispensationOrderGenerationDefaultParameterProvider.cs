/*
 * Extends the dispensation-order default provider with one AQ-specific read-only default, a
 * preferred blank order held as a string.
 */
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public interface IAQDispensationOrderGenerationDefaultParameterProvider : IDispensationOrderGenerationDefaultParameterProvider
    {
        string PreferredBlankOrder
        {
            get;
        }
    }
}

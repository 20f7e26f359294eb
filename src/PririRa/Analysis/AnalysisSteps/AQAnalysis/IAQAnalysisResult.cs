/*
 * Extends the analysis result with an AQ frequency result and a scale factor.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    public interface IAQAnalysisResult : IAnalysisResult
    {
        FrequencyResult FrequencyResult { get; }
        double ScaleFactor { get; }
    }
}

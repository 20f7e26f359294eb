/*
 * Any analysis result exposes its quality as a concrete AnalysisQuality object.
 */
namespace Sellezo.PyroSmart.Analysis.Structures
{
    public interface IAnalysisResult
    {
        AnalysisQuality Quality { get; }
    }
}

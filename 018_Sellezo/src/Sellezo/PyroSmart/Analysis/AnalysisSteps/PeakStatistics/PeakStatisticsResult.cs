/*
 * Result type that carries no data; it has only an empty constructor.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics
{
    public class PeakStatisticsResult : IAnalysisStepResult
    {
        public PeakStatisticsResult()
        {
        }
    }
}

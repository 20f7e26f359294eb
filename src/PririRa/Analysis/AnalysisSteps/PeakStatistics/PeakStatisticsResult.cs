/*
 * Defines a result type with no members beyond IAnalysisStepResult and a parameterless
 * constructor.
 */
using PririRa.Analysis;
namespace PririRa.Analysis.AnalysisSteps.PeakStatistics
{
    public class PeakStatisticsResult : IAnalysisStepResult
    {
        public PeakStatisticsResult()
        {
        }
    }
}

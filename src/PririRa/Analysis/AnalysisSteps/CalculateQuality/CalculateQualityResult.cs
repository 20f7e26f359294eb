/*
 * Quality step result type that holds no data of its own.
 */
namespace PririRa.Analysis.AnalysisSteps.CalculateQuality
{
	public class CalculateQualityResult : IAnalysisStepResult
	{
		public CalculateQualityResult()
		{
		}
	}
}

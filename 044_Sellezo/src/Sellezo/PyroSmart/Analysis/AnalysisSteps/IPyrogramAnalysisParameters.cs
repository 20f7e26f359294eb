/*
 * Numeric settings that pyrogram analysis reads; this interface gives read-only access and no way
 * to set them.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    public interface IPyrogramAnalysisParameters
	{
		int IntegrationInterval { get; }
		int StopMoment { get; }
		double MinNoiseFactorType1 { get; }
		double MinNoiseFactorType2 { get; }
		double MinHeightFactor { get; }
	}
}

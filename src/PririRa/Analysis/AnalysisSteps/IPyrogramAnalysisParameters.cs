/*
 * Read-only settings for pyrogram analysis: an integration interval, a stop moment, and three
 * factors for noise and height.
 */
namespace PririRa.Analysis.AnalysisSteps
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

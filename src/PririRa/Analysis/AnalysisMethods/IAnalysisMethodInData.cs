using PririRa.Interfaces;

namespace PririRa.Analysis.AnalysisMethods
{
  /// <summary>
  /// The measured data of one well that an analysis method runs on.
  /// </summary>
  public interface IAnalysisMethodInData : IRunDataProvider
  {
    IDropSensorData[] DropSensorData { get; }
  }
}

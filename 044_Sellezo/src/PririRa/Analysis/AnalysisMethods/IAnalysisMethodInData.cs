namespace PririRa.Analysis.AnalysisMethods
{
  /// <summary>
  /// The measured data of one well that an analysis method runs on.
  /// </summary>
  public interface IAnalysisMethodInData
  {
    double[] Intensities { get; }
    int[] TimeStamps { get; }
    int[] DispMoments { get; }
    string DispensationOrder { get; }
  }
}

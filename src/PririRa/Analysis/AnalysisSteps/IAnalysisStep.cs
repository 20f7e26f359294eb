namespace PririRa.Analysis.AnalysisSteps
{
  /// <summary>
  /// Markers for the analysis steps and the in-data, parameters and results they pass on.
  /// </summary>
  public interface IAnalysisStep
  {
  }

  public interface IAnalysisStepInData
  {
  }

  public interface IAnalysisStepParameters
  {
  }

  public interface IAnalysisStepResult
  {
  }
}

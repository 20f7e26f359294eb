/*
 * Marks a result that carries an AnalysisQuality object.
 */
namespace PririRa.Analysis.Structures
{
  public interface IAnalysisResult
  {
    AnalysisQuality Quality { get; }
  }
}

/*
 * Holds a region's result combination and its normalized form as settable TheoreticalAlternative
 * values.
 */
namespace PririRa.Analysis.Structures
{
  public interface IRegionResult
  {
    TheoreticalAlternative NormalizedResultCombination { get; set; }
    TheoreticalAlternative ResultCombination { get; set; }
  }
}

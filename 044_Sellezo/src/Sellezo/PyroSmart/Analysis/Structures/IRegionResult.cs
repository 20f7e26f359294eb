/*
 * A region result holds a raw and a normalized TheoreticalAlternative, and both can be set.
 */
namespace Sellezo.PyroSmart.Analysis.Structures
{
    public interface IRegionResult
    {
        TheoreticalAlternative NormalizedResultCombination { get; set; }
        TheoreticalAlternative ResultCombination { get; set; }
    }
}

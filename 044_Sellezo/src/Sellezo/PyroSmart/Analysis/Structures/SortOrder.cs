/*
 * Two-value sort direction with Increasing declared first, so default(SortOrder) is Increasing.
 */
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    public enum SortOrder
    {
        Increasing,
        Decreasing
    }
}

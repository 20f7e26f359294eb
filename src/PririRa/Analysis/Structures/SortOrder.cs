/*
 * Direction of a sort, either increasing or decreasing.
 */
namespace PririRa.Analysis.Structures
{
  public enum SortOrder
  {
    Increasing,
    Decreasing
  }
}

/*
 * Supplies two dispensation order strings, one plain and one for multi-shot runs.
 */
namespace PririRa.Analysis
{
  public interface IDispensationOrderProvider
  {
    string MultiShotDispensationOrder { get; }
    string DispensationOrder { get; }
  }
}

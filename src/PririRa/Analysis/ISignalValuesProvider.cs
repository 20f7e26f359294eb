/*
 * Base contract that exposes signal values as a Histogram; the peak properties provider extends
 * it.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis
{
  public interface ISignalValuesProvider
  {
    Histogram SignalValues { get; }
  }
}

/*
 * Exposes filtered intensities, a noise value and the baseline drift values as a Histogram.
 */
using PririRa.Analysis;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis
{
  public interface IFilteredPyrogramProvider
  {
    double[] FilteredIntensities { get; }
    double NoiseValue { get; }
    Histogram BaselineDriftValues { get; } 
  }
}

/*
 * Extends the signal value source with histograms for peak areas, widths, signal-to-noise and
 * unmodified signal values. Each comes in a plain form and an InclES form, so callers must pick
 * the one they need. It also exposes real peak indexes, a real peak level and four reagent peak
 * measures.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis
{
  public interface IPeakPropertiesProvider : ISignalValuesProvider
  {
    Histogram PeakAreas { get; }
    Histogram PeakAreasInclES { get; }
    Histogram PeakWidths { get; }
    Histogram PeakWidthsInclES { get; }
    double RealPeakLevel { get; }
    int[] RealPeaks { get; }
    int[] RealPeaksInclES { get; }
    Histogram SignalToNoiseValues { get; }
    Histogram SignalToNoiseValuesInclES { get; }
    double ReagentPeakHeight { get; }
    double ReagentPeakSignalToNoise { get; }
    double ReagentPeakWidth {  get; }
    double ReagentPeakArea { get; }
    Histogram UnModifiedSignalValues { get; }
    Histogram UnModifiedSignalValuesInclES { get; }
  }
}

/*
 * Read-only result of pyrogram characterisation. It extends the base result with per-peak arrays
 * for signal, area, width, signal-to-noise and baseline offset, plus a noise value and the reagent
 * peak's height, width, area and signal-to-noise.
 */
using PririRa.Analysis;
using PririRa.Analysis.AnalysisMethods;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisMethods
{
  public interface IPyrogramCharacterisationMethodResult : IAnalysisMethodResult
  {
    double[] SignalValues { get; }
    double[] PeakAreas { get; }
    double[] PeakWidths { get; }
    double[] SignalToNoise { get; }
    double[] BaselineOffset { get; }

    double ESNoise { get; }

    double ReagentPeakHeight { get; }
    double ReagentPeakWidth { get; }
    double ReagentPeakArea { get; }
    double ReagentPeakSignalToNoise { get; }

  }
}

/*
 * Settable limits for pyrogram warnings. Most limits are pairs of doubles held in a ValuePair.
 * Substrate peak signal-to-noise and missing-peak detection each use a single double instead.
 */
using System;

using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps
{
  public interface IPyrogramWarningLimits
  {
    Double SubstratePeakSNLimit { get; set; }
    ValuePair<Double, Double> SubstratePeaksLimits { get; set; }
    ValuePair<Double, Double> MeanPeakWidthLimits { get; set; }
    ValuePair<Double, Double> DispensationErrorLimits { get; set; }
    ValuePair<Double, Double> MissingPeaksInCycleLimits { get; set; }
    ValuePair<Double, Double> OverallBaselineDriftLimits { get; set; }
    Double MissingPeaksInCycleDetectionLimit { get; set; }
    ValuePair<Double, Double> RluCutoffLimits { get; set; }
  }
}

/*
 * Thresholds used to raise pyrogram warnings, each readable and writable. Most are
 * ValuePair<double, double> pairs, while the substrate peak signal-to-noise limit and the
 * missing-peaks detection limit are single doubles.
 */
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
	public interface IPyrogramWarningLimits
	{
		double SubstratePeakSNLimit { get; set; }
		ValuePair<double, double> SubstratePeaksLimits { get; set; }
		ValuePair<double, double> MeanPeakWidthLimits { get; set; }
		ValuePair<double, double> DispensationErrorLimits { get; set; }
		ValuePair<double, double> MissingPeaksInCycleLimits { get; set; }
		ValuePair<double, double> OverallBaselineDriftLimits { get; set; }
		double MissingPeaksInCycleDetectionLimit { get; set; }
		ValuePair<double, double> RluCutoffLimits { get; set; }
	}
}

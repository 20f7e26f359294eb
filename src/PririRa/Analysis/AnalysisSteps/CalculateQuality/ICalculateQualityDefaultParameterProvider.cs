/*
 * Declares a read-only set of default settings for a quality calculation: flags that choose which
 * warnings are ignored or saved, single numeric thresholds, and limits given as pairs of doubles.
 */
namespace PririRa.Analysis.AnalysisSteps.CalculateQuality
{
    using PririRa.Utils;

    /// <summary>
    /// Every member has only a getter, so code holding this interface can read the defaults but
    /// cannot change them.
    /// </summary>
    public interface ICalculateQualityDefaultParameterProvider
    {
        int IntegrationInterval { get; }

        double MinHeightFactor { get; }

        bool IgnoreHighPreSequencingSignal { get; }

        bool IgnoreInitialBaselineDrift { get; }

        bool IgnorePossibleDispensationErrors { get; }

        bool IgnoreWidePeaks { get; }

        double MinNoiseFactorType1 { get; }

        double MinNoiseFactorType2 { get; }

        bool SaveIgnoredWarnings { get; }

        /// <summary>
        /// Each limits member returns a ValuePair of two doubles instead of one threshold; nothing
        /// here says which item is which.
        /// </summary>
        ValuePair<double, double> DispensationErrorLimits { get; }

        ValuePair<double, double> MeanPeakWidthLimits { get; }

        ValuePair<double, double> MissingPeaksInCycleLimits { get; }

        double MissingPeaksInCycleDetectionLimit { get; }

        ValuePair<double, double> OverallBaselineDriftLimits { get; }

        ValuePair<double, double> RluCutoffLimits { get; }

        bool IgnoreLowSignalToNoiseRatio { get; }

        int StopMoment { get; }

        double SubstratePeakSNLimit { get; }

        ValuePair<double, double> SubstratePeaksLimits { get; }

        ValuePair<double, double> TemplateNoiseDeviationLimits { get; }
    }
}

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality {
    using Sellezo.PyroSmart.Utils;

    /// <summary>
    /// Provides logic for looking up default parameters for Calculate Quality.
    /// </summary>
    public interface ICalculateQualityDefaultParameterProvider {
        /// <summary>
        /// Gets the lower and upper limits for substrate peaks.
        /// </summary>
        ValuePair<double, double> SubstratePeaksLimits { get; }

        /// <summary>
        /// Gets the lower limit of signal to noise ratio.
        /// </summary>
        double SubstratePeakSNLimit { get; }

        /// <summary>
        /// Gets the lower and upper limits for the mean width of the peaks.
        /// </summary>
        ValuePair<double, double> MeanPeakWidthLimits { get; }

        /// <summary>
        /// Gets the lower and upper limits for relative dispensation error.
        /// </summary>
        ValuePair<double, double> DispensationErrorLimits { get; }

        /// <summary>
        /// Gets the lower and upper limits for fraction missing peaks in cycle.
        /// </summary>
        ValuePair<double, double> MissingPeaksInCycleLimits { get; }
        
        /// <summary>
        /// Gets the lower and upper limits for initial baseline drift.
        /// </summary>
        ValuePair<double, double> OverallBaselineDriftLimits { get; }
        
        /// <summary>
        /// Gets the Integration Interval.
        /// </summary>
        int IntegrationInterval { get; }

        /// <summary>
        /// Gets the Stop Moment.
        /// </summary>
        int StopMoment { get; }

        /// <summary>
        /// Gets the MissingPeaksDetection limit coefficient.
        /// </summary>
        double MissingPeaksInCycleDetectionLimit { get; }

        /// <summary>
        /// Gets the parameter MinNoiseFactorType1.
        /// </summary>
        double MinNoiseFactorType1 { get; }

        /// <summary>
        /// Gets the parameter MinNoiseFactorType2.
        /// </summary>
        double MinNoiseFactorType2 { get; }

        /// <summary>
        /// Gets the parameter MinHeightFactor.
        /// </summary>
        double MinHeightFactor { get; }

        /// <summary>
        /// Gets a value indicating whether high pre-sequencing signal should be ignored.
        /// </summary>
        bool IgnoreHighPreSequencingSignal { get; }

        /// <summary>
        /// Gets a value indicating whether ignored warnings should be saved.
        /// </summary>
        bool SaveIgnoredWarnings { get; }

        /// <summary>
        /// Gets a value indicating whether the signal-to-noise ratio may be ignored.
        /// </summary>
        bool IgnoreLowSignalToNoiseRatio { get; }

        /// <summary>
        /// Gets a value indicating whether initial baseline drift by nucleotides should be ignored.
        /// </summary>
        bool IgnoreInitialBaselineDrift { get; }

        /// <summary>
        /// Gets a value indicating whether possible dispensation errors should be ignored.
        /// </summary>
        bool IgnorePossibleDispensationErrors { get; }

        /// <summary>
        /// Gets a value indicating whether wide peaks should be ignored.
        /// </summary>
        bool IgnoreWidePeaks { get; }
    }
}

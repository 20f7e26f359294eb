using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    /// <summary>
    /// Implementation of calculate quality parameters
    /// </summary>
    public class CalculateQualityParameters : IAnalysisStepParameters, IPyrogramWarningLimits, IPyrogramAnalysisParameters
    {
        /// <summary>
        /// Assigned from the default provider in the constructor; a later setter can override the
        /// value for one run.
        /// </summary>
        private int m_integrationInterval;
        private int m_stopMoment;
        private double m_minNoiseFactorType1;
        private double m_minNoiseFactorType2;
        private double m_minHeightFactor;
        private double m_missingPeaksInCycleDetectionLimit;
        /// <summary>
        /// Neither this field nor the next is assigned in the constructor, so both keep their
        /// default values.
        /// </summary>
        private ValuePair<double, double> m_QNormLimits;
        private ValuePair<double, double> m_QDropOffLimits;
        private double m_substratePeakSNLimit;
        private ValuePair<double, double> m_substratePeaksLimits;
        private ValuePair<double, double> m_meanPeakWidthLimits;
        private ValuePair<double, double> m_dispensationErrorLimits;
        private ValuePair<double, double> m_missingPeaksInCycleLimits;
        private ValuePair<double, double> m_overallBaselineDriftLimits;
        private bool m_ignoreHighPreSequencingSignal;
        private bool m_saveIgnoredWarnings;
        private bool m_ignoreLowSignalToNoiseRatio;
        private bool m_ignoreInitialBaselineDrift;
        private bool m_ignorePossibleDispensationErrors;
        private bool m_ignoreWidePeaks;
        /// <summary>
        /// Not assigned in the constructor, so it keeps its default value.
        /// </summary>
        private double m_APeakReductionFactor;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculateQualityParameters"/> class.
        /// </summary>
        /// <param name="defaultValues">The default values.</param>
        public CalculateQualityParameters(ICalculateQualityDefaultParameterProvider defaultValues)
        {
            // Every field is copied from the provider once, here, so later changes to the provider
            // do not reach this instance.
            m_integrationInterval = defaultValues.IntegrationInterval;
            m_stopMoment = defaultValues.StopMoment;
            m_minNoiseFactorType1 = defaultValues.MinNoiseFactorType1;
            m_minNoiseFactorType2 = defaultValues.MinNoiseFactorType2;
            m_minHeightFactor = defaultValues.MinHeightFactor;
            m_missingPeaksInCycleDetectionLimit = defaultValues.MissingPeaksInCycleDetectionLimit;
            // The step passes only when the substrate peak's signal to noise is strictly above
            // this limit.
            m_substratePeakSNLimit = defaultValues.SubstratePeakSNLimit;
            // Value1 is the lower bound: the compensated substrate peak height must be strictly
            // above it to pass.
            m_substratePeaksLimits = defaultValues.SubstratePeaksLimits;
            m_meanPeakWidthLimits = defaultValues.MeanPeakWidthLimits;
            m_dispensationErrorLimits = defaultValues.DispensationErrorLimits;
            m_missingPeaksInCycleLimits = defaultValues.MissingPeaksInCycleLimits;
            // This limit is compared against the maximum drift divided by the normalization
            // amplitude, not against the raw drift.
            m_overallBaselineDriftLimits = defaultValues.OverallBaselineDriftLimits;
            m_ignoreHighPreSequencingSignal = defaultValues.IgnoreHighPreSequencingSignal;
            m_saveIgnoredWarnings = defaultValues.SaveIgnoredWarnings;
            m_ignoreLowSignalToNoiseRatio = defaultValues.IgnoreLowSignalToNoiseRatio;
            m_ignoreInitialBaselineDrift = defaultValues.IgnoreInitialBaselineDrift;
            m_ignorePossibleDispensationErrors = defaultValues.IgnorePossibleDispensationErrors;
            m_ignoreWidePeaks = defaultValues.IgnoreWidePeaks;
        }

        /// <summary>
        /// Gets/sets the minimum substrate signal to noise value for passing quality check.
        /// </summary>
        public double SubstratePeakSNLimit
        {
            get { return m_substratePeakSNLimit; }
            set { m_substratePeakSNLimit = value; }
        }

        /// <summary>
        /// Gets/sets the limits for substrate peak height for passing quality check.
        /// </summary>
        public ValuePair<double, double> SubstratePeaksLimits
        {
            get { return m_substratePeaksLimits; }
            set { m_substratePeaksLimits = value; }
        }

        /// <summary>
        /// Gets/sets the limits for mean peak width for passing quality check.
        /// </summary>
        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get { return m_meanPeakWidthLimits; }
            set { m_meanPeakWidthLimits = value; }
        }

        /// <summary>
        /// Gets/sets the limits for dispensation error for passing quality check.
        /// </summary>
        public ValuePair<double, double> DispensationErrorLimits
        {
            get { return m_dispensationErrorLimits; }
            set { m_dispensationErrorLimits = value; }
        }

        /// <summary>
        /// Gets/sets the limits for missing peaks in cycle for passing quality check.
        /// </summary>
        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get { return m_missingPeaksInCycleLimits; }
            set { m_missingPeaksInCycleLimits = value; }
        }

        /// <summary>
        /// Gets/sets the limits for overall baseline drift for passing quality check.
        /// </summary>
        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get { return m_overallBaselineDriftLimits; }
            set { m_overallBaselineDriftLimits = value; }
        }

        /// <summary>
        /// Gets/sets the missing peaks in cycle detection limit
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit
        {
            // This is kept separate from MissingPeaksInCycleLimits, which grades the result rather
            // than detecting peaks.
            get { return m_missingPeaksInCycleDetectionLimit; }
            set { m_missingPeaksInCycleDetectionLimit = value; }
        }

        #region IPyrogramParameterProvider Members

        /// <summary>
        /// Gets the integration interval.
        /// </summary>
        /// <value>The integration interval.</value>
        public int IntegrationInterval
        {
            // Read-only after construction, and passed to the numerical routine as an integer
            // scalar.
            get { return m_integrationInterval; }
        }

        /// <summary>
        /// Gets the stop moment.
        /// </summary>
        /// <value>The stop moment.</value>
        public int StopMoment
        {
            // Read-only after construction, and passed to the numerical routine as an integer
            // scalar.
            get { return m_stopMoment; }
        }

        /// <summary>
        /// Gets the min noise factor type1.
        /// </summary>
        /// <value>The min noise factor type1.</value>
        public double MinNoiseFactorType1
        {
            get { return m_minNoiseFactorType1; }
        }

        /// <summary>
        /// Gets the min noise factor type2.
        /// </summary>
        /// <value>The min noise factor type2.</value>
        public double MinNoiseFactorType2
        {
            get { return m_minNoiseFactorType2; }
        }

        /// <summary>
        /// Gets the min height factor.
        /// </summary>
        /// <value>The min height factor.</value>
        public double MinHeightFactor
        {
            // This value and the two noise factors above go to the numerical routine unchanged.
            get { return m_minHeightFactor; }
        }

        /// <summary>
        /// Gets/sets whether the high pre sequencing signal quality check should be ignored.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            get { return m_ignoreHighPreSequencingSignal; }
            set { m_ignoreHighPreSequencingSignal = value; }
        }

        /// <summary>
        /// Gets/sets whether the ignored warnings should be saved in the pyrogram quality file (.LOG) or not.
        /// </summary>
        public bool SaveIgnoredWarnings
        {
            // This applies only to checks whose Ignore flag is set.
            get { return m_saveIgnoredWarnings; }
            set { m_saveIgnoredWarnings = value; }
        }

        /// <summary>
        /// Gets/sets whether the low signal to noise ratio quality check should be ignored.
        /// </summary>
        public bool IgnoreLowSignalToNoiseRatio
        {
            get { return m_ignoreLowSignalToNoiseRatio; }
            set { m_ignoreLowSignalToNoiseRatio = value; }
        }

        /// <summary>
        /// Gets/sets whether the initial baseline drift quality check should be ignored.
        /// </summary>
        public bool IgnoreInitialBaselineDrift
        {
            get { return m_ignoreInitialBaselineDrift; }
            set { m_ignoreInitialBaselineDrift = value; }
        }

        /// <summary>
        /// Gets/sets whether the possible dispensation errors quality check should be ignored.
        /// </summary>
        public bool IgnorePossibleDispensationErrors
        {
            get { return m_ignorePossibleDispensationErrors; }
            set { m_ignorePossibleDispensationErrors = value; }
        }

        /// <summary>
        /// Gets/sets whether the wide peaks quality check should be ignored.
        /// </summary>
        public bool IgnoreWidePeaks
        {
            get { return m_ignoreWidePeaks; }
            set { m_ignoreWidePeaks = value; }
        }

        /// <summary>
        /// Gets/sets the RLU cutoff Limit
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            get;
            set;
        }

        #endregion
    }
}

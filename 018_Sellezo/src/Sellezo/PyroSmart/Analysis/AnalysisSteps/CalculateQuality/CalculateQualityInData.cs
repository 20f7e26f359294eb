using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    /// <summary>
    /// Implementation of calculate quality in data
    /// </summary>
    public class CalculateQualityInData : IAnalysisStepInData
    {
        #region Member Variables
        protected Histogram m_signalToNoiseValues;
        protected Histogram m_signalValues;
        protected Histogram m_baselineDriftValues;
        protected double m_reagentPeakHeight;        
        protected int[] m_realPeaks;
        protected Histogram m_peakWidths;
        protected double[] m_filteredIntensities;
        protected int[] m_timestamps;
        protected int[] m_dispensationIndexes;
        protected string m_dispensationOrder;
        protected double m_normAmp;
        protected double m_noiseValue;
        protected double m_realPeakLevel;
        #endregion // Member variables

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CalculateQualityInData"/> class.
        /// </summary>
        /// <param name="analysisInData">The analysis in data.</param>
        /// <param name="filteredPyrogram">The filtered pyrogram.</param>
        /// <param name="peakProperties">The peak properties.</param>
        /// <param name="normAmp">The norm amp.</param>
        public CalculateQualityInData(IRunDataProvider analysisInData, IFilteredPyrogramProvider filteredPyrogram,
            IPeakPropertiesProvider peakProperties, double normAmp)
        {
            // All three sources are required, because every field below is read from them.
            if (analysisInData == null)
                throw new ArgumentNullException("analysisInData");

            if (filteredPyrogram == null)
                throw new ArgumentNullException("filteredPyrogram");

            if (peakProperties == null)
                throw new ArgumentNullException("peakProperties");

            m_signalToNoiseValues = peakProperties.SignalToNoiseValues;
            // This cast throws InvalidCastException when peakProperties does not also implement
            // ISignalValuesProvider.
            m_signalValues = ((ISignalValuesProvider)peakProperties).SignalValues;
            m_baselineDriftValues = filteredPyrogram.BaselineDriftValues;
            m_filteredIntensities = filteredPyrogram.FilteredIntensities;
            m_timestamps = analysisInData.TimeStamps;
            m_reagentPeakHeight = peakProperties.ReagentPeakHeight;
            m_realPeaks = peakProperties.RealPeaks;
            m_peakWidths = peakProperties.PeakWidths;
            // This must have the same length as DispOrder; otherwise the analysis step throws.
            m_dispensationIndexes = analysisInData.GetDispIndexes();
            m_dispensationOrder = analysisInData.DispOrder;
            // The step divides by this value, so zero yields an infinite or NaN drift quality.
            m_normAmp = normAmp;
            m_noiseValue = filteredPyrogram.NoiseValue;
            m_realPeakLevel = peakProperties.RealPeakLevel;
        }
        #endregion // Constructors

        #region Properties
        /// <summary>
        /// Gets or sets the signal to noise values.
        /// </summary>
        /// <value>The signal to noise values.</value>
        public Histogram SignalToNoiseValues
        {
            get { return m_signalToNoiseValues; }
            set { m_signalToNoiseValues = value; }
        }

        /// <summary>
        /// Gets or sets the signal values.
        /// </summary>
        /// <value>The signal values.</value>
        public Histogram SignalValues
        {
            get { return m_signalValues; }
            set { m_signalValues = value; }
        }

        /// <summary>
        /// Gets or sets the baseline drift values.
        /// </summary>
        /// <value>The baseline drift values.</value>
        public Histogram BaselineDriftValues
        {
            get { return m_baselineDriftValues; }
            set { m_baselineDriftValues = value; }
        }

        /// <summary>
        /// Gets or sets the height of the reagent peak.
        /// </summary>
        /// <value>The height of the reagent peak.</value>
        public double ReagentPeakHeight
        {
            get { return m_reagentPeakHeight; }
            set { m_reagentPeakHeight = value; }
        }

        /// <summary>
        /// Gets or sets the real peaks.
        /// </summary>
        /// <value>The real peaks.</value>
        public int[] RealPeaks
        {
            get { return m_realPeaks; }
            set { m_realPeaks = value; }
        }

        /// <summary>
        /// Gets or sets the peak widths.
        /// </summary>
        /// <value>The peak widths.</value>
        public Histogram PeakWidths
        {
            get { return m_peakWidths; }
            set { m_peakWidths = value; }
        }

        /// <summary>
        /// Gets or sets the filtered intensities.
        /// </summary>
        /// <value>The filtered intensities.</value>
        public double[] FilteredIntensities
        {
            get { return m_filteredIntensities; }
            set { m_filteredIntensities = value; }
        }
        
        /// <summary>
        /// Gets the time stamps.
        /// </summary>
        /// <value>The time stamps.</value>
        public int[] Timestamps
        {
            // This property has no setter; it can only be set through the constructor.
            get { return m_timestamps; }
        }

        /// <summary>
        /// Gets or sets the dispensation indexes.
        /// </summary>
        /// <value>The dispensation indexes.</value>
        public int[] DispensationIndexes
        {
            get { return m_dispensationIndexes; }
            set { m_dispensationIndexes = value; }
        }

        /// <summary>
        /// Gets or sets the dispensation order.
        /// </summary>
        /// <value>The dispensation order.</value>
        public string DispensationOrder
        {
            get { return m_dispensationOrder; }
            set { m_dispensationOrder = value; }
        }

        /// <summary>
        /// Gets or sets the norm amp.
        /// </summary>
        /// <value>The norm amp.</value>
        public double NormAmp
        {
            get { return m_normAmp; }
            set { m_normAmp = value; }
        }

        /// <summary>
        /// Gets/sets the noise value of the pyrogram.
        /// </summary>
        public double NoiseValue
        {
            get { return m_noiseValue; }
            set { m_noiseValue = value; }
        }

        /// <summary>
        /// Gets/sets the real peak level
        /// </summary>
        public double RealPeakLevel
        {
            get { return m_realPeakLevel; }
            set { m_realPeakLevel = value; }
        }
        #endregion // Properties
    }
}

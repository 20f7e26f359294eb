using System;
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.PeakStatistics
{

    /// <summary>
    /// Contains the needed input data to the Peak statistics analysis step.
    /// </summary>
    /// <since>2007-05-31</since>
    public class VarPosPeakStatisticsInData : IAnalysisStepInData
    {

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="theoreticalHistogram">Contains the information related to the theoretical histogram.</param>
        /// <param name="totalQuality">Contains the quality information for this run.</param>
        /// <param name="peakProperties">Contains the information on all detected peaks.</param>
        /// <since>2007-05-31</since>
        /// <exception cref="System.ArgumentNullException">If peakProperties is missing (<code>null</code>).</exception>
        public VarPosPeakStatisticsInData(TheoreticalHistogram theoreticalHistogram, Quality totalQuality, IPeakPropertiesProvider peakProperties)
        {
			// Only peakProperties is checked; theoreticalHistogram and totalQuality may be null
			// and are stored as given, so the peak statistics step must cope with a missing
			// histogram or quality.
			if (peakProperties == null) {
				throw new ArgumentNullException(Tr.GetString("peakPropertiesMissing"));
			}
            this.idealTheoreticalHistogram = theoreticalHistogram;
            // The three peak values are read once here, so later changes to the provider are not
            // seen; the setters are the only way to replace them afterwards.
            this.signalValues = peakProperties.SignalValues;
            this.signalToNoiseValues = peakProperties.SignalToNoiseValues;
            // RealPeaks holds array indexes into the signal, so it must stay consistent with
            // SignalValues if either is reassigned.
            this.realPeaks = peakProperties.RealPeaks;
            this.totalQuality = totalQuality;
        }

        /// <summary>
        /// Contains the ideal theoretical histogram for the given run.
        /// </summary>
        /// <since>2007-05-31</since>
        public TheoreticalHistogram IdealTheoreticalHistogram
        {
            get { return this.idealTheoreticalHistogram; }
            set { this.idealTheoreticalHistogram = value; }
        }

        /// <summary>
        /// Contains the signal values as they are detected.
        /// </summary>
        /// <since>2007-05-31</since>
        public Histogram SignalValues
        {
            get { return this.signalValues; }
            set { this.signalValues = value; }
        }

        /// <summary>
        /// Contains the signal-to-noise values for the peaks in given run.
        /// </summary>
        /// <since>2007-05-31</since>
        public Histogram SignalToNoiseValues
        {
            get { return this.signalToNoiseValues; }
            set { this.signalToNoiseValues = value; }
        }

        /// <summary>
        /// Contains the array index of real peaks in the signal.
        /// </summary>
        /// <since>2007-05-31</since>
        public int[] RealPeaks
        {
            get { return this.realPeaks; }
            set { this.realPeaks = value; }
        }

        /// <summary>
        /// Contains the quality information for the given run.
        /// </summary>
        /// <since>2007-05-31</since>
        public Quality TotalQuality
        {
            get { return this.totalQuality; }
            set { this.totalQuality = value; }
        }

        /// <summary>
        /// The fields have no setter checks, so any of them may become null after construction.
        /// </summary>
        private TheoreticalHistogram idealTheoreticalHistogram;
        private Histogram signalValues;
        private Histogram signalToNoiseValues;
        private int[] realPeaks;
        private Quality totalQuality;
    }
}

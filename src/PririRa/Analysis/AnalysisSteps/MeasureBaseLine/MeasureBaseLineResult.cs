/*
 * Carries the outputs of the baseline measurement step through read-only properties: filtered
 * intensities, offset and baseline-drift histograms, a noise value and an rmsES value. The
 * parameterless constructor gives an empty result, and the other stores every given value as it
 * is.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MeasureBaseLine
{
    public class MeasureBaseLineResult : IAnalysisStepResult, IFilteredPyrogramProvider
    {
        #region private fileds
        private double[] filteredIntensities;
        private Histogram offsetValues;
        private double noiseValue;
        private Histogram baselineDriftValues;
        private double rmsESValue;
        #endregion

        #region contructors
        /// <summary>
        /// In the empty result the intensity array and offset histogram are empty, but the drift
        /// histogram stays null and both doubles stay 0.
        /// </summary>
        public MeasureBaseLineResult()
        {
            filteredIntensities = new double[0];
            offsetValues = new Histogram();
        }

        /// <summary>
        /// The array and histograms are kept by reference, so any later change the caller makes to
        /// them shows through this result's properties.
        /// </summary>
        public MeasureBaseLineResult(double[] filteredIntensities, Histogram offsetValues, 
            double noiseValue, Histogram baselineDriftValues, double rmsESValue)
        {
            this.filteredIntensities = filteredIntensities;
            this.offsetValues = offsetValues;
            this.noiseValue = noiseValue;
            this.baselineDriftValues = baselineDriftValues;
            this.rmsESValue = rmsESValue;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Returns the stored array itself rather than a copy, so writing to it changes this
        /// result.
        /// </summary>
        public double[] FilteredIntensities
        {
            get { return filteredIntensities; }
        }

        public Histogram OffsetValues
        {
            get { return offsetValues; }
        }

        public double NoiseValue
        {
            get { return noiseValue; }
        }

        public Histogram BaselineDriftValues
        {
            get { return baselineDriftValues; }
        }

        public double RmsESValue
        {
            get { return rmsESValue; }
        }
        #endregion
    }
}

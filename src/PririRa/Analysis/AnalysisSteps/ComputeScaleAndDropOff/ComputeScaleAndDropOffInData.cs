/*
 * Collects the inputs for the scale and drop-off step: a theoretical histogram, the measured
 * signal values and real peak level copied from a peak-properties provider at construction, and a
 * per-peak flag array marking which peaks serve as scale peaks. All four are exposed through
 * settable properties, so a caller can replace any of them after construction.
 */
using System;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff {
    public class ComputeScaleAndDropOffInData : IAnalysisStepInData {

        private TheoreticalHistogram _theoreticalHistogram;
        private Histogram _measuredIntensities;
        private bool[] _usedAsScalePeaks;
        private double _realPeakLevel;

        /// <summary>
        /// Throws ArgumentNullException when theoreticalHistogram or peakProperties is null;
        /// usedAsScalePeaks is stored as given without a check.
        /// </summary>
        public ComputeScaleAndDropOffInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties, bool[] usedAsScalePeaks) {

            if (theoreticalHistogram == null) {
                throw new ArgumentNullException("theoreticalHistogram");
            }

            if (peakProperties == null) {
                throw new ArgumentNullException("peakProperties");
            }

            _theoreticalHistogram = theoreticalHistogram;
            // Values are read from the provider once, here; the provider itself is not kept.
            _measuredIntensities = peakProperties.SignalValues;
            _usedAsScalePeaks = usedAsScalePeaks;
            _realPeakLevel = peakProperties.RealPeakLevel;
        }

        public TheoreticalHistogram TheoreticalHistogram {
            get {
                return _theoreticalHistogram;
            }
            set {
                _theoreticalHistogram = value;
            }
        }
        public Histogram MeasuredIntensities {
            get {
                return _measuredIntensities;
            }
            set {
                _measuredIntensities = value;
            }
        }
        public bool[] UsedAsScalePeaks {
            get {
                return _usedAsScalePeaks;
            }
            set {
                _usedAsScalePeaks = value;
            }
        }
        public double RealPeakLevel {
            get {
                return _realPeakLevel;
            }
            set {
                _realPeakLevel = value;
            }
        }
    }
}

/*
 * Holds the inputs for deciding how peaks are used: a theoretical histogram and the real-peak
 * index array read from a peak-properties provider. The parameterless constructor leaves both null
 * for filling through the setters.
 */
using System;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks {
    public class DetermineUseOfPeaksInData : IAnalysisStepInData {
        private TheoreticalHistogram _theoreticalHistogram;
        private Int32[] _realPeaks;

        public DetermineUseOfPeaksInData() { }

        /// <summary>
        /// Throws ArgumentNullException if either argument is null; RealPeaks is read from the
        /// provider once, at construction.
        /// </summary>
        public DetermineUseOfPeaksInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties) {
            if (theoreticalHistogram == null) {
                throw new ArgumentNullException("theoreticalHistogram");
            }

            if (peakProperties == null) {
                throw new ArgumentNullException("peakProperties");
            }

            _theoreticalHistogram = theoreticalHistogram;
            _realPeaks = peakProperties.RealPeaks;
        }

        public TheoreticalHistogram TheoreticalHistogram {
            get {
                return _theoreticalHistogram;
            }
            set {
                _theoreticalHistogram = value;
            }
        }
        public Int32[] RealPeaks {
            get {
                return _realPeaks;
            }
            set {
                _realPeaks = value;
            }
        }
    }
}

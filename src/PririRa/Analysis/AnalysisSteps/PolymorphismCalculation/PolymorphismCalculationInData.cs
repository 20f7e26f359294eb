/*
 * Gathers the inputs for the polymorphism calculation: a theoretical histogram plus signal values,
 * signal-to-noise values, real-peak indices and real peak level copied from a peak-properties
 * provider when constructed. Every value has a setter, so a caller can replace any input after
 * construction.
 */
using System;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.PolymorphismCalculation {
    public class PolymorphismCalculationInData : IAnalysisStepInData {

        private TheoreticalHistogram _theoreticalHistogram;
        private Histogram _signalValues;
        private Histogram _signalToNoise;
        private Int32[] _realPeaks;
        private double _realPeakLevel;

        /// <summary>
        /// Only peakProperties is checked and throws ArgumentNullException when null;
        /// theoreticalHistogram is stored as given, null included.
        /// </summary>
        public PolymorphismCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties) {
            if (peakProperties == null) {
                throw new ArgumentNullException("peakProperties");
            }

            _theoreticalHistogram = theoreticalHistogram;
            // The provider is read once here and not kept, so values the provider reports later
            // are not picked up.
            _signalValues = peakProperties.SignalValues;
            _signalToNoise = peakProperties.SignalToNoiseValues;
            _realPeaks = peakProperties.RealPeaks;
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

        public Histogram SignalValues {
            get {
                return _signalValues;
            }

            set {
                _signalValues = value;
            }
        }

        public Histogram SignalToNoiseValues {
            get {
                return _signalToNoise;
            }

            set {
                _signalToNoise = value;
            }
        }

        /// <summary>
        /// Holds whatever array the provider or setter supplied, with no length check against the
        /// theoretical histogram.
        /// </summary>
        public Int32[] RealPeaks {
            get {
                return _realPeaks;
            }

            set {
                _realPeaks = value;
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

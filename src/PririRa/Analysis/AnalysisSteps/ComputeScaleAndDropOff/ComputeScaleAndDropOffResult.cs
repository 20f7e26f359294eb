/*
 * Carries the outcome of the scale and drop-off step as read-only properties: the compensated
 * theoretical histogram, template scale factor, regression quality, condition number, drop-off
 * histogram and marginal drop-off decrease. Values are set only through the constructors; the
 * parameterless one leaves the numbers at zero with empty histograms.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff {
    public class ComputeScaleAndDropOffResult : IAnalysisStepResult {

        private double _templateScaleFactor;
        private double _qualityOfRegression;
        private double _conditionNumber;
        private Histogram _dropOff;
        private double _marginalDropOffDecrease;
        private TheoreticalHistogram _compensatedTheoreticalHistogram;

        /// <summary>
        /// Starts with empty histograms instead of null, so callers can read DropOff and
        /// CompensatedTheoreticalHistogram on a default result.
        /// </summary>
        public ComputeScaleAndDropOffResult() {
            _dropOff = new Histogram();
            _compensatedTheoreticalHistogram = new TheoreticalHistogram();
        }

        public ComputeScaleAndDropOffResult(TheoreticalHistogram compensatedTheoreticalHistogram, double templateScaleFactor, double qualityOfRegression, double conditionNumber, Histogram dropOff, double marginalDropOffDecrease) {
            // These empty histograms are overwritten by the arguments below, so a null argument
            // leaves the matching property null.
            _dropOff = new Histogram();
            _compensatedTheoreticalHistogram = new TheoreticalHistogram();

            _templateScaleFactor = templateScaleFactor;
            _qualityOfRegression = qualityOfRegression;
            _conditionNumber = conditionNumber;
            _dropOff = dropOff;
            _marginalDropOffDecrease = marginalDropOffDecrease;
            _compensatedTheoreticalHistogram = compensatedTheoreticalHistogram;
        }

        public TheoreticalHistogram CompensatedTheoreticalHistogram {
            get {
                return _compensatedTheoreticalHistogram;
            }
        }

        public double TemplateScaleFactor {
            get {
                return _templateScaleFactor;
            }
        }
        public double QualityOfRegression {
            get {
                return _qualityOfRegression;
            }
        }
        public double ConditionNumber {
            get {
                return _conditionNumber;
            }
        }
        public Histogram DropOff {
            get {
                return _dropOff;
            }
        }
        public double MarginalDropOffDecrease {
            get {
                return _marginalDropOffDecrease;
            }
        }
    }
}

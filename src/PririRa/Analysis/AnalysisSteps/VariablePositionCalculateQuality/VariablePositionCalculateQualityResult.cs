using System.Linq;
using PririRa.Analysis.Structures;


namespace PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality {
    /// <summary>
    /// Contains the result from a run of VariablePositionCalculateQuality.
    /// </summary>
    public class VariablePositionCalculateQualityResult : IAnalysisStepResult {

        /// <summary>
        /// The histogram is stored as passed in and never copied, so later changes to it by the
        /// caller show through this result.
        /// </summary>
        private TheoreticalHistogram theoreticalHistogram;

        /// <summary>
        /// Creates a result from a theoretical histogram.
        /// </summary>
        /// <param name="theoreticalHistogram">A theoretical histogram.</param>
        public VariablePositionCalculateQualityResult(TheoreticalHistogram theoreticalHistogram) {
            this.theoreticalHistogram = theoreticalHistogram;
        }

        /// <summary>
        /// Gets a compensated theoretical histogram.
        /// </summary>
        public TheoreticalHistogram TheoreticalHistogram {
            get { return theoreticalHistogram; }
        }

    }

}

using System.Linq;
using PririRa.Analysis.Structures;


namespace PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram {
    /// <summary>
    /// Contains the result from a run of CreateTheoreticalHistogram.
    /// </summary>
    public class CreateTheoreticalHistogramResult : IAnalysisStepResult {

        private TheoreticalHistogram theoreticalHistogram;

        /// <summary>
        /// Creates a result from a theoretical histogram.
        /// </summary>
        /// <param name="theoreticalHistogram">A theoretical histogram.</param>
        public CreateTheoreticalHistogramResult(TheoreticalHistogram theoreticalHistogram) {
            this.theoreticalHistogram = theoreticalHistogram;
        }

        /// <summary>
        /// Gets the generated theoretical histogram.
        /// </summary>
        public TheoreticalHistogram TheoreticalHistogram {
            get { return theoreticalHistogram; }
            // Unlike the quality result, this one has a setter, so later steps can replace the
            // histogram in place.
            set { theoreticalHistogram = value; }
        }

    }

}

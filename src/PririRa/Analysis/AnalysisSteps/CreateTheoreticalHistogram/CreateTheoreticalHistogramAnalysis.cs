using System;
using PririRa.Analysis.Structures;


namespace PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram {
    /// <summary>
    /// A class for calculating analysis steps using the CreateTheoreticalHistogram analysis step.
    /// </summary>
    public class CreateTheoreticalHistogramAnalysis : BaseAnalysisStep {

        /// <summary>
        /// Creates and initializes the object
        /// </summary>
        public CreateTheoreticalHistogramAnalysis() {
        }


        /// <summary>
        /// Constructs and returns a theoretical histogram.
        /// </summary>
        /// <param name="inData">The sequence that should be analyzed, together with the corresponding DNA strands.</param>
        /// <param name="parameters">Is not used.</param>
        /// <returns>A structure that represents the theoretical histogram.</returns>
        public static CreateTheoreticalHistogramResult Calculate(CreateTheoreticalHistogramInData inData,
                                                                 CreateTheoreticalHistogramParameters parameters) {

            // parameters is never read, so only inData is checked for null and parameters may be
            // null.
            if (inData == null) {
                throw new System.ArgumentNullException("inData");
            }

            // The histogram is built from the sequence together with its plain dispensation order;
            // multi-shot adjustment happens in the compensation step.
            TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(inData.SequenceToAnalyze,
                                                                                 inData.DispensationOrder);

            CreateTheoreticalHistogramResult result = new CreateTheoreticalHistogramResult(theoreticalHistogram);

            return result;

        }

    }

}

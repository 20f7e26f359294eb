using System;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    /// <summary>
    /// The theoretical histogram generation analysis step.
    /// </summary>
    public class CreateTheoreticalHistogramAnalysis : BaseAnalysisStep
    {
        public CreateTheoreticalHistogramAnalysis()
        {
        }
        /// <summary>
        /// Returns a theoretical histogram object that contains all dispensations.
        /// </summary>
        /// <param name="inData">Theoretical histogram in data.</param>
        /// <param name="parameters">Theoretical histogram parameters.</param>
        /// <returns>Returns the theoretical histogram generation result.</returns>
        public static CreateTheoreticalHistogramResult Calculate(CreateTheoreticalHistogramInData inData, CreateTheoreticalHistogramParameters parameters)
        {
            if (inData == null) throw new ArgumentNullException("inData");
            // The histogram is built from the sequence and dispensation order alone; parameters
            // are not used.
            Structures.TheoreticalHistogram theoreticalHistogram = new Structures.TheoreticalHistogram(inData.SequenceToAnalyze, inData.DispensationOrder);
            return new CreateTheoreticalHistogramResult(theoreticalHistogram);
        }
    }
}

/*
 * Builds the theoretical histogram for an AQ analysis from the sequence and dispensation order in
 * the input data, and wraps it in the shared CreateTheoreticalHistogramResult.
 */
using System;

using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.CreateTheoreticalHistogram
{
    /// <summary>
    /// AQ Analysis step: Create Theoretical Histogram
    /// </summary>
    public class CreateAQTheoreticalHistogramAnalysis : BaseAnalysisStep
    {
        public CreateAQTheoreticalHistogramAnalysis () : base() {}

    public static PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramResult Calculate(PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramInData inData, PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramParameters parameters)
        {
            if (inData == null)
            {
                // A null input fails at once, with a message from the AQ resource text followed by
                // a carriage return.
                throw new ArgumentNullException(GlobalResources.AnalysisAQ.AnalysisStepsAQ.DispOrderIsNoText + "\r");
            }
            
            TheoreticalHistogram hist = new TheoreticalHistogram(inData.SequenceToAnalyze, inData.DispensationOrder);

            return new PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramResult(hist);
        }
    }
}

/*
 * Builds a methylation theoretical histogram from the input sequence and dispensation order. It
 * validates the histogram with the CpG constraint for a CpGSequence, or with the CpN constraint
 * for any other sequence, and wraps it in a result. Because the CpG constraint can disable
 * polymorphisms, the returned histogram reflects that validation.
 */
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CreateTheoreticalHistogram
{
    /* PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CreateTheoreticalHistogram.MethCreateTheoreticalHistogramAnalysis */
    public class MethCreateTheoreticalHistogramAnalysis : BaseAnalysisStep
    {
        public MethCreateTheoreticalHistogramAnalysis()
        {
        }

        public static CreateTheoreticalHistogramResult Calculate(CreateTheoreticalHistogramInData inData, CreateTheoreticalHistogramParameters parameters)
        {
            TheoreticalHistogram histogram = new MethTheoreticalHistogram(inData.SequenceToAnalyze, inData.DispensationOrder);
            IConstraint<TheoreticalHistogram> constraint;
            if (inData.SequenceToAnalyze is CpGSequence)
            {
                constraint = new CpGTheoreticalHistogramConstraint();
            }
            else
            {
                constraint = new CpNTheoreticalHistogramConstraint();
            }
            // The validation outcome is not inspected here; the histogram is returned either way.
            histogram.Validate(new IConstraint<TheoreticalHistogram>[] { constraint });
            return new CreateTheoreticalHistogramResult(histogram);
        }
    }
}

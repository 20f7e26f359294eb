/*
 * Carries no settings for the theoretical histogram step; both constructors produce an object with
 * no state.
 */
namespace PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram {
    public class CreateTheoreticalHistogramParameters : IAnalysisStepParameters {
        public CreateTheoreticalHistogramParameters() { }

        public CreateTheoreticalHistogramParameters(ICreateTheoreticalHistogramDefaultParameterProvider defaultParameters) {
        }
    }
}

/*
 * Carries no settings: both constructors are empty, and the one taking a default parameter
 * provider does not read it.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    public class ComputeScaleAndDropOffParameters : IAnalysisStepParameters
    {
        public ComputeScaleAndDropOffParameters()
        {
        }
        public ComputeScaleAndDropOffParameters(IComputeScaleAndDropOffDefaultParameterProvider defaultParameters)
        {
        }
    }
}

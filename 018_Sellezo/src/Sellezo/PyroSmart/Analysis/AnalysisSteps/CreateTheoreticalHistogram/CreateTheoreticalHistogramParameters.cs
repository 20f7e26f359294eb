/*
 * Marker parameter type for histogram creation; it has no members.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    public class CreateTheoreticalHistogramParameters : IAnalysisStepParameters
    {
    }
}

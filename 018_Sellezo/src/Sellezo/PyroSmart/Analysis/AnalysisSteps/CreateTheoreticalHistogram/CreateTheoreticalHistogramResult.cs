/*
 * Wraps the theoretical histogram built by the creation step. The reference is stored as given and
 * can be replaced through a setter that performs no checks.
 */
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    /// <summary>
    /// Contains all the result of the theoretical histogram generation.
    /// </summary>
    public class CreateTheoreticalHistogramResult : IAnalysisStepResult
    {
        private TheoreticalHistogram m_theoreticalHistogram;
        public CreateTheoreticalHistogramResult(TheoreticalHistogram theoreticalHistogram)
        {
            m_theoreticalHistogram = theoreticalHistogram;
        }
        public TheoreticalHistogram TheoreticalHistogram
        {
            get { return m_theoreticalHistogram; }
            set { m_theoreticalHistogram = value; }
        }
    }
}

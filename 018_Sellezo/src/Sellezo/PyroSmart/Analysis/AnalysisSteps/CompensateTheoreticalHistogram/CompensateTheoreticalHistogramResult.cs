/*
 * Holds the theoretical histogram produced by histogram compensation; it is stored as passed to
 * the constructor and can be read or replaced through a single property.
 */
using Sellezo.PyroSmart.Analysis.Structures;
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// Contains all the result of the theoretical histogram generation.
    /// </summary>
    public class CompensateTheoreticalHistogramResult : IAnalysisStepResult
    {
        private TheoreticalHistogram m_compensatedTheoreticalHistogram;
        public CompensateTheoreticalHistogramResult(TheoreticalHistogram compensatedTheoreticalHistogram)
        {
            m_compensatedTheoreticalHistogram = compensatedTheoreticalHistogram;
        }
        /// <summary>
        /// The setter replaces the stored reference without any check, so null is accepted.
        /// </summary>
        public TheoreticalHistogram CompensatedTheoreticalHistogram
        {            
            get { return m_compensatedTheoreticalHistogram; }
            set { m_compensatedTheoreticalHistogram = value; }
        }
    }
}

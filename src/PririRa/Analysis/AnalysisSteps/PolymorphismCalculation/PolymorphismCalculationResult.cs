/*
 * Carries a theoretical histogram as an analysis step result. The histogram is stored once by the
 * constructor and exposed only through a read-only property.
 */
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.PolymorphismCalculation
{
    public class PolymorphismCalculationResult : IAnalysisStepResult
    {
        private TheoreticalHistogram m_theoreticalHistogram;

        public PolymorphismCalculationResult(TheoreticalHistogram theoreticalHistogram)
        {
            // Stored as given, without a null check.
            m_theoreticalHistogram = theoreticalHistogram;
        }

        public TheoreticalHistogram TheoreticalHistogram
        {
            get
            {
                return m_theoreticalHistogram;
            }
        }
    }
}

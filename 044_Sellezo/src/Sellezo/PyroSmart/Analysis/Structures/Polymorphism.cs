/*
 * Abstract subsequence for a variable part of a sequence. It adds an Analyze flag and a settable
 * analysis result to the base; this class itself neither sets nor reads either value.
 */
namespace Sellezo.PyroSmart.Analysis.Structures
{
    public abstract class Polymorphism : SubSequence
    {
        protected bool m_analyze;
        protected PolymorphismAnalysisResult m_analysisResult;

        public Polymorphism(string sequence)
            : base(sequence)
        {

        }

        public virtual PolymorphismAnalysisResult AnalysisResult
        {
            get { return m_analysisResult; }
            set { m_analysisResult = value; }
        }

        public bool Analyze
        {
            get { return m_analyze; }
            set { m_analyze = value; }
        }
    }
}

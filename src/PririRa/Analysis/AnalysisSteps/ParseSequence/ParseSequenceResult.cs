/*
 * Wraps the Sequence produced by the parse-sequence step, exposed as a settable ParsedS2A
 * property.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.ParseSequence {
    public class ParseSequenceResult : IAnalysisStepResult {
        private Sequence m_parsedS2A;

        public ParseSequenceResult(Sequence parsedS2A) {
            m_parsedS2A = parsedS2A;
        }

        public Sequence ParsedS2A {
            get {
                return m_parsedS2A;
            }
            set {
                m_parsedS2A = value;
            }
        }
    }
}

/*
 * Holds the result for a variable-position region as two theoretical alternatives, a result
 * combination and its normalized form, both settable. It is marked Serializable, and the
 * parameterless constructor leaves both null.
 */
using System;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace PririRa.Analysis.AnalysisSteps {
    [Serializable()]
    public class VariablePositionRegionResult : IRegionResult {
        public VariablePositionRegionResult() { }

        /// <summary>
        /// Argument order is raw combination first, normalized second, the reverse of the
        /// assignment order below.
        /// </summary>
        public VariablePositionRegionResult(TheoreticalAlternative resultCombination, TheoreticalAlternative normalizedResultCombination) {
            NormalizedResultCombination = normalizedResultCombination;
            ResultCombination = resultCombination;
        }

        private TheoreticalAlternative _normalizedResultCombination;
        public TheoreticalAlternative NormalizedResultCombination {
            get {
                return _normalizedResultCombination;
            }
            set {
                _normalizedResultCombination = value;
            }
        }

        private TheoreticalAlternative _resultCombination;
        public TheoreticalAlternative ResultCombination {
            get {
                return _resultCombination;
            }
            set {
                _resultCombination = value;
            }
        }
    }
}

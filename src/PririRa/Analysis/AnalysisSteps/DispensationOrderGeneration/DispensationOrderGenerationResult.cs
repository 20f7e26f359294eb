/*
 * Holds the result of dispensation order generation: the generated order string and a list of
 * messages produced along the way.
 */
using System.Collections.Generic;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration {
    public class DispensationOrderGenerationResult : IAnalysisStepResult {
        private string _dispensationOrder;

        private List<string> _dispensationMessages;

        public DispensationOrderGenerationResult(string dispensationOrder) {
            _dispensationMessages = new List<string>();
            _dispensationOrder = dispensationOrder;
        }
        /// <summary>
        /// Stores the caller's list itself rather than a copy, so a null messages argument leaves
        /// DispensationGeneretionMessages null.
        /// </summary>
        public DispensationOrderGenerationResult(string dispensationOrder, List<string> messages) {
            _dispensationMessages = new List<string>();
            _dispensationOrder = dispensationOrder;
            _dispensationMessages = messages;
        }

        public string DispensationOrder {
            get {
                return _dispensationOrder;
            }
            set {
                _dispensationOrder = value;
            }
        }

        /// <summary>
        /// Getter only, but the returned list can still be changed in place by callers.
        /// </summary>
        public List<string> DispensationGeneretionMessages {
            get {
                return _dispensationMessages;
            }
        }
    }
}

using System;
using System.Runtime.Serialization;

using PririRa.GlobalResources.Analysis;
using PririRa.Exceptions;

namespace PririRa.Exceptions {
    /// <summary>
    /// An exception for the case the analysed sequence is incompatible,
    /// i.e. created with an newer analysis version.
    /// </summary>
    public class AnalysisVersionException : PyroSmartAnalysisException {
        public AnalysisVersionException() {
        }

        /// <summary>
        /// Message-only constructor, passed through to the base exception.
        /// </summary>
        public AnalysisVersionException(string message)
            : base(message) {
        }

        public AnalysisVersionException(string message, Exception inner)
            : base(message, inner) {
        }

        /// <summary>
        /// Serialization constructor, required for the exception to cross serialization boundaries.
        /// </summary>
        protected AnalysisVersionException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) {
        }
    }
}

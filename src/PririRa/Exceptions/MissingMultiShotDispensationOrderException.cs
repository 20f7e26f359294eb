using System;

namespace PririRa.Exceptions {
    /// <summary>
    /// Thrown when a well setup needs a multi-shot dispensation order that it does not have.
    /// </summary>
    public class MissingMultiShotDispensationOrderException : PyroSmartException {

        public MissingMultiShotDispensationOrderException(String well, String message) : base(message) {
            Well = well;
        }

        /// <summary>The name of the well, e.g. "A1".</summary>
        public String Well { get; private set; }
    }
}

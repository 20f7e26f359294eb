using System;
using System.Runtime.Serialization;

namespace PririRa.Exceptions {
    /// <summary>
    /// This class is the base class for all application specific exceptions.
    /// </summary>
    public class PyroSmartException : ApplicationException {

        /// <summary>
        /// Create a new instance of PyroSmartException
        /// </summary>
        public PyroSmartException() { }

        public PyroSmartException(String message) : base(message) { }

        public PyroSmartException(String message, Exception inner) : base(message, inner) { }

        public PyroSmartException(String message, int messageId) : base(message) { MessageId = messageId; }

        public PyroSmartException(String message, int messageId, Exception inner) : base(message, inner) { MessageId = messageId; }

        /// <summary>The number of the warning message that tells of this exception, if any.</summary>
        public int MessageId { get; private set; }

        /// <summary>
        /// Called by the runtime when the exception is deserialized. It is protected because only
        /// the formatter and derived classes use it.
        /// </summary>
        protected PyroSmartException(SerializationInfo info,
           StreamingContext context) : base(info, context) { }
    } // class PyroSmartException
} // namespace Sellezo.PyroSmart.Exceptions

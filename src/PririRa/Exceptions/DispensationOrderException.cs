/*
 * Signals a dispensation-order problem as a PyroSmartAnalysisException, passing every argument
 * unchanged to the base constructors.
 */
using PririRa.Analysis.AnalysisSteps;
using System;

namespace PririRa.Exceptions
{
    public class DispensationOrderException : PyroSmartAnalysisException
    {
        public DispensationOrderException() : base() { }
        public DispensationOrderException(string message) : base(message) { }
        public DispensationOrderException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// These overloads pass a numeric message id along with the text.
        /// </summary>
        public DispensationOrderException(string message, int messageId) : base(message, messageId) { }
        public DispensationOrderException(string message, int messageId, Exception inner) : base(message, messageId, inner) { }
        /// <summary>
        /// Serialization constructor, so the base type can rebuild the exception from serialized
        /// data.
        /// </summary>
        protected DispensationOrderException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}

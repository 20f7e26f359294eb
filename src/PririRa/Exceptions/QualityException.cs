using System;
using System.Runtime.Serialization;

namespace PririRa.Exceptions
{
    /// <summary>
    /// Exception used by analysis methods
    /// </summary>
    public class QualityException : PyroSmartAnalysisException
    {
        /// <summary>
        /// Constructor for a analysis exception with no message.
        /// </summary>
        public QualityException()
        {
        }

        /// <summary>
        /// Constructor for a analysis exception with an exception message.
        /// </summary>
        /// <param name="message">Analysis exception message</param>
        public QualityException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor for a analysis exception with an exception message and inner exception.
        /// </summary>
        /// <param name="message">Analysis exception message</param>
        /// <param name="inner">The inner exception</param>
        public QualityException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Constructor for de-serializing exception
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected QualityException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

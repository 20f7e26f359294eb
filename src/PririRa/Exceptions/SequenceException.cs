namespace PririRa.Exceptions
{
    using System;

    using System.Runtime.Serialization;

    /// <summary>
    /// Adds information concerning a sequence of used for a specific pyrogram.
    /// </summary>
    public class SequenceException : PyroSmartAnalysisException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance with the given message
        /// and no inner exception.
        /// </summary>
        /// <param name="message">The message stating the error.</param>
        public SequenceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance with the given message
        /// and the given inner exception.
        /// </summary>
        /// <param name="message">The message stating the error.</param>
        /// <param name="inner">The inner exception representing the exception on the lower level.</param>
        public SequenceException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance with the given serialization info and streaming context.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected SequenceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

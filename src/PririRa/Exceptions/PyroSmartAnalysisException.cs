namespace PririRa.Exceptions
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// This is the base class for all exceptions having been thrown during 
    /// the analysis of a pyrogram.
    /// </summary>
    /// <remarks>
    /// This exception itself does not make sense. Additional information
    /// can be obtained by examining the Message and InnerException of this
    /// instance. Further sub-classing of this exception will add further
    /// information.
    /// </remarks>
    public class PyroSmartAnalysisException : PyroSmartException
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance with an empty message and no inner exception.
        /// </summary>
        public PyroSmartAnalysisException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance with the given message
        /// and no inner exception.
        /// </summary>
        /// <param name="message">The user friendly message explaining what has gone wrong.</param>
        public PyroSmartAnalysisException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance with the given message 
        /// and the given inner exception.
        /// </summary>
        /// <param name="message">The user friendly message explaining what has gone wrong.</param>
        /// <param name="inner">The exception that may shed some more light
        /// on what's happening.</param>
        public PyroSmartAnalysisException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance with the given message 
        /// and the given message id.
        /// </summary>
        /// <param name="message">The user friendly message explaining what has gone wrong.</param>
        /// <param name="messageId">The Id of the message in the resource file of GlobalResources.</param>
        public PyroSmartAnalysisException(string message, int messageId)
            : base(message, messageId)
        {
        }

        /// <summary>
        /// Initializes a new instance with the given message, 
        /// the given message id and the given inner exception.
        /// </summary>
        /// <param name="message">The user friendly message explaining what has gone wrong.</param>
        /// <param name="messageId">The Id of the message in the resource file of GlobalResources.</param>
        /// <param name="inner">The exception that may shed some more light
        /// on what's happening.</param>
        public PyroSmartAnalysisException(string message, int messageId, Exception inner)
            : base(message, messageId, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance with the given serialization info and streaming context.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected PyroSmartAnalysisException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}

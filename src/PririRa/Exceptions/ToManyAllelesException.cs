namespace PririRa.Exceptions
{
    #region Using Directives
    using System;
    using System.Runtime.Serialization;
    #endregion

    /// <summary>
    /// This Exception indicates that to many alleles are created during the analysis of a pyrogram.
    /// If such an error is thrown it most likely means that new dispensations or more primers are needed.
    /// </summary>
    public class ToManyAllelesException : PyroSmartAnalysisException
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance with an empty message and no inner exception.
        /// </summary>
        public ToManyAllelesException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance with the given message
        /// and no inner exception.
        /// </summary>
        /// <param name="message">The message that shall be shown to the user.</param>
        public ToManyAllelesException(string message)
            : base(message)
        {
        }
        
        /// <summary>
        /// Initializes a new instance with the given message 
        /// and the given inner exception.
        /// </summary>
        /// <param name="message">The message that shall be shown to the user.</param>
        /// <param name="inner">The exception that may shed some more light
        /// on what's happening.</param>
        public ToManyAllelesException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance with the given serialization info and streaming context.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected ToManyAllelesException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}

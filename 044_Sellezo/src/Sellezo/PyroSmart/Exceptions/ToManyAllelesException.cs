using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions
{
    /// <summary>
    /// Throw this when the user tries to add more than the allowed
    /// alleles for a well.
    /// </summary>
    public class ToManyAllelesException : PyroSmartAnalysisException
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public ToManyAllelesException()
        {
        }

        /// <summary>
        /// Constructor sets the message
        /// </summary>
        /// <param name="message"></param>
        public ToManyAllelesException( string message )
            : base( message )
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        /// <param name="message">Message to show</param>
        /// <param name="inner">The inner exception</param>
        public ToManyAllelesException( string message, Exception inner )
            : base( message, inner )
        {
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ToManyAllelesException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}

using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions
{
    /// <summary>
    /// This class represents a base analysis exception that all analysis exception classes inherit from
    /// </summary>
    public class PyroSmartAnalysisException : PyroSmartException
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public PyroSmartAnalysisException()
        {
        }

        /// <summary>
        /// Constructor sets the message
        /// </summary>
        /// <param name="message"></param>
        public PyroSmartAnalysisException( string message )
            : base( message )
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        /// <param name="message">Message to show</param>
        /// <param name="inner">The inner exception</param>
        public PyroSmartAnalysisException( string message, Exception inner )
            : base( message, inner )
        {
        }

        /// <summary>
        /// Serialization for Pyrosmart Analysis Exceptions
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected PyroSmartAnalysisException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}

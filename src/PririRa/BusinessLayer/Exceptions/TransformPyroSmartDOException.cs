using System;
using System.Runtime.Serialization;

using PririRa.Exceptions;

namespace PririRa.BusinessLayer.Exceptions
{
    /// <summary>
    /// Exception type for failures while turning a PyroSmartDO into another form; it adds no state
    /// beyond the base PyroSmartException.
    /// </summary>
    public class TransformPyroSmartDOException : PyroSmartException
    {
        /// <summary>
        /// Parameterless constructor kept so the type can be created without a message, as the
        /// other constructors delegate straight to the base.
        /// </summary>
        public TransformPyroSmartDOException() 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransformPyroSmartDOException"/> class with a specified error message.
        /// </summary>
        /// <param name="message"></param>
        public TransformPyroSmartDOException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransformPyroSmartDOException"/> class with a specified error message 
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner.</param>
        public TransformPyroSmartDOException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransformPyroSmartDOException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown</param>
        /// <param name="context"></param>
        protected TransformPyroSmartDOException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

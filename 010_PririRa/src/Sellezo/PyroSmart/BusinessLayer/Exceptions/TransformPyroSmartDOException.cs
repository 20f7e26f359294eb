/*
 * Declares a PyroSmartException subtype for failures when transforming a PyroSmart data object,
 * with the usual exception constructors.
 */
namespace Sellezo.PyroSmart.BusinessLayer.Exceptions {
    using System;
    using System.Runtime.Serialization;

    using Sellezo.PyroSmart.Exceptions;

    public class TransformPyroSmartDOException : PyroSmartException {

        public TransformPyroSmartDOException() : base() { }

        public TransformPyroSmartDOException(string message) : base(message) { }

        public TransformPyroSmartDOException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Serialization constructor that passes the stored info and context to the base so the
        /// exception can be rebuilt.
        /// </summary>
        protected TransformPyroSmartDOException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
    }
}

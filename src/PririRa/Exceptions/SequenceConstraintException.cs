using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using PririRa.Analysis.Structures;

namespace PririRa.Exceptions
{
    /// <summary>
    /// Thrown when sequence constraints are violated.
    /// </summary>
    public class SequenceConstraintException : InvalidSequenceException
    {
        #region Public methods

        /// <summary>
        /// Constructor that creates the exception smoothly.
        /// </summary>
        public SequenceConstraintException()
            :base()
        {
        }

        /// <summary>
        /// Constructor that creates the exception and sets information about the reason.
        /// </summary>
        public SequenceConstraintException(String message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor that creates the exception and sets a possible inner exception.
        /// </summary>
        public SequenceConstraintException(String message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Constructor for serialization purposes.
        /// </summary>
        protected SequenceConstraintException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Constructor that creates the exception and sets additional information about
        /// where the error occured.
        /// </summary>
        public SequenceConstraintException(String message, List<SequenceError> errorPositions)
            : base(message, errorPositions)
        {
        }

        /// <summary>
        /// Constructor that creates the exception and sets information about the error.
        /// </summary>
        public SequenceConstraintException(String message, SequenceError error)
            : base(message, error)
        {
        }

        /// <summary>
        /// Constructor that creates the exception and sets additional information
        /// about where the error occured and a possible inner exception.
        /// </summary>
        public SequenceConstraintException(String message, Exception inner, List<SequenceError> errorPositions)
            : base(message, inner, errorPositions)
        {
        }

        /// <summary>
        /// Constructor that creates the exception, sets error information and a possible inner exception.
        /// </summary>
        public SequenceConstraintException(String message, Exception inner, SequenceError error)
            : base(message, inner, error)
        {
        }

        /// <summary>
        /// Constructor that creates the exception and sets the error information.
        /// </summary>
        public SequenceConstraintException(SequenceError error)
            : base(error)
        {
        }

        /// <summary>
        /// Constructor that creates the exception and sets information about the error positions.
        /// </summary>
        public SequenceConstraintException(List<SequenceError> errorPositions)
            : base(errorPositions)
        {
        }

        #endregion Public Methods
    }
}

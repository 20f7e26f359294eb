using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions
{
    /// <summary>
    /// Invalid Sequence Constraint Exception class
    /// </summary>
    public class SequenceConstraintException : InvalidSequenceException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(String message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(String message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// SerializationInfo constructor
        /// </summary>
        protected SequenceConstraintException(
           SerializationInfo info,
           StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(String message,
            List<Sellezo.PyroSmart.Analysis.Structures.SequenceError> errorPositions)
            : base(message, errorPositions)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(String message,
            Sellezo.PyroSmart.Analysis.Structures.SequenceError error)
            : base(message, error)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(String message, Exception inner,
            List<Sellezo.PyroSmart.Analysis.Structures.SequenceError> errorPositions)
            : base(message, inner, errorPositions)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(String message, Exception inner,
            Sellezo.PyroSmart.Analysis.Structures.SequenceError error)
            : base(message, inner, error)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(Sellezo.PyroSmart.Analysis.Structures.SequenceError error)
            : base(error)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SequenceConstraintException(List<Sellezo.PyroSmart.Analysis.Structures.SequenceError> errorPositions)
            : base(errorPositions)
        {
        }
    }
}

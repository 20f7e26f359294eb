/*
 * Exception that carries a list of SequenceError entries along with the usual message and inner
 * exception. Constructors that take a list keep the caller's list itself, while those that take
 * one error add it to the list the field initializer creates. The parameterless, message-only and
 * serialization constructors leave the list empty.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Exceptions
{
    public class InvalidSequenceException : SequenceException
    {
        private List<SequenceError> m_sequenceErrors = new List<SequenceError>();

        public InvalidSequenceException()
        {
        }

        public InvalidSequenceException(string message)
            : base(message)
        {
        }

        public InvalidSequenceException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected InvalidSequenceException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public InvalidSequenceException(string message, List<SequenceError> sequenceErrors)
            : base(message)
        {
            // The caller's list replaces the initial one, so later changes to it show in
            // SequenceErrors, and passing null makes SequenceErrors return null.
            m_sequenceErrors = sequenceErrors;
        }

        public InvalidSequenceException(string message, SequenceError error)
            : base(message)
        {
            // The field initializer runs before this body, so the list exists and ends up holding
            // exactly this one error.
            m_sequenceErrors.Add(error);
        }

        public InvalidSequenceException(string message, Exception inner, List<SequenceError> errorPositions)
            : base(message, inner)
        {
            m_sequenceErrors = errorPositions;
        }

        public InvalidSequenceException(string message, Exception inner, SequenceError error)
            : base(message, inner)
        {
            m_sequenceErrors.Add(error);
        }


        public InvalidSequenceException(SequenceError error)
            : base()
        {
            m_sequenceErrors.Add(error);
        }

        public InvalidSequenceException(List<SequenceError> errorPositions)
            : base()
        {
            m_sequenceErrors = errorPositions;
        }

        public List<SequenceError> SequenceErrors
        {
            get { return m_sequenceErrors; }
        }

    }
}

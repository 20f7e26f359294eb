using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using PririRa.Analysis.Structures;

namespace PririRa.Exceptions
{
    /// <summary>
    /// Thrown when sequence exception is violated.
    /// </summary>
    public class InvalidSequenceException : SequenceException
    {
        #region Member Variables

        private List<SequenceError> m_sequenceErrorList = null;

        #endregion Member Variables

        #region Public methods

        /// <summary>
        /// Constructor setting all member variables smoothly.
        /// </summary>
        public InvalidSequenceException()
            :base()
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();
        }

        /// <summary>
        /// Constructor setting some information about the reason.
        /// </summary>
        public InvalidSequenceException(String message)
            : base(message)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();
        }

        /// <summary>
        /// Constructor setting additional inner information.
        /// </summary>
        public InvalidSequenceException(String message, Exception inner)
            : base(message, inner)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();
        }

        /// <summary>
        /// Constructor for serialization purposes.
        /// </summary>
        protected InvalidSequenceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();
        }

        /// <summary>
        /// Constructor that creates the exception and sets additional information
        /// about the position where the error occured.
        /// </summary>
        public InvalidSequenceException(String message, List<SequenceError> sequenceErrors)
            : base(message)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();

            // The caller's list replaces the fresh one, so the exception shares that list and
            // later changes to it show through; passing null makes SequenceErrors null.
            m_sequenceErrorList = sequenceErrors;
        }

        /// <summary>
        /// Constructor that creates the exception and sets additional information
        /// about where the error occured.
        /// </summary>
        public InvalidSequenceException(String message, SequenceError error)
            : base(message)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();

            // A null error is still added, giving a list of one null entry.
            m_sequenceErrorList.Add(error);
        }

        /// <summary>
        /// Constructor that creates the exception and sets the inner exception and the
        /// error positions.
        /// </summary>
        public InvalidSequenceException(String message, Exception inner, List<SequenceError> errorPositions)
            : base(message, inner)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();

            // As with the two-argument list constructor, the given list is kept by reference and
            // may be null.
            m_sequenceErrorList = errorPositions;
        }

        /// <summary>
        /// Constructor that creates the exception and sets the inner exception and the
        /// error position.
        /// </summary>
        public InvalidSequenceException(String message, Exception inner, SequenceError error)
            : base(message, inner)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();

            m_sequenceErrorList.Add(error);
        }

        /// <summary>
        /// Constructor that creates the exception and sets the error position.
        /// </summary>
        public InvalidSequenceException(SequenceError error)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();

            m_sequenceErrorList.Add(error);
        }

        /// <summary>
        /// Constructor that creates the exception and sets the error positions.
        /// </summary>
        public InvalidSequenceException(List<SequenceError> errorPositions)
        {
            // Init member variables...
            m_sequenceErrorList = new List<SequenceError>();

            // The list is stored by reference, not copied; a null argument leaves SequenceErrors
            // null.
            m_sequenceErrorList = errorPositions;
        }

        /// <summary>
        /// A list containing all error position and lenth.
        /// </summary>
        public List<SequenceError> SequenceErrors
        {
            // Every constructor except the list-taking ones guarantees a non-null list here, empty
            // when no error was given.
            get
            {
                return m_sequenceErrorList;
            }
        }

        #endregion Public Methods
    }
}

/*
 * Carries a message and a list of sequence errors. Every constructor funnels into the two-argument
 * one, so Message defaults to an empty string and SequenceErrors is never null.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;

namespace PririRa.Gui.Base
{
    public delegate void InvalidSequenceEvent(object sender, InvalidSequenceEventArgs e);

    /// <summary>
    /// Raised with plain EventArgs, so it carries no data beyond the sender.
    /// </summary>
    public delegate void ControllerChangedEvent(object sender, EventArgs e);

    /// <summary>
    /// What an entry view found wrong with its sequence: a message and the errors (an empty list when none).
    /// </summary>
    public class InvalidSequenceEventArgs : EventArgs
    {
        public InvalidSequenceEventArgs()
            : this(string.Empty, null)
        {
        }

        public InvalidSequenceEventArgs(string message)
            : this(message, null)
        {
        }

        public InvalidSequenceEventArgs(List<SequenceError> sequenceErrors)
            : this(string.Empty, sequenceErrors)
        {
        }

        public InvalidSequenceEventArgs(string message, List<SequenceError> sequenceErrors)
        {
            Message = message;
            // A null list becomes an empty one, so handlers can loop over SequenceErrors without a
            // null check.
            SequenceErrors = sequenceErrors ?? new List<SequenceError>();
        }

        public string Message { get; private set; }

        public List<SequenceError> SequenceErrors { get; private set; }
    }
}

using System;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// Control structure that can be used for moving a functional position over a sequence,
    /// taking into account sub sequences
    /// </summary>
    [Serializable]
    public partial class SequenceIterator : ICloneable
    {
        /// <summary>
        /// Sequence
        /// </summary>
        private Sequence m_sequence;

        /// <summary>
        /// Functional sequence position (discounting leading and trailing tracks)
        /// </summary>
        private SequencePosition m_sequencePosition;

        /// <summary>
        /// Constructs a SequenceIterator at position (0, -1), before the beginning of the sequence
        /// </summary>
        public SequenceIterator(Sequence sequence) : this(sequence, new SequencePosition(0, -1)) { }

        public SequenceIterator(Sequence sequence, SequencePosition sequencePosition)
        {
            if (sequence == null)
                throw new ArgumentNullException("sequence");
            if (sequencePosition == null)
                throw new ArgumentNullException("sequencePosition");
            if (sequencePosition.SubSequenceIndex < 0 || sequencePosition.SubSequenceIndex >= sequence.Count)
                throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInSequenceIterator);
            if (sequencePosition.Offset < -1 || sequencePosition.Offset >= sequence.SubSequences[sequencePosition.SubSequenceIndex].Length)
                throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInSequenceIterator);
            m_sequence = sequence;
            m_sequencePosition = sequencePosition;
        }

        /// <summary>
        /// Gets the integer value of the next position
        /// </summary>
        /// <remarks>Corresponds to ++ operator</remarks>
        public int Peek()
        {
            return Peek(1);
        }

        /// <summary>
        /// Gets the integer value of the position+1 positions
        /// </summary>
        public int Peek(int steps)
        {
            SequencePosition seqPos;
            bool incremented = SimulateIncrement(steps, out seqPos);

            if (incremented)
                return m_sequence.SubSequences[seqPos.SubSequenceIndex][seqPos.Offset];
            else
                return -1;
        }

        /// <summary>
        /// Gets the next position, or null if it lies outside the sequence
        /// </summary>
        public SequencePosition GetNextPosition()
        {
            SequencePosition seqPos;
            bool incremented = SimulateIncrement(1, out seqPos);

            if (incremented)
                return seqPos;
            else
                return null;
        }

        /// <summary>
        /// Prefix incremental operator
        /// </summary>
        public static SequenceIterator operator ++(SequenceIterator iterator)
        {
            if (iterator == null)
                throw new SequenceException(AnalysisExceptions.SequenceIteratorIncrementError);

            if (iterator.Increment(1) == false)
                throw new SequenceException(AnalysisExceptions.SequenceIteratorIncrementError);

            return iterator;
        }

        /// <summary>
        /// Prefix decremental operator
        /// </summary>
        public static SequenceIterator operator --(SequenceIterator iterator)
        {
            if (iterator == null)
                throw new SequenceException(AnalysisExceptions.SequenceIteratorDecrementError);

            if (iterator.Decrement(1) == false)
                throw new SequenceException(AnalysisExceptions.SequenceIteratorDecrementError);

            return iterator;
        }

        /// <summary>
        /// Increments the iterator to the next position
        /// </summary>
        /// <remarks>Corresponds to ++ operator</remarks>
        public bool Increment()
        {
            return Increment(1);
        }

        /// <summary>
        /// Decrements the iterator to the previous position
        /// </summary>
        /// <remarks>Corresponds to -- operator</remarks>
        public bool Decrement()
        {
            return Decrement(1);
        }

        /// <summary>
        /// Increments the iterator 'steps' step forward.
        /// </summary>
        public bool Increment(int steps)
        {
            if (steps < 0)
                throw new SequenceException(AnalysisExceptions.NegativeIncrementDecrementError);

            SequencePosition seqPos;
            bool incremented = SimulateIncrement(steps, out seqPos);

            if (incremented)
                m_sequencePosition = seqPos;

            return incremented;
        }

        /// <summary>
        /// Decrements the itererator 'steps' step backwards.
        /// </summary>
        public bool Decrement(int steps)
        {
            if (steps < 0)
                throw new SequenceException(AnalysisExceptions.NegativeIncrementDecrementError);

            SequencePosition seqPos;
            bool decremented = SimulateDecrement(steps, out seqPos);

            if (decremented)
                m_sequencePosition = (SequencePosition)seqPos.Clone();

            return decremented;
        }

        /// <summary>
        /// Incerments sequence position the number of
        /// needed steps, without modifying members
        /// </summary>
        /// <param name="steps">Number of steps to increment</param>
        /// <param name="seqPos">Simulated sequence position</param>
        /// <returns>True if sequence position is within
        /// the sequence, false otherwise,</returns>
        private bool SimulateIncrement(int steps, out SequencePosition seqPos)
        {
            seqPos = (SequencePosition)m_sequencePosition.Clone(); // Use clone in order not to disturb m_sequencePosition
            int numberOfSteps = steps;                             // Remaining steps to increment

            while (numberOfSteps > (m_sequence.SubSequences[seqPos.SubSequenceIndex].Length - seqPos.Offset - 1))
            {
                // Decrement theese steps from remaining steps
                // Subtracting the recently positions left on the present sub sequence
                // Note that the step-possibilities into the next sub sequence are
                // (m_sequences.SubSequences[m_seqPos.SubSequenceIndex].Length - m_seqPos.Offset - 1)
                numberOfSteps -= m_sequence.SubSequences[seqPos.SubSequenceIndex].Length - seqPos.Offset - 1;

                // Move to next subsequence position in sequence
                seqPos.SubSequenceIndex += 1;
                seqPos.Offset = -1;         // This will causei offset to end up at 0

                // Check to see that we have left the sequence
                if (seqPos.SubSequenceIndex >= m_sequence.Count)
                    return false;
            }

            seqPos.Offset += numberOfSteps;         // Add remaining steps to offset

            return true;
        }

        /// <summary>
        /// Decrements sequence position the number of
        /// needed steps, without modifying members
        /// </summary>
        /// <param name="steps">Number of steps to Decrement</param>
        /// <param name="seqPos">Simulated sequence position</param>
        /// <returns>True if sequence position is within
        /// the sequence, false otherwise,</returns>
        private bool SimulateDecrement(int steps, out SequencePosition seqPos)
        {
            seqPos = (SequencePosition)m_sequencePosition.Clone(); // Use clone in order not to disturb m_sequencePosition
            int numberOfSteps = steps;                             // Remaining steps to decrement

            while (numberOfSteps > seqPos.Offset)
            {
                // Decrement theese steps from remaining steps
                // Subtracting the positions before the offset on the present sub sequence
                numberOfSteps -= seqPos.Offset;

                // Move to previous subsequence position in sequence
                seqPos.SubSequenceIndex -= 1;

                // Check to see that we have left the sequence
                if (seqPos.SubSequenceIndex < 0)
                    return false;

                // Place Offset at the end on the new subSequence
                seqPos.Offset = m_sequence.SubSequences[seqPos.SubSequenceIndex].Length;
            }

            seqPos.Offset -= numberOfSteps;         // Subtract remaining steps from offset

            return true;
        }

        /// <summary>
        /// Gets the char value at iterator position
        /// </summary>
        public char Current
        {
            get
            {
                if (m_sequencePosition.Offset < 0)
                    throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInSequenceIterator);

                return m_sequence[m_sequencePosition];
            }
        }

        /// <summary>
        /// Gets the position of current element in the sequence
        /// </summary>
        public int GlobalPosition
        {
            get
            {
                return m_sequence.GlobalPosition(m_sequencePosition);
            }
        }

        public SequencePosition Position
        {
            get
            {
                return m_sequencePosition;
            }
        }

        /// <summary>
        /// Gets the sequence
        /// </summary>
        public Sequence Sequence
        {
            get
            {
                return m_sequence;
            }
        }

        public object Clone()
        {
            SequenceIterator seqIt = new SequenceIterator((Sequence)m_sequence.Clone(), new SequencePosition(m_sequencePosition.SubSequenceIndex, m_sequencePosition.Offset));
            return seqIt;
        }
    }
}

using System;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// SequenceIterator that represents a sequence
	/// </summary>
	// =============================================================================

	[Serializable]
	public class SequenceIterator : ICloneable
	{
		#region private variables

		Sequence m_sequence;
		SequencePosition m_sequencePosition;

		#endregion

		#region constructors

		/// <summary>
		/// Constructs a SequenceIterator of the given sequence.
		/// Initializes the SequenceIterator to position (0, -1),
		/// i.e. before the beginning of the sequence.
		/// </summary>
		/// <param name="sequence"></param>
		public SequenceIterator(Sequence sequence) : this(sequence, new SequencePosition(0, -1)){}



		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sequence"></param>
		/// <param name="sequencePosition"></param>
		public SequenceIterator(Sequence sequence, SequencePosition sequencePosition)
		{
			if (sequence == null)
				throw new ArgumentNullException("sequence");
			if (sequencePosition == null)
				throw new ArgumentNullException("sequencePosition");
			// The position must point inside the sequence; an offset of -1 means just before the
			// first character of that sub-sequence.
			if (sequencePosition.SubSequenceIndex < 0 ||
				sequencePosition.SubSequenceIndex >= sequence.Count)
				throw new SequenceException(ExceptionMessages.IndexOutOfRangeInSequenceIterator);
			if (sequencePosition.Offset < -1 ||
				sequencePosition.Offset >= sequence.SubSequences[sequencePosition.SubSequenceIndex].Length)
				throw new SequenceException(ExceptionMessages.IndexOutOfRangeInSequenceIterator);

			m_sequence = sequence;
			m_sequencePosition = sequencePosition;
		} 
		#endregion

		#region methods


		/// <summary>
		/// Returns the char value of the next character of this SequenceIterator
		/// </summary>
		/// <returns></returns>
		public int Peek()
		{
			return Peek(1);
		}


		/// <summary>
		/// Returns the char value of the next n'th character of this SequenceIterator
		/// </summary>
		/// <param name="steps"></param>
		/// <returns></returns>
		public int Peek(int steps)
		{
			SequencePosition nextPosition;

			// Steps that run past the end give -1, which cannot be confused with a character
			// value.
			bool resultOk = SimulateIncrement(steps, out nextPosition);
			if (resultOk)
				return (int)(m_sequence.SubSequences[nextPosition.SubSequenceIndex][nextPosition.Offset]);
			return -1;
		}

		public SequencePosition GetNextPosition()
		{
			SequencePosition nextPosition;
			bool resultOk = SimulateIncrement(1, out nextPosition);
			if (resultOk)
				return nextPosition;
			return null;

		}

		/// <summary>
		/// Increments this instance 
		/// </summary>
		/// <param name="iterator"></param>
		/// <returns></returns>
		public static SequenceIterator operator ++(SequenceIterator iterator)
		{
			if (iterator == null)
				throw new SequenceException(ExceptionMessages.SequenceIteratorIncrementError);
			if (!iterator.Increment(1))
				throw new SequenceException(ExceptionMessages.SequenceIteratorIncrementError);

			return iterator;
		}

		/// <summary>
		/// Decrements this instance 
		/// </summary>
		/// <param name="iterator"></param>
		/// <returns></returns>
		public static SequenceIterator operator --(SequenceIterator iterator)
		{
			if (iterator == null)
				throw new SequenceException(ExceptionMessages.SequenceIteratorDecrementError);
			if (!iterator.Decrement(1))
				throw new SequenceException(ExceptionMessages.SequenceIteratorDecrementError);

			return iterator;
		}


		/// <summary>
		/// Increments this instance by one step
		/// </summary>
		/// <returns></returns>
		public bool Increment()
		{
			return Increment(1);
		}

		/// <summary>
		/// Decrements this instance by one step
		/// </summary>
		/// <returns></returns>
		public bool Decrement()
		{
			return Decrement(1);
		}

		
		/// <summary>
		/// Increments this instance by n steps
		/// </summary>
		/// <returns>True if success, false if it could not be incremented the given number of steps</returns>
		public bool Increment(int steps)
		{
			if (steps < 0)
				throw new SequenceException(ExceptionMessages.NegativeIncrementDecrementError);

			SequencePosition nextPosition;
			bool resultOk = SimulateIncrement(steps, out nextPosition);
			if (resultOk)
				// Assign by value
				m_sequencePosition = (SequencePosition)nextPosition.Clone();
			return resultOk;
		}


		/// <summary>
		/// Decrements this instance by n steps
		/// </summary>
		/// <returns></returns>
		public bool Decrement(int steps)
		{
			if (steps < 0)
				throw new SequenceException(ExceptionMessages.NegativeIncrementDecrementError);

			SequencePosition nextPosition;

			bool resultOk = SimulateDecrement(steps, out nextPosition);
			if (resultOk)
				// Assign by value
				m_sequencePosition = (SequencePosition)nextPosition.Clone();
			return resultOk;
		}



		/// <summary>
		/// Simulation of a Increment
		/// </summary>
		/// <param name="steps"></param>
		/// <param name="seqPos"></param>
		/// <returns></returns>
		private bool SimulateIncrement(int steps, out SequencePosition seqPos)
		{
			// Start by copying the current position by value
			seqPos = (SequencePosition)m_sequencePosition.Clone();
			int stepsLeft = steps;

			// The steps that still fit in the current sub-sequence equal Length - Offset - 1;
			// moving into the next sub-sequence restarts at offset -1. For example, length 5 at
			// offset 2 with 4 steps leaves 2 steps, which land at offset 1 of the next
			// sub-sequence.
			while (stepsLeft > m_sequence.SubSequences[seqPos.SubSequenceIndex].Length - seqPos.Offset - 1)
			{
				stepsLeft -= m_sequence.SubSequences[seqPos.SubSequenceIndex].Length - seqPos.Offset - 1;
				seqPos.SubSequenceIndex++;
				seqPos.Offset = -1;
				// Moving past the last sub-sequence fails and leaves the current position
				// untouched.
				if (seqPos.SubSequenceIndex >= m_sequence.Count)
					return false;
			}
			seqPos.Offset += stepsLeft;
			return true;
		}


		/// <summary>
		/// Simulates a decrement
		/// </summary>
		/// <param name="steps"></param>
		/// <param name="seqPos"></param>
		/// <returns></returns>
		private bool SimulateDecrement(int steps, out SequencePosition seqPos)
		{
			// Start by copying the current position by value
			seqPos = (SequencePosition)m_sequencePosition.Clone();

			int stepsLeft = steps;
			// Moving back into the previous sub-sequence sets offset = Length, so subtracting the
			// remaining steps lands on the last characters.
			while (stepsLeft > seqPos.Offset)
			{
				stepsLeft -= seqPos.Offset;
				seqPos.SubSequenceIndex--;
				if (seqPos.SubSequenceIndex < 0)
					return false;
				seqPos.Offset = m_sequence.SubSequences[seqPos.SubSequenceIndex].Length;
			}
			seqPos.Offset -= stepsLeft;

			return true;
		} 
		#endregion

		#region properties

		/// <summary>
		///  Returns the character at the current position of the sequence
		/// </summary>
		public char Current
		{
			get
			{
				// An offset of -1 is the position before the start, so it has no current
				// character.
				if (m_sequencePosition.Offset < 0)
					throw new SequenceException(ExceptionMessages.IndexOutOfRangeInSequenceIterator);
				return m_sequence[m_sequencePosition];
			}
		} 


		/// <summary>
		/// Returns the global position
		/// </summary>
		public int GlobalPosition
		{
			get { return m_sequence.GlobalPosition(m_sequencePosition); }
		}


		/// <summary>
		/// The sequence position
		/// </summary>
		public SequencePosition Position
		{
			get { return m_sequencePosition; }
		}


		/// <summary>
		/// Returns the sequence this SequenceIterator points to
		/// </summary>
		public Sequence Sequence
		{
			get { return m_sequence; }
		} 


		#region ICloneable Members

		/// <summary>
		/// Clones this instance. All value types are assigned by value, and all
		/// reference types are cloned using the ICloneable implementation of the class.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The sequence is cloned, so the new iterator walks its own copy of the sequence.
			return new SequenceIterator((Sequence)m_sequence.Clone(), new SequencePosition(this.m_sequencePosition.SubSequenceIndex, this.m_sequencePosition.Offset));
		}

		#endregion
		#endregion
	}
}

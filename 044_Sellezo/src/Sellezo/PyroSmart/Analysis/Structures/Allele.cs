/*
 * Allele wraps a SequenceIterator and walks one allele's sequence in response to dispensed
 * nucleotides. Dispensate consumes every consecutive matching base, and Clone copies the iterator
 * so the copy moves on its own.
 */
using System;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// Summary description for Allele.
	/// </summary>
	public class Allele : ICloneable
	{
		private SequenceIterator m_seqIterator;

		public Allele(Sequence sequence):this(new SequenceIterator(sequence))
		{
		}

		public Allele(SequenceIterator seqIterator)
		{
			m_seqIterator = seqIterator;
		}

		public void Append(SubSequence sequence)
		{
			m_seqIterator.Sequence.Add(sequence);
		}

		public int Peek()
		{
			return m_seqIterator.Peek();
		}

		public SequencePosition GetNextPosition()
		{
			return m_seqIterator.GetNextPosition();
		}

		public void Truncate()
		{
			m_seqIterator.Sequence.Truncate();
		}
		
		/// <summary>
		/// Advances the iterator while Peek matches the nucleotide and counts each step. For
		/// example, with "AAG" left and 'A' dispensed, it steps twice, sets the count to 2, then
		/// sees 'G' and returns true. It returns false once Peek reports -1.
		/// </summary>
		public bool Dispensate(char nucleotide, out int nrOfIncorporatedBases)
		{
			nrOfIncorporatedBases = 0;
			while (nucleotide == m_seqIterator.Peek())
			{
				m_seqIterator.Increment();
				nrOfIncorporatedBases++;
			}

			if (m_seqIterator.Peek() == -1)
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			return m_seqIterator.Sequence.ToString();
		}

		#region Properties

		public Sequence Sequence
		{
			get {return m_seqIterator.Sequence; }
		}

		public int GlobalPosition
		{
			get { return m_seqIterator.GlobalPosition; }
		}

		public SequencePosition Position
		{
			get {return m_seqIterator.Position;}
		}

		#endregion

		#region ICloneable Members

		public object Clone()
		{
			return new Allele((SequenceIterator)m_seqIterator.Clone());
		}

		#endregion
	}
}

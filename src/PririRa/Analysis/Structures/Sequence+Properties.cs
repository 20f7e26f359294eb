#region Using Directives

using System;

#endregion

namespace PririRa.Analysis.Structures
{
	public partial class Sequence
	{
		/// <summary>
		/// Gets the ConservedSequence, SNP, Haplotype and InDel representation
		/// </summary>
		/// <value></value>
		public char this[int idx]
		{
			// Indexes the full string form, which is rebuilt on every call, so an index here is
			// not a SequencePosition.
			get	{ return this.ToString()[idx]; }
		}
		/// <summary>
		/// Gets the value at the specified position.
		/// </summary>
		/// <value></value>
		public char this[SequencePosition pos]
		{
			get
			{
				ValidatePosition(pos);

				// Reads from the SubSequence by offset inside it, after the bounds check.
				return SubSequences[pos.SubSequenceIndex][pos.Offset];
			}
		}
		
		#region Getter Properties
				
			#region SubSequences
			/// <summary>
			/// Gets the SubSequences collection that contains all the SubSequences of the sequence.
			/// </summary>
			/// <value>The SubSequenceCollection.</value>
			public SubSequenceCollection SubSequences
			{
				get { return m_subSequences; }
			}

			#endregion

			#region Count

			/// <summary>
			/// Gets the number of SubSequences in the Sequence.
			/// </summary>
			/// <value>The int.</value>
			public int Count
			{
				get { return m_subSequences.Count; }
			}

			#endregion

			#region Length

			/// <summary>
			/// Gets the Length 
			/// </summary>
			/// <value>The int.</value>
			public int Length
			{
				// This is the length of the string form, brackets included, and not the number of
				// SubSequences.
				get { return ToString().Length; }
			}

			#endregion

		#endregion

		#region Overriden Functions

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation (PririRa file format representation).
		/// </summary>
		/// <value></value>
		public override string ToString()
		{
			string sequence = string.Empty;

			// String concatenation in a loop costs time proportional to the square of the number
			// of SubSequences.
			foreach (SubSequence subSequence in m_subSequences)
				sequence += subSequence.ToString();

			return sequence;
		}

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation
		/// using IUPAC standard.
		/// </summary>
		/// <value></value>
		public string IupacRepresentation
		{
			get
			{
				string sequence = string.Empty;

				foreach (SubSequence subSequence in m_subSequences)
					sequence += subSequence.IupacRepresentation;

				return sequence;
			}
		}

		#endregion
	}
}

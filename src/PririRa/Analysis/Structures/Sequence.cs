#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.GlobalResources;
using PririRa.GlobalResources.Analysis;
using PririRa.Utils;

#endregion

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// The <see cref="Sequence"/> class represents a DNA Sequence. A sequence is
	/// made of SubSequences that are dependent of the way they are represented.
	/// Typical concatenations will be:
	/// <code>ConservedSequence - SNP - ConservedSequence</code>
	/// </summary>
	/// <remarks>
	/// A SubSequence exactly correspond to a nucleotide and its alleles if it is polymorph.
	/// When a Sequence is represented, it will display <em>N, if N is a SNP with a AVQ or unknown
	/// genotype type</em> and  in brackets like  <em>N[C], if N is a SNP with C at ORF</em>.
	/// </remarks>
	[Serializable()]
	public partial class Sequence : ICloneable, IConstrainable<IConstraint<Sequence>>, IEnumerable
	{
		#region fields

		/// <summary>
		/// The SubSequences of the sequence.
		/// </summary>
		protected SubSequenceCollection m_subSequences;

		/// <summary>
		/// The constraints of the sequence.
		/// </summary>
		protected List<IConstraint<Sequence>> m_constraints;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Sequence"/> class.
		/// </summary>
		public Sequence()
		{
			// Both collections start empty, so every member that reads SubSequences can rely on
			// them being non-null.
			m_subSequences = new SubSequenceCollection();
			m_constraints = new List<IConstraint<Sequence>>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Sequence"/> class.
		/// </summary>
		/// <param name="sequence">The sequence.</param>
		public Sequence(string sequence)
		{
			// The collections must exist before SetSequence runs, because parsing appends through
			// Add.
			m_subSequences = new SubSequenceCollection();
			m_constraints = new List<IConstraint<Sequence>>();

			// SetSequence collects every parse error and throws one InvalidSequenceException at
			// the end, so construction fails as a whole on bad input.
			SetSequence(sequence);
		}

		/// <summary>
		/// Sets the representation mode.
		/// </summary>
		/// <param name="repMode">The representation mode.</param>
		public void SetRepresentationMode(RepresentationMode repMode)
		{
			foreach (SubSequence ss in SubSequences)
				ss.RepresentationMode = repMode;
		}

		/// <summary>
		/// Adds the specified SubSequence to the current Sequence
		/// </summary>
		/// <param name="subSequence">SubSequence.</param>
		public void Add(SubSequence subSequence)
		{
			m_subSequences.Add(subSequence);
		}

		/// <summary>
		/// Adds the SubSequences of the specified Sequence to the current Sequence
		/// </summary>
		/// <param name="sequence">Sequence.</param>
		public void Add(Sequence sequence)
		{
			foreach (SubSequence ss in sequence.SubSequences)
				Add(ss);
		}

		/// <summary>
		/// Truncates the Sequence by removing its last SubSequence.
		/// </summary>
		public void Truncate()
		{
			// On an empty Sequence, Count - 1 is -1 and RemoveAt throws; callers must check Count
			// first.
			m_subSequences.RemoveAt(m_subSequences.Count - 1);
		}

		/// <summary>
		/// Gets the next position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns></returns>
		public SequencePosition GetNextPosition(SequencePosition position)
		{
			// Returns a clone, so the caller's position is never modified; null means the end of
			// the sequence was reached.
			SequencePosition nextPosition;

			if (position == null)
				throw new ArgumentNullException("position");
			
			nextPosition = (SequencePosition)position.Clone();

			// An index of -1 stands for "before the first SubSequence" and is moved to SubSequence
			// 0.
			if (nextPosition.SubSequenceIndex == -1)
				nextPosition.SubSequenceIndex = 0;

			// At the last offset of a SubSequence the walk moves to offset 0 of the next non-empty
			// one; for example, from (0,2) in a SubSequence of length 3 it goes to (1,0).
			if (nextPosition.Offset >= SubSequences[nextPosition.SubSequenceIndex].Length - 1)
			{
				for (; ; )
				{
					nextPosition.SubSequenceIndex++;
					nextPosition.Offset = 0;
					if (nextPosition.SubSequenceIndex >= SubSequences.Count)
						return null;

					// Skip empty SubSequences
					if (SubSequences[nextPosition.SubSequenceIndex].Length > 0)
						break;
				}
			}
			else
				nextPosition.Offset++;

			return nextPosition;
		}

		/// <summary>
		/// Gets the potential next nucleotides in all alleles, if the sequence will be extended after this positon.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>If no next nucleotide (no subsequence that can be extended), 
		/// this method returns an empty array.</returns>
		public char[] GetNextNucleotidesInAllAlleles(SequencePosition position)
		{
			// Collects the nucleotide that follows the position in every allele, and looks into
			// later SubSequences only while some allele has already ended.
			List<char> nucleotides = new List<char>();

			if (position == null)
				throw new ArgumentNullException("position");
			// An index of -1 is read as SubSequence 0, the same as in GetNextPosition.
			int subSequenceIndex = position.SubSequenceIndex >= 0 ? position.SubSequenceIndex : 0;
			int nucleotideOffsetInAllele = position.Offset + 1;

			bool stop = false;
			while (!stop)
			{
				if (subSequenceIndex >= SubSequences.Count)
					break;
				StringCollection alleles = SubSequences[subSequenceIndex].Alleles;
				bool end = false;
				foreach (string allele in alleles)
				{
					// If any allele is too short here, the next SubSequence must also be looked
					// at, because that allele goes on there.
					if (nucleotideOffsetInAllele >= allele.Length)
						end = true;
					else
						nucleotides.Add(allele[nucleotideOffsetInAllele]);
				}

				stop = !end;
				// Every later SubSequence is read from its first character.
				nucleotideOffsetInAllele = 0;
				subSequenceIndex++;
			}
			return nucleotides.ToArray();
		}

		/// <summary>
		/// Gets the last position.
		/// </summary>
		/// <returns></returns>
		public SequencePosition GetLastPosition()
		{
			// Throws on an empty Sequence, because index Count - 1 is then -1.
			int subSequenceIndex = SubSequences.Count - 1;
			int offset = SubSequences[SubSequences.Count - 1].Length - 1;

			return new SequencePosition(subSequenceIndex, offset);
		}

		/// <summary>
		/// Set the whole Sequence. It is represented as a string that respect the RegEx syntax.
		/// </summary>
		/// <param name="sequence">Represented as a <see cref="string "/>.</param>
		/// <remarks>UnKnown nucleotides are represented as XY or XXY with X,Y element of {A,C,G,T}.</remarks>
		/// <see cref="PririRa.Analysis.Structures.SubSequenceCollection"/>
		public virtual void SetSequence(string sequence)
		{
			// The regex finds SNP, haplotype and indel tokens; the text between matches is kept as
			// conserved sequence, so the whole input is covered in order.
			MatchCollection mc = polymorphisms.Matches(sequence);
			// The new sequence replaces the old one rather than being appended to it.
			m_subSequences.Clear();
			int previousMatchEnd = 0;
			// Errors are gathered rather than thrown at once, so a single exception reports every
			// bad area together with its offset in the input string.
			List<SequenceError> sequenceErrors = new List<SequenceError>();

			foreach (Match m in mc)
			{
				if (m.Groups["snpReference"].Captures.Count > 0)
				{
					// First Conserved sequence
					if (m.Groups["snpReference"].Index > previousMatchEnd)
					{
						// The gap between the previous token and this one becomes a
						// ConservedSequence; its errors are shifted by previousMatchEnd so they
						// point into the full input.
						string conservedSequence = sequence.Substring(previousMatchEnd, m.Groups["snpReference"].Index - previousMatchEnd);
						sequenceErrors.AddRange(AddConservedSequence(conservedSequence, previousMatchEnd));
					}

					try
					{
						Add(new SNP(m.Groups["snpReference"].ToString()));
					}
					catch (InvalidSequenceException ex)
					{
						sequenceErrors.Add(new SequenceError(ex.Message, new SequenceArea(m.Groups["snpReference"].Index, m.Groups["snpReference"].Length)));
					}
					// This advances even when the SNP failed to parse, so the following text is
					// not taken for conserved sequence.
					previousMatchEnd = m.Groups["snpReference"].Index + m.Groups["snpReference"].Length;

					continue;
				}
				if (m.Groups["haplotypeReference"].Captures.Count > 0)
				{
					// First Conserved sequence
					if (m.Groups["haplotypeReference"].Index > previousMatchEnd)
					{
						string conservedSequence = sequence.Substring(previousMatchEnd, m.Groups["haplotypeReference"].Index - previousMatchEnd);
						sequenceErrors.AddRange(AddConservedSequence(conservedSequence, previousMatchEnd));
					}

					try
					{
						Add(new Haplotype(m.Groups["haplotypeReference"].ToString()));
					}
					catch (InvalidSequenceException ex)
					{
						sequenceErrors.Add(new SequenceError(ex.Message, new SequenceArea(m.Groups["haplotypeReference"].Index, m.Groups["haplotypeReference"].Length)));
					}
					previousMatchEnd = m.Groups["haplotypeReference"].Index + m.Groups["haplotypeReference"].Length;

					continue;
				}
				if (m.Groups["indelReference"].Captures.Count > 0)
				{
					// First Conserved sequence
					if (m.Groups["indelReference"].Index > previousMatchEnd)
					{
						string conservedSequence = sequence.Substring(previousMatchEnd, m.Groups["indelReference"].Index - previousMatchEnd);
						sequenceErrors.AddRange(AddConservedSequence(conservedSequence, previousMatchEnd));
					}

					try
					{
						Add(new InDel(m.Groups["indelReference"].ToString()));
					}
					catch (InvalidSequenceException ex)
					{
						sequenceErrors.Add(new SequenceError(ex.Message, new SequenceArea(m.Groups["indelReference"].Index, m.Groups["indelReference"].Length)));
					}
					previousMatchEnd = m.Groups["indelReference"].Index + m.Groups["indelReference"].Length;

					continue;
				}
			}
			
			// Last conserved sequence
			if (previousMatchEnd < sequence.Length)
			{
				// Any text after the last polymorphism, or the whole string if nothing matched, is
				// kept as one ConservedSequence.
				sequenceErrors.AddRange(AddConservedSequence(sequence.Substring(previousMatchEnd), previousMatchEnd));
			}

			if (sequenceErrors.Count > 0)
			{
				// SubSequences parsed before the failure stay added to this instance.
				throw new InvalidSequenceException(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarning.Generic_InvalidPatternForm, null), sequenceErrors);
			}
		}

		/// <summary>
		/// Gets the global/absolute position of the position within the sequence string representation (given by the ToString method).
		/// </summary>
		/// <param name="pos">The SequencePosition.</param>
		/// <returns></returns>
		public int GlobalPosition(SequencePosition pos)
		{
			// Throws SequenceException for an index or offset out of range, so the sum below never
			// reads past the collection.
			ValidatePosition(pos);

			int globalPos = 0;

			// Adds up the represented lengths of the earlier SubSequences; with lengths 3 and 4
			// before it, position (2,1) maps to 3 + 4 + 1 = 8.
			for (int i = 0; i < pos.SubSequenceIndex; i++)
				globalPos += SubSequences[i].Length;

			return globalPos + pos.Offset;
		}

		/// <summary>
		/// Gets the sequence of the specified SequencePosition
		/// </summary>
		/// <param name="endPosition">The end position.</param>
		/// <returns></returns>
		public string SubRepresentation(SequencePosition endPosition)
		{
			string s = string.Empty;

			// A null end or an Offset of -1 gives an empty string.
			if (endPosition != null && endPosition.Offset != -1)
			{
				SequencePosition spEnd = (SequencePosition)endPosition.Clone();

				// If subsequence is a SNP
				if (SubSequences[spEnd.SubSequenceIndex] is SNP)
					spEnd.Offset = SubSequences[spEnd.SubSequenceIndex].Length - 1;

				int globalEndPos = GlobalPosition(spEnd);
				s = ToString().Substring(0, globalEndPos + 1);
			}

			return s;
		}

		/// <summary>
		/// Returns the Sequence from the specified startPosition to the end of the Sequence.
		/// </summary>
		/// <param name="startPosition">The start position.</param>
		/// <returns></returns>
		public Sequence SubSequence(SequencePosition startPosition)
		{
			// Throws on an empty Sequence, because the last index is Count - 1.
			SequencePosition endPosition = new SequencePosition(SubSequences.Count - 1, SubSequences[SubSequences.Count - 1].Length - 1);

			return this.SubSequence(startPosition, endPosition);
		}

		/// <summary>
		/// Returns the Sequence from the specified startPosition to the specified endPosition.
		/// </summary>
		/// <param name="startPosition">The start position.</param>
		/// <param name="endPosition">The end position.</param>
		/// <returns></returns>
		public Sequence SubSequence(SequencePosition startPosition, SequencePosition endPosition)
		{
			Sequence subSequence = new Sequence();

			// A null position or an Offset of -1 gives an empty Sequence and no exception.
			if (startPosition != null && endPosition != null &&
				startPosition.Offset != -1 && endPosition.Offset != -1)
			{
				// Copies are made because the offsets are widened below, which must not change the
				// caller's objects.
				SequencePosition spStart = new SequencePosition(startPosition.SubSequenceIndex, startPosition.Offset);
				SequencePosition spEnd = new SequencePosition(endPosition.SubSequenceIndex, endPosition.Offset);

				// Validate the start and end positions
				if ((spStart.SubSequenceIndex > (SubSequences.Count - 1)) || (spEnd.SubSequenceIndex > (SubSequences.Count - 1)))
					throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInSequence);
				if ((spStart.Offset > (SubSequences[spStart.SubSequenceIndex].Length - 1)) || (spEnd.Offset > (SubSequences[spEnd.SubSequenceIndex].Length - 1)))
					throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInSequence);
				
				// A start after the end gives an empty Sequence rather than an exception.
				if (startPosition > endPosition)
					return subSequence;
				
				// Extend the SequencePosition to the full polymorphism
				if (SubSequences[spStart.SubSequenceIndex] is Polymorphism)
					spStart.Offset = 0;
				if (SubSequences[spEnd.SubSequenceIndex] is Polymorphism)
					spEnd.Offset = SubSequences[spEnd.SubSequenceIndex].Length - 1;

				if (spStart.SubSequenceIndex == spEnd.SubSequenceIndex)
				{
					// Needed to avoid calling the string constructor
					if (spStart.Offset == 0 && spEnd.Offset == (SubSequences[spEnd.SubSequenceIndex].Length - 1))
					{
						// When the range covers the whole SubSequence, a clone keeps its type;
						// otherwise the text would be parsed again.
						subSequence.Add((SubSequence)SubSequences[spEnd.SubSequenceIndex].Clone());
						
						return subSequence;
					}

					// Create a new Sequence from the start position to the end position
					string s = SubSequences[spEnd.SubSequenceIndex].ToString();

					// A partial piece is parsed again from its text, so it becomes a
					// ConservedSequence.
					if (s.Length > 0)
						subSequence = new Sequence(s.Substring(spStart.Offset, spEnd.Offset - spStart.Offset + 1));
					else
						return new Sequence();
				}
				else
				{
					// The first piece is either cloned whole or cut from its offset to its end and
					// parsed again.
					if (spStart.Offset == 0)
						subSequence.Add((SubSequence)SubSequences[spStart.SubSequenceIndex].Clone());
					else
						subSequence.Add(new Sequence(SubSequences[spStart.SubSequenceIndex].ToString().Substring(spStart.Offset)));
					// The SubSequences strictly between start and end are cloned unchanged.
					for (int i = spStart.SubSequenceIndex + 1; i < spEnd.SubSequenceIndex; i++)
						subSequence.SubSequences.Add((SubSequence)SubSequences[i].Clone());
					// The last piece is cloned whole when it ends at its last character, and
					// otherwise cut up to and including spEnd.Offset.
					if (spEnd.Offset == SubSequences[spEnd.SubSequenceIndex].Length - 1)
						subSequence.SubSequences.Add((SubSequence)SubSequences[spEnd.SubSequenceIndex].Clone());
					else
					{
						string s = SubSequences[spEnd.SubSequenceIndex].ToString();
						if (s.Length > 0)
							subSequence.Add(new Sequence(s.Substring(0, spEnd.Offset + 1)));
						else
							subSequence.Add(new Sequence());
					}
				
				}
			}

			return subSequence;
		}

		/// <summary>
		/// Adds the conserved sequence.
		/// </summary>
		/// <param name="sequence">The sequence.</param>
		/// <param name="previousSNPEnd">The previous SNP end.</param>
		private List<SequenceError> AddConservedSequence(string sequence, int previousSNPEnd)
		{
			List<SequenceError> errors = new List<SequenceError>();
			try
			{
				Add(new ConservedSequence(sequence));
			}
			catch (InvalidSequenceException ex)
			{
				// Errors are rebased by previousSNPEnd so their areas are positions in the full
				// input string; the original message text is dropped.
				foreach (SequenceError error in ex.SequenceErrors)
					errors.Add(new SequenceError(new SequenceArea(previousSNPEnd + error.SequenceArea.Start, error.SequenceArea.Length)));
			}

			return errors;
		}

		/// <summary>
		/// Validates the position.
		/// </summary>
		/// <param name="pos">The pos.</param>
		/// <exception cref="SequenceException "></exception>
		/// <exception cref="SequenceException "></exception>
		private void ValidatePosition(SequencePosition pos)
		{
			// Both the index and the offset must be inside the bounds, and a negative value is not
			// allowed.
			if (pos.SubSequenceIndex < 0 || pos.SubSequenceIndex >= Count)
				throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInSequence);
			if (pos.Offset < 0 || pos.Offset >= SubSequences[pos.SubSequenceIndex].Length)
				throw new SequenceException(AnalysisExceptions.IndexOutOfRangeInSequence);
		}

		#region IEnumerable Members
		
		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="T:System.Collections.IEnumerator"></see> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator GetEnumerator()
		{
			// Enumerates the characters of the string form, not the SubSequences, so polymorphisms
			// give their bracket characters too.
			string s = ToString();
			foreach (char c in s)
				yield return c;
		}
		
		#endregion
	}
}

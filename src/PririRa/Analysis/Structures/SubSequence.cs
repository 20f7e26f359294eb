using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System;
using PririRa.Exceptions;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// The SubSequence is the abstract base class for all different kinds of areas that
	/// can be found in a sequence. There are 3 different deriving subclasses:
	/// <see cref="Precycle"/>,<see cref="InPhaseRegion"/> and <see cref="Polymorphism"/>.
	/// <para>
	/// It contains two instance variables which serves for navigating between the
	/// different kinds of SubSequences that makes up a full sequence. 
	/// </para>
	/// </summary>
	/// <seealso cref="Precycle"/>
	/// <seealso cref="InPhaseRegion"/>
	/// <seealso cref="Polymorphism"/>
	[Serializable()]
	public abstract class SubSequence : ISubSequence, ICloneable, IEnumerable
	{
		private SubSequence m_previous;
		private SubSequence m_next;
		protected string m_representation;
		protected StringCollection m_alleles;
		private List<Sequence> m_alleleSequences;
		protected int m_activeAlleleIdx;
		protected RepresentationMode m_representationMode;

		protected string m_iupacRepresentation;
		protected string m_slashedRepresentation;

		/// <summary>
		/// The empty default gives one empty allele, so Alleles is never empty after construction
		/// and ActiveAllele starts at index 0.
		/// </summary>
		public SubSequence() : this("") { }

		public SubSequence(string representation)
		{
			m_alleles = new StringCollection();
            m_alleleSequences = new List<Sequence>();
			m_iupacRepresentation = string.Empty;
			m_slashedRepresentation = string.Empty;

			m_representation = representation;
			m_iupacRepresentation = representation;
			m_slashedRepresentation = representation;
			// The representation itself is always the first allele; derived classes may replace
			// the collection later and must call SetActiveAllele again.
			m_alleles.Add(representation);

			SetActiveAllele();
		}

		/// <summary>
		/// Calculates the start position in the dispensation order.
		/// </summary>
		/// <returns>The start position in the dispensation order</returns>
		public int GetStartPosition()
		{
			// Recursion walks back through the whole chain, so the cost grows with the number of
			// preceding subsequences. Example: previous lengths 3 and 5 give a start of 8.
			if (m_previous == null)
			{
				return 0;
			}
			else
			{
				return m_previous.GetStartPosition() + m_previous.Length;
			}
		}

		/// <summary>
		/// Function that is used to automatically decide which allele
		/// that is default to use when calculating theoretical peaks.
		/// This decision is made because not all of the derived classes
		/// use the Alleles functionality of this base-class.
		/// </summary>
		protected void SetActiveAllele()
		{
			// Picks the longest allele; on ties the first one wins because the comparison is
			// strict. An empty collection leaves index 0.
			int maxIdx = 0;
			int maxLength = 0;
			int idx = 0;
			foreach (string allele in m_alleles)
			{
				if (allele.Length > maxLength)
				{
					maxIdx = idx;
					maxLength = allele.Length;
				}
				idx++;
			}
			m_activeAlleleIdx = maxIdx;
		}

		protected List<Sequence> AlleleSequences
		{
            get { return m_alleleSequences; }
            set { m_alleleSequences = value; }
		}

		/// <summary>
		/// Collection of alleles that this region represents.
		/// </summary>
		public virtual StringCollection Alleles
		{
			get { return m_alleles; }
			protected set { m_alleles = value; }
		}

		/// <summary>
		/// Index for the allele that will be used when trying to decide theoretical
		/// peaks.
		/// </summary>
		/// <exception cref="SequenceException">
		/// If a value is set that is either negativ or larger than the number of alleles
		/// </exception>
		public virtual int ActiveAlleleIdx
		{
			get { return m_activeAlleleIdx; }
			set
			{
				// Index must lie in [0, Count); with no alleles every value throws.
				if ((value >= 0) && (value < m_alleles.Count))
				{
					m_activeAlleleIdx = value;
				}
				else
				{
					throw new SequenceException(
						GlobalResources.Analysis.AnalysisExceptions.ActiveAlleleOutOfRange);
				}
			}
		}

		/// <summary>
		/// The allele-string that will be used when trying to decide theoretical
		/// peaks.
		/// </summary>
		public virtual string ActiveAllele
		{
			get
			{
				// Guards against the collection being replaced by a shorter one after the index
				// was set; returns an empty string instead of throwing.
				if (m_activeAlleleIdx < m_alleles.Count)
				{
					return m_alleles[m_activeAlleleIdx];
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Function that enumerates this SubSequence. This is especially good regarding
		/// <see cref="InPhaseRegion"/> where the IEnumerator yields the Sequence for one
		/// dispensation does not contain the sequence polymorphism.
		/// </summary>
		/// <returns>The enumerator for this SubSequence</returns>
		public virtual IEnumerator GetEnumerator()
		{
			// Yields chars here, while SequenceRegion overrides this to yield SequenceDispensation
			// objects, so callers must not assume the element type.
			for (int i = 0; i < m_representation.Length; i++)
			{
				yield return m_representation[i];
			}
		}

		/// <summary>
		/// Indexer for this SubSequence. This is used as a convinient method for
		/// accessing a certain letter representation of the allele.
		/// </summary>
		/// <param name="idx">Index of a nucleotide.</param>
		/// <returns>Returns letter at position <code>idx</code> of the sequence.</returns>
		public virtual char this[int idx]
		{
			get { return m_representation[idx]; }
		}

		/// <summary>
		/// Gets or sets the RepresentationMode
		/// </summary>
		public RepresentationMode RepresentationMode
		{
			get { return m_representationMode; }
			set { m_representationMode = value; }
		}

		/// <summary>
		/// See <see cref="ISubSequence.Representation"/>
		/// </summary>
		/// <see cref="ISubSequence.Representation"/>
		public override string ToString()
		{
			return m_representation;
		}

		#region ISubSequence Members

		public virtual string Representation
		{
			get { return m_representation; }
		}

		public virtual int Length
		{
			get { return m_representation.Length; }
		}

		public static string NucleotideCodes
		{
			get { return Utils.IUPACCodes.NucleotideCodes; }
		}

		#endregion

		/// <summary>
		/// See <see cref="ISubSequence.Previous"/>.
		/// </summary>
		/// <see cref="ISubSequence.Previous"/>
		public SubSequence Previous
		{
			get { return m_previous; }
			set { m_previous = value; }
		}
		/// <summary>
		/// See <see cref="ISubSequence.Next"/>.
		/// </summary>
		/// <see cref="ISubSequence.Next"/>
		public SubSequence Next
		{
			get { return m_next; }
			set { m_next = value; }
		}

		public virtual string IupacRepresentation
		{
			get { return m_iupacRepresentation; }
		}


		public virtual string SlashedRepresentation
		{
			get { return m_slashedRepresentation; }
		}

		/// <summary>
		/// Creates a copy of the <code>SubSequence</code>. Derived classes
		/// decide how the copy is made.
		/// </summary>
		/// <returns>
		/// The copy of the object.
		/// </returns>
		public abstract object Clone();
	}
}

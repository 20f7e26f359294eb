/*
 * Base of the sequence parts that are linked in both directions, through Previous and Next, into a
 * chain. Each part keeps a text representation, a collection of allele strings that starts with
 * the representation itself, and the index of an active allele, initially the longest one. Start
 * positions are derived by walking back along the chain and adding each predecessor's Length,
 * which subclasses may override. Enumeration and indexing go over the representation characters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    [Serializable]
    public abstract class SubSequence : ISubSequence, ICloneable, IEnumerable
    {
        #region fields

        private SubSequence m_previous;
        private SubSequence m_next;

        protected string m_representation;

        /// <summary>
        /// Starts with the representation as its only allele; subclasses may replace it.
        /// </summary>
        protected StringCollection m_alleles = new StringCollection();
        private List<Sequence> m_alleleSequences = new List<Sequence>();
        protected int m_activeAlleleIdx;

        //calculated fields for performance issues
        protected string m_iupacRepresentation = string.Empty;
        protected string m_slashedRepresentation = string.Empty;
        
        protected RepresentationMode m_representationMode;

        #endregion

        #region construction
        public abstract object Clone();

        public SubSequence()
            : this("")
        {}

        /// <summary>
        /// All three representation strings start equal to the given text, and the text becomes the
        /// only allele, which SetActiveAllele then selects.
        /// </summary>
        public SubSequence(string representation)
        {
            m_representation = representation;
            m_iupacRepresentation = representation;
            m_slashedRepresentation = representation;
            m_alleles.Add(representation);
            SetActiveAllele();
        }
        #endregion

        #region methods

        /// <summary>
        /// Recursive over Previous: each predecessor adds its own Length, which for a
        /// SequenceRegion is a dispensation count. Example: predecessors of length 5 and 2 give 7;
        /// the first part of the chain gives 0.
        /// </summary>
        public int GetStartPosition()
        {
            if (m_previous == null)
            {
                return 0;
            }
            else
            {
                return m_previous.GetStartPosition() + m_previous.Length; ;
            }
        }

        /// <summary>
        /// Picks the first allele of greatest length; later alleles of equal length do not replace
        /// it. Example: "A", "AG", "TC" gives index 1. With no alleles the index is 0.
        /// </summary>
        protected void SetActiveAllele()
        {
            int intAA = 0;
            int intLongestSequence = 0;
            int intIdx = 0;
            foreach (String sl in m_alleles)
            {
                if (sl.Length > intLongestSequence)
                {
                    intAA = intIdx;
                    intLongestSequence = sl.Length;
                }
                intIdx++;
            }
            m_activeAlleleIdx = intAA;
        }
        #endregion

        #region properties

        protected List<Sequence> AlleleSequences
        {
            get { return m_alleleSequences; }
            set { m_alleleSequences = value; }
        }

        /// <summary>
        /// The possible combinations for the sequence (e.g. If the sequence contains a two-coded form like R, the two alternatives, A and G are stored).
        /// </summary>
        public virtual StringCollection Alleles
        {
            get { return m_alleles; }
            protected set {m_alleles = value;}
        }

        public virtual int ActiveAlleleIdx
        {
            get { return m_activeAlleleIdx; }
            set
            {
                if (value >= 0 || value < m_alleles.Count)
                {
                    m_activeAlleleIdx = value;
                }
                else
                {
                    throw new SequenceException("Index out of range in ActiveAllele");
                }
            }
        }

        public virtual string ActiveAllele
        {
            get
            {
                // An index at or past the allele count yields an empty string instead of throwing.
                if (m_activeAlleleIdx < m_alleles.Count)
                {
                    return m_alleles[m_activeAlleleIdx];
                }
                return string.Empty;
            }
        }

        public virtual IEnumerator GetEnumerator()
        {
            // Yields the representation characters; SequenceRegion overrides this to yield
            // dispensations.
            foreach (char c in m_representation)
            {
                yield return c;
            }
        }

        public virtual char this[int idx]
        {
            get { return m_representation[idx]; }
        }

        public RepresentationMode RepresentationMode
        {
            get { return m_representationMode; }
            set { m_representationMode = value; }
        }

        public override string ToString()
        {
            return m_representation;
        }
        /// <summary>
        /// This is a single-alelle representation, usually the one given if no degeneracy is present
        /// </summary>
        public virtual string Representation
        {
            get { return m_representation; }
        }
        /// <summary>
        /// The number of bases in the sequence
        /// </summary>
        public virtual int Length
        {
            get { return m_representation.Length; }
        }

        public static string NucleotideCodes
        {
            get { return IUPACCodes.NucleotideCodes; }
        }

        /// <summary>
        /// Contains the iupac-representation of the subsequence
        /// </summary>
        public virtual string IupacRepresentation
        {
            get { return m_iupacRepresentation; }
        }
        /// <summary>
        /// Contains the slashed representation of the subsequence, e.g. [A/G]
        /// </summary>
        public virtual string SlashedRepresentation
        {
            get { return m_slashedRepresentation; }
        }
        /// <summary>
        /// Gets a reference to the previous subsequence in the representation
        /// </summary>
        public SubSequence Previous
        {
            // The setters do not update the neighbour's opposite link, so both directions must be
            // set separately; GetStartPosition follows Previous only.
            get { return m_previous; }
            set { m_previous = value; }
        }
        /// <summary>
        /// Gets the next subsequence
        /// </summary>
        public SubSequence Next
        {
            get { return m_next; }
            set { m_next = value; }
        }
        #endregion
    }
}

/*
 * Wraps a SequenceIterator so an allele can be read and extended through it. Append and Truncate
 * change the iterator's Sequence, Peek and Dispensate read and advance its position, and the
 * properties expose the iterator's current state. Clone builds a new Allele around the iterator's
 * own Clone, so the copy advances separately from this one.
 */
using System;
using PririRa.Exceptions;

namespace PririRa.Analysis.Structures
{
    public class Allele : ICloneable
    {
        private SequenceIterator seqIterator;

        public Allele(SequenceIterator seqIterator)
        {
            this.seqIterator = seqIterator;
        }

        public void Append(SubSequence sequence)
        {
            this.seqIterator.Sequence.Add(sequence);
        }

        public int Peek()
        {
            return this.seqIterator.Peek();
        }

        public SequencePosition GetNextPosition()
        {
            return this.seqIterator.GetNextPosition();
        }

        public void Truncate()
        {
            this.seqIterator.Sequence.Truncate();
        }

        /// <summary>
        /// Advances past each consecutive base equal to the dispensed nucleotide and counts them.
        /// With upcoming bases AAC and 'A', it steps twice, sets 2 and returns true. False means
        /// Peek then returned -1, the end of the sequence.
        /// </summary>
        public bool Dispensate(char nucleotide, out int nrOfIncorporatedBases)
        {
            nrOfIncorporatedBases = 0;

            while (nucleotide == this.seqIterator.Peek())
            {
                this.seqIterator.Increment();
                nrOfIncorporatedBases++;
            }

            if (seqIterator.Peek() == -1)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return seqIterator.Sequence.ToString();
        }

        public Sequence Sequence { get { return this.seqIterator.Sequence; } }
        public int GlobalPosition { get { return this.seqIterator.GlobalPosition; } }
        public SequencePosition Position { get { return this.seqIterator.Position; } }


        #region ICloneable Members

        public object Clone()
        {
            return new Allele((SequenceIterator)this.seqIterator.Clone());
        }

        #endregion
    }
}

using System;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// A region with mixed content, where one dispensation can meet more than one nucleotide type
    /// and the amounts depend on the alleles.
    /// </summary>
    [Serializable]
    public class MixedRegion : VariableSumRegion
    {

        /// <summary>
        /// Creates an area containing nucleotides with mixed content. This implies that this region contains one or several mixes. A mix is a part where there are more than one 
        /// nucleotide type present in one dispensation and the amount of a nucleotide is determine by the alleles.
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to align.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        public MixedRegion(Sequence sequenceToAnalyze, string dispensationOrder) : base(sequenceToAnalyze, dispensationOrder)
        {
        }

        #region ICloneable members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // The copy is built from the same sequence and dispensation order. TransferDataToCopy
            // then carries the remaining state, which keeps the clone as a MixedRegion and not the
            // base type.
            MixedRegion copy = new MixedRegion(m_sequence, m_dispensationOrder);
            this.TransferDataToCopy(copy);
            return copy;
        }
        #endregion

    }
}

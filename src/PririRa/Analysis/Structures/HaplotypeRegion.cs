using System;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// A VariableSumRegion holding haplotype content. It is built and cloned the same way as
    /// MixedRegion, and it is a separate type so the two region kinds can be told apart.
    /// </summary>
    [Serializable]
    public class HaplotypeRegion : VariableSumRegion
    {
        /// <summary>
        /// Creates an area containing nucleotides with mixed content. This implies that this region contains one or several mixes. A mix is a part where there are more than one 
        /// nucleotide type present in one dispensation and the amount of a nucleotide is determine by the alleles.
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to align.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        public HaplotypeRegion(Sequence sequenceToAnalyze, string dispensationOrder) : base(sequenceToAnalyze, dispensationOrder)
        {
        }


        #region ICloneable members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // The copy is built as a HaplotypeRegion so the clone keeps its concrete type. The
            // rest of the state is copied by TransferDataToCopy.
            HaplotypeRegion copy = new HaplotypeRegion(m_sequence, m_dispensationOrder);
            this.TransferDataToCopy(copy);
            return copy;
        }
        #endregion
    }
}

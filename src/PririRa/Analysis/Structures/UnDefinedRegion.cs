using System;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// A sequence region whose nucleotide content is undefined. It adds no state beyond
    /// SequenceRegion.
    /// </summary>
    [Serializable]
    public class UnDefinedRegion : SequenceRegion
    {
        #region Constructor

        /// <summary>
        /// Creates an area containing nucleotides with undefined content.
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to align.</param>
        /// <param name="dispensationOrder">The dispensation order.</param>
        public UnDefinedRegion(Sequence sequenceToAnalyze, string dispensationOrder) : base(sequenceToAnalyze, dispensationOrder)
        {
        }

        #endregion

        #region ICloneable members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // The copy shares the same sequence and dispensation order references, and the
            // remaining state is carried over by TransferDataToCopy.
            UnDefinedRegion copy = new UnDefinedRegion(m_sequence, m_dispensationOrder);
            this.TransferDataToCopy(copy);
            return copy;
        }
        #endregion

    }
}

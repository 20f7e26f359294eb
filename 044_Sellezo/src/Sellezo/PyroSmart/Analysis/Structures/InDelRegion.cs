using System;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// In-Del Region class
    /// </summary>
    [Serializable]
    public class InDelRegion : VariableSumRegion
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sequenceToAnalyze">PyroSequence from which Region should be extracted and held.</param>
        /// <param name="dispensationOrder">Dispensation Order string containing desired Nucleotides to extract and arrange.</param>
        public InDelRegion(Sequence sequenceToAnalyze, string dispensationOrder)
            : base(sequenceToAnalyze, dispensationOrder)
        {
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Constructing InDelRegion itself keeps the copy's type; the same sequence and
            // dispensation order set it up.
            InDelRegion newRegion = new InDelRegion(m_sequence,m_dispensationOrder);
            // Remaining region data is transferred only after construction, onto the new instance.
            TransferDataToCopy(newRegion);
            return newRegion;
        }
    }
}

/*
 * A serializable SequenceRegion subtype with no fields of its own, so construction and cloning
 * rely on the base class.
 */
using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    //===============================================================
    /// <summary>
    /// Stores information about UnDefined sequence separated by any other type.
    /// </summary>
    //===============================================================
    [Serializable]
    public class UnDefinedRegion : SequenceRegion
    {

        public UnDefinedRegion(Sequence sequenceToAnalyze,
            string dispensationOrder)
            : base(sequenceToAnalyze, dispensationOrder)
        {
        }

        public override object Clone()
        {
            // Cloning builds a new region from the same sequence and dispensation order, then
            // passes it to TransferDataToCopy for the base class's other data.
            UnDefinedRegion c = new UnDefinedRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(c);
            return c;
        }
    }
}

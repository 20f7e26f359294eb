/*
 * Region type that adds nothing to VariableSumRegion except a Clone override, so copies keep the
 * HaplotypeRegion type.
 */
using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    [Serializable]
    public class HaplotypeRegion : VariableSumRegion
    {
        public HaplotypeRegion(Sequence sequenceToAnalyze, String dispensationOrder)
			: base(sequenceToAnalyze, dispensationOrder)
        {
        }
        
        public override object Clone()
        {
            // The copy is rebuilt from the same sequence and order before TransferDataToCopy fills
            // in the rest.
            HaplotypeRegion result = new HaplotypeRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return (object)result;
        }   
    }
}

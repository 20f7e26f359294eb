/*
 * Region type with only a pass-through constructor and a Clone that returns a VariableSumRegion
 * built from the same inputs.
 */
using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    [Serializable]
    public class VariableSumRegion : OutOfPhaseRegion
    {
        public VariableSumRegion(Sequence sequenceToAnalyze, String dispensationOrder)
			: base(sequenceToAnalyze, dispensationOrder)
        {
        }
        
        public override object Clone()
        {
            // Subclasses such as HaplotypeRegion override Clone again, or their copies would come
            // back as this type.
            VariableSumRegion result = new VariableSumRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return (object)result;
        }   
    }
}

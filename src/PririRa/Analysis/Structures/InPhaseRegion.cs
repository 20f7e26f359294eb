/*
 * InPhaseRegion is a SequenceRegion that must hold at most one allele. Clone rebuilds it from the
 * same sequence and dispensation order, then copies the remaining data.
 */
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Summary description for InPhaseRegion.
	/// </summary>
	public class InPhaseRegion : SequenceRegion
	{
		public InPhaseRegion(Sequence sequenceToAnalyze, string dispensationOrder) : base(sequenceToAnalyze, dispensationOrder)
		{		
			// More than one allele throws SequenceException.
			if(Alleles.Count > 1)
				throw new SequenceException(AnalysisExceptions.NotValidConstantRegion);
		}

		public override object Clone()
		{
			InPhaseRegion cln = new InPhaseRegion(m_sequence, m_dispensationOrder);
			TransferDataToCopy(cln);
			return cln;
		}
	}
}

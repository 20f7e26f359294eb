/*
 * Out-of-phase region whose Clone builds a new region from the same sequence and dispensation
 * order.
 */
using System;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Summary description for VariableSumRegion.
	/// </summary>
	[Serializable()]
	public class VariableSumRegion : OutOfPhaseRegion
	{	
		public VariableSumRegion(Sequence sequenceToAnalyze, string dispensationOrder)
			: base(sequenceToAnalyze, dispensationOrder)
		{ }

		public override object Clone()
		{
			VariableSumRegion region = new VariableSumRegion(m_sequence, m_dispensationOrder);
			// Copies constraints, completion state and per-dispensation factors onto the new
			// region.
			this.TransferDataToCopy(region);
			return region;
		}
	}
}

using System;
using System.Xml.Serialization;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// User defined portion of a sequence string that will always have a signal go to zero at the last
	/// base in the region. This is black boxed as a new class so that it can easily be modified later.
	/// </summary>
	[Serializable]
	public class ConstantSumRegion : OutOfPhaseRegion
	{
		/// <summary>
		/// Analyzes given region of a sequence as constant sum region
		/// </summary>
		/// <param name="sequenceToAnalyze">The sequence used to analyze region</param>
		/// <param name="dispensationOrder">The dispensation order for the base calls</param>
		public ConstantSumRegion( Sequence sequenceToAnalyze, string dispensationOrder )
			: base( sequenceToAnalyze, dispensationOrder )
		{
		}

		/// <summary>
		/// Clones this instance
		/// </summary>
		/// <returns>A new ConstantSumRegion object the same as this instance</returns>
		public override object Clone()
		{
			// Built as a ConstantSumRegion so the clone keeps the exact runtime type. Each
			// subclass overrides Clone for the same reason.
			ConstantSumRegion newObj = new ConstantSumRegion( m_sequence, m_dispensationOrder );
			// The constructor sets only the sequence and dispensation order, so the remaining
			// state is left to TransferDataToCopy.
			TransferDataToCopy( newObj );
			return newObj;
		}
	}
}

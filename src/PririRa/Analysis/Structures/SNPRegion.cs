using System;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// The region in the sequence analysis viewer that holds a SNP
	/// </summary>
	[Serializable]
	public class SNPRegion : ConstantSumRegion
	{
		/// <summary>
		/// Creates a new instance of a SNPRegion
		/// </summary>
		/// <param name="sequenceToAnalyze">The sequence that is used to analyze this region</param>
		/// <param name="dispensationOrder">The dispensation order for the base calls</param>
		public SNPRegion( Sequence sequenceToAnalyze, string dispensationOrder )
			: base( sequenceToAnalyze, dispensationOrder )
		{
		}

		/// <summary>
		/// Clones this instance
		/// </summary>
		/// <returns>A new SNPRegion object the same as this instance</returns>
		public override object Clone()
		{
			// This must build an SNPRegion. The inherited Clone would return a plain
			// ConstantSumRegion and lose the SNP type.
			SNPRegion newObj = new SNPRegion( m_sequence, m_dispensationOrder );
			// Carries over the state not set by the constructor.
			TransferDataToCopy( newObj );
			return newObj;
		}
	}
}

using System;
using System.Xml.Serialization;

namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// The region of a CpG sequence. This is black boxed so that we can easily modify
	/// what is considered a CpG sequence.
	/// </summary>
	[Serializable]
	public class CpGRegion : SNPRegion
	{
		/// <summary>
		/// Creates a CpG sequence region
		/// </summary>
		/// <param name="sequenceToAnalyze">Sequence that contains the CpG</param>
		/// <param name="dispensationOrder">The dispensation order for the base calls</param>
		public CpGRegion( Sequence sequenceToAnalyze, string dispensationOrder )
			: base( sequenceToAnalyze, dispensationOrder )
		{
		}

		/// <summary>
		/// Gets the direction of the first CpG found among the subsequences of the sequence.
		/// </summary>
		/// <returns>The direction of the first CpG. Unknown if the sequence holds no CpG.</returns>
		public SequenceDirection GetDirection()
		{
			// Loop through all subsequences and find CpGs
			foreach( SubSequence subSeq in Sequence.SubSequences )
			{
				// Only the first CpG in subsequence order decides the direction. Later CpGs are
				// never checked, even if their direction differs.
				if( subSeq is CpG )
					return ((CpG)subSeq).GetDirection();
			}

			// Reached when no subsequence is a CpG, including an empty list.
			return SequenceDirection.Unknown;
		}

		/// <summary>
		/// Clones this instance
		/// </summary>
		/// <returns>A new CpGRegion object the same as this instance</returns>
		public override object Clone()
		{
			// Constructed as a CpGRegion so that GetDirection is still available on the copy.
			CpGRegion newObj = new CpGRegion( m_sequence, m_dispensationOrder );
			TransferDataToCopy( newObj );
			return newObj;
		}
	}
}

/*
 * Checks that each CpG site in a sequence has exactly two alleles, and collects the span of every
 * offending subsequence into one error.
 */
using System;
using System.Collections.Generic;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
	[Serializable]
	public class CpGAllelesConstraint : IConstraint<Sequence>
	{
		#region IConstraint<Sequence> Members

		public bool Validate( Sequence sequence, out ConstraintResult result )
		{
			List<SequenceArea> errorPositions;

			errorPositions = new List<SequenceArea>();

			foreach( SubSequence subSeq in sequence.SubSequences )
			{
				// Only SNP subsequences are examined. One is flagged when it reports IsCpG or is a
				// CpG, and its allele count is not two; for example, three alleles flag an area at
				// its start position with its length.
				if( subSeq is SNP && ( ( (SNP)subSeq ).IsCpG() || subSeq is CpG ) && subSeq.Alleles.Count != 2 )
				{
					errorPositions.Add( new SequenceArea( subSeq.GetStartPosition(), subSeq.Length ) );
				}
			}

			if( errorPositions.Count > 0 )
			{
				result = new ConstraintError( CpGWarningMessages.CpGNotBiallelicConstraintError, errorPositions );
				return false;
			}

			// On success there is no result object; only the false path builds a ConstraintError.
			result = null;

			return true;
		}

		#endregion
	}
}

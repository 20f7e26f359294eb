/*
 * Checks that the C and G content of a sequence points one consistent way, and records each
 * position that contradicts the way set earlier. A single integer is threaded through the
 * subsequences in order and through every helper, and each helper returns the possibly updated
 * value. It is 0 until set, then -1 after a C-like item or 1 after a G-like item. Any InDel is
 * flagged outright, and all flagged areas go into one ConstraintError.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GeneralAnalysis;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
	/// <summary>
	/// Defines constraints for analysis on Sequence objects.
	/// </summary>
	[Serializable]
	public class CpGSequenceConstraint : IConstraint<Sequence>
	{
		#region IConstraint<Sequence> Members

		public bool Validate( Sequence sequence, out ConstraintResult result )
		{
			List<SequenceArea> errorPos = new List<SequenceArea>();

			int direction = 0;
			int pos = 0;

			foreach( SubSequence subSeq in sequence.SubSequences )
			{
				if( subSeq is ConservedSequence )
				{
					pos = subSeq.GetStartPosition();

					foreach( char token in subSeq )
					{
						// Each conserved base is checked at its own absolute position. For
						// example, conserved "ACG" starting at 10 sets -1 at the C (11) and flags
						// the G as area (12, 1).
						direction = CheckConservedSequenceForErrors( errorPos, direction, pos, token );
						++pos;
					}
				}

				if( subSeq is SNP )
				{
					if( ((SNP)subSeq).IsCpG() || subSeq is CpG )
					{
						direction = CheckCpGForErrors( errorPos, direction, subSeq );
					}
					else
					{
						direction = CheckSNPForErrors( errorPos, direction, subSeq );
					}
				}

				if( subSeq is InDel )
				{
					// InDels are not checked for bases; their whole span is an error.
					errorPos.Add( new SequenceArea( subSeq.GetStartPosition(), subSeq.Length ) );
				}
			}

			if( errorPos.Count > 0 )
			{
				result = new ConstraintError( CpGWarningMessages.CannotResolveDirConstraintError, errorPos );
				return false;
			}

			result = null;

			return true;
		}
		#endregion

		#region Supplemental Methods
		/// <summary>
		/// An SNP holding both C and G is flagged exactly once, whatever the incoming value. From 0
		/// the C sets -1 and the G is flagged; from 1 the C is flagged and the G keeps 1; from -1
		/// the C keeps -1 and the G is flagged.
		/// </summary>
		private static int CheckSNPForErrors( List<SequenceArea> errorPositions, int direction, SubSequence subSeq )
		{
			if( subSeq.Alleles.Contains( "C" ) )
			{
				if( direction <= 0 )
				{
					direction = -1;
				}
				else
				{
					errorPositions.Add( new SequenceArea( subSeq.GetStartPosition(), subSeq.Length ) );
				}
			}

			if( subSeq.Alleles.Contains( "G" ) )
			{
				if( direction >= 0 )
				{
					direction = 1;
				}
				else
				{
					errorPositions.Add( new SequenceArea( subSeq.GetStartPosition(), subSeq.Length ) );
				}
			}

			return direction;
		}

		private static int CheckCpGForErrors( List<SequenceArea> errorPositions, int direction, SubSequence subSeq )
		{
			// A CpG whose alleles include both G and A counts like a C (-1). Any other allele set
			// counts like a G (1).
			bool biAllelicCpg = ( subSeq.Alleles.Contains( "G" ) && subSeq.Alleles.Contains( "A" ) );

			if( biAllelicCpg )
			{
				if( direction <= 0 )
				{
					direction = -1;
				}
				else
				{
					errorPositions.Add( new SequenceArea( subSeq.GetStartPosition(), subSeq.Length ) );
				}
			}
			else
			{
				if( direction >= 0 )
				{
					direction = 1;
				}
				else
				{
					errorPositions.Add( new SequenceArea( subSeq.GetStartPosition(), subSeq.Length ) );
				}
			}

			return direction;
		}

		private static int CheckConservedSequenceForErrors( List<SequenceArea> errorPositions, int direction, int idx, char token )
		{
			if( token == 'C' )
			{
				if( direction <= 0 )
				{
					direction = -1;
				}
				else
				{
					errorPositions.Add( new SequenceArea( idx, 1 ) );
				}
			}

			if( token == 'G' )
			{
				if( direction >= 0 )
				{
					direction = 1;
				}
				else
				{
					errorPositions.Add( new SequenceArea( idx, 1 ) );
				}
			}

			return direction;
		}
		#endregion
	}
}

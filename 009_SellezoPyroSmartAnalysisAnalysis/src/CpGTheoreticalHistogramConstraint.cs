/*
 * Checks the regions of a theoretical histogram for CpG analysis, and as a side effect switches
 * off analysis of polymorphisms in regions it rejects. Each problem adds a message, kept once
 * however many regions hit it, and most problems also add the region's span. When any message
 * exists, the joined text and the spans become one ConstraintError. Every change this makes to the
 * histogram therefore comes with a false return.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
	/// <summary>
	/// Defines constraints for CpG analysis on TheoreticalHistogram objects.
	/// </summary>
	[Serializable]
	public class CpGTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram>
	{
		#region IConstraint<TheoreticalHistogram> Members

		public bool Validate( TheoreticalHistogram theoreticalHistogram, out ConstraintResult result )
		{
			List<SequenceArea> errorPos = new List<SequenceArea>();

			StringCollection messages = new StringCollection();

			foreach( SequenceRegion region in theoreticalHistogram.Regions )
			{
				if( region is SNPRegion || region is MixedRegion )
				{
					// More than two alternatives, for example three, rejects the region; two or
					// fewer pass this check.
					if( region.TheoreticalAlternatives.Length > 2 )
					{
						DisablePolymorphismsInRegion( region );

						AddWarningMessage( CpGWarningMessages.NotSupportedToManyPolys, messages );

						errorPos.Add( new SequenceArea( region.GetStartPosition(), region.Length ) );
					}
				}
				else if( region is UnDefinedRegion )
				{
					DisablePolymorphismsInRegion( region );

					string warningMessage = CpGWarningMessages.NotInPhaseAtEndfPhaseConstraintError;

					if( !messages.Contains( warningMessage ) )
					{
						messages.Add( warningMessage );
					}

					errorPos.Add( new SequenceArea( region.GetStartPosition(), region.Length ) );
				}

				// This is checked for every region, including those already rejected above. An
				// incomplete in-phase region only gets a message and keeps its polymorphisms,
				// while other incomplete regions also lose them. Neither case adds a span, so the
				// error's area list can be empty.
				if( !region.IsComplete )
				{
					string warningMessage;

					if( region is InPhaseRegion )
					{
						warningMessage = CpGWarningMessages.LackOfTerminalInfoConstraintError;
					}
					else
					{
						warningMessage = CpGWarningMessages.LackOfTerminalInfoInVarPosConstraintError;

						DisablePolymorphismsInRegion( region );
					}

					if( !messages.Contains( warningMessage ) )
					{
						messages.Add( warningMessage );
					}
				}
			}

			if( messages.Count > 0 )
			{
				StringBuilder sb = new StringBuilder();

				sb.Append( messages[ 0 ] );

				// Messages are joined with newlines in the order first met, with no trailing
				// newline.
				for( int i = 1; i < messages.Count; ++i )
				{
					sb.Append( Environment.NewLine + messages[ i ] );
				}

				result = new ConstraintError( sb.ToString(), errorPos );
				return false;
			}

			result = null;

			return true;
		}

		#endregion


		#region Supplemental Methods

		private static void AddWarningMessage( string warningMessage, StringCollection messages )
		{
			if( !messages.Contains( warningMessage ) )
			{
				messages.Add( warningMessage );
			}
		}


		/// <summary>
		/// Clears Analyze on every Polymorphism in the region's sequence; other subsequences are
		/// left alone.
		/// </summary>
		private static void DisablePolymorphismsInRegion( SequenceRegion seqReg )
		{
			foreach( SubSequence subSeq in seqReg.Sequence.SubSequences )
			{
				if( subSeq is Polymorphism )
				{
					((Polymorphism)subSeq).Analyze = false;
				}
			}
		}

		#endregion

	}
}

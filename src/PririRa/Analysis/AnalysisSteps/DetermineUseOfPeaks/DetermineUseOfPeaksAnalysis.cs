/*
 * Marks which positions of a theoretical histogram serve as scale peaks and which as quality
 * peaks, returning three flag arrays. Calculate checks its arguments, takes the scale flags from
 * GetScalePeaks and both quality arrays from GetAllQualityPeaks, then wraps all three into a
 * DetermineUseOfPeaksResult. GetScalePeaks tests each position in turn through IsScalePeak, using
 * the user mask and the real peak value for that index. The quality arrays are set only inside
 * out-of-phase regions. Every method is static and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks {
	public class DetermineUseOfPeaksAnalysis : BaseAnalysisStep {
		/// <summary>
		/// Calculates the scale peaks and the quality peaks.
		/// </summary>
		/// <param name="inData">The in data.</param>
		/// <param name="parameters">The parameters.</param>
		/// <returns></returns>
		public static DetermineUseOfPeaksResult Calculate( DetermineUseOfPeaksInData inData, DetermineUseOfPeaksParameters parameters ) {
			bool[] scalePeaks;
			bool[] qualityPeaks;
			bool[] allPeaksWithinAndBetweenQWins;
			DetermineUseOfPeaksResult returnValue;

			if( inData == null ) {
				throw new ArgumentNullException( "inData" );
			}
			if( parameters == null ) {
				throw new ArgumentNullException( "parameters" );
			}
			scalePeaks = GetScalePeaks( inData.TheoreticalHistogram, inData.RealPeaks, parameters );
			GetAllQualityPeaks( inData.TheoreticalHistogram, parameters, out qualityPeaks, out allPeaksWithinAndBetweenQWins );
			returnValue = new DetermineUseOfPeaksResult( scalePeaks, qualityPeaks, allPeaksWithinAndBetweenQWins );
			return returnValue;
		}

		/// <summary>
		/// Gets the quality windows.
		/// </summary>
		/// <param name="allQualityPeaks">The quality peaks.</param>
		/// <param name="allPeaksWithinAndBetweenQWins"></param>
		protected static void GetAllQualityPeaks( TheoreticalHistogram theoreticalHistogram, DetermineUseOfPeaksParameters parameters, out bool[] allQualityPeaks, out bool[] allPeaksWithinAndBetweenQWins ) {
			// Both arrays have one slot per histogram position and are indexed by GlobalPosition,
			// so every dispensation's GlobalPosition must lie in [0, Length) or the writes below
			// throw.
			allQualityPeaks = new bool[ theoreticalHistogram.Length ];
			allPeaksWithinAndBetweenQWins = new bool[ theoreticalHistogram.Length ];
			foreach( SequenceRegion theoRegion in theoreticalHistogram.Regions ) {
				// Regions of any other type are skipped, so their positions stay false in both
				// arrays.
				OutOfPhaseRegion outOfPhaseRegion = theoRegion as OutOfPhaseRegion;
				if( outOfPhaseRegion != null ) {
					// Which dispensations count as quality peaks is decided by the region itself;
					// this step only passes on the four settings.
					List<SequenceDispensation> qualityPeaks = outOfPhaseRegion.GetQualityWindowPeaks( parameters.UserDefinedQualityPeaks, parameters.NrOfIncludedDispensationsAfterVariableRegion, parameters.MinimumNumberOfPeaksInWindow, parameters.MaxPeakHeightForQualityPeaks );
					foreach( SequenceDispensation qualityPeak in qualityPeaks ) {
						allQualityPeaks[ qualityPeak.GlobalPosition ] = true;
						allPeaksWithinAndBetweenQWins[ qualityPeak.GlobalPosition ] = true;
					}
					// Every dispensation of the region is flagged here, so within a region the
					// second array is true wherever the first is, and also on the peaks between
					// the quality windows.
					foreach( SequenceDispensation sequenceDispensation in outOfPhaseRegion ) {
						allPeaksWithinAndBetweenQWins[ sequenceDispensation.GlobalPosition ] = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets the scale peaks.
		/// </summary>
		/// <param name="theoreticalHistogram">The theoretical histogram.</param>
		/// <param name="realPeaks">The real peaks.</param>
		/// <param name="parameters">The parameters.</param>
		/// <returns></returns>
		protected static bool[] GetScalePeaks( TheoreticalHistogram theoreticalHistogram, int[] realPeaks, DetermineUseOfPeaksParameters parameters ) {
			bool[] returnValue = new bool[ 0 ];
			int theoreticalPeaksCount;
			bool isScalePeak;
			bool isConstantPeak;
			int realPeak;
			List<bool> constantPeaksList;

			if( theoreticalHistogram != null ) {
				theoreticalPeaksCount = theoreticalHistogram.Length;
				constantPeaksList = new List<bool>( );
				for( int i = 0 ; i < theoreticalPeaksCount ; i++ ) {
					SequenceDispensation theoreticalSignal = theoreticalHistogram[ i ];
					// A null mask, or one shorter than the histogram, counts as true and excludes
					// nothing. With a mask of length 3 and a histogram of length 5, positions 3
					// and 4 use true.
					isConstantPeak = ( parameters.UserDefinedScalePeaks != null && i < parameters.UserDefinedScalePeaks.Length ) ? parameters.UserDefinedScalePeaks[ i ] : true;
					if( realPeaks != null && i < realPeaks.Length ) {
						realPeak = realPeaks[ i ];
					} else {
						// A missing real peak value defaults to 1, which is the only value
						// IsScalePeak accepts.
						realPeak = 1;
					}
					isScalePeak = IsScalePeak( theoreticalSignal, isConstantPeak, realPeak, parameters );
					constantPeaksList.Add( isScalePeak );
				}
				// The list holds exactly one flag per histogram index, so the result lines up with
				// the histogram positions.
				returnValue = new bool[ constantPeaksList.Count ];
				constantPeaksList.CopyTo( returnValue );
			}
			return returnValue;
		}

		/// <summary>
		/// Determines whether [is scale peak] [the specified disp].
		/// </summary>
		/// <param name="disp">The disp.</param>
		/// <param name="userDefinedScalePeak">if set to <c>true</c> [user defined scale peak].</param>
		/// <param name="realPeak">The real peak.</param>
		/// <param name="parameters">The parameters.</param>
		/// <returns></returns>
		protected static bool IsScalePeak( SequenceDispensation disp, bool userDefinedScalePeak, int realPeak, DetermineUseOfPeaksParameters parameters ) {
			bool returnValue;

			// Every condition must hold: a constant peak, ideal intensity in (0, MaxPeakHeight],
			// the user flag set, and a real peak of exactly 1. With MaxPeakHeight 2.0, intensity
			// 1.0 passes, while 0.0 and 2.5 fail. A null dispensation or null parameters gives
			// false.
			if( disp != null && parameters != null && disp.IsConstantPeak( ) && disp.GetIdealIntensity( 0 ) > 0.0 && disp.GetIdealIntensity( 0 ) <= parameters.MaxPeakHeight && userDefinedScalePeak && realPeak == 1 ) {
				returnValue = true;
			} else {
				returnValue = false;
			}
			return returnValue;
		}
	}
}

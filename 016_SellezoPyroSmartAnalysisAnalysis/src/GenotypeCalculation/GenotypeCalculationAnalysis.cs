namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.GenotypeCalculation
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.Properties;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Exceptions;
	using Sellezo.PyroSmart.Utils;

	/// <summary>
	/// Analysis step for calculating the Genotype of a variable position
	/// </summary>
	public class GenotypeCalculationAnalysis : PolymorphismCalculationAnalysis
	{
		#region constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public GenotypeCalculationAnalysis() { }
		#endregion constructors

		#region Calculation of the genotype of a single region
		/// <summary>
		/// Function for calculating genotypes with deletions or insertions
		/// </summary>
		/// <param name="inDelRegion">Region to be evaluated</param>
		/// <param name="signalValues">Measured values</param>
		/// <param name="signalToNoiseValues">SignalToNoiseValues</param>
		/// <param name="parameters">Parameters</param>
		/// <returns>The analysis results</returns>
		public static GenotypeResult CalculateInDelGenotypeOnSingleRegion( VariableSumRegion inDelRegion, Histogram signalValues, Histogram signalToNoiseValues, PolymorphismCalculationParameters parameters)
		{
			// The weights are fixed here and do not come from parameters;
			// FindBestMatchingGenotypes expects them to total 1.0.
			double patternWeight = 0.5;  // 50% weight (purely arbitrary)...
			double distanceWeight = 0.5; // 50% weight (idem)...
			double realPeakSum = inDelRegion.GetPeakSum();

			double adjustedPeakHeights;

			GetSignalToNoiseAdjustedSignalValues(signalValues, signalToNoiseValues, parameters, out adjustedPeakHeights);

			TheoreticalAlternative[] theoreticalAlternatives = inDelRegion.TheoreticalAlternatives;
			// The compensated alternatives are not used below; the uncompensated ones are passed
			// on instead.
			TheoreticalAlternative[] compensatedTheoreticalAlternatives = GetCompensatedAndScaledTheoreticalAlternatives( theoreticalAlternatives );

			double secondBestGenotypeScore;

			// For this overload the out value is the scale factor from the best match, not a
			// score, and it is discarded.
			GenotypeResult genotypeResult = FindBestMatchingGenotypes(signalValues, inDelRegion, adjustedPeakHeights, patternWeight, distanceWeight, inDelRegion.TheoreticalAlternatives, out secondBestGenotypeScore);

			return genotypeResult;
		}
		#endregion

		#region 2012-09-20 static function to calculate genotype on single region using theoretical histograms
		/// <summary>
		/// Static function to calculate the genotype on a single region, that could contain one or more SNPs inside. It is assumed
		/// that all other SNPs outside region, are already determined. This function will inform the region of its determined
		/// genotype.
		/// </summary>
		/// <param name="polyRegion">Region to be evaluated</param>
		/// <param name="signalValues">Measured values</param>
		/// <param name="signalToNoiseValues">SignalToNoiseValues</param>
		/// <param name="parameters">Parameters</param>
		/// <returns>The analysis result.</returns>
		public static GenotypeResult CalculateConstantSumGenotypeOnSingleRegion( ConstantSumRegion polyRegion, Histogram signalValues, Histogram signalToNoiseValues, PolymorphismCalculationParameters parameters )
		{
			double patternWeight = 0.5;  // 50% weight (purely arbitrary)...
			double distanceWeight = 0.5; // 50% weight (idem)...
			double realPeakSum = polyRegion.GetPeakSum();

			double adjustedSignalValues;
			GetSignalToNoiseAdjustedSignalValues( signalValues, signalToNoiseValues, parameters, out adjustedSignalValues );

			// Measured sum over expected sum. For example, 120 adjusted signal over a peak sum of
			// 4 gives 30. A zero peak sum gives infinity or NaN, not 0, so the check below does
			// not catch it.
			double localScaleFactor = adjustedSignalValues / realPeakSum;

			// NOTE: 2012-08-17 we have seen this before
			if ( localScaleFactor == 0 )
			{
				// A zero factor means the adjusted signal is 0; dividing signals by it later would
				// give infinities.
				throw new AnalysisException(ExceptionMessages.ScaleFactorZero);
			}

			double calculatedScaleFactor;
			GenotypeResult genotypeResult = FindBestMatchingGenotypes( signalValues, polyRegion , adjustedSignalValues, patternWeight, distanceWeight, polyRegion.TheoreticalAlternatives, out calculatedScaleFactor );

			return genotypeResult;

		}

		/// <summary>
		/// Static function to calculate the genotype on a single region, that could contain one or more SNPs inside. It is assumed
		/// that all other SNPs outside region, are already determined. This function will inform the region of its determined
		/// genotype. It will also return the calculated scale factor.
		/// </summary>
		/// <param name="polyRegion">Region to be evaluated</param>
		/// <param name="signalValues">Measured values</param>
		/// <param name="signalToNoiseValues">SignalToNoiseValues</param>
		/// <param name="parameters">Parameters</param>
		/// <param name="genotypeResult">Result. It includes the genotype in the region and relevant data (qDiff, etc.)</param>
		/// <returns>Returns the scale factor associated with the genotype</returns>
		public static double CalculateConstantSumGenotypeOnSingleRegion( ConstantSumRegion polyRegion, Histogram signalValues, Histogram signalToNoiseValues, PolymorphismCalculationParameters parameters, out GenotypeResult genotypeResult )
		{
			double patternWeight = 0.5;  // 50% weight (purely arbitrary)...
			double distanceWeight = 0.5; // 50% weight (idem)...
			double realPeakSum = polyRegion.GetPeakSum();

			// First adjust the signals depending on the signal to noise map
			double adjustedSignalValues;
			GetSignalToNoiseAdjustedSignalValues( signalValues, signalToNoiseValues, parameters, out adjustedSignalValues );

			double localScaleFactor = adjustedSignalValues / realPeakSum;

			// NOTE: 2012-08-17 we have seen this before
			if ( localScaleFactor == 0 )
			{
				throw new AnalysisException(ExceptionMessages.ScaleFactorZero);
			}

			double secondBestGenotypeScore;
			genotypeResult = FindBestMatchingGenotypes( signalValues, polyRegion, adjustedSignalValues, patternWeight, distanceWeight, polyRegion.TheoreticalAlternatives, out secondBestGenotypeScore );
			// FindBestMatchingGenotypes leaves its out value at -1 when no best histogram was
			// found; the region-level factor is used as the fallback.
			if ( secondBestGenotypeScore < 0 )
			{
				secondBestGenotypeScore = localScaleFactor;
			}
			return secondBestGenotypeScore;
		}
		#endregion

		#region Functions for calculation of best matching genotype.
		/// <summary>
		/// Finds out which is the most likely genotype for a region, based on a comparison of
		/// intensity values, from a theoretical histogram.
		/// Also determines a local scale-factor.
		/// </summary>
		/// <param name="signalValues">Measured signal values.</param>
		/// <param name="polyRegion">The region under study</param>
		/// <param name="realPeakSum">sum of adjusted signals in region</param>
		/// <param name="patternWeight">Weight of the comparison of pattern (0: not used, 1: only value used).</param>
		/// <param name="distanceWeight">Weight of the comparison of scale-adjusted peak heights (0: not used, 1 only value used).</param>
		/// <param name="theoreticalAlternatives">A vector of theoretical alternatives to evaluate</param>
		/// <param name="calculatedScaleFactor">The scale factor calculated in the best theoretical combination selection.</param>
		/// <returns>The result of the analysis. </returns>
		/// <remarks>The two values patternWeight and distanceWeight should normally total 1.0.</remarks>
		public static GenotypeResult FindBestMatchingGenotypes( Histogram signalValues, OutOfPhaseRegion polyRegion, double realPeakSum, double patternWeight, double distanceWeight, TheoreticalAlternative[] theoreticalAlternatives, out double calculatedScaleFactor )
		{
			// -1 is the sentinel for "no genotype chosen" that callers test for.
			calculatedScaleFactor = -1;

			double localScaleFactor;

			// Initialize a few convenience variables...
			int unfilteredHistogramLength = signalValues.Length;
			// Indexed by dispensation position and assumed to be at least as long as signalValues.
			List<bool> constantPeaksInRegion = polyRegion.GetConstantPeaksInRegion();

			KeyValuePair<string, TheoreticalAlternative> bestHistogram = new KeyValuePair<string, TheoreticalAlternative>();
			KeyValuePair<string, TheoreticalAlternative> secondBestHistogram = new KeyValuePair<string, TheoreticalAlternative>();

			double qDiff = 0;
			double secondQDiff = 0;

			// MaxValue lets the first genotype always become best. When there is one genotype,
			// second best stays MaxValue.
			double bestDist = double.MaxValue;
			double secondBestDist = double.MaxValue;

			// get all genotypes (combined theoretical histograms) for the theoretical histograms of the region
			Dictionary<string, TheoreticalAlternative> unNormalizedGenotypes = GetAllGenotypes(theoreticalAlternatives);

			// to get the normalized genotypes the theoretical histograms have to be normalized and then
			// combined with the GetAllGenotypes method
			TheoreticalAlternative[] theoreticalAlternativesNorm = null;
			// Distances are scored on normalized combinations, while the normalizing heights below
			// come from the unnormalized ones.
			theoreticalAlternativesNorm = GetCompensatedAndNormalizedTheoreticalAlternatives(theoreticalAlternatives);

			Dictionary<string, TheoreticalAlternative> genotypes = GetAllGenotypes(theoreticalAlternativesNorm);

			// Stays 0 at constant positions; EvaluateGenotypeAgainstMeasuredValues only reads
			// variable positions.
			double[] maxIdealPeakHeights = new double[unfilteredHistogramLength];

			// First we pick out the maximum peak heights (the peak heights that would be at drop-off=0);
			// this information we use to normalise our distances...
			foreach ( KeyValuePair<string, TheoreticalAlternative> theoreticalAlternative in unNormalizedGenotypes )
			{
				for ( int indexPos = 0; indexPos < unfilteredHistogramLength; indexPos++ )
				{
					if ( !constantPeaksInRegion[ indexPos ] )
					{
						// The floor of 1.0 keeps divisors at least 1. For example, theoretical
						// heights 0.5 and 2 give a divisor of 2, and heights of 0 and 0.5 give 1.
						maxIdealPeakHeights[ indexPos ] = Math.Max( maxIdealPeakHeights[ indexPos ], Math.Max( theoreticalAlternative.Value[ indexPos ], 1.0 ) ); // smallest distance = 1
					}
				}
			}

			// go through all the genotypes
			foreach ( KeyValuePair<string, TheoreticalAlternative> genotype in genotypes )
			{
				// Get the real scale factor (including potential drop-off) that we want...
				localScaleFactor = polyRegion is ConstantSumRegion ? realPeakSum / genotype.Value.GetPeakSum() : double.NaN;

				double dist = EvaluateGenotypeAgainstMeasuredValues(genotype.Value, signalValues, constantPeaksInRegion, maxIdealPeakHeights, patternWeight, distanceWeight, localScaleFactor);

				// check if this is the best rated genotype, or the second best
				if ( dist < bestDist )
				{
					// The old best moves down to second before being replaced, so a new best never
					// loses the previous leader.
					secondBestDist = bestDist;
					bestDist = dist;

					secondBestHistogram = bestHistogram;
					bestHistogram = genotype;
				}
				else if ( dist < secondBestDist )
				{
					secondBestDist = dist;

					secondBestHistogram = genotype;
				}
			}

			// The ratio of second-best to best distance; a larger value means a clearer call.
			qDiff = GetQDiff(bestDist, secondBestDist);

			// now check what happens if we assume that the peak heights from the two non-constant peaks are 
			// constant relative to each other...we check that by assuming that the non-constant peaks
			// are constant, check which are the non-constant peaks for each of the current
			// options and see which ones are different, for those who are different (ie the non-constant
			// peaks, we assume that they are constant, evaluate them as with the rest and check
			// if this is better than just ignoring it.

			// constant peaks and non constant peaks are identified in the best and second best
			// combinations with the function GetConstantPeaks
			List<bool> constantPeaksInBestCombination =
				PolymorphismCalculationAnalysis.GetConstantPeaks( bestHistogram.Value,
				                            secondBestHistogram.Value );

			// check that there are no constant peaks in the region that became non-constant
			// in the best combinations, and whether new constant peaks were identified

			bool hissus = false;
			// When the counts differ, the comparison is skipped and no second round runs.
			if ( constantPeaksInRegion.Count == constantPeaksInBestCombination.Count )
			{
				for ( int i = 0; i < constantPeaksInRegion.Count; i++ )
				{
					if ( constantPeaksInRegion[ i ] == false && constantPeaksInBestCombination[ i ] )
					{
						hissus = true;
					}
					else if ( constantPeaksInRegion[ i ] && constantPeaksInBestCombination[ i ] == false )
					{
						// A position fixed in the region but variable between the two leading
						// genotypes breaks the region's assumptions, so the analysis is aborted.
						throw new AnalysisException(Properties.ExceptionMessages.NewVarPeaksInSecondRound);
					}
				}
			}

			// run a second round, since new constant peaks were identified
			if ( hissus )
			{
				localScaleFactor = polyRegion is ConstantSumRegion ? realPeakSum / bestHistogram.Value.GetPeakSum() : double.NaN;

				bestDist = EvaluateGenotypeAgainstMeasuredValues(bestHistogram.Value, signalValues, constantPeaksInBestCombination, maxIdealPeakHeights, patternWeight, distanceWeight, localScaleFactor);

				localScaleFactor = polyRegion is ConstantSumRegion ? realPeakSum / secondBestHistogram.Value.GetPeakSum() : double.NaN;

				secondBestDist = EvaluateGenotypeAgainstMeasuredValues(secondBestHistogram.Value, signalValues, constantPeaksInBestCombination, maxIdealPeakHeights, patternWeight, distanceWeight, localScaleFactor);

				secondQDiff = GetQDiff(bestDist, secondBestDist);
			}

			string bestGenotype = bestHistogram.Key;
			// A QDiff of 0 from a skipped second round never lowers the first, because the larger
			// value is reported.
			double worstQDiff = Math.Max(qDiff, secondQDiff);

			/* 
			 * Add the corrected theoretical histogram to the regionResults list of the region.
			 * Corrected meaning that the intensities are multiplied with the scale factors
			 * of the region.
			 */
			if ( bestHistogram.Value != null )
			{
				// The result is cloned so scaling does not alter the stored genotype histogram.
				TheoreticalAlternative correctedTh = (TheoreticalAlternative)bestHistogram.Value.Clone();

				for ( int i = 0; i < correctedTh.Length; i++ )
				{
					correctedTh.SetIntensity(i, correctedTh.GetIntensity(i) * polyRegion[i].GetScaleFactor());
				}

				// This is a side effect on the region: each call appends a result, so repeated
				// calls accumulate entries.
				polyRegion.RegionResults.Add(new SNPRegionResult(bestHistogram.Value, correctedTh));

				// When the best histogram is null, the genotype key is null and the -1 sentinel is
				// kept.
				calculatedScaleFactor = realPeakSum / bestHistogram.Value.GetPeakSum();
			}

			// The best distance is returned as the score; lower means a closer fit.
			return new GenotypeResult( bestGenotype , worstQDiff , bestDist );
		}

		/// <summary>
		/// Calculates the distance between a genotype and the measured values.
		/// </summary>
		/// <param name="theoreticalAlternative">a theoretical alternative (single or combined)</param>
		/// <param name="signalValues">array with the signal values</param>
		/// <param name="constantPeaksInRegion">the constant peaks in the region</param>
		/// <param name="maxIdealPeakHeights">The maximum ideal peak heights</param>
		/// <param name="patternWeight">The pattern weight.</param>
		/// <param name="distanceWeight">The distance weight.</param>
		/// <param name="localScaleFactor">The local scale factor.</param>
		/// <returns>The distance</returns>
		private static double EvaluateGenotypeAgainstMeasuredValues( TheoreticalAlternative theoreticalAlternative, Histogram signalValues, List<bool> constantPeaksInRegion,
									 double[] maxIdealPeakHeights, double patternWeight, double distanceWeight, double localScaleFactor )
		{
			// Returns a weighted sum of two mean squared, height-normalized terms. The first is
			// the spread of the differences about their mean (shape only). The second is the raw
			// differences (level).
			int unfilteredHistogramLength = signalValues.Length;

			int nNonConstantPeaks = 0;
			double sumOfDiffs = 0;
			double diff;

			List<double> hisValues = new List<double>();
			List<double> maxPeakHeights = new List<double>();

			for ( int indexPos = 0; indexPos < unfilteredHistogramLength; indexPos++ )
			{
				// Get the scale factor to use for this position...
				double localLocalScaleFactor = Double.IsNaN( localScaleFactor ) ? theoreticalAlternative.GetScaleFactor( indexPos ) : localScaleFactor;

				// ...and if it is a position that we should investigate we can then go on and evaluate against the theoretical values...
				if ( !constantPeaksInRegion[ indexPos ] )
				{
					// if (0, 1) then divisor = 1 (i.e. no division)...
					maxPeakHeights.Add( Math.Max( maxIdealPeakHeights[ indexPos ], 1.0 ) );

					// The measured value is brought to theoretical units by dividing by the scale
					// factor before it is compared.
					diff = theoreticalAlternative[ indexPos ] - signalValues[ indexPos ] / localLocalScaleFactor;
					hisValues.Add( diff );

					sumOfDiffs += diff;
					nNonConstantPeaks++;
				}
			}

			// When there are no variable positions this is 0/0 = NaN, but both terms below are
			// then skipped, so the result is 0.
			double meanDiff = sumOfDiffs / nNonConstantPeaks;

			double distanceSum;
			distanceSum = 0;
			if ( distanceWeight > 0 && nNonConstantPeaks > 0 )
			{
				for ( int i = 0; i < nNonConstantPeaks; i++ )
				{
					distanceSum += Math.Pow( hisValues[ i ] / maxPeakHeights[ i ] , 2.0 ); // hisValue can be negative
				}

				distanceSum /= nNonConstantPeaks;
			}

			double meanDiffSum;
			meanDiffSum = 0;
			// With a single variable position the spread about the mean is always 0, so the
			// pattern term is skipped.
			if ( patternWeight > 0 && nNonConstantPeaks > 1 )
			{
				for ( int i = 0; i < nNonConstantPeaks; i++ )
				{
					// A uniform offset cancels here. For example, differences 1 and 1 give a
					// pattern term of 0 but a positive distance term.
					meanDiffSum += Math.Pow(( hisValues[ i ] - meanDiff ) / maxPeakHeights[ i ], 2.0);
				}

				meanDiffSum /= nNonConstantPeaks;
			}

			return meanDiffSum * patternWeight + distanceSum * distanceWeight;
		}

		/// <summary>
		/// Generates all the genotypes (combined theoretical histograms).
		/// </summary>
		/// <param name="compensatedTheoreticalAlternatives">The theoretical alternatives in the region (compensated).</param>
		/// <returns>
		/// Dictionary with a string key and a combined theoretical histogram value
		/// </returns>
		private static Dictionary<string, TheoreticalAlternative> GetAllGenotypes( TheoreticalAlternative[] compensatedTheoreticalAlternatives )
		{
			// Builds every unordered pair, each alternative with itself included. For n
			// alternatives that makes n(n+1)/2 genotypes.
			Dictionary<string, TheoreticalAlternative> genotypes = new Dictionary<string, TheoreticalAlternative>();

			int nMaxVariablePositions = 0;

			List<TheoreticalAlternative> theoreticalAlternatives = new List<TheoreticalAlternative>();
			List<string> variablePositions = new List<string>();

			foreach ( TheoreticalAlternative theoreticalAlternative in compensatedTheoreticalAlternatives ) 
			{
				variablePositions.Add( theoreticalAlternative.VariablePositions ); 
				theoreticalAlternatives.Add( theoreticalAlternative ); 
				nMaxVariablePositions = ( theoreticalAlternative.VariablePositions.Length > nMaxVariablePositions ? theoreticalAlternative.VariablePositions.Length : nMaxVariablePositions );
			}

			// perform the combining of the theoreticalAlternative with itself AND other alternatives here
			for ( int i = 0, n = theoreticalAlternatives.Count; i < n; i++ )
			{
				// j starts at i so that homozygous pairs are included and mirrored pairs are
				// skipped.
				for ( int j = i ; j < n; j++ )
				{
					// Create a combined histogram for the two alternatives...
					TheoreticalAlternative combinedTheoreticalHistogram = new TheoreticalCombination( theoreticalAlternatives[ i ], theoreticalAlternatives[ j ], 0.5, 0.5);
					// The combination takes its per-position scale factors from the first
					// alternative only.
					for ( int k = 0; k < theoreticalAlternatives[ i ].Length; k++ )
					{
						combinedTheoreticalHistogram.SetScaleFactor( k, theoreticalAlternatives[ i ].GetScaleFactor(k) );
					}

					// Create an SNP genotype and save the corresponding histogram.
					string variablePosition1;
					string variablePosition2;

					// Ordinal-culture comparison puts the two alleles in a fixed order, so A/C and
					// C/A give the same key.
					if ( string.Compare( variablePositions[ i ], variablePositions[ j ] ) < 0 )
					{
						variablePosition1 = variablePositions[ i ];
						variablePosition2 = variablePositions[ j ];
					}
					else
					{
						variablePosition1 = variablePositions[ j ];
						variablePosition2 = variablePositions[ i ];
					}

					// An empty variable position is shown as a deletion string sized to the
					// longest allele.
					variablePosition1 = string.IsNullOrEmpty( variablePosition1 ) ? 
						AnalysisUtils.GetDeletionString(nMaxVariablePositions) : 
						variablePosition1;

					variablePosition2 = string.IsNullOrEmpty( variablePosition2 ) ? 
						AnalysisUtils.GetDeletionString(nMaxVariablePositions) :
						variablePosition2;

					// Two alternatives with the same VariablePositions produce a duplicate key,
					// and Add then throws.
					genotypes.Add( variablePosition1 + "/" + variablePosition2,
								   combinedTheoreticalHistogram );
				}
			}

			return genotypes;
		}

		/// <summary>
		/// Calculates the q-diff.
		/// </summary>
		/// <param name="bestScore">best score</param>
		/// <param name="secondBestScore">second best score</param>
		/// <returns>Returns the q-diff</returns>
		private static double GetQDiff( double bestScore, double secondBestScore )
		{
			// Prevent zero-division...
			if ( bestScore > 0 )
			{
				// For example, best 0.02 and second 0.1 give a QDiff of 5.
				return secondBestScore / bestScore;
			}
			else
			{
				// A perfect best with a worse second gives MaxValue, the clearest possible call.
				// When both are 0, or best is negative, the result is 0.
				return bestScore == 0 && secondBestScore > 0 ? double.MaxValue : 0;
			}
		}
		#endregion functions
	}
}

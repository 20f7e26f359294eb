using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
	/// <summary>
	/// This step calculates the quality of an AQ analysis.
	/// </summary>
	public class AQCalculateQualityAnalysis : VariablePositionCalculateQualityAnalysis
	{
		/// <summary>
		/// Default constructor for the calculate quality step.
		/// </summary>
		public AQCalculateQualityAnalysis()
		{
		}

		/// <exclude />
		public static AQCalculateQualityResult Calculate(AQCalculateQualityInData inData, AQCalculateQualityParameters aqParameters, SNPCalculateQualityParameters snpParameters)
		{
			// Quality checks are written into the analysis results of the polymorphisms; the
			// returned result only wraps the analyzed histogram, so this call must run before it
			// is built.
			CalculateAQQuality(inData, aqParameters, snpParameters);

			return new AQCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
		}

		/// <summary>
		/// Calculates the quality for AQ and/or SNP analyses.
		/// </summary>
		/// <param name="inData">Input data to this analysis step.</param>
		/// <param name="aqParameters">Parameters for the AQ part of the analysis.</param>
		/// <param name="snpParameters">Parameters for the SNP part of the analysis.</param>
		/// <remarks>
		/// Notice that the parameter snpParameters can be null for isolated AQ analyses.
		/// </remarks>
		private static void CalculateAQQuality(AQCalculateQualityInData inData, AQCalculateQualityParameters aqParameters, SNPCalculateQualityParameters snpParameters)
		{
			int[] quantifiedPhases;
			// quantifiedPhases is produced here and used later by the preceding-peaks check, so
			// the pyrogram check must run before the region loop.
			CallCheckPyrogramQuality(inData, aqParameters, inData.RealPeaks, out quantifiedPhases);
			bool[] missingPeakPositions = GetMissingPeakPositions(inData, aqParameters);
			// Starts as Clear and carries the last quality-window result from one region into the
			// next, so region order matters.
			Quality previousQualityWindowQuality = Quality.Clear;
			foreach (SequenceRegion region in inData.AnalyzedTheoreticalHistogram.Regions)
			{
				OutOfPhaseRegion SNPRegion = region as OutOfPhaseRegion;
				if (SNPRegion != null)
				{
					Polymorphism polyOfTheRegion = null;
					int count = 0;

					// Counts the polymorphisms in the region; only regions with exactly one are
					// graded.
					foreach (SubSequence sequence in SNPRegion.Sequence.SubSequences)
					{
						if (sequence is Polymorphism)
						{
							polyOfTheRegion = (Polymorphism)sequence;
							count++;
						}
					}

					// Count is checked first, so polyOfTheRegion is never null when its result is
					// read. Regions that already failed or are uncertain keep their earlier
					// quality and get no further checks.
					if (count != 1 || polyOfTheRegion.AnalysisResult == null || polyOfTheRegion.AnalysisResult.Quality.Quality == Quality.Fail || polyOfTheRegion.AnalysisResult.Quality.Quality == Quality.Uncertain || polyOfTheRegion.AnalysisResult.Quality.Quality == Quality.NotTrustworthyDueToEarlierProblems)
					{
						continue;
					}

					// The returned range is discarded; this call has no effect on the grading
					// below.
					inData.SignalToNoiseValues.GetRange(SNPRegion.GetDispensationStartPosition(),
						region.Length);

					// Pass is added as the starting level; the checks below can only lower it.
					polyOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Pass);

					CalculateRLUQuality(polyOfTheRegion, SNPRegion, aqParameters);

					CalculateWidePeaksQuality(polyOfTheRegion, inData.PeakWidths, inData.QualityPeaks, aqParameters);

					CalculateOverallBaseLineDriftQualityForVarPos(inData, polyOfTheRegion, SNPRegion, aqParameters);

					CalculateInitialSubstratePeakHeightForVarPos(inData, aqParameters, polyOfTheRegion);

					CalculateReferencePeaksQuality(inData, aqParameters, polyOfTheRegion);

					Quality qualityWindowQuality;
					Quality lastQualityWindowQuality;
					CalculateQualityWindowQuality(inData, polyOfTheRegion, SNPRegion, missingPeakPositions, previousQualityWindowQuality, aqParameters, out qualityWindowQuality, out lastQualityWindowQuality);
					// Only the last quality-window value is passed on to the next region, not the
					// quality of the whole window.
					previousQualityWindowQuality = lastQualityWindowQuality;

					CalculatePreceedingPeaksQuality(inData, polyOfTheRegion, SNPRegion, quantifiedPhases, missingPeakPositions, aqParameters);

					CalculateInDelHomopolymerWarning(inData, aqParameters, polyOfTheRegion );

					if (polyOfTheRegion is SNP)
					{
						Quality snpNormalizationQuality = Quality.Pass;
						// snpNormalizationQuality is passed by ref so the signal-to-noise check
						// can record the best quality it does not allow, but nothing reads it
						// afterwards.
						CalculateSNPSignalToNoiseQuality(polyOfTheRegion as SNP, SNPRegion, inData.RealPeakLevel, ref snpNormalizationQuality, aqParameters);
					}

					AQAnalysisResult aqPolyResult = polyOfTheRegion.AnalysisResult as AQAnalysisResult;
					if (aqPolyResult != null)
					{
						// The SNP result gets a copy of the AQ quality taken here, after the
						// shared checks but before the AQ-only pattern and normalization checks,
						// which must not affect the SNP result.
						aqPolyResult.SNPAnalysisResult.Quality = (AnalysisQuality)aqPolyResult.Quality.Clone();
					}

					Quality patternQuality = CalculatePatternQuality(polyOfTheRegion, aqParameters);
					Quality normalizationQuality = Quality.Pass;
					if (polyOfTheRegion is SNP)
					{
						normalizationQuality = CalculateAQNormalizationQuality(polyOfTheRegion as SNP, SNPRegion, aqParameters);
					}

					// Uses the greater of the two values as the bound passed to the SPF check;
					// this relies on how the Quality enum values are ordered.
					Quality worstQuality = patternQuality > normalizationQuality ? patternQuality : normalizationQuality;

					CalculateAQPolymorphismSpf(polyOfTheRegion, SNPRegion, inData.SignalValues, ref worstQuality, aqParameters);

					if (aqPolyResult != null)
					{
						// From here the checks write into the SNP result only; snpParameters is
						// used only in this branch, where the genotype check needs it.
						aqPolyResult.SNPAnalysisResult.Quality.AddQuality(Quality.Pass);
						Quality SNPNormalizationQuality = Quality.Pass;
						if (polyOfTheRegion is SNP)
						{
							SNPNormalizationQuality = CalculateSNPNormalizationQuality(polyOfTheRegion, SNPRegion, aqParameters);
						}

						Quality SNPGenotypeQuality = CalculateGenotypeQuality(polyOfTheRegion, snpParameters);

						// Same rule as above, applied to the SNP genotype and normalization
						// results.
						Quality SNPWorstQuality = SNPGenotypeQuality > SNPNormalizationQuality ? SNPGenotypeQuality : SNPNormalizationQuality;

						CalculateSNPPolymorphismSpf(polyOfTheRegion, SNPRegion, inData.SignalValues, ref SNPWorstQuality, aqParameters);
					}
				}
			}
		}

		/// <summary>
		/// Generate SPF warnings and calculate quality for a polymorphism within a region.
		/// </summary>
		/// <param name="polyOfTheRegion">The polymorphism of the region.</param>
		/// <param name="region">The region which the current polymorphism is part of.</param>
		/// <param name="signalValues">The signal values.</param>
		/// <param name="bestNotAllowedQuality">The best (less loss) quality value that is not allowed.</param>
		/// <param name="parameters">The analysis parameters.</param>
		/// <seealso cref="VariablePositionCalculateQualityAnalysis.CalculatePolymorphismSpf" />
		/// <returns>The newly calculated quality for SPF warnings.</returns>
		protected static Quality CalculateAQPolymorphismSpf(Polymorphism polyOfTheRegion, OutOfPhaseRegion region, Histogram signalValues, ref Quality bestNotAllowedQuality, AQCalculateQualityParameters parameters)
		{
			// Stays Pass when the region has no results or no AQRegionResult; with several, the
			// last one wins.
			Quality resultQuality = Quality.Pass;

			if (region.RegionResults != null)
			{
				foreach (IRegionResult regionResult in region.RegionResults)
				{
					if (regionResult is AQRegionResult)
					{
						resultQuality = CalculatePolymorphismSpf(polyOfTheRegion, polyOfTheRegion.AnalysisResult, region, regionResult.ResultCombination, regionResult.NormalizedResultCombination, signalValues, ref bestNotAllowedQuality, parameters);
					}
				}
			}

			return resultQuality;
		}

		/// <summary>
		/// Calculates the quality for the homopolymer constraint of an InDel.
		/// </summary>
		/// <param name="inData">Input data to this analysis step.</param>
		/// <param name="parameters">Parameters for this analysis.</param>
		/// <param name="polyOfTheRegion">The polymorphism (InDel) which analysis should be quality controlled.</param>
		/// <remarks>
		/// The method also handle adding warnings when appropriate. If polyOfTheRegion
		/// is not an InDel, the method does nothing.
		/// </remarks>
		/// <returns>The new homopolymer quality level.</returns>
		protected static Quality CalculateInDelHomopolymerWarning(VariablePositionCalculateQualityInData inData, VariablePositionCalculateQualityParameters parameters, Polymorphism  polyOfTheRegion )
		{
			InDel inDel = polyOfTheRegion as InDel;
			if (inDel != null && inDel.AnalysisResult!=null)
			{
				// With no homopolymer problem, -1 is passed as the value checked against the (0,
				// 2) range; a failed constraint passes 1 and raises the homopolymer warning.
				int severity = -1;
				InDelHomopolymerConstraint constraint = new InDelHomopolymerConstraint(parameters.InDelHomopolymerWarningLimit);
				bool isValid = constraint.Validate(inDel);
				if (!isValid)
				{
					severity = 1;
				}
				return AddWarningAtPosition(inDel.AnalysisResult.Quality, severity,
					new ValuePair<double, double>( 0,2 ),
					AQWarningMessages.HomopolymerInInDelAnalysisWarning,
					AQWarningMessages.HomopolymerInInDelAnalysisWarning,
					WarningSeverity.Info,
					WarningType.Polymorphism,
					true, false, parameters.SaveIgnoredWarnings);
			}
			return Quality.Pass;
		}


		/// <summary>
		/// Generate SPF warnings and calculate quality for a polymorphism within a region.
		/// </summary>
		/// <param name="polyOfTheRegion">The polymorphism of the region.</param>
		/// <param name="region">The region which the current polymorphism is part of.</param>
		/// <param name="signalValues">The signal values.</param>
		/// <param name="bestNotAllowedQuality">The best (less loss) quality value that is not allowed.</param>
		/// <param name="parameters">The analysis parameters.</param>
		/// <seealso cref="VariablePositionCalculateQualityAnalysis.CalculatePolymorphismSpf" />
		/// <returns>The newly calculated quality for SPF warnings.</returns>
		private static Quality CalculateSNPPolymorphismSpf(Polymorphism polyOfTheRegion, OutOfPhaseRegion region, Histogram signalValues,
			ref Quality bestNotAllowedQuality, AQCalculateQualityParameters parameters)
		{
			// Same as the AQ variant, but it grades the SNP result held inside the AQ result, so
			// the AnalysisResult must be an AQAnalysisResult.
			Quality resultQuality = Quality.Pass;

			if (region.RegionResults != null)
			{
				foreach (IRegionResult regionResult in region.RegionResults)
				{
					if (regionResult is SNPRegionResult)
					{
						resultQuality = CalculatePolymorphismSpf(polyOfTheRegion,
							((AQAnalysisResult)polyOfTheRegion.AnalysisResult).SNPAnalysisResult,
							region, regionResult.ResultCombination, regionResult.NormalizedResultCombination,
							signalValues, ref bestNotAllowedQuality, parameters);
					}
				}
			}

			return resultQuality;
		}

		/// <summary>
		/// Calculate the quality of the genotyping of this sequence region.
		/// </summary>
		/// <param name="polyOfTheRegion">The polymorphism of the region.</param>
		/// <param name="parameters">Parameters for this analysis.</param>
		/// <seealso cref="SNPCalculateQualityAnalysis.CalculateGenotypingQuality" />
		/// <remarks>
		/// If no SNP analysis result was found, no quality is set. The method also handles 
		/// adding warnings when appropriate.
		/// </remarks>
		/// <returns>The new genotyping quality level.</returns>
		private static Quality CalculateGenotypeQuality(Polymorphism polyOfTheRegion,
			SNPCalculateQualityParameters parameters)
		{
			Quality resultQuality = Quality.Pass;

			if (polyOfTheRegion.AnalysisResult != null && polyOfTheRegion.AnalysisResult is AQAnalysisResult)
			{
				return SNPCalculateQualityAnalysis.CalculateGenotypingQuality(((AQAnalysisResult)polyOfTheRegion.AnalysisResult).SNPAnalysisResult, parameters);
			}
			return resultQuality;
		}

		/// <summary>
		/// Calculate the quality of the normalization for this sequence region.
		/// </summary>
		/// <param name="polyOfTheRegion">The polymorphism of the region.</param>
		/// <param name="snpRegion">The region which the current polymorphism is part of.</param>
		/// <param name="parameters">Parameters for this analysis.</param>
		/// <remarks>
		/// If no AQ analysis result was found, no quality is set. The method also handles 
		/// adding warnings when appropriate.
		/// </remarks>
		/// <returns>The new normalization quality level.</returns>
		private static Quality CalculateAQNormalizationQuality(Polymorphism polyOfTheRegion, OutOfPhaseRegion snpRegion, AQCalculateQualityParameters parameters)
		{
			if (polyOfTheRegion.AnalysisResult != null && polyOfTheRegion.AnalysisResult is AQAnalysisResult)
			{
				// Ratio of the polymorphism's scale factor to the region average, folded into (0,
				// 1] so that deviation in either direction is graded the same way: for example
				// 2.0/1.6 = 1.25 becomes 0.8, and 1.2/1.6 = 0.75 stays 0.75. An average of zero
				// gives infinity or NaN.
				double normalizedAQScaleScaleFactor = ((AQAnalysisResult) polyOfTheRegion.AnalysisResult).ScaleFactor/snpRegion.GetAverageScaleFactor();
				normalizedAQScaleScaleFactor = (normalizedAQScaleScaleFactor > 1) ? 1/normalizedAQScaleScaleFactor: normalizedAQScaleScaleFactor;
				return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, normalizedAQScaleScaleFactor,
					parameters.GetStringencyAdaptedNormalizationLimits(),
					AQWarningMessages.UncertainNormalizationQuality, AQWarningMessages.FailedNormalizationQuality, WarningSeverity.Info, WarningType.Polymorphism, false, false, parameters.SaveIgnoredWarnings);
			}

			return Quality.Pass;
		}

		/// <summary>
		/// Calculate the quality of the SNP normalization for this sequence region.
		/// </summary>
		/// <param name="polyOfTheRegion">The polymorphism of the region.</param>
		/// <param name="snpRegion">The region which the current polymorphism is part of.</param>
		/// <param name="parameters">Parameters for this analysis.</param>
		/// <remarks>
		/// If no AQ analysis result was found, no quality is set. The method also handles 
		/// adding warnings when appropriate.
		/// </remarks>
		/// <returns>The new normalization quality level.</returns>
		private static Quality CalculateSNPNormalizationQuality(Polymorphism polyOfTheRegion, OutOfPhaseRegion snpRegion, AQCalculateQualityParameters parameters)
		{
			if (polyOfTheRegion.AnalysisResult != null && polyOfTheRegion.AnalysisResult is AQAnalysisResult)
			{
				double normalizedSNPScaleScaleFactor = ((AQAnalysisResult) polyOfTheRegion.AnalysisResult).SNPAnalysisResult.ScaleFactor / snpRegion.GetAverageScaleFactor();
				// Same folding as the AQ normalization, but using the SNP result's scale factor.
				normalizedSNPScaleScaleFactor = (normalizedSNPScaleScaleFactor > 1) ? 1 / normalizedSNPScaleScaleFactor : normalizedSNPScaleScaleFactor;
				return AddWarningAtPosition(((AQAnalysisResult)polyOfTheRegion.AnalysisResult).SNPAnalysisResult.Quality, normalizedSNPScaleScaleFactor,
					parameters.GetStringencyAdaptedNormalizationLimits(),
					AQWarningMessages.UncertainNormalizationQuality, AQWarningMessages.FailedNormalizationQuality, WarningSeverity.Info, WarningType.Polymorphism, false, false, parameters.SaveIgnoredWarnings);
			}

			return Quality.Pass;
		}

		/// <summary>
		/// Calculate the quality of the pattern distance for this sequence region.
		/// </summary>
		/// <param name="polyOfTheRegion">The polymorphism of the region.</param>
		/// <param name="parameters">Parameters for this analysis.</param>
		/// <remarks>
		/// If no AQ analysis result was found, no quality is set. The method also handles
		/// adding warnings when appropriate.
		/// </remarks>
		/// <returns>The new pattern distance quality level.</returns>
		private static Quality CalculatePatternQuality(Polymorphism polyOfTheRegion, AQCalculateQualityParameters parameters)
		{
			if (polyOfTheRegion.AnalysisResult != null && polyOfTheRegion.AnalysisResult is AQAnalysisResult)
			{
				return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, ((AQAnalysisResult)polyOfTheRegion.AnalysisResult).FrequencyResult.PatternDeviation,
					parameters.GetStringencyAdaptedPatternLimits(),
					AQWarningMessages.UncertainPatternQuality, AQWarningMessages.FailedPatternQuality, WarningSeverity.Info, WarningType.Polymorphism,true, false, parameters.SaveIgnoredWarnings);
			}

			return Quality.Pass;
		}

		/// <summary>
		/// Calculate the signal to noise quality for the SNP of this sequence region.
		/// </summary>
		/// <param name="snpOfTheRegion">The polymorphism of the region.</param>
		/// <param name="snpRegion">The region which the current polymorphism is part of.</param>
		/// <param name="realPeakLevel">If real peak level was used in peakdetection, we need to change the cal. of SN.</param>
		/// <param name="bestNotAllowedQuality">The best (less loss) quality value that is not allowed.</param>
		/// <param name="parameters">The analysis parameters.</param>
		/// <returns>The new sequence region quality.</returns>
		private static Quality CalculateSNPSignalToNoiseQuality(SNP snpOfTheRegion,
			OutOfPhaseRegion snpRegion, double realPeakLevel, ref Quality bestNotAllowedQuality,
			AQCalculateQualityParameters parameters)
		{
			if (snpOfTheRegion.AnalysisResult != null && snpOfTheRegion.AnalysisResult is AQAnalysisResult)
			{
				double averageRegionScaleFactor = snpRegion.GetAverageScaleFactor();

				// Signal-to-noise is the region's average scale factor divided by the real peak
				// level, for example 40/8 = 5.
				double averageRegionSignalToNoiseFactor = averageRegionScaleFactor / realPeakLevel;

				// When low signal-to-noise is ignored, the warning is still added, but a throwaway
				// limit is passed so the caller's bestNotAllowedQuality is left unchanged.
				if (parameters.IgnoreLowSignalToNoiseRatio)
				{
					Quality newBestNotAllowedQuality = Quality.Pass;

					return
						AddWarningAtPosition(snpOfTheRegion.AnalysisResult.Quality, averageRegionSignalToNoiseFactor,
							parameters.PolymorphismSignalToNoiseLimits,
							AQWarningMessages.UncertainSignalToNoiseInPolymorphism,
							AQWarningMessages.FailedSignalToNoiseInPolymorphism, WarningSeverity.Info,
							WarningType.Polymorphism, false, false, parameters.SaveIgnoredWarnings, ref newBestNotAllowedQuality);
				}
				return
					AddWarningAtPosition(snpOfTheRegion.AnalysisResult.Quality, averageRegionSignalToNoiseFactor,
						parameters.PolymorphismSignalToNoiseLimits,
						AQWarningMessages.UncertainSignalToNoiseInPolymorphism,
						AQWarningMessages.FailedSignalToNoiseInPolymorphism, WarningSeverity.Info,
						WarningType.Polymorphism, false, false, parameters.SaveIgnoredWarnings,
						ref bestNotAllowedQuality);
			}

			return Quality.Pass;
		}
	}
}

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality
{
	using System.Linq;
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.Properties;
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Utils;

	/// <summary>
	/// Analysis step for CalculateQualityAnalysis
	/// </summary>
	public class SNPCalculateQualityAnalysis : VariablePositionCalculateQualityAnalysis
	{
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SNPCalculateQualityAnalysis() { }
		#endregion Constructors


		#region Analysis related methods
		/// <summary>
		/// Calculates the quality of the analysis steps in SNPPattern.
		/// </summary>
		/// <param name="inData">SNPCalculate Quality InData</param>
		/// <param name="parameters">The parameters.</param>
		/// <returns>The SNPCalculateQualityResult object</returns>
		public static SNPCalculateQualityResult Calculate(SNPCalculateQualityInData inData, SNPCalculateQualityParameters parameters)
		{
			CalculateSNPQuality( inData, parameters );

			return new SNPCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
		}

		/// <summary>
		/// Adds a pass quality to the analysis result of every SNP region that holds a single
		/// variable position with an informative analysis result.
		/// </summary>
		/// <param name="inData">inData is CalculateQualityInData type</param>
		/// <param name="parameters">Parameters</param>
		private static void CalculateSNPQuality( SNPCalculateQualityInData inData, SNPCalculateQualityParameters parameters)
		{
			// Find all SNP regions with exactly one variable position
			foreach ( SequenceRegion sequenceRegion in inData.AnalyzedTheoreticalHistogram.Regions )
			{
				// Regions that are not SNPRegion are skipped.
				SNPRegion region = sequenceRegion as SNPRegion;

				if ( region != null )
				{
					SNP snp = null;
					int nrOfVarPos = 0;

					foreach ( SubSequence subSequence in region.Sequence.SubSequences )
					{
						if ( subSequence is SNP )
						{
							snp = subSequence as SNP;
							nrOfVarPos++;
						}
					}

					// Only regions with exactly one SNP are graded; with more, snp holds the last
					// one found. The null check must come before the Quality reads.
					if ( nrOfVarPos == 1 && snp.AnalysisResult != null && snp.AnalysisResult.Quality.Quality != Quality.NoInformation &&
						 snp.AnalysisResult.Quality.Quality != Quality.NoTemplate &&
						 snp.AnalysisResult.Quality.Quality != Quality.SuspectedContamination )
					{
						int regionPos = region.GetDispensationStartPosition();

						Histogram signalToNoiseValues;
						// This range is fetched but not used by the Pass step below.
						signalToNoiseValues = inData.SignalToNoiseValues.GetRange(regionPos, region.Length);

						snp.AnalysisResult.Quality.AddQuality(Quality.Pass);
					}
				}
			}
		}

		/// <summary>
		/// Calculate QDiff, Qscore using the deafult limits from the parameters and
		/// add a GenotypingQuality based on the these limits to the analysisResult
		/// </summary>
		/// <param name="analysisResult">The analysis result.</param>
		/// <param name="parameters">The parameters.</param>
		/// <returns>
		/// added quality due to qdiff and/or qscore
		/// </returns>
		public static Quality CalculateGenotypingQuality(PolymorphismAnalysisResult analysisResult, SNPCalculateQualityParameters parameters)
		{
			// Stays Pass for a null result, a non-SNP result, or when both checks pass; only Fail
			// or OKWithWarnings change the result.
			Quality calculatedQuality = Quality.Pass;

			if (analysisResult != null)
			{
				SNPAnalysisResult genotypeAnalysisResult = analysisResult as SNPAnalysisResult;

				if (genotypeAnalysisResult != null)
				{
					Quality qDiffQuality = GetQuality(genotypeAnalysisResult.GenotypeResult.QDiff, parameters.QDiffLimits.Value1,
					                                  parameters.QDiffLimits.Value2, false);

					Quality qScoreQuality = GetQuality(genotypeAnalysisResult.GenotypeResult.QScore, parameters.QScoreLimits.Value1,
					                                   parameters.QScoreLimits.Value2, true);

					// Fail is checked first, so a result that is both failing and uncertain gets
					// only the Fail warning.
					if (qDiffQuality == Quality.Fail || qScoreQuality == Quality.Fail)
					{
						calculatedQuality = Quality.Fail;
						analysisResult.Quality.AddQuality(Quality.Fail);
						analysisResult.Quality.AddWarning(new Warning(SNPWarningMessages.FailedGenotyping,
						                                              WarningType.QualityEvaluation, WarningSeverity.Moderate));
					}
					else if (qDiffQuality == Quality.OKWithWarnings || qScoreQuality == Quality.OKWithWarnings)
					{
						calculatedQuality = Quality.OKWithWarnings;
						analysisResult.Quality.AddQuality(Quality.OKWithWarnings);
						analysisResult.Quality.AddWarning(new Warning(SNPWarningMessages.UncertainGenotyping,
						                                              WarningType.QualityEvaluation, WarningSeverity.Moderate));
					}
				}
			}

			return calculatedQuality;
		}
		#endregion Analysis related methods
	}
}

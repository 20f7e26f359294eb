/*
 * Declares the queries a caller runs on a finished analysis, indexed either by polymorphism (site
 * result, genotype, quality) or by region (result, result type, compensated theoretical
 * histogram), plus overall warnings and totals.
 */
using System.Collections.Generic;
using PririRa.Utils;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.GTAnalysis;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
	public interface IGTAnalysisMethodResult : IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
	{
		int GetNrOfRegions();

		PolymorphismAnalysisResult GetSiteResult(int polyIdx);

		GenotypeResult GetSiteGenotypeResult(int polyIdx);

		Quality GetSiteQuality(int polyIdx);

		List<int> GetAnalyzedSNPIndices();

		List<Quality> GetSiteQualites();

		PolymorphismAnalysisResult GetRegionAnalysisResult(int regionIdx);

		List<Warning> GetOverallWarnings();

		ResultType GetRegionResultType(int regionIdx);

		decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx);

		/// <summary>
		/// The caller supplies both count limits at query time, so one result can be rated against
		/// different thresholds.
		/// </summary>
		Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality);
	}
}

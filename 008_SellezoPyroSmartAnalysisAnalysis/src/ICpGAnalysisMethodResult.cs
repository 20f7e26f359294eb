/*
 * Declares what a CpG analysis result offers beyond the general pyrogram result: per-site
 * methylation, results and qualities keyed by polymorphism index, per-region compensated
 * histograms and warnings, and an overall quality computed from two count thresholds.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    using Sellezo.PyroSmart.Analysis.Structures;
    using Sellezo.PyroSmart.Utils;
    using System.Collections.Generic;

    public interface ICpGAnalysisMethodResult : IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
    {
        List<int> GetAnalyzedCpGIndices();
        decimal GetSiteMethylation(int polyIdx);
        PolymorphismAnalysisResult GetSiteResult(int polyIdx);
        List<Quality> GetSiteQualites();
        Quality GetSiteQuality(int polyIdx);
        Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality);
        decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx);
        List<Warning> GetRegionWarnings(int regionIdx);
        int GetNrOfRegions();
        List<Warning> GetOverallWarnings();
    }
}

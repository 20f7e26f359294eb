using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    /// <summary>
    /// Interface for MethAnalysisMethodResult.
    /// </summary>
    public interface IMethAnalysisMethodResult : IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
    {
        /// <summary>
        /// Returns the number of regions.
        /// </summary>
        /// <returns>The number of regions.</returns>
        int GetNrOfRegions();

        /// <summary>
        /// Returns the result of the site.
        /// </summary>
        /// <param name="polyIdx">The polymorphism index.</param>
        /// <returns>The PolymorphismAnalysisResult.</returns>
        PolymorphismAnalysisResult GetSiteResult(int polyIdx);

        /// <summary>
        /// Returns the methylation for the site.
        /// </summary>
        /// <param name="polyIdx">The polymorphism index.</param>
        /// <returns>The methylation.</returns>
        decimal GetSiteMethylation(int polyIdx);

        /// <summary>
        /// Returns the quality for the site.
        /// </summary>
        /// <param name="polyIdx">The polymorphism index.</param>
        /// <returns>The quality (as enumerator).</returns>
        Quality GetSiteQuality(int polyIdx);

        /// <summary>
        /// Returns the analayzed methylation site indices.
        /// </summary>
        /// <returns>The polymorphism indices (as list of int).</returns>
        List<int> GetAnalyzedMethylationSiteIndices();

        /// <summary>
        /// Returns the site qualities.
        /// </summary>
        /// <returns>The quality of each site (as enumerator).</returns>
        List<Quality> GetSiteQualites();

        /// <summary>
        /// Returns the warnings of the region.
        /// </summary>
        /// <param name="regionIdx">The region index.</param>
        /// <returns>The warnings of the region (as list of Warning).</returns>
        List<Warning> GetRegionWarnings(int regionIdx);

        /// <summary>
        /// Returns the result type of the region.
        /// </summary>
        /// <param name="regionIdx">The region index.</param>
        /// <returns>The ResultType.</returns>
        ResultType GetRegionResultType(int regionIdx);

        /// <summary>
        /// Returns the overall warnings.
        /// </summary>
        /// <returns>The overall warnings (as list of Warning).</returns>
        List<Warning> GetOverallWarnings();

        /// <summary>
        /// Returns the compensated theoretical histograms.
        /// </summary>
        /// <param name="regionIdx">The region index.</param>
        /// <returns>The compensated hsitograms (as array of decimal).</returns>
        decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx);

        /// <summary>
        /// Returns the total quality of the sequencing.
        /// </summary>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">The maximal number of checked or failed for passed quality.</param>
        /// <param name="maximalNrFailedForCheckedQuality">The maximal number of failed for checked quality.</param>
        /// <returns>The Quality (as enumerator).</returns>
        Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality);
    }
}

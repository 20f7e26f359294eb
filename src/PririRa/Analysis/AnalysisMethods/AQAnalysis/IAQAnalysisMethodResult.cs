using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;
using PririRa.Utils;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
	/// <summary>
	/// This interface contains all the results of a PyroQ&trade; AQ analysis.
	/// </summary>
    public interface IAQAnalysisMethodResult : IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
	{
		/// <summary>
		/// Get the number of regions analyzed.
		/// </summary>
		/// <returns>Number of regions.</returns>
		int GetNrOfRegions();

		/// <summary>
		/// Get the result for a site.
		/// </summary>
		/// <param name="polyIdx">Site index.</param>
		/// <returns>Site result, or <i>null</i> if not available.</returns>
		PolymorphismAnalysisResult GetSiteResult(int polyIdx);

        /// <summary>
        /// Get the frequency result for a site.
        /// </summary>
        /// <param name="polyIdx">Site index.</param>
        /// <returns><see cref="FrequencyResult">Frequency result</see>, or <i>null</i> if not available.</returns>
        FrequencyResult GetSiteFrequencyResult(int polyIdx);

        /// <summary>
        /// Get the quality flag for a site.
        /// </summary>
        /// <param name="polyIdx">Site index.</param>
        /// <returns>Site quality, or <see cref="PyroMark.Utils.Quality.noneDefined">Quality.noneDefined</see> if not available.</returns>
        Quality GetSiteQuality(int polyIdx);

        /// <summary>
        /// Get a list of all analyzed polymorphisms.
        /// </summary>
        /// <returns>List of analyzed polymorphisms.</returns>
        List<int> GetAnalyzedSNPIndices();

        /// <summary>
        /// Get a list of all sites' quality flags.
        /// </summary>
        /// <returns>List of analyzed sites' quality flags.</returns>
        List<Quality> GetSiteQualites();

		/// <summary>
		/// Get analysis result of all polymorphisms in a region.
		/// </summary>
		/// <param name="regionIdx">Region index.</param>
		/// <returns>Polymorphism analysis result, or <i>null</i> if not available.</returns>
		PolymorphismAnalysisResult GetRegionAnalysisResult(int regionIdx);

		/// <summary>
		/// Get analysis warnings for the entire analysis.
		/// </summary>
		/// <returns>A list of analysis warnings.</returns>
		List<Warning> GetOverallWarnings();

		/// <summary>
		/// Get result type for a region.
		/// </summary>
		/// <param name="regionIdx">Region index.</param>
		/// <returns>Result type, or <see cref="PyroMark.Utils.ResultType.Undefined">ResultType.Undefined</see> if not available.</returns>
		ResultType GetRegionResultType(int regionIdx);

		/// <summary>
		/// Get compensated theoretical histograms for a region.
		/// </summary>
		/// <param name="regionIdx">Region index.</param>
		/// <returns>Compensated theoretical histograms.</returns>
		decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx);

		/// <summary>
		/// Get the total quality fram the quality flag of all sites.
		/// </summary>
		/// <param name="maximalNrCheckedOrFailedForPassedQuality">Maximal number of failed regions allowed for checked quality results to have passed quality</param>
		/// <param name="maximalNrFailedForCheckedQuality">Maximal number of failed regions allowed to have cheked quality results</param>
		/// <returns>A totoal quality flag.</returns>
		Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality);
	}
}

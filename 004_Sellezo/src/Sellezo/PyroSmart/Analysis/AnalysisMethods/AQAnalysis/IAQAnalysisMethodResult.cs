using System;
using System.Collections.Generic;
using System.Linq;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionAnalysisSteps.ParseReferencePeak;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionAnalysisSteps.AnalyzeVarPosRegions;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionAnalysisSteps.ParseSiteSpecificData;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.InitialStepsAnalysisSteps.GetSubstratePeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
	/*********************************************************************/
	/******************** Public Interface *******************************/
	/*********************************************************************/

	/// <summary>
	/// Interface for result of the characterisation of a pyrogram as part of the AQ method. This interface does not work
	/// when the result is a result of the characterisation by a single analysis step. When the method is only parsing the
	/// pyrogram file without any analysis then it does not work either.
	/// </summary>
	public interface IAQAnalysisMethodResult : IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
	{

		/// <summary>
		/// Returns the number of Variable Position regions.
		/// </summary>
		/// <returns></returns>
		int GetNrOfRegions();

		/// <summary>
		/// Returns the complete polymorphism analysis result for the polymorphism site with the supplied SNP index based on polymorphism site need not be SNP in case of VP site also identfied and from 0 onwards
		/// </summary>
		/// <param name="polyIdx"> Index of the polymorphism site used as SNP index.</param>
		/// <returns>The polymorphism analysis result for the polymorphism site having the supplied index.</returns>
		PolymorphismAnalysisResult GetSiteResult(int polyIdx);

		/// <summary>
		/// Returns the frequency calculation part of the result for the polymorphism site with the
		/// supplied index, counted from 0 in the same way as GetSiteResult and GetSiteQuality, so
		/// one index addresses the same site in all three.
		/// </summary>
		FrequencyResult GetSiteFrequencyResult(int polyIdx);

		/// <summary>
		/// Returns the Quality containing quality check and warnings for the polymorphism site having the supplied index based on polymorphism site need not be SNP in case of VP site also identfied and from 0 onwards.
		/// </summary>
		/// <param name="polyIdx">Index of the SNP used.</param>
        /// <returns>Quality containing quality check and warnings for the polymorphism site having the supplied index.</returns>
		Quality GetSiteQuality(int polyIdx);
        

        /// <summary>
        /// Returns the index of the SNPs of the SNP analysis as entered in the sequencing data file.
        /// </summary>
        /// <returns>List of indices of SNPs</returns>
		List<int>GetAnalyzedSNPIndices();

		/// <summary>
        /// Returns the Quality containing quality check and warnings for all the polymorphism site.
		/// </summary>
        List<Quality> GetSiteQualites();

		/// <summary>
		/// Returns the analysis result for a whole variable position region rather than a single
		/// site; the index runs from 0 up to the count given by GetNrOfRegions.
		/// </summary>
		PolymorphismAnalysisResult GetRegionAnalysisResult(int regionIdx);

		/// <summary>
		/// Returns the warnings that belong to the pyrogram as a whole, apart from the warnings
		/// held in each site's Quality.
		/// </summary>
		List<Warning> GetOverallWarnings();

		/// <summary>
		/// Get the theoretical histogram of Compensated Peaks within the variable position region with the supplied index.
		/// </summary>
		/// <param name="regionIdx">Index of the region for which the result is required.</param>
		/// <returns>Theoretical histogram of compensated peaks within the region.</returns>
		decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx);

        /// <summary>
        /// Returns the Quality containing Overall quality check and warnings
        /// </summary>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">The maximal nr of SPF that may be at a checked or fail Quality for the total Quality to be Passed</param>
        /// <param name="maximalNrFailedForCheckedQuality">The maximal nr SPF that may be at fail Quality for the total Quality to be Checked</param>
        /// <returns>Overall Quality</returns>
        Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality);
	}
}

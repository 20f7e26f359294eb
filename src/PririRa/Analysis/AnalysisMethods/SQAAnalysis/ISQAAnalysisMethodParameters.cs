/*
 * Read-only settings contract for the SQA method, extending the general method parameters. It
 * supplies one parameter object for each analysis step (baseline measurement, peak
 * characterisation, peak adjustment, compensation and classification, and quality calculation)
 * plus a peak-statistics flag.
 */
using System.Resources;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
	public interface ISQAAnalysisMethodParameters : IAnalysisMethodParameters
	{
		MeasureBaseLineParameters MeasureBaseLineParameters { get; }

		PeakCharacterisationParameters PeakCharacterisationParameters { get; }

		AdjustPeaksParameters AdjustPeaksParameters { get; }

		/// <summary>
		/// The last two step parameter types come from the SQA-specific step namespaces, while the
		/// first three come from shared step namespaces.
		/// </summary>
		SQACompensateAndClassifyParameters CompensateAndClassifyParameters { get; }

		SQACalculateQualityParameters CalculateQualityParameters { get; }

		bool PeakStatistics { get; }
	}
}

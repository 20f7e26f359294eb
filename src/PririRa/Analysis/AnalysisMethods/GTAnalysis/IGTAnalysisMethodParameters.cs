/*
 * Declares a read-only set of settings for this analysis method, with one parameter object per
 * analysis step: baseline measurement, peak characterisation, sequence parsing, peak use,
 * theoretical histogram creation, scale and drop-off, histogram compensation, genotype calculation
 * and quality calculation.
 */
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
	/// <summary>
	/// Extends the general method parameters, so an implementation also carries whatever that base
	/// interface requires.
	/// </summary>
	public interface IGTAnalysisMethodParameters : IAnalysisMethodParameters
	{
		MeasureBaseLineParameters MeasureBaseLineParameters { get; }

		PeakCharacterisationParameters PeakCharacterisationParameters { get; }

		ParseSequenceParameters ParseSequenceParameters { get; }

		DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; }

		CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; }

		ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; }

		CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; }

		GenotypeCalculationParameters GenotypeCalculationParameters { get; }

		GTCalculateQualityParameters GTCalculateQualityParameters { get; }

		/// <summary>
		/// The only plain flag here, beside the step-specific parameter objects; every member is
		/// get-only.
		/// </summary>
		bool PeakStatistics { get; }
	}
}

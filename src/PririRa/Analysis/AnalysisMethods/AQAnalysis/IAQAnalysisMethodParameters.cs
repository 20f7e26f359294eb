using System.Security;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
	/// <summary>
	/// Contains all the parameters for a PyroQ&trade; AQ analysis.
	/// </summary>
	public interface IAQAnalysisMethodParameters : IAnalysisMethodParameters
	{
        /// <summary>
        /// Parameters for measuring the baseline.
        /// </summary>
        MeasureBaseLineParameters MeasureBaseLineParameters
        {
            // Read-only here; values are set through ISetAQAnalysisMethodParameters, which exposes
            // write-only counterparts for the settings that can be changed.
            get;
        }

        /// <summary>
		/// Parameters for peak characterization.
		/// </summary>
		PeakCharacterisationParameters PeakCharacterisationParameters
		{
			// Peak characterisation runs before sequence parsing, so its parameters apply to raw
			// peaks, not to dispensation positions.
			get;
		}

		/// <summary>
		/// Parameters for parsing the dispensation order and analyte regions.
		/// </summary>
		ParseSequenceParameters ParseSequenceParameters
		{
			get;
		}

        /// <summary>
        /// Parameters for characterizing and determining use of peaks.
        /// </summary>
        DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters
        {
            get;
        }

		/// <summary>
		/// Parameters for creating the theoretical histogram.
		/// </summary>
		CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters
		{
			// The histogram built with these parameters is later scaled and compensated by the two
			// steps below, so changes here flow into both.
			get;
		}

		/// <summary>
		/// Parameters for parameters for computing the linear scale and drop-off, so that theoretical histogram can by scaled and compensated.
		/// </summary>
		ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters
		{
			// Scale and drop-off computed here feed the compensation step; the two parameter sets
			// must stay consistent.
			get;
		}

		/// <summary>
		/// Parameters for compensating theoretical histogram.
		/// </summary>
		CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters
		{
			get;
		}

		/// <summary>
		/// Parameters for calculating frequency.
		/// </summary>
		FrequencyCalculationParameters FrequencyCalculationParameters
		{
			get;
		}

		/// <summary>
		/// Parameters for calculating quality.
		/// </summary>
		AQCalculateQualityParameters AQCalculateQualityParameters
		{
			// Quality parameters are AQ-specific, unlike the shared step parameters above.
			get;
		}

        /// <summary>
        /// The flag that indicates if the peak statistics should be determined.
        /// </summary>
        bool PeakStatistics
        {
            // When false, peak statistics are not determined for the run.
            get;
        }
	}
}

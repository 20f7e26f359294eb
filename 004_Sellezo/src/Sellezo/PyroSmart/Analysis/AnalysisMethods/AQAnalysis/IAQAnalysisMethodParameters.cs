using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
	/*********************************************************************/
	/******************** Public Interface *******************************/
	/*********************************************************************/


	/// <summary>
	/// Interface for the AQ analysis specific parameters. This analysis method is merely meant to be used for set/get'ing values. Therefore no
	/// getter methods are available for (only) the analysis specific parameters.
	/// </summary>
	public interface IAQAnalysisMethodParameters : IAnalysisMethodParameters
	{
		/// <summary>
		/// Analysis step parameters for the measure base line step.
		/// </summary>
		MeasureBaseLineParameters MeasureBaseLineParameters
		{
			// Getter only, because the interface exposes the step parameters for reading and does
			// not let callers swap them out.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the peak characterisation step.
		/// </summary>
		PeakCharacterisationParameters PeakCharacterisationParameters
		{
			// Getter only, like the other step parameter properties of this interface.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the parse sequence step.
		/// </summary>
		ParseSequenceParameters ParseSequenceParameters
		{
			// Getter only; this parameter set is read by the parse sequence step.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the determine peak order use step.
		/// </summary>
		DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters
		{
			// Getter only; this parameter set is read by the determine use of peaks step.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the create theoretical histogram step.
		/// </summary>
		CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters
		{
			// Getter only; this parameter set is read by the create theoretical histogram step.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the compute scale and drop off step.
		/// </summary>
		ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters
		{
			// Getter only; this parameter set is read by the compute scale and drop off step.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the compensate theoretical histogram step.
		/// </summary>
		CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters
		{
			// Getter only; this parameter set is read by the compensate theoretical histogram
			// step.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the frequency calculation step.
		/// </summary>
		FrequencyCalculationParameters FrequencyCalculationParameters
		{
			// Getter only; this parameter set is read by the frequency calculation step.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the calculate quality step.
		/// </summary>
		AQCalculateQualityParameters AQCalculateQualityParameters
		{
			// Getter only; this parameter set is read by the AQ calculate quality step.
			get;
		}

		/// <summary>
		/// Analysis step parameters for the snp calculate quality step.
		/// </summary>
		SNPCalculateQualityParameters SNPCalculateQualityParameters
		{
			// Getter only; the SNP quality parameters are exposed here as well, so the AQ method
			// also carries them.
			get;
		}

		/// <summary>
		/// Flag telling whether peak statistics are produced. It is a plain bool, unlike the other
		/// members, which are step parameter objects.
		/// </summary>
		bool PeakStatistics
		{
			get;
		}
	}
}

using PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// Default parameters of the AQ analysis method: those of each of its steps.
    /// </summary>
    public interface IAQDefaultParameterProvider : IMeasureBaseLineDefaultParameterProvider,
        IDetermineUseOfPeaksDefaultParameterProvider, IComputeScaleAndDropOffDefaultParameterProvider,
        ICompensateTheoreticalHistogramDefaultParameterProvider, IFrequencyCalculationDefaultParameterProvider,
        IAQDispensationOrderGenerationDefaultParameterProvider
    {
        /// <summary>
        /// Whether peak statistics are written after the analysis.
        /// </summary>
        bool PeakStatistics { get; }
    }

    /// <summary>
    /// Default parameters of the pyrogram characterisation method: those of its two steps.
    /// </summary>
    public interface IPyrogramCharacterisationDefaultParameterProvider : IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider
    {
    }
}

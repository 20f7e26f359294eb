using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// Default parameters of the SQA analysis method: those of each of its steps.
    /// </summary>
    public interface ISQADefaultParameterProvider : IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider, IAdjustPeaksDefaultParameterProvider,
        ISQACompensateAndClassifyDefaultParameterProvider, ISQACalculateQualityDefaultParameterProvider
    {
        /// <summary>
        /// Whether peak statistics are written after the analysis.
        /// </summary>
        bool PeakStatistics { get; }
    }
}

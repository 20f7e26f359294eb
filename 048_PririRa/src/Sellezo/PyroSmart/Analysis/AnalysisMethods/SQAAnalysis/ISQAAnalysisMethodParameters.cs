/*
 * Exposes, read-only, one parameter object for each step of the SQA pipeline: baseline
 * measurement, peak characterisation, peak adjustment, compensate-and-classify, and quality
 * calculation. SQAAnalysisMethod.Run reads these properties in that order, passing each to the
 * matching step.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    public interface ISQAAnalysisMethodParameters : IAnalysisMethodParameters
    {
        #region Properties
        MeasureBaseLineParameters MeasureBaseLineParameters { get; }
        PeakCharacterisationParameters PeakCharacterisationParameters { get; }
        AdjustPeaksParameters AdjustPeaksParameters { get; }
        SQACompensateAndClassifyParameters CompensateAndClassifyParameters { get; }
        SQACalculateQualityParameters CalculateQualityParameters { get; }
        #endregion     
    }
}

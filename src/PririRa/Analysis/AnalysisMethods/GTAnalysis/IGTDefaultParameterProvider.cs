using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
    /// <summary>
    /// Default parameters of the GT analysis method: those of each of its steps.
    /// </summary>
    public interface IGTDefaultParameterProvider : IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider, IDetermineUseOfPeaksDefaultParameterProvider,
        IComputeScaleAndDropOffDefaultParameterProvider, ICompensateTheoreticalHistogramDefaultParameterProvider,
        IGTCalculateQualityDefaultParameterProvider, IGenotypeCalculationDefaultParameterProvider,
        IGTDispensationOrderGenerationDefaultParameterProvider
    {
        /// <summary>
        /// Whether peak statistics are written after the analysis.
        /// </summary>
        bool PeakStatistics { get; }
    }
}

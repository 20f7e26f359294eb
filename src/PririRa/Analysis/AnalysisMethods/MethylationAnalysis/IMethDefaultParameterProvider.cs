using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    /// <summary>
    /// Default parameters of the Meth analysis method: those of each of its steps.
    /// </summary>
    public interface IMethDefaultParameterProvider : IMeasureBaseLineDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider, IMethDetermineUseOfPeaksDefaultParameterProvider,
        IComputeScaleAndDropOffDefaultParameterProvider, ICompensateTheoreticalHistogramDefaultParameterProvider,
        IMethylationCalculationDefaultParameterProvider, IMethCalculateQualityDefaultParameterProvider,
        IMethDispensationOrderGenerationDefaultParameterProvider
    {
        /// <summary>
        /// Whether peak statistics are written after the analysis.
        /// </summary>
        bool PeakStatistics { get; }
    }

    /// <summary>
    /// Marks the in-data of the Meth analysis method.
    /// </summary>
    public interface IMethAnalysisMethodInData
    {
    }
}

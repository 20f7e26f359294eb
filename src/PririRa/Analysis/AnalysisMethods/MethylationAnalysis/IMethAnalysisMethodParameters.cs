using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    /// <summary>
    /// Vertical interface for MethAnalysisMethodParameters.
    /// </summary>
    public interface IMethAnalysisMethodParameters : IAnalysisMethodParameters
    {
        /// <summary>
        /// Gets the Parameters class of the MeasureBaseLine analysis step.
        /// </summary>
        MeasureBaseLineParameters MeasureBaseLineParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the PeakCharacterisation analysis step.
        /// </summary>
        PeakCharacterisationParameters PeakCharacterisationParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the ParseSequence analysis step.
        /// </summary>
        ParseSequenceParameters ParseSequenceParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the MethDetermineUseOfPeaks analysis step.
        /// </summary>
        MethDetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the CreateTheoreticalHistogram analysis step.
        /// </summary>
        CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the ComputeScaleAndDropOff analysis step.
        /// </summary>
        ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the CompensateTheoreticalHistogram analysis step.
        /// </summary>
        CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the MethylationCalculation analysis step.
        /// </summary>
        MethylationCalculationParameters MethylationCalculationParameters { get; }

        /// <summary>
        /// Gets the Parameters class of the MethCalculateQuality analysis step.
        /// </summary>
        MethCalculateQualityParameters CalculateQualityParameters { get; }

        /// <summary>
        /// Gets whether to check for peak specific cut offs.
        /// </summary>
        bool PeakStatistics { get; }
    }
}

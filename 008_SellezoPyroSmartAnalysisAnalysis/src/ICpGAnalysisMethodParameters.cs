/*
 * Declares the read side of the CpG parameters: one parameter object per analysis step plus the
 * peak statistics switch. CpGAnalysisParameters implements it together with the write-only setter
 * interface, so the steps read the same objects that the setters have already filled.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

    /// <summary>
    /// Only getters are declared, so code holding this interface can read the step objects and
    /// change their contents but cannot replace them.
    /// </summary>
    public interface ICpGAnalysisMethodParameters : IAnalysisMethodParameters
    {
        Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; }

        Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality.CpGCalculateQualityParameters CalculateQualityParameters { get; }

        /// <summary>
        /// In CpGAnalysisParameters this one is null unless it has been assigned, because its
        /// constructor does not create it.
        /// </summary>
        Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; }

        Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation.MethylationCalculationParameters MethylationCalculationParameters { get; }

        Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; }

        Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineParameters MeasureBaseLineParameters { get; }

        Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks.CpGDetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; }

        Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationParameters PeakCharacterisationParameters { get; }

        Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence.ParseSequenceParameters ParseSequenceParameters { get; }

        /// <summary>
        /// Backed by a field in CpGAnalysisParameters that starts from the defaults provider.
        /// </summary>
        bool PeakStatistics { get; }
    }
}

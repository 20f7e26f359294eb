namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    /// <summary>
    /// The default parameters (normal case).
    /// </summary>
    public interface IDetermineUseOfPeaksDefaultParameterProvider
    {
        /// <summary>
        /// The maximum peak height that a dispensation peak height can have, if it is going 
        /// to be used as scale peaks in the scale factor calculation.
        /// </summary>
        double MaxPeakHeight { get; }
        /// <summary>
        /// Supplies the window size and the minimum peak count used to choose quality-window peaks.
        /// </summary>
        int NrOfIncludedQualityPeaksAfterVariableRegion { get; }
        int MinimumNumberOfPeaksInWindow { get; }
    }
}

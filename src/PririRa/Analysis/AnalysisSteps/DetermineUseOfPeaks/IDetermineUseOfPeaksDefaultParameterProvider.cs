namespace PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    /// <summary>
    /// A provider for all the default parameters needed by the determine use of peaks step.
    /// </summary>
    public interface IDetermineUseOfPeaksDefaultParameterProvider
    {
        /// <summary>
        /// Gets the maximum height of a peak still to be considered for a quality peak.
        /// </summary>
        /// <value>
        /// The maximum height of a quality peak peak.
        /// </value>
        int MaxPeakHeightForQualityPeaks { get; }

        /// <summary>
        /// Gets the maximum height of a peak not to be considered as too high for a quality peak.
        /// </summary>
        /// <value>
        /// The maximum height of a quality peak peak.
        /// </value>
        double MaxPeakHeight { get; }

        /// <summary>
        /// Gets the nr of included quality peaks after the end of the variable region. This is used to set the end of the sequence to analyse.
        /// </summary>
        /// <value>
        /// The nr of included quality peaks after variable region.
        /// </value>
        int NrOfIncludedQualityPeaksAfterVariableRegion { get; }

        /// <summary>
        /// Gets the minimum number of peaks, which must reside in a specified window in order to regard two consecutive peaks as belonging to the same homopolymer sequence.
        /// </summary>
        /// <value>
        /// The minimum number of peaks in window.
        /// </value>
        int MinimumNumberOfPeaksInWindow { get; }
    }
}

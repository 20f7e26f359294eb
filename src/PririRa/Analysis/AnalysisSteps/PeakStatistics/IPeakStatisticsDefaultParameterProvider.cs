namespace PririRa.Analysis.AnalysisSteps.PeakStatistics
{
    /// <summary>
    /// Defines the interface for objects that provide default parameter values for the peak statistics calculation.
    /// </summary>
    public interface IPeakStatisticsDefaultParameterProvider
    {
        /// <summary>
        /// Gets a value indicating whether the peak statistics parameters shal be calculated and displayed.
        /// </summary>
        bool PeakStatistics { get; }
    }
}

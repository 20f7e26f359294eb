namespace PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    /// <summary>
    /// A provider for all the default parameters needed by the compute scale and drop off step.
    /// </summary>
    public interface IComputeScaleAndDropOffDefaultParameterProvider
    {
        /// <summary>
        /// Gets the maximum height of a peak not to be considered as too high for a quality peak.
        /// </summary>
        /// <value>
        /// The maximum height of a quality peak peak.
        /// </value>
        double MaxPeakHeight { get; }
    }
}

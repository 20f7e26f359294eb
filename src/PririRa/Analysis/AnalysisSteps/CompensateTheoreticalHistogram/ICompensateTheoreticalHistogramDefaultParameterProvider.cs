using System.Collections.Generic;

namespace PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// A provider for all the default parameters needed by the compensate theoretical histogram step.
    /// </summary>
    public interface ICompensateTheoreticalHistogramDefaultParameterProvider
    {
        /// <summary>
        /// The A-Peak reduction factor
        /// </summary>
        double APeakReductionFactor { get; }

        /// <summary>
        /// The compression curves.
        /// </summary>
        List<KeyValuePair<int, double>> CompressionCurves { get; }

        /// <summary>
        /// Gets the multi shot adjustment factors.
        /// </summary>
        /// <value>
        /// The multi shot adjustment factors.
        /// </value>
        List<KeyValuePair<int, double>> MultiShotAdjustmentFactors { get; }
    }
}

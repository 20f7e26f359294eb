/*
 * Declares two read-only defaults: APeakReductionFactor and CompressionCurves, a list of
 * int-to-double key-value pairs.
 */
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// The default parameters (normal case).
    /// </summary>
    public interface ICompensateTheoreticalHistogramDefaultParameterProvider
    {
        double APeakReductionFactor { get; }
        List<System.Collections.Generic.KeyValuePair<int, double>> CompressionCurves { get; }
    }
}

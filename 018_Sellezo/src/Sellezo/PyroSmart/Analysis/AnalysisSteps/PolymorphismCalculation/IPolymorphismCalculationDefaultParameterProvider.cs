/*
 * Declares nine read-only defaults. APeakReductionFactor and CompressionCurves match the
 * compensation provider by name. The rest are signal-to-noise, detection and insufficient-data
 * limits, plus two homopolymer settings.
 */
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation
{
    /// <summary>
    /// The default parameters (normal case).
    /// </summary>
    public interface IPolymorphismCalculationDefaultParameterProvider
    {
        double APeakReductionFactor { get; }

        double PolymorphismSignalToNoiseLimit { get; }

        bool UseAlternativeHomopolymerFrequencyCalculation { get; }

        int HomopolymerMultiplicity { get; }

        List<System.Collections.Generic.KeyValuePair<int, double>> CompressionCurves { get; }

        double InsufficientDataCalculationPercentage { get; }

        double InsufficientDataWarningPercentage { get; }

        double PeakDetectionLimit { get; }

        double AnalyzableTemplateSNLimit { get; }
    }
}

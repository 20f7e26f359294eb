using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    /// <summary>
    /// Parameters of the AQ calculate quality step: the variable position ones plus the pattern
    /// deviation limits and their stringency.
    /// </summary>
    public class AQCalculateQualityParameters : VariablePositionCalculateQualityParameters
    {
        public AQCalculateQualityParameters(IAQCalculateQualityDefaultParameterProvider defaultValues) : base(defaultValues)
        {
            PatternDeviationLimits = defaultValues.PatternDeviationLimits;
            PatternStringencyFactors = defaultValues.PatternStringencyFactors;
            PatternDeviationStringencyLevel = defaultValues.PatternDeviationStringencyLevel;
        }

        public ValuePair<double, double> PatternDeviationLimits { get; set; }

        public List<double> PatternStringencyFactors { get; set; }

        public StringencyValue PatternDeviationStringencyLevel { get; set; }

        /// <summary>
        /// The pattern deviation limits scaled by the factor of the stringency level, as
        /// GetStringencyAdaptedNormalizationLimits does for the normalization limits.
        /// </summary>
        public ValuePair<double, double> GetStringencyAdaptedPatternLimits()
        {
            var limits = new ValuePair<double, double>(PatternDeviationLimits.Value1, PatternDeviationLimits.Value2);
            if (PatternStringencyFactors != null && PatternStringencyFactors.Count == 3)
            {
                int i = PatternDeviationStringencyLevel == StringencyValue.Stringent ? 0 : PatternDeviationStringencyLevel == StringencyValue.Lenient ? 2 : 1;
                limits.Value1 = PatternDeviationLimits.Value1 * PatternStringencyFactors[i];
                limits.Value2 = PatternDeviationLimits.Value2 * PatternStringencyFactors[i];
            }
            return limits;
        }
    }
}

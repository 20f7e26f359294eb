using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation
{
    /// <summary>
    /// Adds no members; the type lets the methylation step take default values from an
    /// IMethylationCalculationDefaultParameterProvider.
    /// </summary>
    public class MethylationCalculationParameters : FrequencyCalculationParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MethylationCalculationParameters"/> class.
        /// </summary>
        /// <param name="defaultParameters">The default parameters.</param>
        public MethylationCalculationParameters(IMethylationCalculationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
        }

    }
}

using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    /// <summary>
    /// Parameters used by a polymorphism calculation (e.g. variable
    /// position analysis or genotyping analysis).
    /// </summary>
    public class GenotypeCalculationParameters :
        PolymorphismCalculationParameters
    {
        #region ctors

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GenotypeCalculationParameters"/> class.
        /// </summary>
        /// <param name="defaultParameters">Provider of default parameters.</param>
        public GenotypeCalculationParameters(
            IGenotypeCalculationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        { }
        #endregion
    }
}

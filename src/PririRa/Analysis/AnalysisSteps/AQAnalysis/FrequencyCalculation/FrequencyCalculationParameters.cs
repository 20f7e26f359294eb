/*
 * Extends the polymorphism calculation parameters with a flag that selects an alternative
 * homopolymer frequency calculation. The flag's starting value comes from the default provider.
 */
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// The parameters for a <see cref="FrequencyCalculationAnalysis"/>
    /// </summary>
    public class FrequencyCalculationParameters : PolymorphismCalculationParameters
    {
        #region Fields

        private bool useAlternativeHomopolymerFrequencyCalculation;

        #endregion

        #region Constructors

        /// <summary>
        /// Default providing constructor
        /// </summary>
        public FrequencyCalculationParameters(IFrequencyCalculationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            // If the provider is null, the flag keeps its default of false, and the null is still
            // passed to the base constructor.
            if (defaultParameters != null)
            {
                this.useAlternativeHomopolymerFrequencyCalculation = defaultParameters.UseAlternativeHomopolymerFrequencyCalculation;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Frequency is calculated in an alternative way
        /// </summary>
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return useAlternativeHomopolymerFrequencyCalculation; }
            set { useAlternativeHomopolymerFrequencyCalculation = value; }
        }
 
        #endregion
    }
}

using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// Contains the result from a <see cref="FrequencyCalculationAnalysis"/>
    /// </summary>
    public class FrequencyCalculationResult : PolymorphismCalculationResult
    {
        /// <summary>
        /// A reference to the histogram is also kept here, besides the one passed to the base.
        /// </summary>
        private TheoreticalHistogram theoreticalHistogram;

        #region Constructors

        /// <summary>
        /// This is the empty representation of this class
        /// </summary>
        public FrequencyCalculationResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
            this.theoreticalHistogram = theoreticalHistogram;
        }
        #endregion
    }
}

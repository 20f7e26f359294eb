/*
 * Defines an input type that inherits all its data from the polymorphism calculation input and
 * adds no members of its own.
 */
namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
    using PririRa.Analysis.Structures;

    public class FrequencyCalculationInData : PolymorphismCalculationInData
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public FrequencyCalculationInData(
            TheoreticalHistogram theoreticalHistogram,
            IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        { }
    }
}

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation
{
    using PririRa.Analysis;
    using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
    using PririRa.Analysis.Structures;

    /// <summary>
    /// Adds nothing to the frequency calculation input. It only passes the theoretical histogram
    /// and peak properties to the base constructor.
    /// </summary>
    public class MethylationCalculationInData : FrequencyCalculationInData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation.MethylationCalculationInData" /> class.
        /// </summary>
        /// <param name="theoreticalHistogram">Theoretical histogram.</param>
        /// <param name="peakProperties">Peak properties.</param>
        public MethylationCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        {
        }
    }
}

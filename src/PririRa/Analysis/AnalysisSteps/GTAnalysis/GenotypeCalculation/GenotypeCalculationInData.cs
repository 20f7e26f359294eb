namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
	using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
	using PririRa.Analysis.Structures;

	/// <summary>
	/// GenotypeCalculation analysis indata class
	/// </summary>
	public class GenotypeCalculationInData : PolymorphismCalculationInData
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="theoreticalHistogram"></param>
		/// <param name="peakProperties"></param>
		public GenotypeCalculationInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties )
			: base( theoreticalHistogram, peakProperties )
		{ }
	}
}

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.GenotypeCalculation
{
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
	using Sellezo.PyroSmart.Analysis.Structures;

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

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.GenotypeCalculation
{
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Utils;

	/// <summary>
	/// Result of calculating the frequency of a variable position
	/// </summary>
	public class FrequencyCalculationResult : PolymorphismCalculationResult
	{
		/// <summary>
		/// Kept alongside the copy handed to the base constructor; nothing in this class reads it.
		/// </summary>
		private TheoreticalHistogram m_theoreticalHistogram;

		/// <summary>
		/// Constructor of the result
		/// </summary>
		/// <param name="theoreticalHistogram"></param>
		public FrequencyCalculationResult( TheoreticalHistogram theoreticalHistogram ) : base( theoreticalHistogram )
		{
			this.m_theoreticalHistogram = theoreticalHistogram;
		}
	}
}

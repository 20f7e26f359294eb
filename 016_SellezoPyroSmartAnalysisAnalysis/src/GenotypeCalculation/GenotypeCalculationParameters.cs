namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.GenotypeCalculation
{
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
	using Sellezo.PyroSmart.Exceptions;
	using Sellezo.PyroSmart.Utils;

	/// <summary>
	/// Genotype calculation analysis step settings
	/// </summary>
	public class GenotypeCalculationParameters : PolymorphismCalculationParameters
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GenotypeCalculationParameters"/> class.
		/// </summary>
		/// <param name="defaultParameters">The <see cref="IGenotypeCalculationDefaultParameterProvider"/> default values.</param>
		public GenotypeCalculationParameters(IGenotypeCalculationDefaultParameterProvider defaultParameters)
			: base( defaultParameters )
		{ }
	}
}

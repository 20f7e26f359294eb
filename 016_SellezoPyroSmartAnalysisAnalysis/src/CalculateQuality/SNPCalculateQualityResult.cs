namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality
{
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Utils;

	/// <summary>
	/// Holds the results from a calculate SNP quality calculation
	/// </summary>
	public class SNPCalculateQualityResult : VariablePositionCalculateQualityResult
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SNPCalculateQualityResult"/> class.
		/// </summary>
		/// <param name="theoreticalHistogram">The theoretical histogram.</param>
		public SNPCalculateQualityResult( TheoreticalHistogram theoreticalHistogram ) : base( theoreticalHistogram ) { }
	}
}

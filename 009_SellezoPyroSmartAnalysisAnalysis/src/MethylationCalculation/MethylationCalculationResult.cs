/*
 * Holds a methylation calculation result, built on the AQ frequency calculation result for a
 * histogram and adding nothing of its own.
 */
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation
{
	public class MethylationCalculationResult : FrequencyCalculationResult
	{
		#region Construction

		public MethylationCalculationResult( TheoreticalHistogram theoreticalHistogram ) : base( theoreticalHistogram )
		{
		}

		#endregion
	}
}

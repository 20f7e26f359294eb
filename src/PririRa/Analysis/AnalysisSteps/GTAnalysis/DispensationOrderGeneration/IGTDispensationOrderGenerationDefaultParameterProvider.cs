/*
 * Adds a preferred blank order string to the general dispensation-order default parameters for the
 * GT analysis step.
 */
namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration
{
	public interface IGTDispensationOrderGenerationDefaultParameterProvider : PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration.IDispensationOrderGenerationDefaultParameterProvider
	{
		string PreferredBlankOrder { get; }
	}
}

using System;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
	/// <summary>
	/// Base for every method's output, so results can be told apart by which method and version
	/// made them.
	/// </summary>
	public interface IAnalysisMethodResult
	{
		// The version of the analysis method
		Version AnalysisMethodVersion { get; set; }

		// The name of the analysis method in use; for example "Polynomial Baseline Correction"
		string AnalysisMethodName { get; set; }
	}
}

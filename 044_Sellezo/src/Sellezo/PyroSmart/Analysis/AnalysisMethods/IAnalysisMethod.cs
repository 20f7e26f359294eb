/*
 * Contract for an analysis method, identified by its Version, that takes input data, parameters
 * and a result object and returns a result.
 */
using System;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
	public interface IAnalysisMethod
	{
        IAnalysisMethodResult Run(IAnalysisMethodInData inData, IAnalysisMethodParameters parameters, IAnalysisMethodResult analysisMethodResult);
        Version Version { get; }
	}
}

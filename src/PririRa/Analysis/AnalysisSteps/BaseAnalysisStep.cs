/*
 * Declares an analysis step class that implements IAnalysisStep; its body adds no members.
 */
#region Using Directives


using PririRa.Exceptions;
using PririRa.Analysis.Structures;
#endregion

namespace PririRa.Analysis.AnalysisSteps
{
	public class BaseAnalysisStep : IAnalysisStep
	{
	}
}

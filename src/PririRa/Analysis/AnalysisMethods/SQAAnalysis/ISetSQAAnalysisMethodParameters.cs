/*
 * Write-only configuration contract for the SQA method. Every member has only a setter, so values
 * passed in cannot be read back through this interface.
 */
using System.Resources;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
	public interface ISetSQAAnalysisMethodParameters : IAnalysisMethodParameters
	{
		int[] KnownDispensations { set; }

		double APeakReductionFactor { set; }

		bool PlusShiftCompensationOn { set; }

		bool MinusShiftCompensationOn { set; }

		bool StrictHomopolymerScoring { set; }

		int QualityWindowSize { set; }

		ValuePair<double, double> RluCutoffLimits { set; }
	}
}

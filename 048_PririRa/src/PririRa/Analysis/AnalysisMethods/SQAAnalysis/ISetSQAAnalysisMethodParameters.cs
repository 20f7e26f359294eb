using System.Resources;
using PririRa.Analysis.AnalysisSteps.GeneralAnalysisSteps.CreateHomopolymerScoreContainers;
using PririRa.Analysis.AnalysisSteps.PeakStatisticsAnalysis.CalculateStatistics;
using PririRa.Analysis.AnalysisSteps.PeakStatisticsAnalysis.GenerateButtons;
using PririRa.Analysis.AnalysisSteps.PeakStatisticsAnalysis.PlotGraphs;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Utils.Exceptions;
using PririRa.Utils.Structures;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
	/// <summary>
	/// Write-only counterpart: callers set these values but cannot read them back through this
	/// interface.
	/// </summary>
	public interface ISetSQAAnalysisMethodParameters : IAnalysisMethodParameters
	{
		int[] KnownDispensations { set; }

		double APeakReductionFactor { set; }

		bool PlusShiftCompensationOn { set; }

		bool MinusShiftCompensationOn { set; }

		bool StrictHomopolymerScoring { set; }

		int QualityWindowSize { set; }

		/// <summary>
		/// Lower and upper RLU signal cutoffs are passed together as one pair.
		/// </summary>
		ValuePair<double, double> RluCutoffLimits { set; }
	}
}

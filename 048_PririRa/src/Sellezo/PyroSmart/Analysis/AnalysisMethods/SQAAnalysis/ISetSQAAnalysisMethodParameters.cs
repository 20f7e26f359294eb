/*
 * Write-only counterpart to ISQAAnalysisMethodParameters. SQAAnalysisMethod.GetDefaultParameters
 * hands out its default parameter object through this interface, so callers can override
 * individual settings before passing the same object to Run.
 */
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    public interface ISetSQAAnalysisMethodParameters : IAnalysisMethodParameters
    {
        #region Properties
        int[] KnownDispensations { set; }
        double APeakReductionFactor { set; }
        bool PlusShiftCompensationOn { set; }
        bool MinusShiftCompensationOn { set; }
        bool StrictHomopolymerScoring { set; }
        int QualityWindowSize { set; }
        ValuePair<double, double> RluCutoffLimits { set; }
        #endregion
    }
}

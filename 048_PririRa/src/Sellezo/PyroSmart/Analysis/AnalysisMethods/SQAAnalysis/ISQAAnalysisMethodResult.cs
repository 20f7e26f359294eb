/*
 * Describes what an SQA run produces on top of the peak characterisation result: a basecalled
 * sequence, a classification histogram, drop-off functions, and the signal values after
 * normalisation, after compensation and after compensation with drop-off. It also gives counts of
 * good, uncertain and failed bases and dispensations, and a list of warnings.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    public interface ISQAAnalysisMethodResult : IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
    {
        #region Properties
        string BasecalledSequence { get; }
        Histogram Classification { get; }
        double[,] DropOffFunctions { get; }
        double NormAmp { get; }
        decimal[] GetNormalizedSignalValues();
        decimal[] GetCompensatedSignalValues();
        decimal[] GetCompensatedSignalValuesWithDropOff();
        int NrGoodBases { get; }
        int NrUncertainBases { get; }
        int NrFailedBases { get; }
        int NrOfGoodDispensations { get; }
        int NrOfUncertainDispensations { get; }
        int NrOfFailedDispensations { get; }
        List<Warning> WarningMessages { get; }
        #endregion
    }
}

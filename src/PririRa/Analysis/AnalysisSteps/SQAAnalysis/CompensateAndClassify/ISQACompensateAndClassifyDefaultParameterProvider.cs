/*
 * Declares a set of default settings as getter-only properties, so implementers supply the values
 * and callers read them without assigning through this interface.
 */
#region Using directives

using System.Collections.Generic;
using System.Xml.Serialization;
using MatlabWrapper;
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis;

#endregion


namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    public interface ISQACompensateAndClassifyDefaultParameterProvider
    {
        bool PlusShiftCompOn { get; }
        bool MinusShiftCompOn { get; }
        int PlusShiftCompLevel { get; }
        int MinusShiftCompLevel { get; }
        double OnePeakLimit { get; }
        int WindowStep { get; }
        int HighPeakFactor { get; }
        int GroupingWindowSize { get; }
        int MaxPeakMult { get; }
        int NrOfDispsFirstInterval { get; }
        double ShiftPercentage { get; }
        /// <summary>
        /// Having no setter does not make the list itself read-only: a caller can still change the
        /// contents of whatever list the implementer returns.
        /// </summary>
        List<double> ClassificationLevels { get; }
        int NrOfInsufficientDataDispensations { get; }
        double AnalyzableTemplateSNLimit { get; }
        double InsufficientDataWarningPercentage { get; }
    }
}

/*
 * Declares a write-only set of AQ analysis method parameters on top of IAnalysisMethodParameters.
 * Each member added here has only a setter, so code holding this interface can assign these
 * values, such as the ignore flags, stringency levels and cutoff limits, but cannot read them back
 * through these members.
 */
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    public interface ISetAQAnalysisMethodParameters : IAnalysisMethodParameters
    {
        int[] AnalyzePolymorphismIndices { set; }
        double APeakReductionFactor { set; }
        bool[] UserDefinedQualityPeaks { set; }
        bool[] UserDefinedScalePeaks { set; }
        bool SaveIgnoredWarnings { set; }
        bool IgnoreHighPreSequencingSignal { set; }
        bool IgnoreInitialBaselineDrift { set; }
        bool IgnoreLowSignalToNoiseRatio { set; }
        bool IgnorePossibleDispensationErrors { set; }
        bool IgnoreWidePeaks { set; }
        ValuePair<double, double> RluCutoffLimits { set; }
        StringencyValue PatternDeviationStringencyLevel { set; }
        StringencyValue NormalizationDeviationStringencyLevel { set; }
        double[] NonSpecificSignalSubstraction { set; }
    }
}

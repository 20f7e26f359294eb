/*
 * Declares the write-only settings a caller can change on a CpG analysis without handling the step
 * parameter objects directly. In CpGAnalysisParameters each setter is routed into one or more step
 * objects, so a value applies only to the step objects held when its setter runs.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Utils;

    public interface ISetCpGAnalysisMethodParameters : IAnalysisMethodParameters
    {
        int[] AnalyzePolymorphismIndices { set; }

        double APeakReductionFactor { set; }

        double[] NonSpecificSignalSubstraction { set; }

        ValuePair<double, double> BisulfiteConversionControlLimits { set; }

        bool SaveIgnoredWarnings { set; }

        bool IgnoreHighPreSequencingSignal { set; }

        bool IgnoreInitialBaselineDrift { set; }

        bool IgnoreLowSignalToNoiseRatio { set; }

        bool IgnorePossibleDispensationErrors { set; }

        bool IgnoreWidePeaks { set; }

        StringencyValue NormalizationDeviationStringencyLevel { set; }

        StringencyValue PatternDeviationStringencyLevel { set; }

        ValuePair<double, double> RLUCutOffLimits { set; }

        bool[] UserDefinedBisulfiteControls { set; }

        bool[] UserDefinedQualityPeaks { set; }

        bool[] UserDefinedScalePeaks { set; }
    }
}

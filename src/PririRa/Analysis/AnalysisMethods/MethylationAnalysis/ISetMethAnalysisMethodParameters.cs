using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    /// <summary>
    /// Interface for setting values in MethAnalysisMethodParameters.
    /// </summary>
    public interface ISetMethAnalysisMethodParameters : IAnalysisMethodParameters
    {
        /// <summary>
        /// Sets the bisulfite conversion control limits.
        /// </summary>
        ValuePair<double, double> BisulfiteConversionControlLimits { set; }

        /// <summary>
        /// Sets whether the controls are defined by the user.
        /// </summary>
        bool[] UserDefinedBisulfiteControls { set; }

        /// <summary>
        /// Sets the indices of the polymorphisms.
        /// </summary>
        int[] AnalyzePolymorphismIndices { set; }

        /// <summary>
        /// Sets the APeak reduction factor.
        /// </summary>
        double APeakReductionFactor { set; }

        /// <summary>
        /// Sets whether the quality peaks are defined by the user.
        /// </summary>
        bool[] UserDefinedQualityPeaks { set; }

        /// <summary>
        /// Sets whether the scale peaks are defined by the user.
        /// </summary>
        bool[] UserDefinedScalePeaks { set; }

        /// <summary>
        /// Sets whether to save the ignored warnings.
        /// </summary>
        bool SaveIgnoredWarnings { set; }

        /// <summary>
        /// Sets whether to ignore a high pre sequencing signal.
        /// </summary>
        bool IgnoreHighPreSequencingSignal { set; }

        /// <summary>
        /// Sets whether to ignore an inital baseline drift.
        /// </summary>
        bool IgnoreInitialBaselineDrift { set; }

        /// <summary>
        /// Sets whether to ignore a low signal to noise ratio.
        /// </summary>
        bool IgnoreLowSignalToNoiseRatio { set; }

        /// <summary>
        /// Sets whether to ignore possible dispensation errors.
        /// </summary>
        bool IgnorePossibleDispensationErrors { set; }

        /// <summary>
        /// Sets whether to ignore wide peaks.
        /// </summary>
        bool IgnoreWidePeaks { set; }

        /// <summary>
        /// Sets the RLU cut off limits.
        /// </summary>
        ValuePair<double, double> RLUCutOffLimits { set; }

        /// <summary>
        /// Sets the pattern deviation stringency level.
        /// </summary>
        StringencyValue PatternDeviationStringencyLevel { set; }

        /// <summary>
        /// Sets the normalization deviation stringency level.
        /// </summary>
        StringencyValue NormalizationDeviationStringencyLevel { set; }

        /// <summary>
        /// Sets the non specific signal subtraction.
        /// </summary>
        double[] NonSpecificSignalSubstraction { set; }
    }
}

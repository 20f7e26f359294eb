using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// Represents the result of the methylation analysis analysis.
    /// </summary>
    public interface IMethAnalysisResult : IAnalysisResult
    {
        /// <summary>
        /// Gets the methylation level.
        /// </summary>
        decimal MethylationLevel { get; }

        /// <summary>
        /// Gets the pattern deviation.
        /// </summary>
        double PatternDeviation { get; }

        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        double ScaleFactor { get;}

    }
}

using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    public interface ICpGAnalysisResult : IAnalysisResult
    {
        /// <summary>
        /// Gets the percentage value of methylation level in the percentage
        /// (e.g. value between 0 and 100).
        /// </summary>
        decimal MethylationLevel { get; }

        /// <summary>
        /// Gets the ratio between the scaled coverage of the pattern (n) and 
        /// the scaled theoretical histogram (n') (e.g. value between 0 and 1).
        /// </summary>
        /// <value>The ratio between the scaled coverage of the pattern (n) and
        /// the scaled theoretical histogram (n').</value>
        double PatternDeviation { get; }

        /// <summary>
        /// Gets the ratio between intensity of the signal (I) and the theoretically
        /// Ipredict(n') value: I/Ipredict(n').
        /// </summary>
        /// <value>The ratio between intensity of the signal (I) and
        /// the theoretically
        /// Ipredict(n') value: I/Ipredict(n').</value>
        double ScaleFactor { get; }
    }
}

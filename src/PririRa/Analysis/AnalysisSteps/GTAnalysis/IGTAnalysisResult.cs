/*
 * Extends the general analysis result with a settable genotype result and a read-only scale
 * factor.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    public interface IGTAnalysisResult : IAnalysisResult
    {
        GenotypeResult GenotypeResult { get; set; }
        double ScaleFactor { get; }
    }
}

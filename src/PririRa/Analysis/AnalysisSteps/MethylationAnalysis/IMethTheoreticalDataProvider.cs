/*
 * Adds the sequence before bisulfite treatment to the theoretical data contract.
 */
namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    public interface IMethTheoreticalDataProvider : ITheoreticalDataProvider
    {
        string SequenceBeforeBisulfiteTreatment { get; }
    }
}

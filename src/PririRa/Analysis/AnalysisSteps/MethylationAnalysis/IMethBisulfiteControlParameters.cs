/*
 * Groups the five bisulfite control settings with a boolean array of user-defined controls,
 * without inheriting either default-parameter provider.
 */
namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    public interface IMethBisulfiteControlParameters
    {
        int BisulfiteControlDispensationSpan { get; }
        char ForwardBisulfiteControl { get; }
        char ReverseBisulfiteControl { get; }
        char ForwardBisulfiteControlPosition { get; }
        char ReverseBisulfiteControlPosition { get; }

        bool[] UserDefinedBisulfiteControls { get; }
    }
}

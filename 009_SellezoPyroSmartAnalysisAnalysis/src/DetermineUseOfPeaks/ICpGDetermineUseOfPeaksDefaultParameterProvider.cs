using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// <para>Abstracts away hard values.</para>
    /// 
    /// <para>The purpose of this class is to make testing easier
    /// as well as giving some flexibility to the behavior in case defaults is changed.
    /// The provider also gives greater control over the values in the GUI.</para>
    /// </summary>
    public interface ICpGDetermineUseOfPeaksDefaultParameterProvider : IDetermineUseOfPeaksDefaultParameterProvider
    {
        /// <summary>
        /// Nucleotide dispensed as the bisulfite conversion control when the CpG sequence runs
        /// forward.
        /// </summary>
        char ForwardBisulfiteControl { get; }
        char ReverseBisulfiteControl { get; }
        /// <summary>
        /// Dispensation that a forward or reverse control may be placed at; see
        /// GetPossibleBisulfiteControlsPositions for the neighbour checks.
        /// </summary>
        char ForwardBisulfiteControlPosition { get; }
        char ReverseBisulfiteControlPosition { get; }
    }
}

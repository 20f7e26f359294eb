/*
 * Extends the generic dispensation-order defaults with a restart catch-up limit, the bisulfite
 * control settings also found in the peak-usage provider, and a preferred blank order for each
 * strand.
 */
using System;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration
{
    public interface IMethDispensationOrderGenerationDefaultParameterProvider : IDispensationOrderGenerationDefaultParameterProvider
    {
        int RestartCatchUpLimit { get; }
        int BisulfiteControlDispensationSpan { get; }
        Char ForwardBisulfiteControl { get; }
        Char ReverseBisulfiteControl { get; }
        Char ForwardBisulfiteControlPosition { get; }
        Char ReverseBisulfiteControlPosition { get; }
        /// <summary>
        /// Given as strings, one per direction, whereas each bisulfite control is a single
        /// character.
        /// </summary>
        String PreferredForwardBlankOrder { get; }
        String PreferredReverseBlankOrder { get; }
    }
}

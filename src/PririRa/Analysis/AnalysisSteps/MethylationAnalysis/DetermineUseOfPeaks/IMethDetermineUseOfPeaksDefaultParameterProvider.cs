/*
 * Extends the generic peak-usage defaults with methylation-specific bisulfite control settings:
 * one integer span and four characters.
 */
using System;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks
{
    public interface IMethDetermineUseOfPeaksDefaultParameterProvider : IDetermineUseOfPeaksDefaultParameterProvider
    {
        /* Bisulfite control parameters */
        int BisulfiteControlDispensationSpan { get; }
        /// <summary>
        /// The same five names recur in the dispensation-order provider and
        /// IMethBisulfiteControlParameters, so one implementing class can satisfy all three with
        /// single properties.
        /// </summary>
        Char ForwardBisulfiteControl { get; }
        Char ReverseBisulfiteControl { get; }
        /// <summary>
        /// Typed as a char like the control itself, not as a numeric index.
        /// </summary>
        Char ForwardBisulfiteControlPosition { get; }
        Char ReverseBisulfiteControlPosition { get; }
    }
}

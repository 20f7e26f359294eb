/*
 * Combines three existing default-parameter provider contracts into one for methylation quality
 * calculation, and adds a single bisulfite conversion setting on top of them.
 */
using System;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality
{
    public interface IMethCalculateQualityDefaultParameterProvider : IAQCalculateQualityDefaultParameterProvider, IVariablePositionCalculateQualityDefaultParameterProvider, ICalculateQualityDefaultParameterProvider
    {
        /// <summary>
        /// Both elements are doubles, and this interface does not fix their order or units.
        /// </summary>
        ValuePair<Double, Double> BisulfiteConversionControlLimits { get; }
    }
}

/*
 * Defines the defaults an AQ quality calculation reads: everything from the variable-position and
 * general quality providers, plus pattern stringency factors and pattern deviation settings.
 */
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    public interface IAQCalculateQualityDefaultParameterProvider : IVariablePositionCalculateQualityDefaultParameterProvider, ICalculateQualityDefaultParameterProvider
    {
        // AQ uses vp defaults because vp has a superset of its parameters
        List<double> PatternStringencyFactors { get; }

        StringencyValue PatternDeviationStringencyLevel { get; }
        /// <summary>
        /// A pair of doubles bounding pattern deviation; this declaration alone does not fix which
        /// value is lower.
        /// </summary>
        ValuePair<double, double> PatternDeviationLimits { get; }
    }
}

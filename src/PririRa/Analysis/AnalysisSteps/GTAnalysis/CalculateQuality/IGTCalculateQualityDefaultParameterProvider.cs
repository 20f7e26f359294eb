/*
 * Declares the default parameters for the GT quality calculation by adding two pairs of double
 * limits, a list of stringency factors and a genotype quality stringency level to the
 * variable-position quality defaults.
 */
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Utils;
using System.Collections.Generic;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    public interface IGTCalculateQualityDefaultParameterProvider : IVariablePositionCalculateQualityDefaultParameterProvider
	{
		ValuePair<double, double> QDiffLimits { get; }
		ValuePair<double, double> QScoreLimits { get; }
		List<double> GenotypingStringencyFactors { get; }
        StringencyValue GenotypeQualityStringencyLevel { get; }
    }
}

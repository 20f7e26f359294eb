/*
 * Declares write-only settings for this analysis method: which polymorphisms to analyze, which
 * peaks to use for quality and scaling, which warnings to ignore, and RLU cutoff, stringency and
 * signal-subtraction values.
 */
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
	/// <summary>
	/// Every member has only a setter, so values cannot be read back through this interface.
	/// </summary>
	public interface ISetGTAnalysisMethodParameters : IAnalysisMethodParameters
	{
		int[] AnalyzePolymorphismIndices { set; }

		double APeakReductionFactor { set; }

		bool[] UserDefinedQualityPeaks { set; }

		bool[] UserDefinedScalePeaks { set; }

		bool SaveIgnoredWarnings { set; }

		bool IgnoreHighPreSequencingSignal { set; }

		bool IgnoreInitialBaselineDrift { set; }

		bool IgnoreLowSignalToNoiseRatio { set; }

		bool IgnorePossibleDispensationErrors { set; }

		bool IgnoreWidePeaks { set; }

		ValuePair<double, double> RluCutoffLimits { set; }

		StringencyValue GenotypeQualityStringencyLevel { set; }

		StringencyValue NormalizationDeviationStringencyLevel { set; }

		double[] NonSpecificSignalSubstraction { set; }
	}
}

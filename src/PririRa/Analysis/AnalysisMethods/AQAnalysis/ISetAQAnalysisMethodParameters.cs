using PririRa.Analysis.AnalysisSteps;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
	/// <summary>
	/// Set all the parameters for a PyroQ&trade; AQ analysis.
	/// </summary>
	public interface ISetAQAnalysisMethodParameters : IAnalysisMethodParameters
	{
        /// <summary>
        /// Set the indices of the polymorphisms being analyzed. This is a list of indices where the first entry is 1.
        /// </summary>
        int[] AnalyzePolymorphismIndices
        {
            // Indices are 1-based: the first polymorphism is 1, so an index of 0 refers to no
            // site.
            set;
        }
        /// <summary>
		/// Set the A peak reduction factor.
		/// </summary>
		double APeakReductionFactor
		{
			// Only a setter is exposed; the current value is not readable through this interface.
			set;
		}

		/// <summary>
		/// Set the  array (1 bit for each nucleotide in dispensation order) that defines if its peak should be used or not to calculate the sequencing quality. Also the polymorphisms might be checked.
		/// </summary>
		bool[] UserDefinedQualityPeaks
		{
			// One entry per dispensed nucleotide, so the array length should match the
			// dispensation order.
			set;
		}

        /// <summary>
        /// Set the array (1 bit for each nucleotide in dispensation order) that defines if its peak should be used or not to calculate scaling, baseline and strength.
        /// </summary>
        bool[] UserDefinedScalePeaks
        {
            // One entry per dispensed nucleotide, as for quality peaks; selects peaks for scaling,
            // baseline and strength separately from quality.
            set;
        }

		/// <summary>
		/// Set the flag that indicates if comparison warnings should be also shown, when the first result was ignored.
		/// </summary>
		bool SaveIgnoredWarnings
		{
			set;
		}

		/// <summary>
		/// Set the flag that determines if high pre-sequencing signal warnings should be ignored.
		/// </summary>
		bool IgnoreHighPreSequencingSignal
		{
			set;
		}

		/// <summary>
		/// Set the flag that determines if initial baseline drift warnings should be ignored.
		/// </summary>
		bool IgnoreInitialBaselineDrift
		{
			set;
		}

		/// <summary>
		/// Set the flag that determines if low signal to noise ratio warnings should be ignored.
		/// </summary>
		bool IgnoreLowSignalToNoiseRatio
		{
			set;
		}

		/// <summary>
		/// Set the flag that determines if possible dispensation warnings should be ignored.
		/// </summary>
		bool IgnorePossibleDispensationErrors
		{
			set;
		}

		/// <summary>
		/// Set the flag that determines if wide peaks warnings should be ignored.
		/// </summary>
		bool IgnoreWidePeaks
		{
			set;
		}

		/// <summary>
		/// Set the aRLU cutoff limits.
		/// </summary>
		ValuePair<double, double> RluCutoffLimits
		{
			// A pair of limits, one lower and one upper cutoff.
			set;
		}

		/// <summary>
		/// Set the pattern deviation stringency level.
		/// </summary>
		StringencyValue PatternDeviationStringencyLevel
		{
			set;
		}

		/// <summary>
		/// Set the normalization deviation stringency level.
		/// </summary>
		StringencyValue NormalizationDeviationStringencyLevel
		{
			set;
		}

		/// <summary>
		/// Set the non-specific signal subtraction.
		/// </summary>
		double[] NonSpecificSignalSubstraction
		{
			// An array of values; its length is not checked by this interface.
			set;
		}
	}
}

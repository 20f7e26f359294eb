/*
 * Supplies default analysis parameters for the Q24 GT analysis by implementing many step-specific
 * provider interfaces in one class. Each getter reads its value from one of several settings
 * objects through their Value property on each access, and this class keeps no state of its own,
 * so the getters can be called in any order. Most getters pass a single setting through unchanged.
 * Some pair a check or uncertain limit with a fail limit in a ValuePair. Others reshape a flat
 * list of numbers into peak-position keyed pairs and return null when the list has the wrong
 * length.
 */
using System.Collections.Generic;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.GTAnalysis;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
	/// <summary>
	/// Default parameters to use if one cannot or should not retrieve the values from resources or file.
	/// Usually, one would return the values from these methods when the method for retrieving the
	/// parameter value from its usual source (resources or file) failed.
	/// </summary>
	public class GTDefaultParametersQ24
		: IGTCalculateQualityDefaultParameterProvider
		, ICreateTheoreticalHistogramDefaultParameterProvider
		, ICalculateQualityDefaultParameterProvider
		, IVariablePositionCalculateQualityDefaultParameterProvider
		, IMeasureBaseLineDefaultParameterProvider
		, IGTDefaultParameterProvider
		, IComputeScaleAndDropOffDefaultParameterProvider
		, IPeakCharacterisationDefaultParameterProvider
		, IPolymorphismCalculationDefaultParameterProvider
		, IGenotypeCalculationDefaultParameterProvider
		, IPeakStatisticsDefaultParameterProvider
		, IParseSequenceDefaultParameterProvider
		, IDispensationOrderGenerationDefaultParameterProvider
		, IGTDispensationOrderGenerationDefaultParameterProvider
		, ICompensateTheoreticalHistogramDefaultParameterProvider
		, IDetermineUseOfPeaksDefaultParameterProvider
	{
		#region Default parameters from InitialAnalysisSteps (Q24 version)

		/// <summary>
		/// The getters in this region all delegate to
		/// InitialStepsApplicationScopedParametersQ24.Value. Nothing is cached here, so each
		/// property access reads the settings object again.
		/// </summary>
		public int DefaultIntervalLength
		{
			get { return InitialStepsApplicationScopedParametersQ24.Value.DefaultIntervalLength; }
		}
		public int StartMoment
		{
			get { return InitialStepsApplicationScopedParametersQ24.Value.StartMoment; }
		}
		public int StopMoment
		{
			get { return InitialStepsApplicationScopedParametersQ24.Value.StopMoment; }
		}
		public int BaselineDriftInterpolationRange
		{
			get { return InitialStepsApplicationScopedParametersQ24.Value.BaselineDriftInterpolationRange; }
		}
		public int IntegrationInterval
		{
			get { return InitialStepsApplicationScopedParametersQ24.Value.IntegrationInterval; }
		}
		public double SignalToNoiseLimit
		{
			get { return InitialStepsApplicationScopedParametersQ24.Value.SignalToNoiseLimit; }
		}
		public double EndFactor
		{
			get { return InitialStepsApplicationScopedParametersQ24.Value.EndFactor; }
		}

		#endregion

		#region Default parameters from GTAnalysis (Q24 version)

		/// <summary>
		/// Unlike most GT defaults below, this factor and the RLU cutoff limits come from the
		/// user-scoped analysis settings rather than the application-scoped ones.
		/// </summary>
		public double APeakReductionFactor
		{
			get { return GTUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor; }
		}

		/// <summary>
		/// The curves/factors as to how they grow from zero to MaxPeakHeight.
		/// Format: &lt;Key, Value&gt; = &lt;Peak position, Factor&gt;
		/// </summary>
		public List<KeyValuePair<int, double>> CompressionCurves
		{
			// Turns the seven-element settings list into position/factor pairs. The first six
			// entries get keys 0 through 5, and the seventh gets key 1000 rather than 6. For
			// example, [a, b, c, d, e, f, g] becomes (0,a), (1,b), (2,c), (3,d), (4,e), (5,f),
			// (1000,g). A new list is built on each call, so a caller that adds or removes pairs
			// does not change the settings list.
			get
			{
				List<double> cc;

				cc = VarPosApplicationScopedParametersQ24.Value.CompressionCurves;
				// The null test comes first so that Count is never read on a null list through
				// short-circuit evaluation. Any length other than seven, such as six or eight,
				// falls through to return null instead of being truncated or padded, so callers
				// must handle a null result.
				if (cc != null && cc.Count == 7) {
					List<KeyValuePair<int, double>> ccTuples = new List<KeyValuePair<int, double>>();
					ccTuples.Add(new KeyValuePair<int, double>(0, cc[0]));
					ccTuples.Add(new KeyValuePair<int, double>(1, cc[1]));

					ccTuples.Add(new KeyValuePair<int, double>(2, cc[2]));
					ccTuples.Add(new KeyValuePair<int, double>(3, cc[3]));
					ccTuples.Add(new KeyValuePair<int, double>(4, cc[4]));
					ccTuples.Add(new KeyValuePair<int, double>(5, cc[5]));
					// The last entry is deliberately keyed 1000 and not 6, which leaves no pair
					// for position 6 itself.
					ccTuples.Add(new KeyValuePair<int, double>(1000, cc[6]));

					return ccTuples;
				}
				return null;
			}
		}
		/// <summary>
		/// Same reshaping idea as CompressionCurves, but with five entries and keys starting at 2.
		/// For example, [p, q, r, s, t] becomes (2,p), (3,q), (4,r), (5,s), (1000,t). No pairs are
		/// produced for keys 0 or 1.
		/// </summary>
		public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
		{
			get
			{
				List<double> msaf = VarPosApplicationScopedParametersQ24.Value.MultiShotAdjustmentFactors;
				// Exactly five values are required. A null list or any other count returns null
				// rather than a partial list.
				if (msaf != null && msaf.Count == 5) {
					List<KeyValuePair<int, double>> msafTuples = new List<KeyValuePair<int, double>>();
					msafTuples.Add(new KeyValuePair<int, double>(2, msaf[0]));
					msafTuples.Add(new KeyValuePair<int, double>(3, msaf[1]));
					msafTuples.Add(new KeyValuePair<int, double>(4, msaf[2]));
					msafTuples.Add(new KeyValuePair<int, double>(5, msaf[3]));
					msafTuples.Add(new KeyValuePair<int, double>(1000, msaf[4]));

					return msafTuples;
				}
				return null;
			}
		}
		public int MaxPeakHeightForQualityPeaks
		{
			get { return VarPosApplicationScopedParametersQ24.Value.MaxPeakHeightForQualityPeaks; }
		}
		public double MaxPeakHeight
		{
			get { return VarPosApplicationScopedParametersQ24.Value.MaxPeakHeight; }
		}
		public int NrOfIncludedQualityPeaksAfterVariableRegion
		{
			get { return VarPosApplicationScopedParametersQ24.Value.NrOfIncludedQualityPeaksAfterVariableRegion; }
		}

		public int MinimumNumberOfPeaksInWindow
		{
			get { return VarPosApplicationScopedParametersQ24.Value.MinimumNumberOfPeaksInWindow; }
		}

		/// <summary>
		/// The dispensation-related getters read from GTUserScopedDispensationSpecificParameters,
		/// whose name carries no Q24 suffix, unlike most other sources in this class.
		/// </summary>
		public int ShortestDistanceBetweenBlanks
		{
			get { return GTUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; }
		}

		public string PreferredBlankOrder
		{
			get { return GTUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder; }
		}

		/// <summary>
		/// The same setting also feeds NrOfReferencePeaksLimits further down. Changing it therefore
		/// moves that derived limit as well.
		/// </summary>
		public int MinimalNumberOfConstantPeaks
		{
			get { return GTUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks; }
		}
		public int MaximalNumberOfTrailingConstantPeaks
		{
			get { return GTUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks; }
		}
		/// <summary>
		/// The getters from here onward that name GTApplicationScopedParametersQ24 read the
		/// application-scoped GT settings. Each is a plain pass-through with no range check.
		/// </summary>
		public int MaxReferencePeakMultiplicity
		{
			get { return GTApplicationScopedParametersQ24.Value.MaxReferencePeakMultiplicity; }
		}
		public int MinPeakMultiplicityForDoubleDispensation
		{
			get { return GTApplicationScopedParametersQ24.Value.MinPeakMultiplicityForDoubleDispensation; }
		}
		public int MaxNrOfOutOfPhaseAlleles
		{
			get { return GTApplicationScopedParametersQ24.Value.MaxNrOfOutOfPhaseAlleles; }
		}
		public int DispensationOrderLengthWarningLimit
		{
			get { return GTApplicationScopedParametersQ24.Value.DispensationOrderLengthWarningLimit; }
		}
		public int LongOutOfPhaseStretchLimit
		{
			get { return GTApplicationScopedParametersQ24.Value.LongOutOfPhaseStretchLimit; }
		}
		public int NrOfUniqueDispensationInLongInDels
		{
			get { return GTApplicationScopedParametersQ24.Value.NrOfUniqueDispensationInLongInDels; }
		}
		public int InDelHomopolymerWarningLimit
		{
			get { return GTApplicationScopedParametersQ24.Value.InDelHomopolymerWarningLimit; }
		}
		/// <summary>
		/// The curves/factors as to how they grow from zero to MaxPeakHeight.
		/// Format: &lt;Key, Value&gt; = &lt;Peak position, Factor&gt;
		/// </summary>
		public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
		{
			// Applies the same seven-to-pairs mapping as CompressionCurves, with keys 0–5 and then
			// 1000, but takes its source list from the GT application settings. It returns null
			// unless exactly seven values are present.
			get
			{
				List<double> curve;

				curve = GTApplicationScopedParametersQ24.Value.LowerPeakErrorToleranceCurves;
				if (curve != null && curve.Count == 7) {
					List<KeyValuePair<int, double>> curveTuples = new List<KeyValuePair<int, double>>();
					curveTuples.Add(new KeyValuePair<int, double>(0, curve[0]));
					curveTuples.Add(new KeyValuePair<int, double>(1, curve[1]));

					curveTuples.Add(new KeyValuePair<int, double>(2, curve[2]));
					curveTuples.Add(new KeyValuePair<int, double>(3, curve[3]));
					curveTuples.Add(new KeyValuePair<int, double>(4, curve[4]));
					curveTuples.Add(new KeyValuePair<int, double>(5, curve[5]));
					curveTuples.Add(new KeyValuePair<int, double>(1000, curve[6]));

					return curveTuples;
				}
				return null;
			}
		}
		/// <summary>
		/// The curves/factors as to how they grow from zero to MaxPeakHeight.
		/// Format: &lt;Key, Value&gt; = &lt;Peak position, Factor&gt;
		/// </summary>
		public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
		{
			// Mirrors LowerPeakErrorToleranceCurves and reads the matching higher-tolerance list.
			// The null-on-wrong-length rule is the same, and a fresh list is built per call.
			get
			{
				List<double> curve;

				curve = GTApplicationScopedParametersQ24.Value.HigherPeakErrorToleranceCurves;
				if (curve != null && curve.Count == 7) {
					List<KeyValuePair<int, double>> curveTuples = new List<KeyValuePair<int, double>>();
					curveTuples.Add(new KeyValuePair<int, double>(0, curve[0]));
					curveTuples.Add(new KeyValuePair<int, double>(1, curve[1]));

					curveTuples.Add(new KeyValuePair<int, double>(2, curve[2]));
					curveTuples.Add(new KeyValuePair<int, double>(3, curve[3]));
					curveTuples.Add(new KeyValuePair<int, double>(4, curve[4]));
					curveTuples.Add(new KeyValuePair<int, double>(5, curve[5]));
					curveTuples.Add(new KeyValuePair<int, double>(1000, curve[6]));

					return curveTuples;
				}
				return null;
			}
		}

		/// <summary>
		/// The ValuePair order is significant. The first element is the uncertain limit and the
		/// second is the fail limit, and consumers read them by position.
		/// </summary>
		public ValuePair<double, double> PolymorphismSignalToNoiseLimits
		{
			get
			{
				return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.SNPSignalToNoiseUncertainLimit,
													 GTApplicationScopedParametersQ24.Value.SNPSignalToNoiseFailLimit);
			}
		}
		/// <summary>
		/// Check limit first, fail limit second, following the same positional convention as the
		/// other limit pairs.
		/// </summary>
		public ValuePair<double, double> NormalizationDeviationLimits
		{
			get
			{
				return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.NormalizationDeviationCheckLimit,
													 GTApplicationScopedParametersQ24.Value.NormalizationDeviationFailLimit);
			}
		}
		public ValuePair<double, double> TemplateNoiseDeviationLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationFailLimit);
			}
		}
		/// <summary>
		/// Also check limit first and fail limit second, but read from the user-scoped analysis
		/// settings rather than application-scoped ones.
		/// </summary>
		public ValuePair<double, double> RluCutoffLimits
		{
			get
			{
				return new ValuePair<double, double>(GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit,
													 GTUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit
													);
			}
		}

		/// <summary>
		/// The SPF limit pairs in this group, polymorphism and surrounding, come from the
		/// variable-position settings, each given as a check limit followed by a fail limit.
		/// </summary>
		public ValuePair<double, double> PolymorphismSpfLimits
		{
			get
			{
				return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfCheckLimit,
													 VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfFailLimit);
			}
		}

		/// <summary>
		/// This is a single factor kept separate from the SurroundingSpfLimits pair that follows.
		/// No combination of the two happens here.
		/// </summary>
		public double SurroundingSpfInDelFactor
		{
			get { return VarPosApplicationScopedParametersQ24.Value.SurroundingSpfInDelFactor; }
		}
		public ValuePair<double, double> SurroundingSpfLimits
		{
			get
			{
				return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.SurroundingSpfCheckLimit,
													 VarPosApplicationScopedParametersQ24.Value.SurroundingSpfFailLimit);
			}
		}

		public double SurroundingScoreInDelFactor
		{
			get { return VarPosApplicationScopedParametersQ24.Value.SurroundingScoreInDelFactor; }
		}
		public ValuePair<double, double> SurroundingScoreLimits
		{
			get
			{
				return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.SurroundingScoreCheckLimit,
													 VarPosApplicationScopedParametersQ24.Value.SurroundingScoreFailLimit);
			}
		}


		/// <summary>
		/// This is the only limit pair derived rather than copied. The first element is the minimal
		/// number of constant peaks minus one, computed in int and then widened to double, and the
		/// second is fixed at 0.0. For example, a setting of 3 gives (2.0, 0.0), and a setting of 0
		/// gives (-1.0, 0.0).
		/// </summary>
		public ValuePair<double, double> NrOfReferencePeaksLimits
		{
			get
			{
				return new ValuePair<double, double>(GTUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1, 0.0);
			}
		}
		public ValuePair<double, double> ReferencePeakPatternLimits
		{
			get
			{
				return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternCheckLimit,
													 VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternFailLimit);
			}
		}

		/// <summary>
		/// The percentage and the count thresholds for the overall SPF warning are two independent
		/// settings, each returned as is.
		/// </summary>
		public double NumberOfSpfPercentageForOverallWarning
		{
			get { return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfPercentageForOverallWarning; }
		}
		public double NumberOfSpfForOverallWarning
		{
			get { return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfForOverallWarning; }
		}

		/// <summary>
		/// The quality limit pairs from here to OverallBaselineDriftLimits read the general
		/// application settings, each as a check limit followed by a fail limit.
		/// </summary>
		public ValuePair<double, double> QNormLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.QNormCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.QNormFailLimit);
			}
		}
		public ValuePair<double, double> QDropOffLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.QDropOffCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.QDropOffFailLimit);
			}
		}
		public ValuePair<double, double> SubstratePeaksLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.SubstratePeakCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.SubstratePeakFailLimit);
			}
		}

		/// <summary>
		/// This is a single limit rather than a pair. It is read from the same general settings as
		/// SubstratePeaksLimits.
		/// </summary>
		public double SubstratePeakSNLimit
		{
			get { return GeneralApplicationScopedParametersQ24.Value.SubstratePeakSNLimit; }
		}


		public ValuePair<double, double> MeanPeakWidthLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthFailLimit);
			}
		}

		public ValuePair<double, double> DispensationErrorLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.DispensationErrorCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.DispensationErrorFailLimit);
			}
		}

		public ValuePair<double, double> MissingPeaksInCycleLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleFailLimit);
			}
		}

		public ValuePair<double, double> OverallBaselineDriftLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftCheckLimit,
													 GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftFailLimit);
			}
		}

		/// <summary>
		/// The stringency factors for genotyping.
		/// </summary>
		public List<double> GenotypingStringencyFactors
		{
			// Unlike the curve getters above, this list is passed through with no null check, no
			// length check and no reshaping into keyed pairs.
			get { return VarPosApplicationScopedParametersQ24.Value.GenotypingStringencyFactors; }
		}

		/// <summary>
		/// Read from the same variable-position settings as GenotypingStringencyFactors, but
		/// returned as a separate property.
		/// </summary>
		public StringencyValue GenotypeQualityStringencyLevel
		{
			get { return VarPosApplicationScopedParametersQ24.Value.GenotypeQualityStringencyLevel; }
		}

		/// <summary>
		/// Passed through directly like GenotypingStringencyFactors, with no validation of its
		/// length or contents.
		/// </summary>
		public List<double> NormalizationStringencyFactors
		{
			get { return VarPosApplicationScopedParametersQ24.Value.NormalizationStringencyFactors; }
		}

		public StringencyValue NormalizationDeviationStringencyLevel
		{
			get { return VarPosApplicationScopedParametersQ24.Value.NormalizationDeviationStringencyLevel; }
		}

		/// <summary>
		/// The missing-peak detection limit and the noise and height factors below are single
		/// values taken straight from the general settings.
		/// </summary>
		public double MissingPeaksInCycleDetectionLimit
		{
			get { return GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleDetectionLimit; }
		}

		public double MinNoiseFactorType1
		{
			get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType1; }
		}

		public double MinNoiseFactorType2
		{
			get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType2; }
		}

		public double MinHeightFactor
		{
			get { return GeneralApplicationScopedParametersQ24.Value.MinHeightFactor; }
		}

		/// <summary>
		/// The Ignore flags and SaveIgnoredWarnings are plain booleans copied from the general
		/// settings on each access.
		/// </summary>
		public bool IgnoreHighPreSequencingSignal
		{
			get { return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal; }
		}

		public bool SaveIgnoredWarnings
		{
			get { return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings; }
		}

		public bool IgnoreLowSignalToNoiseRatio
		{
			get { return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio; }
		}

		public bool IgnoreInitialBaselineDrift
		{
			get { return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift; }
		}

		public bool IgnorePossibleDispensationErrors
		{
			get { return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors; }
		}

		public bool IgnoreWidePeaks
		{
			get	{ return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks; }
		}

		/// <summary>
		/// The first element is the uncertain limit and the second is the fail limit, as with the
		/// other GT-specific pairs.
		/// </summary>
		public ValuePair<double, double> QDiffLimits
		{
			get
			{
				return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.QDiffUncertainLimit,
													 GTApplicationScopedParametersQ24.Value.QDiffFailLimit);
			}
		}
		/// <summary>
		/// The Q-score limits follow the same uncertain-then-fail order and read the same GT
		/// settings object as QDiffLimits.
		/// </summary>
		public ValuePair<double, double> QScoreLimits
		{
			get
			{
				return new ValuePair<double, double>(GTApplicationScopedParametersQ24.Value.QScoreUncertainLimit,
													 GTApplicationScopedParametersQ24.Value.QScoreFailLimit);
			}
		}

		/// <summary>
		/// The homopolymer flag and multiplicity are independent pass-through values. Nothing here
		/// ties one to the other.
		/// </summary>
		public bool UseAlternativeHomopolymerFrequencyCalculation
		{
			get	{ return GTApplicationScopedParametersQ24.Value.UseAlternativeHomopolymerFrequencyCalculation; }
		}
		public int HomopolymerMultiplicity
		{
			get { return GTApplicationScopedParametersQ24.Value.HomopolymerMultiplicity; }
		}
		/// <summary>
		/// Returns the single SNPSignalToNoiseLimit setting. This is a different setting from the
		/// uncertain and fail pair returned by PolymorphismSignalToNoiseLimits.
		/// </summary>
		public double PolymorphismSignalToNoiseLimit
		{
			get
			{
				return GTApplicationScopedParametersQ24.Value.SNPSignalToNoiseLimit;
			}
		}
		

		/// <summary>
		/// The dispensation count comes from the general settings, while the warning percentage
		/// just below comes from the GT settings.
		/// </summary>
		public int NrOfInsufficientDataDispensations
		{
			get { return GeneralApplicationScopedParametersQ24.Value.NrOfInsufficientDataDispensations; }
		}
		public double InsufficientDataWarningPercentage
		{
			get { return GTApplicationScopedParametersQ24.Value.InsufficientDataWarningPercentage; }
		}

		/// <summary>
		/// The template signal-to-noise limit and the peak detection limit are read from the
		/// variable-position settings.
		/// </summary>
		public double AnalyzableTemplateSNLimit
		{
			get { return VarPosApplicationScopedParametersQ24.Value.AnalyzableTemplateSNLimit; }
		}

		public double PeakDetectionLimit
		{
			get { return VarPosApplicationScopedParametersQ24.Value.PeakDetectionLimit; }
		}

		/// <summary>
		/// This is the only getter reading GTMethodApplicationScopedParameters, and it exposes a
		/// boolean named like the PeakStatistics analysis step.
		/// </summary>
		public bool PeakStatistics
		{
			get { return GTMethodApplicationScopedParameters.Value.PeakStatistics; }
		}

		#endregion
	}
}

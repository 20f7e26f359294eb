/*
 * Supplies default analysis parameters by reading them from several settings holders, each reached
 * through its static Value property at the moment a getter is called, so nothing is cached. Most
 * properties pass a single setting straight through. Four curve properties turn a flat list of
 * doubles into integer-keyed pairs, and return null unless the list has exactly the expected
 * number of entries. Paired-limit properties build a new ValuePair on every read, holding two
 * related settings (check or uncertain first, fail second), and one pair is computed from a count
 * rather than read directly.
 */
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// Declares no fields of its own, so every value comes from the settings holders at the time it
    /// is read, and two instances always return the same values.
    /// </summary>
    public class AQDefaultParametersPyro4v4 : IAQDefaultParameterProvider
    {
        /// <summary>
        /// These initial-step values come from InitialStepsApplicationScopedParametersPyro4 and are
        /// returned exactly as stored, with no range or sanity checks here.
        /// </summary>
        public int DefaultIntervalLength { get { return InitialStepsApplicationScopedParametersPyro4.Value.DefaultIntervalLength; } }
        public int StartMoment { get { return InitialStepsApplicationScopedParametersPyro4.Value.StartMoment; } }
        public int StopMoment { get { return InitialStepsApplicationScopedParametersPyro4.Value.StopMoment; } }
        public int BaselineDriftInterpolationRange { get { return InitialStepsApplicationScopedParametersPyro4.Value.BaselineDriftInterpolationRange; } }
        public int IntegrationInterval { get { return InitialStepsApplicationScopedParametersPyro4.Value.IntegrationInterval; } }
        public double SignalToNoiseLimit { get { return InitialStepsApplicationScopedParametersPyro4.Value.SignalToNoiseLimit; } }
        public double EndFactor { get { return InitialStepsApplicationScopedParametersPyro4.Value.EndFactor; } } 

        /// <summary>
        /// This reduction factor is the only value here taken from
        /// AQUserScopedAnalysisSpecificParametersPyro4 other than the two RLU cutoff limits further
        /// down.
        /// </summary>
        public double APeakReductionFactor { get { return AQUserScopedAnalysisSpecificParametersPyro4.Value.APeakReductionFactor; } }
        /// <summary>
        /// Returns a newly built list on every read, so changing the result does not change the
        /// stored list; the source is the v4 variable-position settings.
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get
            {
                List<double> temp = VarPosApplicationScopedParametersPyro4v4.Value.CompressionCurves;

                // The list must hold exactly seven values: null, six or eight entries all give
                // null instead of a partial or trimmed curve, so callers must handle a null
                // result.
                if (temp != null && temp.Count == 7)
                {
                    List<KeyValuePair<int, double>> output = new List<KeyValuePair<int, double>>();

                    // The first six values are keyed by their own index 0 to 5. For example, a
                    // stored list [a, b, c, d, e, f, g] becomes (0,a), (1,b), (2,c), (3,d), (4,e),
                    // (5,f), (1000,g).
                    output.Add(new KeyValuePair<int, double>(0, temp[0]));
                    output.Add(new KeyValuePair<int, double>(1, temp[1]));
                    output.Add(new KeyValuePair<int, double>(2, temp[2]));
                    output.Add(new KeyValuePair<int, double>(3, temp[3]));
                    output.Add(new KeyValuePair<int, double>(4, temp[4]));
                    output.Add(new KeyValuePair<int, double>(5, temp[5]));
                    // The seventh value is keyed 1000 instead of 6, so the keys jump from 5 to
                    // 1000; code that looks up entries by key, or assumes consecutive keys, has to
                    // allow for this gap.
                    output.Add(new KeyValuePair<int, double>(1000, temp[6]));

                    return output;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Uses the same scheme as CompressionCurves but with five stored values and keys starting
        /// at 2; there are no entries for keys 0 or 1.
        /// </summary>
        public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
        {
            get
            {
                List<double> temp = VarPosApplicationScopedParametersPyro4v4.Value.MultiShotAdjustmentFactors;

                // Anything other than exactly five stored values, including a missing list, gives
                // null.
                if (temp != null && temp.Count == 5)
                {
                    List<KeyValuePair<int, double>> output = new List<KeyValuePair<int, double>>();

                    // Stored values map as [a, b, c, d, e] to (2,a), (3,b), (4,c), (5,d),
                    // (1000,e); again the last key jumps from 5 to 1000.
                    output.Add(new KeyValuePair<int, double>(2, temp[0]));
                    output.Add(new KeyValuePair<int, double>(3, temp[1]));
                    output.Add(new KeyValuePair<int, double>(4, temp[2]));
                    output.Add(new KeyValuePair<int, double>(5, temp[3]));
                    output.Add(new KeyValuePair<int, double>(1000, temp[4]));

                    return output;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// These four limits are passed through from the v4 variable-position settings; the first
        /// and third are integers, while MaxPeakHeight is a double.
        /// </summary>
        public int MaxPeakHeightForQualityPeaks { get { return VarPosApplicationScopedParametersPyro4v4.Value.MaxPeakHeightForQualityPeaks; } }
        public double MaxPeakHeight { get { return VarPosApplicationScopedParametersPyro4v4.Value.MaxPeakHeight; } }
        public int NrOfIncludedQualityPeaksAfterVariableRegion { get { return VarPosApplicationScopedParametersPyro4v4.Value.NrOfIncludedQualityPeaksAfterVariableRegion; } }
        public int MinimumNumberOfPeaksInWindow { get { return VarPosApplicationScopedParametersPyro4v4.Value.MinimumNumberOfPeaksInWindow; } } 

        /// <summary>
        /// These dispensation-specific values come from AQUserScopedDispensationSpecificParameters,
        /// which has no Pyro4 suffix, unlike the other holders used here.
        /// </summary>
        public int ShortestDistanceBetweenBlanks { get { return AQUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; } }
        /// <summary>
        /// The string is returned as stored; any parsing of the order happens elsewhere.
        /// </summary>
        public string PreferredBlankOrder { get { return AQUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder; } }
        public int MinimalNumberOfConstantPeaks { get { return AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks; } }
        public int MaximalNumberOfTrailingConstantPeaks { get { return AQUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks; } }
        /// <summary>
        /// These multiplicity, out-of-phase and in/del limits are integer values passed straight
        /// through from AQApplicationScopedParametersPyro4.
        /// </summary>
        public int MaxReferencePeakMultiplicity { get { return AQApplicationScopedParametersPyro4.Value.MaxReferencePeakMultiplicity; } }
        public int MinPeakMultiplicityForDoubleDispensation { get { return AQApplicationScopedParametersPyro4.Value.MinPeakMultiplicityForDoubleDispensation; } }
        public int MaxNrOfOutOfPhaseAlleles { get { return AQApplicationScopedParametersPyro4.Value.MaxNrOfOutOfPhaseAlleles; } }
        public int DispensationOrderLengthWarningLimit { get { return AQApplicationScopedParametersPyro4.Value.DispensationOrderLengthWarningLimit; } }
        public int LongOutOfPhaseStretchLimit { get { return AQApplicationScopedParametersPyro4.Value.LongOutOfPhaseStretchLimit; } }
        public int NrOfUniqueDispensationInLongInDels { get { return AQApplicationScopedParametersPyro4.Value.NrOfUniqueDispensationInLongInDels; } }
        public int InDelHomopolymerWarningLimit { get { return AQApplicationScopedParametersPyro4.Value.InDelHomopolymerWarningLimit; } }

        #region ICalculateQualityDefaultParameterProvider Members

        /// <summary>
        /// This curve uses the same seven-value layout and null rule as CompressionCurves, but it
        /// reads AQApplicationScopedParametersPyro4 instead of the variable-position settings.
        /// </summary>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                List<double> temp = AQApplicationScopedParametersPyro4.Value.LowerPeakErrorToleranceCurves;

                // The result is null unless exactly seven values are stored.
                if (temp != null && temp.Count == 7)
                {
                    List<KeyValuePair<int, double>> output = new List<KeyValuePair<int, double>>();

                    output.Add(new KeyValuePair<int, double>(0, temp[0]));
                    output.Add(new KeyValuePair<int, double>(1, temp[1]));
                    output.Add(new KeyValuePair<int, double>(2, temp[2]));
                    output.Add(new KeyValuePair<int, double>(3, temp[3]));
                    output.Add(new KeyValuePair<int, double>(4, temp[4]));
                    output.Add(new KeyValuePair<int, double>(5, temp[5]));
                    // As in the other seven-value curves, the last entry is keyed 1000 and not 6.
                    output.Add(new KeyValuePair<int, double>(1000, temp[6]));

                    return output;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// This is the upper counterpart of LowerPeakErrorToleranceCurves, with the same key layout
        /// and null rule; the two curves are read from separate settings and are not checked
        /// against each other.
        /// </summary>
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                List<double> temp = AQApplicationScopedParametersPyro4.Value.HigherPeakErrorToleranceCurves;

                // The result is null unless exactly seven values are stored.
                if (temp != null && temp.Count == 7)
                {
                    List<KeyValuePair<int, double>> output = new List<KeyValuePair<int, double>>();

                    output.Add(new KeyValuePair<int, double>(0, temp[0]));
                    output.Add(new KeyValuePair<int, double>(1, temp[1]));
                    output.Add(new KeyValuePair<int, double>(2, temp[2]));
                    output.Add(new KeyValuePair<int, double>(3, temp[3]));
                    output.Add(new KeyValuePair<int, double>(4, temp[4]));
                    output.Add(new KeyValuePair<int, double>(5, temp[5]));
                    output.Add(new KeyValuePair<int, double>(1000, temp[6]));

                    return output;
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// Each read creates a new pair: the first value is the SNP uncertain limit and the second
        /// is the fail limit.
        /// </summary>
        public PririRa.Utils.ValuePair<double, double> PolymorphismSignalToNoiseLimits { get { return new PririRa.Utils.ValuePair<double, double>(AQApplicationScopedParametersPyro4.Value.SNPSignalToNoiseUncertainLimit, AQApplicationScopedParametersPyro4.Value.SNPSignalToNoiseFailLimit); } }
        /// <summary>
        /// In this and the following pairs, the check limit comes first and the fail limit second.
        /// Nothing here checks how the two compare.
        /// </summary>
        public PririRa.Utils.ValuePair<double, double> PatternDeviationLimits { get { return new PririRa.Utils.ValuePair<double, double>(AQApplicationScopedParametersPyro4.Value.PatternDeviationCheckLimit, AQApplicationScopedParametersPyro4.Value.PatternDeviationFailLimit); } }
        public PririRa.Utils.ValuePair<double, double> NormalizationDeviationLimits { get { return new PririRa.Utils.ValuePair<double, double>(AQApplicationScopedParametersPyro4.Value.NormalizationDeviationCheckLimit, AQApplicationScopedParametersPyro4.Value.NormalizationDeviationFailLimit); } }
        /// <summary>
        /// Template noise limits come from the general Pyro4 settings, not the AQ-specific ones
        /// used in the lines above.
        /// </summary>
        public PririRa.Utils.ValuePair<double, double> TemplateNoiseDeviationLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.TemplateNoiseDeviationCheckLimit, GeneralApplicationScopedParametersPyro4.Value.TemplateNoiseDeviationFailLimit); } }
        /// <summary>
        /// The RLU cutoff pair comes from the user-scoped analysis settings, so it can differ from
        /// the application-scoped limits around it.
        /// </summary>
        public PririRa.Utils.ValuePair<double, double> RluCutoffLimits { get { return new PririRa.Utils.ValuePair<double, double>(AQUserScopedAnalysisSpecificParametersPyro4.Value.RluCutoffCheckLimit, AQUserScopedAnalysisSpecificParametersPyro4.Value.RluCutoffFailLimit); } }
        /// <summary>
        /// Both SPF pairs, together with their in/del factors, come from the v4 variable-position
        /// settings.
        /// </summary>
        public PririRa.Utils.ValuePair<double, double> PolymorphismSpfLimits { get { return new PririRa.Utils.ValuePair<double, double>(VarPosApplicationScopedParametersPyro4v4.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersPyro4v4.Value.PolymorphismSpfFailLimit); } }
        public double SurroundingSpfInDelFactor { get { return VarPosApplicationScopedParametersPyro4v4.Value.SurroundingSpfInDelFactor; } }
        public PririRa.Utils.ValuePair<double, double> SurroundingSpfLimits { get { return new PririRa.Utils.ValuePair<double, double>(VarPosApplicationScopedParametersPyro4v4.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParametersPyro4v4.Value.SurroundingSpfFailLimit); } }
        public double SurroundingScoreInDelFactor { get { return VarPosApplicationScopedParametersPyro4v4.Value.SurroundingScoreInDelFactor; } }
        public PririRa.Utils.ValuePair<double, double> SurroundingScoreLimits { get { return new PririRa.Utils.ValuePair<double, double>(VarPosApplicationScopedParametersPyro4v4.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParametersPyro4v4.Value.SurroundingScoreFailLimit); } }
        /// <summary>
        /// This pair is the only one computed rather than read. The first value is
        /// MinimalNumberOfConstantPeaks minus 1, converted to double, and the second is fixed at 0.
        /// For example, a setting of 4 gives (3.0, 0.0), and a setting of 0 gives (-1.0, 0.0).
        /// </summary>
        public PririRa.Utils.ValuePair<double, double> NrOfReferencePeaksLimits { get { return new PririRa.Utils.ValuePair<double, double>(AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1.0D, 0.0D); } }
        public PririRa.Utils.ValuePair<double, double> ReferencePeakPatternLimits { get { return new PririRa.Utils.ValuePair<double, double>(VarPosApplicationScopedParametersPyro4v4.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersPyro4v4.Value.ReferencePeakPatternFailLimit); } }
        /// <summary>
        /// Both the percentage and the count thresholds for the overall SPF warning are returned as
        /// doubles.
        /// </summary>
        public double NumberOfSpfPercentageForOverallWarning { get { return VarPosApplicationScopedParametersPyro4v4.Value.NumberOfSpfPercentageForOverallWarning; } }
        public double NumberOfSpfForOverallWarning { get { return VarPosApplicationScopedParametersPyro4v4.Value.NumberOfSpfForOverallWarning; } }
        /// <summary>
        /// The Q-norm, drop-off, substrate, peak-width, dispensation-error, missing-peak and
        /// baseline-drift pairs all come from the general Pyro4 settings.
        /// </summary>
        public PririRa.Utils.ValuePair<double, double> QNormLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.QNormCheckLimit, GeneralApplicationScopedParametersPyro4.Value.QNormFailLimit); } }
        public PririRa.Utils.ValuePair<double, double> QDropOffLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersPyro4.Value.QDropOffFailLimit); } }
        public PririRa.Utils.ValuePair<double, double> SubstratePeaksLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersPyro4.Value.SubstratePeakFailLimit); } }
        /// <summary>
        /// This substrate signal-to-noise limit is a single value, separate from the
        /// SubstratePeaksLimits pair above.
        /// </summary>
        public double SubstratePeakSNLimit { get { return GeneralApplicationScopedParametersPyro4.Value.SubstratePeakSNLimit; } }
        public PririRa.Utils.ValuePair<double, double> MeanPeakWidthLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersPyro4.Value.MeanPeakWidthFailLimit); } }
        public PririRa.Utils.ValuePair<double, double> DispensationErrorLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersPyro4.Value.DispensationErrorFailLimit); } }
        public PririRa.Utils.ValuePair<double, double> MissingPeaksInCycleLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersPyro4.Value.MissingPeaksInCycleFailLimit); } }
        public PririRa.Utils.ValuePair<double, double> OverallBaselineDriftLimits { get { return new PririRa.Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParametersPyro4.Value.OverallBaselineDriftFailLimit); } }
        /// <summary>
        /// These factor lists are passed through as the settings return them, without the count
        /// check or key conversion used by the curve properties, so a null or any length goes
        /// through unchanged.
        /// </summary>
        public List<double> NormalizationStringencyFactors { get { return VarPosApplicationScopedParametersPyro4v4.Value.NormalizationStringencyFactors; } }
        public List<double> PatternStringencyFactors { get { return VarPosApplicationScopedParametersPyro4v4.Value.PatternStringencyFactors; } }
        /// <summary>
        /// Stringency levels are returned as StringencyValue settings, next to the factor lists
        /// read from the same holder.
        /// </summary>
        public PririRa.Utils.StringencyValue PatternDeviationStringencyLevel { get { return VarPosApplicationScopedParametersPyro4v4.Value.PatternDeviationStringencyLevel; } }
        public PririRa.Utils.StringencyValue NormalizationDeviationStringencyLevel { get { return VarPosApplicationScopedParametersPyro4v4.Value.NormalizationDeviationStringencyLevel; } }
        /// <summary>
        /// Detection and noise or height factors are read from the general settings, as single
        /// values.
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit { get { return GeneralApplicationScopedParametersPyro4.Value.MissingPeaksInCycleDetectionLimit; } }
        public double MinNoiseFactorType1 { get { return GeneralApplicationScopedParametersPyro4.Value.MinNoiseFactorType1; } }
        public double MinNoiseFactorType2 { get { return GeneralApplicationScopedParametersPyro4.Value.MinNoiseFactorType2; } }
        public double MinHeightFactor { get { return GeneralApplicationScopedParametersPyro4.Value.MinHeightFactor; } }

        /// <summary>
        /// These flags are read from the general settings and returned unchanged.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal { get { return GeneralApplicationScopedParametersPyro4.Value.IgnoreHighPreSequencingSignal; } }
        public bool SaveIgnoredWarnings { get { return GeneralApplicationScopedParametersPyro4.Value.SaveIgnoredWarnings; } }
        public bool IgnoreLowSignalToNoiseRatio { get { return GeneralApplicationScopedParametersPyro4.Value.IgnoreLowSignalToNoiseRatio; } }
        public bool IgnoreInitialBaselineDrift { get { return GeneralApplicationScopedParametersPyro4.Value.IgnoreInitialBaselineDrift; } }
        public bool IgnorePossibleDispensationErrors { get { return GeneralApplicationScopedParametersPyro4.Value.IgnorePossibleDispensationErrors; } }
        public bool IgnoreWidePeaks { get { return GeneralApplicationScopedParametersPyro4.Value.IgnoreWidePeaks; } }

        /// <summary>
        /// Homopolymer options come from the AQ application-scoped settings.
        /// </summary>
        public bool UseAlternativeHomopolymerFrequencyCalculation { get { return AQApplicationScopedParametersPyro4.Value.UseAlternativeHomopolymerFrequencyCalculation; } }
        public int HomopolymerMultiplicity { get { return AQApplicationScopedParametersPyro4.Value.HomopolymerMultiplicity; } }
        /// <summary>
        /// Reads SNPSignalToNoiseLimit, a third setting separate from the uncertain and fail limits
        /// paired in PolymorphismSignalToNoiseLimits.
        /// </summary>
        public double PolymorphismSignalToNoiseLimit { get { return AQApplicationScopedParametersPyro4.Value.SNPSignalToNoiseLimit; } }

        /// <summary>
        /// The insufficient-data count comes from the general settings, but the warning percentage
        /// comes from the AQ settings, so changing one holder leaves the other value as it was.
        /// </summary>
        public int NrOfInsufficientDataDispensations { get { return GeneralApplicationScopedParametersPyro4.Value.NrOfInsufficientDataDispensations; } }
        public double InsufficientDataWarningPercentage { get { return AQApplicationScopedParametersPyro4.Value.InsufficientDataWarningPercentage; } }
        /// <summary>
        /// This template signal-to-noise limit is read from the v4 variable-position settings.
        /// </summary>
        public double AnalyzableTemplateSNLimit { get { return VarPosApplicationScopedParametersPyro4v4.Value.AnalyzableTemplateSNLimit; } }
        #endregion

        /// <summary>
        /// This value sits outside both interface regions but still comes from the v4
        /// variable-position settings.
        /// </summary>
        public double PeakDetectionLimit { get { return VarPosApplicationScopedParametersPyro4v4.Value.PeakDetectionLimit; } }

        #region IPeakStatisticsDefaultParameterProvider Members

        /// <summary>
        /// This is the only value read from AQMethodApplicationScopedParameters.
        /// </summary>
        public bool PeakStatistics { get { return AQMethodApplicationScopedParameters.Value.PeakStatistics; } }

        #endregion
    }
}

/*
 * Supplies default analysis parameters to the methylation analysis steps by exposing values kept
 * in several static settings holders, each reached through its Value member. The class declares no
 * fields: every getter reads the holder's Value when it is called, so nothing is cached here and
 * no call order is needed. Most getters pass a stored value straight through. Paired limits are
 * packed into a new ValuePair with the check or uncertain limit first and the fail limit second.
 * Flat curve lists become keyed KeyValuePair lists, or null when the stored list is missing or the
 * wrong length, and one limit pair is derived from a minimum peak count.
 */
using System.Collections.Generic;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    /// <summary>
    /// Implements nineteen provider interfaces, so a single instance can be handed to every
    /// analysis step that asks for any of them. The region labels group members by interface, and
    /// one label appears twice. The members after the last region carry no label.
    /// </summary>
    public class MethDefaultParametersQ24 : IAQCalculateQualityDefaultParameterProvider,
        IMethCalculateQualityDefaultParameterProvider, 
        ICalculateQualityDefaultParameterProvider,
        IVariablePositionCalculateQualityDefaultParameterProvider,
        ICreateTheoreticalHistogramDefaultParameterProvider,
        IMeasureBaseLineDefaultParameterProvider,
        IMethDefaultParameterProvider,
        IComputeScaleAndDropOffDefaultParameterProvider,
        IPeakCharacterisationDefaultParameterProvider,
        IMethDispensationOrderGenerationDefaultParameterProvider,
        IPolymorphismCalculationDefaultParameterProvider,
        IFrequencyCalculationDefaultParameterProvider,
        IPeakStatisticsDefaultParameterProvider,
        IParseSequenceDefaultParameterProvider,
        IMethylationCalculationDefaultParameterProvider,
        IMethDetermineUseOfPeaksDefaultParameterProvider, 
        IDispensationOrderGenerationDefaultParameterProvider,
        ICompensateTheoreticalHistogramDefaultParameterProvider,
        IDetermineUseOfPeaksDefaultParameterProvider
    {
        #region interface contract IMeasureBaseLineDefaultParameterProvider

        /// <summary>
        /// The seven baseline members in this region are the only ones that read
        /// InitialStepsApplicationScopedParametersQ24. Each returns the stored value unchanged.
        /// </summary>
        public int DefaultIntervalLength
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.DefaultIntervalLength; }
        }

        /// <summary>
        /// Returned as stored. This class never compares it with StopMoment, so any ordering
        /// between the two comes from the settings holder.
        /// </summary>
        public int StartMoment
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.StartMoment; }
        }

        /// <summary>
        /// Passed through like StartMoment, with no range or order check here.
        /// </summary>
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

        /// <summary>
        /// This baseline limit is separate from PolymorphismSignalToNoiseLimit and
        /// PolymorphismSignalToNoiseLimits, which read the methylation holder instead.
        /// </summary>
        public double SignalToNoiseLimit
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.SignalToNoiseLimit; }
        }

        public double EndFactor
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.EndFactor; }
        }

        #endregion

        #region interface contract IPeakCharacterisationDefaultParameterProvider

        /// <summary>
        /// Unlike the baseline values above, this factor comes from the user-scoped
        /// analysis-specific holder. Two limit pairs further down read the same holder.
        /// </summary>
        public double APeakReductionFactor
        {
            get { return MethUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor; }
        }

        #endregion

        #region interface contract IVariablePositionCalculateQualityDefaultParameterProvider

        /// <summary>
        /// Builds a new keyed list from a flat list of exactly seven doubles. The first six values
        /// get keys 0 to 5 and the seventh gets key 1000. For example, a stored list
        /// [a,b,c,d,e,f,g] gives (0,a),(1,b),(2,c),(3,d),(4,e),(5,f),(1000,g).
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get
            {
                List<double> curveList = VarPosApplicationScopedParametersQ24.Value.CompressionCurves;
                // Null or any count other than seven returns null rather than a partial list, so
                // consumers must handle a null result. A fresh list is built on every read, so
                // changing the returned list does not touch the stored doubles list.
                if (curveList != null && curveList.Count == 7)
                {
                    List<KeyValuePair<int, double>> curves = new List<KeyValuePair<int, double>>();
                    curves.Add(new KeyValuePair<int, double>(0, curveList[0]));
                    curves.Add(new KeyValuePair<int, double>(1, curveList[1]));
                    curves.Add(new KeyValuePair<int, double>(2, curveList[2]));
                    curves.Add(new KeyValuePair<int, double>(3, curveList[3]));
                    curves.Add(new KeyValuePair<int, double>(4, curveList[4]));
                    curves.Add(new KeyValuePair<int, double>(5, curveList[5]));
                    // The seventh stored value is keyed 1000, not 6. The numeric key sequence
                    // therefore jumps after 5.
                    curves.Add(new KeyValuePair<int, double>(1000, curveList[6]));
                    return curves;
                }

                return null;
            }
        }

        /// <summary>
        /// Same conversion as CompressionCurves, but it expects exactly five values and keys start
        /// at 2. For example, [p,q,r,s,t] gives (2,p),(3,q),(4,r),(5,s),(1000,t).
        /// </summary>
        public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
        {
            get 
            {
                List<double> curveList = VarPosApplicationScopedParametersQ24.Value.MultiShotAdjustmentFactors;
                // Exactly five elements are required. A null list or any other length returns
                // null.
                if (curveList != null && curveList.Count == 5)
                {
                    List<KeyValuePair<int, double>> curves = new List<KeyValuePair<int, double>>();
                    curves.Add(new KeyValuePair<int, double>(2, curveList[0]));
                    curves.Add(new KeyValuePair<int, double>(3, curveList[1]));
                    curves.Add(new KeyValuePair<int, double>(4, curveList[2]));
                    curves.Add(new KeyValuePair<int, double>(5, curveList[3]));
                    curves.Add(new KeyValuePair<int, double>(1000, curveList[4]));
                    return curves;
                }

                return null;
            }
        }

        /// <summary>
        /// Integer value, distinct from the double MaxPeakHeight below. Both come from the
        /// variable-position holder.
        /// </summary>
        public int MaxPeakHeightForQualityPeaks
        {
            get { return VarPosApplicationScopedParametersQ24.Value.MaxPeakHeightForQualityPeaks; }
        }

        /// <summary>
        /// Double counterpart of MaxPeakHeightForQualityPeaks, passed through unchanged.
        /// </summary>
        public double MaxPeakHeight
        {
            get { return VarPosApplicationScopedParametersQ24.Value.MaxPeakHeight; }
        }
        #endregion

        #region interface contract IDetermineUseOfPeaksDefaultParameterProvider

        /// <summary>
        /// The bisulfite-control members in this region, plus RestartCatchUpLimit, all read
        /// MethApplicationScopedParametersQ24.
        /// </summary>
        public int BisulfiteControlDispensationSpan
        {
            get { return MethApplicationScopedParametersQ24.Value.BisulfiteControlDispensationSpan; }
        }

        public char ForwardBisulfiteControl
        {
            get { return MethApplicationScopedParametersQ24.Value.ForwardBisulfiteControl; }
        }

        public char ReverseBisulfiteControl
        {
            get { return MethApplicationScopedParametersQ24.Value.ReverseBisulfiteControl; }
        }

        /// <summary>
        /// The position is typed char, like the control values themselves, and is returned exactly
        /// as stored.
        /// </summary>
        public char ForwardBisulfiteControlPosition
        {
            get { return MethApplicationScopedParametersQ24.Value.ForwardBisulfiteControlPosition; }
        }

        public char ReverseBisulfiteControlPosition
        {
            get { return MethApplicationScopedParametersQ24.Value.ReverseBisulfiteControlPosition; }
        }

        /// <summary>
        /// Read from the methylation application holder alongside the bisulfite-control values.
        /// </summary>
        public int RestartCatchUpLimit
        {
            get { return MethApplicationScopedParametersQ24.Value.RestartCatchUpLimit; }
        }
        #endregion

        #region interface contract IMethDetermineUseOfPeaksDefaultParameterProvider

        /// <summary>
        /// Comes from the dispensation-specific user holder, which also supplies the blank orders,
        /// the constant-peak counts and the reference-peak limit pair.
        /// </summary>
        public int ShortestDistanceBetweenBlanks
        {
            get { return MethUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; }
        }

        #endregion

        #region interface contract IMethDispensationOrderGenerationDefaultParameterProvider

        /// <summary>
        /// Returned exactly as stored. A null or empty order passes through without any check here.
        /// </summary>
        public string PreferredForwardBlankOrder
        {
            get
            {
                return MethUserScopedDispensationSpecificParameters.Value.PreferredForwardBlankOrder;
            }
        }

        /// <summary>
        /// The reverse counterpart of PreferredForwardBlankOrder, also passed through untouched.
        /// </summary>
        public string PreferredReverseBlankOrder
        {
            get
            {
                return MethUserScopedDispensationSpecificParameters.Value.PreferredReverseBlankOrder;
            }
        }

        /// <summary>
        /// This same stored value also feeds NrOfReferencePeaksLimits, so changing it shifts that
        /// derived limit as well.
        /// </summary>
        public int MinimalNumberOfConstantPeaks
        {
            get { return MethUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks; }
        }

        /// <summary>
        /// Read from the same dispensation-specific holder as MinimalNumberOfConstantPeaks.
        /// </summary>
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return MethUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks; }
        }

        /// <summary>
        /// These last three members of the region switch back to the methylation application holder
        /// rather than the dispensation-specific one.
        /// </summary>
        public int MaxReferencePeakMultiplicity
        {
            get { return MethApplicationScopedParametersQ24.Value.MaxReferencePeakMultiplicity; }
        }

        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return MethApplicationScopedParametersQ24.Value.MinPeakMultiplicityForDoubleDispensation; }
        }

        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return MethApplicationScopedParametersQ24.Value.MaxNrOfOutOfPhaseAlleles; }
        }
        #endregion

        #region interface contract IMethylationCalculationDefaultParameterProvider

        /// <summary>
        /// The methylation calculation warning limits in this region are integers passed through
        /// from the methylation application holder.
        /// </summary>
        public int DispensationOrderLengthWarningLimit
        {
            get { return MethApplicationScopedParametersQ24.Value.DispensationOrderLengthWarningLimit; }
        }

        public int LongOutOfPhaseStretchLimit
        {
            get { return MethApplicationScopedParametersQ24.Value.LongOutOfPhaseStretchLimit; }
        }

        public int NrOfUniqueDispensationInLongInDels
        {
            get { return MethApplicationScopedParametersQ24.Value.NrOfUniqueDispensationInLongInDels; }
        }

        public int InDelHomopolymerWarningLimit
        {
            get { return MethApplicationScopedParametersQ24.Value.InDelHomopolymerWarningLimit; }
        }

        /// <summary>
        /// Uses the seven-value mapping described for CompressionCurves, with keys 0 to 5 and then
        /// 1000. The source is the methylation holder's lower tolerance list, and a null or
        /// wrong-length list gives null.
        /// </summary>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                List<double> curveList = MethApplicationScopedParametersQ24.Value.LowerPeakErrorToleranceCurves;
                if (curveList != null && curveList.Count == 7)
                {
                    List<KeyValuePair<int, double>> curves = new List<KeyValuePair<int, double>>();
                    curves.Add(new KeyValuePair<int, double>(0, curveList[0]));
                    curves.Add(new KeyValuePair<int, double>(1, curveList[1]));
                    curves.Add(new KeyValuePair<int, double>(2, curveList[2]));
                    curves.Add(new KeyValuePair<int, double>(3, curveList[3]));
                    curves.Add(new KeyValuePair<int, double>(4, curveList[4]));
                    curves.Add(new KeyValuePair<int, double>(5, curveList[5]));
                    curves.Add(new KeyValuePair<int, double>(1000, curveList[6]));
                    return curves;
                }

                return null;
            }
        }

        /// <summary>
        /// Converted independently of LowerPeakErrorToleranceCurves, so one can be null while the
        /// other is populated. Each read also builds a new list.
        /// </summary>
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get 
            {
                List<double> curveList = MethApplicationScopedParametersQ24.Value.HigherPeakErrorToleranceCurves;
                if (curveList != null && curveList.Count == 7)
                {
                    List<KeyValuePair<int, double>> curves = new List<KeyValuePair<int, double>>();
                    curves.Add(new KeyValuePair<int, double>(0, curveList[0]));
                    curves.Add(new KeyValuePair<int, double>(1, curveList[1]));
                    curves.Add(new KeyValuePair<int, double>(2, curveList[2]));
                    curves.Add(new KeyValuePair<int, double>(3, curveList[3]));
                    curves.Add(new KeyValuePair<int, double>(4, curveList[4]));
                    curves.Add(new KeyValuePair<int, double>(5, curveList[5]));
                    curves.Add(new KeyValuePair<int, double>(1000, curveList[6]));
                    return curves;
                }

                return null;
            }
        }

        /// <summary>
        /// The first item is the uncertain limit and the second the fail limit. Each part is read
        /// separately through Value, and a new ValuePair is created per access.
        /// </summary>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    MethApplicationScopedParametersQ24.Value.MethSignalToNoiseUncertainLimit,
                    MethApplicationScopedParametersQ24.Value.MethSignalToNoiseFailLimit);
            }
        }

        /// <summary>
        /// Pairs the pattern-deviation check limit with the fail limit, in that order.
        /// </summary>
        public ValuePair<double, double> PatternDeviationLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    MethApplicationScopedParametersQ24.Value.PatternDeviationCheckLimit,
                    MethApplicationScopedParametersQ24.Value.PatternDeviationFailLimit);
            }
        }

        /// <summary>
        /// Same check-then-fail ordering, taken from the methylation holder.
        /// </summary>
        public ValuePair<double, double> NormalizationDeviationLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    MethApplicationScopedParametersQ24.Value.NormalizationDeviationCheckLimit,
                    MethApplicationScopedParametersQ24.Value.NormalizationDeviationFailLimit);
            }
        }

        /// <summary>
        /// Although listed under the methylation calculation region, these limits come from the
        /// general application holder.
        /// </summary>
        public ValuePair<double, double> TemplateNoiseDeviationLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationFailLimit);
            }
        }

        /// <summary>
        /// Both values come from the user-scoped analysis-specific holder, the same one that
        /// supplies APeakReductionFactor.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    MethUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit,
                    MethUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit);
            }
        }

        /// <summary>
        /// Read from the variable-position holder, in check-then-fail order.
        /// </summary>
        public ValuePair<double, double> PolymorphismSpfLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfCheckLimit,
                    VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfFailLimit);
            }
        }

        /// <summary>
        /// A single factor rather than a pair, returned unchanged.
        /// </summary>
        public double SurroundingSpfInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.SurroundingSpfInDelFactor;
            }
        }

        /// <summary>
        /// Check limit first, fail limit second, both from the variable-position holder.
        /// </summary>
        public ValuePair<double, double> SurroundingSpfLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    VarPosApplicationScopedParametersQ24.Value.SurroundingSpfCheckLimit,
                    VarPosApplicationScopedParametersQ24.Value.SurroundingSpfFailLimit);
            }
        }

        /// <summary>
        /// Single factor, passed through unchanged like SurroundingSpfInDelFactor.
        /// </summary>
        public double SurroundingScoreInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.SurroundingScoreInDelFactor;
            }
        }

        public ValuePair<double, double> SurroundingScoreLimits
        {
            get
            {
                return new ValuePair<double, double>(
                        VarPosApplicationScopedParametersQ24.Value.SurroundingScoreCheckLimit,
                        VarPosApplicationScopedParametersQ24.Value.SurroundingScoreFailLimit);
            }
        }

        /// <summary>
        /// The first item is MinimalNumberOfConstantPeaks minus one, implicitly converted to
        /// double, and the second is always 0. For example, a stored minimum of 3 gives (2, 0). A
        /// stored minimum of 0 gives (-1, 0).
        /// </summary>
        public ValuePair<double, double> NrOfReferencePeaksLimits
        {
            get
            {
                // Zero failed reference peaks  = (min # ref peaks) - 1
                return new ValuePair<double, double>(
                    MethUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks -1, 0);
            }
        }

        /// <summary>
        /// Check-then-fail pair taken from the variable-position holder.
        /// </summary>
        public ValuePair<double, double> ReferencePeakPatternLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternCheckLimit,
                    VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternFailLimit);
            }
        }

        /// <summary>
        /// Percentage threshold, kept separate from the absolute count in
        /// NumberOfSpfForOverallWarning. Both are doubles passed through.
        /// </summary>
        public double NumberOfSpfPercentageForOverallWarning
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfPercentageForOverallWarning; }
        }

        /// <summary>
        /// Absolute count threshold, stored and returned as a double.
        /// </summary>
        public double NumberOfSpfForOverallWarning
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfForOverallWarning; }
        }

        #endregion

        #region interface contract ICalculateQualityDefaultParameterProvider

        /// <summary>
        /// Every pair in this region comes from the general application holder, except
        /// BisulfiteConversionControlLimits. Each pair is built as check limit then fail limit.
        /// </summary>
        public ValuePair<double, double> QNormLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.QNormCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.QNormFailLimit);
            }
        }

        public ValuePair<double, double> QDropOffLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.QDropOffCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.QDropOffFailLimit);
            }
        }

        public ValuePair<double, double> SubstratePeaksLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.SubstratePeakCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.SubstratePeakFailLimit);
            }
        }

        /// <summary>
        /// A single signal-to-noise value, not a pair, returned as stored.
        /// </summary>
        public double SubstratePeakSNLimit
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.SubstratePeakSNLimit;
            }
        }

        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthFailLimit);
            }
        }

        public ValuePair<double, double> DispensationErrorLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.DispensationErrorCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.DispensationErrorFailLimit);
            }
        }

        /// <summary>
        /// Same check-then-fail ordering, from the general holder.
        /// </summary>
        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleFailLimit);
            }
        }

        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftCheckLimit,
                    GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftFailLimit);
            }
        }

        /// <summary>
        /// The one pair in this region that reads the user-scoped analysis-specific holder instead
        /// of the general one.
        /// </summary>
        public ValuePair<double, double> BisulfiteConversionControlLimits
        {
            get
            {
                return new ValuePair<double, double>(
                    MethUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlCheckLimit,
                    MethUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlFailLimit);
            }
        }


#endregion

        #region interface contract IDispensationOrderGenerationDefaultParameterProvider

        /// <summary>
        /// Unlike the curve properties, no new list is built here. The caller receives the same
        /// list object the holder's property returned, so changing it changes that object.
        /// </summary>
        public List<double> NormalizationStringencyFactors
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NormalizationStringencyFactors; }
        }

        /// <summary>
        /// Returned without building a new list, like NormalizationStringencyFactors.
        /// </summary>
        public List<double> PatternStringencyFactors
        {
            get { return VarPosApplicationScopedParametersQ24.Value.PatternStringencyFactors; }
        }

        #endregion

        #region interface contract IVariablePositionCalculateQualityDefaultParameterProvider

        /// <summary>
        /// Returns the stored StringencyValue unchanged. No mapping to the stringency factor lists
        /// is done here.
        /// </summary>
        public StringencyValue PatternDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParametersQ24.Value.PatternDeviationStringencyLevel; }
        }

        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NormalizationDeviationStringencyLevel; }
        }

        /// <summary>
        /// Integer count passed through from the variable-position holder.
        /// </summary>
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get { return VarPosApplicationScopedParametersQ24.Value.NrOfIncludedQualityPeaksAfterVariableRegion; }
        }

        #endregion

        /// <summary>
        /// Returns default value for minimum number of peaks in window parameter
        /// </summary>
        public int MinimumNumberOfPeaksInWindow
        {
            // Read from the variable-position holder.
            get { return VarPosApplicationScopedParametersQ24.Value.MinimumNumberOfPeaksInWindow; }
        }

        /// <summary>
        /// Returns default value for peak detection limit parameter
        /// </summary>
        public double PeakDetectionLimit
        {
            // Read from the variable-position holder, unchanged.
            get { return VarPosApplicationScopedParametersQ24.Value.PeakDetectionLimit; }
        }

        /// <summary>
        /// Returns default value for analyzable template SN limit parameter
        /// </summary>
        public double AnalyzableTemplateSNLimit
        {
            // Taken from the variable-position holder, not from the general one.
            get { return VarPosApplicationScopedParametersQ24.Value.AnalyzableTemplateSNLimit; }
        }

        /// <summary>
        /// Returns default value for missing peaks in cycle detection limit parameter
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit
        {
            // Comes from the general application holder, which also supplies
            // MissingPeaksInCycleLimits.
            get { return GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleDetectionLimit; }
        }

        /// <summary>
        /// Returns default value for minimum noise factor for type 1 peaks paramter
        /// </summary>
        public double MinNoiseFactorType1
        {
            // Read from the general holder, next to the type 2 factor.
            get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType1; }
        }

        /// <summary>
        /// Returns default value for minimum noise factor for type 2 peaks paramter
        /// </summary>
        public double MinNoiseFactorType2
        {
            // General holder, passed through unchanged.
            get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType2; }
        }

        public double MinHeightFactor
        {
            // Grouped with the noise factors and read from the same general holder.
            get { return GeneralApplicationScopedParametersQ24.Value.MinHeightFactor; }
        }

        /// <summary>
        /// Returns default value for ignore high pre sequencing signal parameter
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            // This and the other ignore flags below are booleans from the general application
            // holder, returned as stored.
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal; }
        }

        public bool SaveIgnoredWarnings
        {
            // Boolean from the general holder, passed through unchanged.
            get { return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings; }
        }

        /// <summary>
        /// Returns default value for ignore low signal to noise ratio parameter
        /// </summary>
        public bool IgnoreLowSignalToNoiseRatio
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio; }
        }

        /// <summary>
        /// Returns default value for ignore initial baseline drift parameter
        /// </summary>
        public bool IgnoreInitialBaselineDrift
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift; }
        }

        /// <summary>
        /// Returns default value for ignore posible dispensation errors parameter
        /// </summary>
        public bool IgnorePossibleDispensationErrors
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors; }
        }

        /// <summary>
        /// Returns default value for ignore wide peaks parameter
        /// </summary>
        public bool IgnoreWidePeaks
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks; }
        }

        /// <summary>
        /// Returns default value for advanced homopolymer frequency calculation
        /// </summary>
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            // Switches to the methylation application holder for the homopolymer settings.
            get { return MethApplicationScopedParametersQ24.Value.UseAlternativeHomopolymerFrequencyCalculation; }
        }

        /// <summary>
        /// Returns default value for homopolymer multiplicity parameter
        /// </summary>
        public int HomopolymerMultiplicity
        {
            // Integer from the methylation application holder, not checked here.
            get { return MethApplicationScopedParametersQ24.Value.HomopolymerMultiplicity; }
        }

        /// <summary>
        /// Returns default value for polymorphisme signal to noise limit parameter
        /// </summary>
        public double PolymorphismSignalToNoiseLimit
        {
            // Reads MethSignalToNoiseLimit, the single-value setting beside the uncertain and fail
            // values used by PolymorphismSignalToNoiseLimits.
            get { return MethApplicationScopedParametersQ24.Value.MethSignalToNoiseLimit; }
        }

        public int NrOfInsufficientDataDispensations
        {
            // Integer count taken from the general holder.
            get { return GeneralApplicationScopedParametersQ24.Value.NrOfInsufficientDataDispensations; }
        }

        public double InsufficientDataWarningPercentage
        {
            // Unlike the count above, this percentage comes from the methylation application
            // holder.
            get { return MethApplicationScopedParametersQ24.Value.InsufficientDataWarningPercentage; }
        }

        /// <summary>
        /// The only member that reads MethMethodApplicationScopedParameters.
        /// </summary>
        public bool PeakStatistics
        {
            get { return MethMethodApplicationScopedParameters.Value.PeakStatistics; }
        }
    }
}

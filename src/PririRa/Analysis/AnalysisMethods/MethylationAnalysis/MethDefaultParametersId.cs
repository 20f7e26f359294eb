namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PririRa.Utils;
    using PririRa.Analysis.AnalysisSteps;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
    using PririRa.Analysis.AnalysisSteps.CalculateQuality;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality;
    using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
    using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration;
    using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
    using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
    using PririRa.Analysis.AnalysisSteps.PeakStatistics;
    using PririRa.Analysis.AnalysisSteps.ParseSequence;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
    using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
    using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;

    /// <summary>
    /// Hands the methylation analysis steps their default parameters by reading the shared
    /// parameter stores. Nothing is cached here: each getter reads its store again on every access,
    /// so a caller sees whatever the store holds at that moment. Values come from several stores
    /// (initial steps, general, variable position, methylation application scope, user scope and
    /// method scope), so two related properties can come from different stores.
    /// </summary>
    public class MethDefaultParametersId : IAQCalculateQualityDefaultParameterProvider, IMethCalculateQualityDefaultParameterProvider, ICalculateQualityDefaultParameterProvider, IVariablePositionCalculateQualityDefaultParameterProvider, ICreateTheoreticalHistogramDefaultParameterProvider, IMeasureBaseLineDefaultParameterProvider, IMethDefaultParameterProvider, IComputeScaleAndDropOffDefaultParameterProvider, IPeakCharacterisationDefaultParameterProvider, IMethDispensationOrderGenerationDefaultParameterProvider, IPolymorphismCalculationDefaultParameterProvider, IFrequencyCalculationDefaultParameterProvider, IPeakStatisticsDefaultParameterProvider, IParseSequenceDefaultParameterProvider, IMethylationCalculationDefaultParameterProvider, IMethDetermineUseOfPeaksDefaultParameterProvider, IDispensationOrderGenerationDefaultParameterProvider, ICompensateTheoreticalHistogramDefaultParameterProvider, IDetermineUseOfPeaksDefaultParameterProvider
    {
        #region IMethodDefaultParameterProvider implementation

        /// <summary>
        /// Gets the default interval length.
        /// </summary>
        /// <value>The default interval length.</value>
        public Int32 DefaultIntervalLength
        {
            get
            {
                // This and the following getters pass the stored value through unchanged. Range
                // checks, if any, are left to the store or the consuming step.
                return InitialStepsApplicationScopedParametersID.Value.DefaultIntervalLength;
            }
        }

        /// <summary>
        /// Gets the start moment.
        /// </summary>
        /// <value>The start moment.</value>
        public Int32 StartMoment
        {
            get
            {
                return InitialStepsApplicationScopedParametersID.Value.StartMoment;
            }
        }

        /// <summary>
        /// Gets the stop moment.
        /// </summary>
        /// <value>The stop moment.</value>
        public Int32 StopMoment
        {
            get
            {
                return InitialStepsApplicationScopedParametersID.Value.StopMoment;
            }
        }

        /// <summary>
        /// Gets the baseline drift interpolation range.
        /// </summary>
        /// <value>The baseline drift interpolation range.</value>
        public Int32 BaselineDriftInterpolationRange
        {
            get
            {
                return InitialStepsApplicationScopedParametersID.Value.BaselineDriftInterpolationRange;
            }
        }

        /// <summary>
        /// Gets the integration interval.
        /// </summary>
        /// <value>The integration interval.</value>
        public Int32 IntegrationInterval
        {
            get
            {
                return InitialStepsApplicationScopedParametersID.Value.IntegrationInterval;
            }
        }

        /// <summary>
        /// Gets the limit for the signalToNoise value.
        /// </summary>
        /// <value>The signal to noise limit.</value>
        public Double SignalToNoiseLimit
        {
            get
            {
                return InitialStepsApplicationScopedParametersID.Value.SignalToNoiseLimit;
            }
        }

        /// <summary>
        /// Gets the factor to determine the end of the sequence.
        /// </summary>
        /// <value>The end factor.</value>
        public Double EndFactor
        {
            get
            {
                return InitialStepsApplicationScopedParametersID.Value.EndFactor;
            }
        }

        /// <summary>
        /// Gets the peak reduction factor for A peaks.
        /// </summary>
        /// <value>The A peak reduction factor.</value>
        public Double APeakReductionFactor
        {
            get
            {
                return MethUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;
            }
        }

        /// <summary>
        /// Gets the list with peak height limits and correction factor for the compression of peaks.
        /// </summary>
        /// <value>The compression curves.</value>
        public List<KeyValuePair<Int32, Double>> CompressionCurves
        {
            get
            {
                List<Double> compressionCurveStringencyFactors = VarPosApplicationScopedParametersID.Value.CompressionCurves;
                // Only a curve with exactly seven factors is converted. A null list, or one of any
                // other length, gives null, so every consumer must handle a missing table.
                if(compressionCurveStringencyFactors != null && compressionCurveStringencyFactors.Count == 7)
                {
                    // Builds a height-to-factor table from the seven factors. Heights 0 to 5 each
                    // take one factor, and the last factor is keyed at 1000 as the entry for every
                    // height above 5. For example, factors [a, b, c, d, e, f, g] become (0,a)
                    // (1,b) (2,c) (3,d) (4,e) (5,f) (1000,g). The keys rise in order, so a lookup
                    // that walks the list can stop at the first key not below the height.
                    List<KeyValuePair<Int32, Double>> result = new List<KeyValuePair<Int32, Double>>(
                        new KeyValuePair<Int32, Double>[] {
                            new KeyValuePair<Int32, Double>(0, compressionCurveStringencyFactors[0]),
                            new KeyValuePair<Int32, Double>(1, compressionCurveStringencyFactors[1]),
                            new KeyValuePair<Int32, Double>(2, compressionCurveStringencyFactors[2]),
                            new KeyValuePair<Int32, Double>(3, compressionCurveStringencyFactors[3]),
                            new KeyValuePair<Int32, Double>(4, compressionCurveStringencyFactors[4]),
                            new KeyValuePair<Int32, Double>(5, compressionCurveStringencyFactors[5]),
                            new KeyValuePair<Int32, Double>(1000, compressionCurveStringencyFactors[6])
                        });
                    return result;
                }
                // Returned when the stored curve is null or does not have seven entries.
                return null;
            }
        }

        /// <summary>
        /// Gets the scaling factors for multi shot peaks.
        /// </summary>
        /// <value>The multi shot adjustment factors.</value>
        public List<KeyValuePair<Int32, Double>> MultiShotAdjustmentFactors
        {
            get
            {
                List<Double> factors = VarPosApplicationScopedParametersID.Value.MultiShotAdjustmentFactors;
                // Only exactly five factors are accepted. Any other count, or null, gives null.
                if(factors != null && factors.Count == 5)
                {
                    // The keys start at 2, not 0. For example, factors [p, q, r, s, t] become
                    // (2,p) (3,q) (4,r) (5,s) (1000,t), with the 1000 entry covering every
                    // multiplicity above 5. No entry is made for heights 0 or 1.
                    List<KeyValuePair<Int32, Double>> result = new List<KeyValuePair<Int32, Double>>(
                        new KeyValuePair<Int32, Double>[] {
                            new KeyValuePair<Int32, Double>(2, factors[0]),
                            new KeyValuePair<Int32, Double>(3, factors[1]),
                            new KeyValuePair<Int32, Double>(4, factors[2]),
                            new KeyValuePair<Int32, Double>(5, factors[3]),
                            new KeyValuePair<Int32, Double>(1000, factors[4]),
                        }
                    );
                    return result;
                }
                // Returned when the stored factors are null or do not have five entries.
                return null;
            }
        }

        /// <summary>
        /// Gets the max. peak height for higher error tolerance on highly dispensated peaks.
        /// </summary>
        /// <value>The max peak height for quality peaks.</value>
        public Int32 MaxPeakHeightForQualityPeaks
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.MaxPeakHeightForQualityPeaks;
            }
        }

        /// <summary>
        /// Gets the max pe height for reference peaks.
        /// </summary>
        /// <value>The max peak height.</value>
        public Double MaxPeakHeight
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.MaxPeakHeight;
            }
        }

        /// <summary>
        /// Gets the dispensation span in which bisulfite conversion controls should be present.
        /// </summary>
        /// <value>The bisulfite control dispensation span.</value>
        public Int32 BisulfiteControlDispensationSpan
        {
            get
            {
                return MethApplicationScopedParametersID.Value.BisulfiteControlDispensationSpan;
            }
        }

        /// <summary>
        /// Gets the forward bisulfite control.
        /// </summary>
        /// <value>The forward bisulfite control.</value>
        public Char ForwardBisulfiteControl
        {
            get
            {
                return MethApplicationScopedParametersID.Value.ForwardBisulfiteControl;
            }
        }


        /// <summary>
        /// Gets the reverse bisulfite control.
        /// </summary>
        /// <value>The reverse bisulfite control.</value>
        public Char ReverseBisulfiteControl
        {
            get
            {
                return MethApplicationScopedParametersID.Value.ReverseBisulfiteControl;
            }
        }

        /// <summary>
        /// Gets the forward bisulfite control position.
        /// </summary>
        /// <value>The forward bisulfite control position.</value>
        public Char ForwardBisulfiteControlPosition
        {
            get
            {
                return MethApplicationScopedParametersID.Value.ForwardBisulfiteControlPosition;
            }
        }

        /// <summary>
        /// Gets the reverse bisulfite control position.
        /// </summary>
        /// <value>The reverse bisulfite control position.</value>
        public Char ReverseBisulfiteControlPosition
        {
            get
            {
                return MethApplicationScopedParametersID.Value.ReverseBisulfiteControlPosition;
            }
        }

        /// <summary>
        /// Gets the restart catch up limit.
        /// </summary>
        /// <value>The restart catch up limit.</value>
        public Int32 RestartCatchUpLimit
        {
            get
            {
                return MethApplicationScopedParametersID.Value.RestartCatchUpLimit;
            }
        }

        /// <summary>
        /// Gets the shortest distance between blanks.
        /// </summary>
        /// <value>The shortest distance between blanks.</value>
        public Int32 ShortestDistanceBetweenBlanks
        {
            get
            {
                return MethUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
            }
        }

        /// <summary>
        /// Gets the preferred order of dispensations of the forward blanks.
        /// </summary>
        /// <value>The preferred forward blank order.</value>
        public String PreferredForwardBlankOrder
        {
            get
            {
                return MethUserScopedDispensationSpecificParameters.Value.PreferredForwardBlankOrder;
            }
        }

        /// <summary>
        /// Gets the preferred order of dispensations of the reverse blanks.
        /// </summary>
        /// <value>The preferred reverse blank order.</value>
        public String PreferredReverseBlankOrder
        {
            get
            {
                return MethUserScopedDispensationSpecificParameters.Value.PreferredReverseBlankOrder;
            }
        }

        /// <summary>
        /// Gets the minimal number of constant peaks in the analyzable region of the reference sequence.
        /// </summary>
        /// <value>The minimal number of constant peaks.</value>
        public Int32 MinimalNumberOfConstantPeaks
        {
            get
            {
                return MethUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks;
            }
        }

        /// <summary>
        /// Gets the maximal number of trailing constant peaks.
        /// </summary>
        /// <value>The maximal number of trailing constant peaks.</value>
        public Int32 MaximalNumberOfTrailingConstantPeaks
        {
            get
            {
                return MethUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks;
            }
        }

        /// <summary>
        /// Gets the maximal height of peaks in the reference region.
        /// </summary>
        /// <value>The max. reference peak multiplicity.</value>
        public Int32 MaxReferencePeakMultiplicity
        {
            get
            {
                return MethApplicationScopedParametersID.Value.MaxReferencePeakMultiplicity;
            }
        }

        /// <summary>
        /// Gets the minimum multiplicity of a peak for which double dispensation is valid.
        /// </summary>
        /// <value>The min peak multiplicity for double dispensation.</value>
        public Int32 MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return MethApplicationScopedParametersID.Value.MinPeakMultiplicityForDoubleDispensation;
            }
        }

        /// <summary>
        /// Gets the maximum number of out of phase alleles, beyond which the possibility to determine a methylation value is cancelled.
        /// </summary>
        /// <value>The max nr of out of phase alleles.</value>
        public Int32 MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return MethApplicationScopedParametersID.Value.MaxNrOfOutOfPhaseAlleles;
            }
        }

        /// <summary>
        /// Gets the upper limit for the dispensation order length before raising warning.
        /// </summary>
        /// <value>The dispensation order length warning limit.</value>
        public Int32 DispensationOrderLengthWarningLimit
        {
            get
            {
                return MethApplicationScopedParametersID.Value.DispensationOrderLengthWarningLimit;
            }
        }

        /// <summary>
        /// Gets the minimal length of out of phase stretches to be reported.
        /// </summary>
        /// <value>The long out of phase stretch limit.</value>
        public Int32 LongOutOfPhaseStretchLimit
        {
            get
            {
                return MethApplicationScopedParametersID.Value.LongOutOfPhaseStretchLimit;
            }
        }

        /// <summary>
        /// Gets the number of unique dispensations per long InDel.
        /// </summary>
        /// <value>The nr of unique dispensation in long InDels.</value>
        public Int32 NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return MethApplicationScopedParametersID.Value.NrOfUniqueDispensationInLongInDels;
            }
        }

        /// <summary>
        /// Gets the upper limit for the length of the longest homopolymer after an InDel.
        /// </summary>
        /// <value>The information when homopolymer warning limit.</value>
        public Int32 InDelHomopolymerWarningLimit
        {
            get
            {
                return MethApplicationScopedParametersID.Value.InDelHomopolymerWarningLimit;
            }
        }

        /// <summary>
        /// Gets the list with peak height limits and correspondent positive tolerance for peak height error
        /// </summary>
        /// <value>The lower peak error tolerance curves.</value>
        public List<KeyValuePair<Int32, Double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                List<Double> lowerErrorToleranceCurveStringencyFactors = MethApplicationScopedParametersID.Value.LowerPeakErrorToleranceCurves;
                // Same seven-entry rule as the compression curve. A different length gives null,
                // not a partial table.
                if(lowerErrorToleranceCurveStringencyFactors != null && lowerErrorToleranceCurveStringencyFactors.Count == 7)
                {
                    // Keys 0 to 5 and then 1000, as in the compression table. The 1000 entry holds
                    // the tolerance for all heights above 5.
                    List<KeyValuePair<Int32, Double>> result = new List<KeyValuePair<Int32, Double>>(
                        new KeyValuePair<Int32, Double>[] {
                            new KeyValuePair<Int32, Double>(0, lowerErrorToleranceCurveStringencyFactors[0]),
                            new KeyValuePair<Int32, Double>(1, lowerErrorToleranceCurveStringencyFactors[1]),
                            new KeyValuePair<Int32, Double>(2, lowerErrorToleranceCurveStringencyFactors[2]),
                            new KeyValuePair<Int32, Double>(3, lowerErrorToleranceCurveStringencyFactors[3]),
                            new KeyValuePair<Int32, Double>(4, lowerErrorToleranceCurveStringencyFactors[4]),
                            new KeyValuePair<Int32, Double>(5, lowerErrorToleranceCurveStringencyFactors[5]),
                            new KeyValuePair<Int32, Double>(1000, lowerErrorToleranceCurveStringencyFactors[6])
                        });
                    return result;
                }
                // Returned when the stored tolerance curve is null or does not have seven entries.
                return null;
            }
        }
        /// <summary>
        /// Gets the list with peak height limits and correspondent negative tolerance for peak height error
        /// </summary>
        /// <value>The higher peak error tolerance curves.</value>
        public List<KeyValuePair<Int32, Double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                List<Double> higherErrorToleranceCurveStringencyFactors = MethApplicationScopedParametersID.Value.HigherPeakErrorToleranceCurves;
                // The upper tolerance curve also needs exactly seven factors. Otherwise the result
                // is null.
                if(higherErrorToleranceCurveStringencyFactors != null && higherErrorToleranceCurveStringencyFactors.Count == 7)
                {
                    // The same key layout as the lower tolerance table keeps the two curves
                    // aligned height by height: 0 to 5, then 1000 for all greater heights.
                    List<KeyValuePair<Int32, Double>> result = new List<KeyValuePair<Int32, Double>>(
                        new KeyValuePair<Int32, Double>[] {
                            new KeyValuePair<Int32, Double>(0, higherErrorToleranceCurveStringencyFactors[0]),
                            new KeyValuePair<Int32, Double>(1, higherErrorToleranceCurveStringencyFactors[1]),
                            new KeyValuePair<Int32, Double>(2, higherErrorToleranceCurveStringencyFactors[2]),
                            new KeyValuePair<Int32, Double>(3, higherErrorToleranceCurveStringencyFactors[3]),
                            new KeyValuePair<Int32, Double>(4, higherErrorToleranceCurveStringencyFactors[4]),
                            new KeyValuePair<Int32, Double>(5, higherErrorToleranceCurveStringencyFactors[5]),
                            new KeyValuePair<Int32, Double>(1000, higherErrorToleranceCurveStringencyFactors[6])
                        });
                    return result;
                }
                // Returned when the stored tolerance curve is null or does not have seven entries.
                return null;
            }
        }

        /// <summary>
        /// Gets the signal to noise limits for the analysable theoretical homopolymer in case of an InDel.
        /// </summary>
        /// <value>The polymorphism signal to noise limits.</value>
        public ValuePair<Double, Double> PolymorphismSignalToNoiseLimits
        {
            get
            {
                // The first value of the pair is the uncertain limit and the second is the fail
                // limit. Swapping them would swap the two outcomes in the consuming check.
                return new ValuePair<Double, Double>(MethApplicationScopedParametersID.Value.MethSignalToNoiseUncertainLimit
                    , MethApplicationScopedParametersID.Value.MethSignalToNoiseFailLimit);
            }
        }

        /// <summary>
        /// Gets the pattern deviation limits.
        /// </summary>
        /// <value>The pattern deviation limits.</value>
        public ValuePair<Double, Double> PatternDeviationLimits
        {
            get
            {
                // Pairs in this class put the check limit first and the fail limit second. The
                // same order is kept in every limit pair below.
                return new ValuePair<Double, Double>(MethApplicationScopedParametersID.Value.PatternDeviationCheckLimit
                    , MethApplicationScopedParametersID.Value.PatternDeviationFailLimit);
            }
        }

        /// <summary>
        /// Gets the normalization deviation limits.
        /// </summary>
        /// <value>The normalization deviation limits.</value>
        public ValuePair<Double, Double> NormalizationDeviationLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(MethApplicationScopedParametersID.Value.NormalizationDeviationCheckLimit
                    , MethApplicationScopedParametersID.Value.NormalizationDeviationFailLimit);
            }
        }

        /// <summary>
        /// Gets the template noise deviation limits.
        /// </summary>
        /// <value>The template noise deviation limits.</value>
        public ValuePair<Double, Double> TemplateNoiseDeviationLimits
        {
            get
            {
                // Taken from the general store rather than the methylation store. Check limit
                // first, fail limit second.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationCheckLimit
                    , GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationFailLimit);
            }
        }

        /// <summary>
        /// Gets the RLU cutoff limits.
        /// </summary>
        /// <value>The rlu cutoff limits.</value>
        public ValuePair<Double, Double> RluCutoffLimits
        {
            get
            {
                // Read from the user-scoped analysis parameters, so it follows the user's settings
                // rather than the application-wide ones. Check limit first, fail limit second.
                return new ValuePair<double, double>(MethUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit
                    , MethUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit);
            }
        }

        /// <summary>
        /// Limits for the SPF for the polymorphisms signals.
        /// </summary>
        /// <value>The polymorphism SPF limits.</value>
        public ValuePair<Double, Double> PolymorphismSpfLimits
        {
            get
            {
                // Check limit first, fail limit second, both from the variable position store.
                return new ValuePair<Double, Double>(VarPosApplicationScopedParametersID.Value.PolymorphismSpfCheckLimit
                    , VarPosApplicationScopedParametersID.Value.PolymorphismSpfFailLimit);
            }
        }

        /// <summary>
        /// Gets the InDel factor for the surrounding SPF. The homopolymer of the surrounding sequence is thereby also taken into consideration.
        /// </summary>
        /// <value>The surrounding SPF in del factor.</value>
        public Double SurroundingSpfInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.SurroundingSpfInDelFactor;
            }
        }

        /// <summary>
        /// Gets the limits for the surrounding SPF.
        /// </summary>
        /// <value>The surrounding SPF limits.</value>
        public ValuePair<Double, Double> SurroundingSpfLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(VarPosApplicationScopedParametersID.Value.SurroundingSpfCheckLimit
                    , VarPosApplicationScopedParametersID.Value.SurroundingSpfFailLimit);
            }
        }

        /// <summary>
        /// Gets the InDel factor for the surrounding score. The homopolymer of the surrounding sequence is thereby also taken into consideration.
        /// </summary>
        /// <value>The surrounding score in del factor.</value>
        public Double SurroundingScoreInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.SurroundingScoreInDelFactor;
            }
        }

        /// <summary>
        /// Gets the limits for the surrounding score.
        /// </summary>
        /// <value>The surrounding score limits.</value>
        public ValuePair<Double, Double> SurroundingScoreLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(VarPosApplicationScopedParametersID.Value.SurroundingScoreCheckLimit
                    , VarPosApplicationScopedParametersID.Value.SurroundingScoreFailLimit);
            }
        }

        /// <summary>
        /// Gets the nr of reference peaks limits.
        /// </summary>
        /// <value>The nr of reference peaks limits.</value>
        public ValuePair<Double, Double> NrOfReferencePeaksLimits
        {
            get
            {
                // This pair is derived rather than stored. The check limit is one less than the
                // minimal number of constant peaks, and the fail limit is fixed at 0. For example,
                // a minimum of 4 gives (3, 0). A minimum of 0 gives a check limit of -1. The
                // integer result is widened to Double.
                return new ValuePair<Double, Double>(MethUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1, 0);
            }
        }

        /// <summary>
        /// Gets the pre relevant fail limit for the reference peak pattern deviation.
        /// </summary>
        /// <value>The reference peak pattern limits.</value>
        public ValuePair<Double, Double> ReferencePeakPatternLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(VarPosApplicationScopedParametersID.Value.ReferencePeakPatternCheckLimit
                    , VarPosApplicationScopedParametersID.Value.ReferencePeakPatternFailLimit);
            }
        }

        /// <summary>
        /// Gets the number of SPF (in percent) that adds a warning in Overall Quality.
        /// </summary>
        /// <value>The number of SPF percentage for overall warning.</value>
        public Double NumberOfSpfPercentageForOverallWarning
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.NumberOfSpfPercentageForOverallWarning;
            }
        }

        /// <summary>
        /// Gets the number of SPF that adds a warning in Overall Quality.
        /// </summary>
        /// <value>The number of spf for overall warning.</value>
        public Double NumberOfSpfForOverallWarning
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.NumberOfSpfForOverallWarning;
            }
        }

        /// <summary>
        /// Gets the q norm limits.
        /// </summary>
        /// <value>The q norm limits.</value>
        public ValuePair<Double, Double> QNormLimits
        {
            get
            {
                // Check limit first, fail limit second, from the general store.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.QNormCheckLimit
                    , GeneralApplicationScopedParametersID.Value.QNormFailLimit);
            }
        }

        /// <summary>
        /// Gets the q drop off limits.
        /// </summary>
        /// <value>The q drop off limits.</value>
        public ValuePair<Double, Double> QDropOffLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.QDropOffCheckLimit
                    , GeneralApplicationScopedParametersID.Value.QDropOffFailLimit);
            }
        }

        /// <summary>
        /// Gets the substrate peaks limits.
        /// </summary>
        /// <value>The substrate peaks limits.</value>
        public ValuePair<Double, Double> SubstratePeaksLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.SubstratePeakCheckLimit
                    , GeneralApplicationScopedParametersID.Value.SubstratePeakFailLimit);
            }
        }

        /// <summary>
        /// Gets the SN limit for the selection of the n.0 substrate peaks.
        /// </summary>
        /// <value>The substrate peak SN limit.</value>
        public Double SubstratePeakSNLimit
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.SubstratePeakSNLimit;
            }
        }

        /// <summary>
        /// Gets the mean peak width limits.
        /// </summary>
        /// <value>The mean peak width limits.</value>
        public ValuePair<Double, Double> MeanPeakWidthLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.MeanPeakWidthCheckLimit
                    , GeneralApplicationScopedParametersID.Value.MeanPeakWidthFailLimit);
            }
        }

        /// <summary>
        /// Gets the dispensation error limits.
        /// </summary>
        /// <value>The dispensation error limits.</value>
        public ValuePair<Double, Double> DispensationErrorLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.DispensationErrorCheckLimit
                    , GeneralApplicationScopedParametersID.Value.DispensationErrorFailLimit);
            }
        }

        /// <summary>
        /// Gets the missing peaks in cycle limits.
        /// </summary>
        /// <value>The missing peaks in cycle limits.</value>
        public ValuePair<Double, Double> MissingPeaksInCycleLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleCheckLimit
                    , GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleFailLimit);
            }
        }

        /// <summary>
        /// Gets the overall baseline drift limits.
        /// </summary>
        /// <value>The overall baseline drift limits.</value>
        public ValuePair<Double, Double> OverallBaselineDriftLimits
        {
            get
            {
                // Check limit first, fail limit second.
                return new ValuePair<Double, Double>(GeneralApplicationScopedParametersID.Value.OverallBaselineDriftCheckLimit
                    , GeneralApplicationScopedParametersID.Value.OverallBaselineDriftFailLimit);
            }
        }

        /// <summary>
        /// Gets the bisulfite conversion control limits.
        /// </summary>
        /// <value>The bisulfite conversion control limits.</value>
        public ValuePair<Double, Double> BisulfiteConversionControlLimits
        {
            get
            {
                // Read from the user-scoped analysis parameters. Check limit first, fail limit
                // second.
                return new ValuePair<Double, Double>(MethUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlCheckLimit
                    , MethUserScopedAnalysisSpecificParametersID.Value.BisulfiteConversionControlFailLimit);
            }
        }

        /// <summary>
        /// Gets the curve with the factors for the stringency of the normalization deviation check.
        /// </summary>
        /// <value>The normalization stringency factors.</value>
        public List<Double> NormalizationStringencyFactors
        {
            get
            {
                // Unlike the compression and tolerance curves, this list is passed on as stored.
                // It is not turned into a height table, and its length is not checked here.
                return VarPosApplicationScopedParametersID.Value.NormalizationStringencyFactors;
            }
        }

        /// <summary>
        /// Gets the curve with the factors for the stringency of the pattern deviation check.
        /// </summary>
        /// <value>The pattern stringency factors.</value>
        public List<Double> PatternStringencyFactors
        {
            get
            {
                // Passed on as stored, with no length check or conversion.
                return VarPosApplicationScopedParametersID.Value.PatternStringencyFactors;
            }
        }

        /// <summary>
        /// Gets the pattern deviation stringency level for the automatic calculation of the tolerated deviation of the pattern from the reference.
        /// </summary>
        /// <value>The pattern deviation stringency level.</value>
        public StringencyValue PatternDeviationStringencyLevel
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.PatternDeviationStringencyLevel;
            }
        }

        /// <summary>
        /// Gets the normalization deviation stringency level for the automatic calculation of the tolerated deviation of the normalization from the reference.
        /// </summary>
        /// <value>The normalization deviation stringency level.</value>
        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.NormalizationDeviationStringencyLevel;
            }
        }

        /// <summary>
        /// Gets the number of peaks that are inspected between the sequencing primers for SPFs.
        /// </summary>
        /// <value>The nr of included quality peaks after variable region.</value>
        public Int32 NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.NrOfIncludedQualityPeaksAfterVariableRegion;
            }
        }

        /// <summary>
        /// Gets the minimum number of peaks that are inspected in the windows inside the variable region.
        /// </summary>
        /// <value>The minimum number of peaks in window.</value>
        public Int32 MinimumNumberOfPeaksInWindow
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.MinimumNumberOfPeaksInWindow;
            }
        }

        /// <summary>
        /// Gets the peak detection limit.
        /// </summary>
        /// <value>The peak detection limit.</value>
        public Double PeakDetectionLimit
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.PeakDetectionLimit;
            }
        }

        /// <summary>
        /// Limit for the signal to noise ratio to determine if a region of the template is analyzable.
        /// The signal to noise ratio is determined as the height of the highest nucleotide with the base composition of the theoretical sequence (after theta correction) divided by the "fitted noise"
        /// </summary>
        /// <value>The analyzable template SN limit.</value>
        public Double AnalyzableTemplateSNLimit
        {
            get
            {
                return VarPosApplicationScopedParametersID.Value.AnalyzableTemplateSNLimit;
            }
        }

        /// <summary>
        /// Gets the missing peaks in cycle detection limit.
        /// </summary>
        /// <value>The missing peaks in cycle detection limit.</value>
        public Double MissingPeaksInCycleDetectionLimit
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleDetectionLimit;
            }
        }

        /// <summary>
        /// Gets the min noise factor with theta correction.
        /// </summary>
        /// <value>The min noise factor type1.</value>        
        public Double MinNoiseFactorType1
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.MinNoiseFactorType1;
            }
        }

        /// <summary>
        /// Gets the min noise factor without theta correction.
        /// </summary>
        /// <value>The min noise factor type2.</value>
        public Double MinNoiseFactorType2
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.MinNoiseFactorType2;
            }
        }

        /// <summary>
        /// Gets the fraction out of the median peak height that represents the limit for a peak to be classified as quality peak.
        /// </summary>
        /// <value>The min height factor.</value>
        public Double MinHeightFactor
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.MinHeightFactor;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to ignore high pre sequencing signals.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [ignore high pre sequencing signal]; otherwise, <c>false</c>.
        /// </value>
        public Boolean IgnoreHighPreSequencingSignal
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to save the ignored warnings.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [save ignored warnings]; otherwise, <c>false</c>.
        /// </value>
        public Boolean SaveIgnoredWarnings
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings;
            }
        }

        /// <summary>
        /// Gets a value indicating whether low signal to noise ratio should be ignored.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [ignore low signal to noise ratio]; otherwise, <c>false</c>.
        /// </value>
        public Boolean IgnoreLowSignalToNoiseRatio
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio;
            }
        }

        /// <summary>
        /// Gets a value indicating whether initial baseline drift should be ignored
        /// </summary>
        /// <value>
        ///     <c>true</c> if [ignore initial baseline drift]; otherwise, <c>false</c>.
        /// </value>
        public Boolean IgnoreInitialBaselineDrift
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [ignore possible dispensation errors].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [ignore possible dispensation errors]; otherwise, <c>false</c>.
        /// </value>
        public Boolean IgnorePossibleDispensationErrors
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to ignore wide peaks
        /// </summary>
        /// <value>
        ///     <c>true</c> if [ignore wide peaks]; otherwise, <c>false</c>.
        /// </value>
        public Boolean IgnoreWidePeaks
        {
            get
            {
                return GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to use the alternative homopolymer frequency calculation.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [use alternative homopolymer frequency calculation]; otherwise, <c>false</c>.
        /// </value>
        public Boolean UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                return MethApplicationScopedParametersID.Value.UseAlternativeHomopolymerFrequencyCalculation;
            }
        }

        /// <summary>
        /// Gets the level from which a homopolymer will be used for the homopolymer frequency calculation.
        /// </summary>
        /// <value>The homopolymer multiplicity.</value>
        public Int32 HomopolymerMultiplicity
        {
            get
            {
                return MethApplicationScopedParametersID.Value.HomopolymerMultiplicity;
            }
        }

        /// <summary>
        /// Gets the polymorphism signal to noise limits.
        /// </summary>
        /// <value>The polymorphism signal to noise limits.</value>
        public Double PolymorphismSignalToNoiseLimit
        {
            get
            {
                // This single limit comes from the methylation signal-to-noise value. It is
                // separate from the uncertain and fail pair returned by
                // PolymorphismSignalToNoiseLimits.
                return MethApplicationScopedParametersID.Value.MethSignalToNoiseLimit;
            }
        }

        /// <summary>
        /// Gets point where insufficient data warning is shown in yield exceeds this value
        /// </summary>
        /// <value>The nr of insufficient data dispensations.</value>
        public Int32 NrOfInsufficientDataDispensations
        {
            get
            {
                // Taken from the general store, while the matching percentage below comes from the
                // methylation store.
                return GeneralApplicationScopedParametersID.Value.NrOfInsufficientDataDispensations;
            }
        }

        /// <summary>
        /// Gets point where insufficient data warning is shown in yield exceeds this value
        /// </summary>
        /// <value>The insufficient data warning percentage.</value>
        public Double InsufficientDataWarningPercentage
        {
            get
            {
                return MethApplicationScopedParametersID.Value.InsufficientDataWarningPercentage;
            }
        }

        /// <summary>
        /// Gets the peak statistics.
        /// </summary>
        /// <value>The peak statistics.</value>
        public Boolean PeakStatistics
        {
            get
            {
                // The only value read from the method-scoped store.
                return MethMethodApplicationScopedParameters.Value.PeakStatistics;
            }
        }

        #endregion
    }
}

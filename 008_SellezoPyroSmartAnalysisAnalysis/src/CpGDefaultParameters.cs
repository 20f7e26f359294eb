namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    using System.Collections.Generic;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using Sellezo.PyroSmart.Utils;
    
    /// <summary>
    /// Provides default analysis parameters to the CpG analysis method.
    /// </summary>
    public class CpGDefaultParameters : 
        IMeasureBaseLineDefaultParameterProvider, 
        IPeakCharacterisationDefaultParameterProvider,
        IComputeScaleAndDropOffDefaultParameterProvider, 
        ICreateTheoreticalHistogramDefaultParameterProvider,
        ICpGCalculateQualityDefaultParameterProvider,
        IAQCalculateQualityDefaultParameterProvider, 
        IVariablePositionCalculateQualityDefaultParameterProvider, 
        ICalculateQualityDefaultParameterProvider,
        ICpGDispensationOrderGenerationDefaultParameterProvider, 
        IDispensationOrderGenerationDefaultParameterProvider,
        ICpGDetermineUseOfPeaksDefaultParameterProvider, 
        IDetermineUseOfPeaksDefaultParameterProvider, 
        ICompensateTheoreticalHistogramDefaultParameterProvider,
        IMethylationCalculationDefaultParameterProvider, 
        IFrequencyCalculationDefaultParameterProvider,
        IPolymorphismCalculationDefaultParameterProvider,
        IParseSequenceDefaultParameterProvider,
        IPeakStatisticsDefaultParameterProvider
    {
        #region IAnalysisStepsDefaultAnalysisParameterProvider members
        /// <summary>
        /// Gets the width of the integration interval.
        /// </summary>
        /// <value>
        /// The width of the integration interval.
        /// </value>
        public int DefaultIntervalLength
        {
            // Each property reads the current settings value on every access and keeps nothing
            // itself, so a change to the stored settings shows up on the next read.
            get { return InitialStepsApplicationScopedParameters.Value.DefaultIntervalLength; }
        }

        /// <summary>
        /// Gets the start moment.
        /// </summary>
        /// <value>
        /// The start moment.
        /// </value>
        public int StartMoment 
        { 
            get { return InitialStepsApplicationScopedParameters.Value.StartMoment; }
        }

        /// <summary>
        /// Gets the stop moment.
        /// </summary>
        /// <value>
        /// The stop moment.
        /// </value>
        public int StopMoment
        { 
            get { return InitialStepsApplicationScopedParameters.Value.StopMoment; }
        }

        /// <summary>
        /// Gets the perimenter used for interpolation in base line drift measurements.
        /// </summary>
        /// <value>
        /// The size the perimenter used for interpolation in base line drift measurements.
        /// </value>
        public int BaselineDriftInterpolationRange
        {
            get { return InitialStepsApplicationScopedParameters.Value.BaselineDriftInterpolationRange; } 
        }

        /// <summary>
        /// Gets the integration interval associated with signals being offset in phase.
        /// </summary>
        /// <value>
        /// The integration interval (in quarter Dispensations) used on phase corrected signals.
        /// </value>
        public int IntegrationInterval 
        { 
            get { return InitialStepsApplicationScopedParameters.Value.IntegrationInterval; }
        }

        /// <summary>
        /// Gets the signal to noise peak detection threshold.
        /// </summary>
        /// <value>
        /// The signal to noise limit for a peak to be detected.
        /// </value>
        public double SignalToNoiseLimit
        {
            get { return InitialStepsApplicationScopedParameters.Value.SignalToNoiseLimit; }
        }

        /// <summary>
        /// Gets the fraction used for the drop-off / scale curve splice.
        /// </summary>
        /// <value>
        /// The fraction of the peak used for computation of drop-off and scale.
        /// </value>
        public double EndFactor
        { 
            get { return InitialStepsApplicationScopedParameters.Value.EndFactor; }
        }
        #endregion IAnalysisStepsDefaultAnalysisParameterProvider members

        #region ICpGDefaultParameterProvider members
        /// <summary>
        /// Gets the A peak reduction factor.
        /// </summary>
        /// <value>
        /// The A peak reduction factor.
        /// </value>
        public double APeakReductionFactor
        {
            // Read from user-level analysis settings, so the value can differ between users of the
            // same installation.
            get { return CpGUserScopedAnalysisSpecificParameters.Value.APeakReductionFactor; }
        }

        /// <summary>
        /// Gets the compression curves.
        /// </summary>
        /// <value>
        /// The compression curves.
        /// </value>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get
            {
                /// DO NOT CHANGE THIS
                List<double> list = VarPosApplicationScopedParameters.Value.CompressionCurves;
                // The stored list must hold exactly seven values; any other count, or null, makes
                // this property return null rather than a partial curve, so callers must handle
                // null. The first six values map to keys 0 through 5 and the seventh to key 1000,
                // so a list {a,b,c,d,e,f,g} becomes (0,a), (1,b), (2,c), (3,d), (4,e), (5,f),
                // (1000,g).
                if (list != null && list.Count == 7)
                {
                    // A new list is built on every read, so callers can modify the result without
                    // touching the stored settings, and repeated reads do not return the same
                    // instance.
                    List<KeyValuePair<int, double>> lkvpd = new List<KeyValuePair<int, double>>();
                    lkvpd.Add(new KeyValuePair<int, double>(0, list[0]));
                    lkvpd.Add(new KeyValuePair<int, double>(1, list[1]));
                    lkvpd.Add(new KeyValuePair<int, double>(2, list[2]));
                    lkvpd.Add(new KeyValuePair<int, double>(3, list[3]));
                    lkvpd.Add(new KeyValuePair<int, double>(4, list[4]));
                    lkvpd.Add(new KeyValuePair<int, double>(5, list[5]));
                    // The last point is keyed 1000, not 6, so the curve ends far beyond key 5;
                    // reordering the stored values or changing this key shifts which value applies
                    // to large keys.
                    lkvpd.Add(new KeyValuePair<int, double>(1000, list[6]));
                    return lkvpd;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the max peak height of the the histogram.
        /// </summary>
        /// <value>
        /// The max height of the histogram peaks.
        /// </value>
        public double MaxPeakHeight
        {
            get { return VarPosApplicationScopedParameters.Value.MaxPeakHeight; }
        }

        /// <summary>
        /// Gets the forward bisulfite control character.
        /// </summary>
        /// <value>
        /// The forward bisulfite control character.
        /// </value>
        public char ForwardBisulfiteControl
        {
            get { return CpGApplicationScopedParameters.Value.ForwardBisulfiteControl; }
        }

        /// <summary>
        /// Gets the reverse bisulfite control character.
        /// </summary>
        /// <value>
        /// The reverse bisulfite control character.
        /// </value>
        public char ReverseBisulfiteControl
        {
            get { return CpGApplicationScopedParameters.Value.ReverseBisulfiteControl; }
        }

        /// <summary>
        /// Gets the bisulfite control position in forward direction.
        /// </summary>
        /// <value>
        /// The the bisulfite control position in forward direction.
        /// </value>
        public char ForwardBisulfiteControlPosition
        {
            get { return CpGApplicationScopedParameters.Value.ForwardBisulfiteControlPosition; }
        }

        /// <summary>
        /// Gets the bisulfite control position in reverse direction.
        /// </summary>
        /// <value>
        /// The the bisulfite control position in reverse direction.
        /// </value>
        public char ReverseBisulfiteControlPosition
        {
            get { return CpGApplicationScopedParameters.Value.ReverseBisulfiteControlPosition; }
        }

        /// <summary>
        /// Gets the shortest dist between blanks.
        /// </summary> 
        /// <value> 
        /// The shortest dist between blanks.
        /// </value>
        public int ShortestDistanceBetweenBlanks
        {
            // The dispensation-order settings read here and in the following blank-order and
            // constant-peak properties come from user-level dispensation settings rather than
            // application-wide ones.
            get { return CpGUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks; }
        }
        
        /// <summary>
        /// Gets the preferred forward blank order.
        /// </summary>
        /// <value>
        /// The preferred forward blank order.
        /// </value>
        public string PreferredForwardBlankOrder
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.PreferredForwardBlankOrder; }
        }

        /// <summary>
        /// Gets the preferred reverse blank order.
        /// </summary>
        /// <value>
        /// The preferred reverse blank order.
        /// </value>
        public string PreferredReverseBlankOrder
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.PreferredReverseBlankOrder; }
        }

        /// <summary>
        /// Gets the minimal number of constant peaks.
        /// </summary>
        /// <value>
        /// The minimal number of constant peaks.
        /// </value>
        public int MinimalNumberOfConstantPeaks
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks; }
        }

        /// <summary>
        /// Gets the maximal number of trailing constant peaks.
        /// </summary>
        /// <value>
        /// The maximal number of trailing constant peaks.
        /// </value>
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return CpGUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks; }
        }

        /// <summary>
        /// Gets the maximal GG dispensations per reverse read in a CpG position.
        /// </summary>
        /// <value>
        /// The maximal GG dispensations per reverse read in a CpG position.
        /// </value>
        public int MaxReferencePeakMultiplicity
        {
            get { return CpGApplicationScopedParameters.Value.MaxReferencePeakMultiplicity; }
        }

        /// <summary>
        /// Gets the peak multiplity above which two dispensations shall be addded for one reference peak.
        /// </summary>
        /// <value>
        /// The peak multiplity above which two dispensations shall be added for one reference peak.
        /// </value>
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return CpGApplicationScopedParameters.Value.MinPeakMultiplicityForDoubleDispensation; }
        }

        /// <summary>
        /// Gets the max number of out-of-phase alleles before a warning is presented.
        /// </summary>
        /// <value>
        /// The max number of out-of-phase alleles.
        /// </value>
        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return CpGApplicationScopedParameters.Value.MaxNrOfOutOfPhaseAlleles; }
        }

        /// <summary>
        /// Gets the Dispensation order length limit in nucleotides before a warning is presented.
        /// </summary>
        /// <value>
        /// The Dispensation order length limit.
        /// </value>
        public int DispensationOrderLengthWarningLimit
        {
            get { return CpGApplicationScopedParameters.Value.DispensationOrderLengthWarningLimit; }
        }

        /// <summary>
        /// Gets the long out-of-phase stretch limit.
        /// </summary>
        /// <value>
        /// The long out-of-phase stretch limit.
        /// </value>
        public int LongOutOfPhaseStretchLimit
        {
            get { return CpGApplicationScopedParameters.Value.LongOutOfPhaseStretchLimit; }
        }

        /// <summary>
        /// Gets the number of unique dispensation in long indels.
        /// </summary>
        /// <value>
        /// The number of unique dispensation in long indels.
        /// </value>
        public int NrOfUniqueDispensationInLongInDels
        {
            get { return CpGApplicationScopedParameters.Value.NrOfUniqueDispensationInLongInDels; }
        }

        /// <summary>
        /// Gets the homopolymer limit before a warning is presented.
        /// </summary>
        /// <value>
        /// The homopolymer limit.
        /// </value>
        public int InDelHomopolymerWarningLimit
        {
            get { return CpGApplicationScopedParameters.Value.InDelHomopolymerWarningLimit; }
        }

        /// <summary>
        /// Gets the lower peak error tolerance curves.
        /// </summary>
        /// <value>
        /// The lower peak error tolerance curves.
        /// </value>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                /// DO NOT CHANGE THIS
                List<double> list = CpGApplicationScopedParameters.Value.LowerPeakErrorToleranceCurves;
                // Same seven-value rule as the compression curves: keys 0 to 5 take the first six
                // stored values and key 1000 takes the seventh; any other count or a null list
                // yields null.
                if (list != null && list.Count == 7)
                {
                    List<KeyValuePair<int, double>> lkvpd = new List<KeyValuePair<int, double>>();
                    lkvpd.Add(new KeyValuePair<int, double>(0, list[0]));
                    lkvpd.Add(new KeyValuePair<int, double>(1, list[1]));
                    lkvpd.Add(new KeyValuePair<int, double>(2, list[2]));
                    lkvpd.Add(new KeyValuePair<int, double>(3, list[3]));
                    lkvpd.Add(new KeyValuePair<int, double>(4, list[4]));
                    lkvpd.Add(new KeyValuePair<int, double>(5, list[5]));
                    // The seventh stored value is placed at key 1000, so a stored list
                    // {a,b,c,d,e,f,g} gives the points 0:a through 5:f and then 1000:g.
                    lkvpd.Add(new KeyValuePair<int, double>(1000, list[6]));
                    return lkvpd;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the higher peak error tolerance curves.
        /// </summary>
        /// <value>
        /// The higher peak error tolerance curves.
        /// </value>
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                /// DO NOT CHANGE THIS
                List<double> list = CpGApplicationScopedParameters.Value.HigherPeakErrorToleranceCurves;
                // Same seven-value rule as the lower curves; the lower and higher curves are read
                // from separate stored lists, so one can be null while the other is populated.
                if (list != null && list.Count == 7)
                {
                    List<KeyValuePair<int, double>> lkvpd = new List<KeyValuePair<int, double>>();
                    lkvpd.Add(new KeyValuePair<int, double>(0, list[0]));
                    lkvpd.Add(new KeyValuePair<int, double>(1, list[1]));
                    lkvpd.Add(new KeyValuePair<int, double>(2, list[2]));
                    lkvpd.Add(new KeyValuePair<int, double>(3, list[3]));
                    lkvpd.Add(new KeyValuePair<int, double>(4, list[4]));
                    lkvpd.Add(new KeyValuePair<int, double>(5, list[5]));
                    // The seventh stored value is keyed 1000, matching the lower and compression
                    // curves so all three share the same key layout.
                    lkvpd.Add(new KeyValuePair<int, double>(1000, list[6]));
                    return lkvpd;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the polymorphism signal to noise limits.
        /// </summary>
        /// <value>
        /// The CpG polymorphism signal to noise limits.
        /// </value>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            // The uncertain limit goes first and the fail limit second; swapping the arguments
            // would swap which threshold the consuming step treats as which.
            get { return new ValuePair<double, double>(CpGApplicationScopedParameters.Value.CpGSignalToNoiseUncertainLimit, CpGApplicationScopedParameters.Value.CpGSignalToNoiseFailLimit); }
        }

        /// <summary>
        /// Gets the pattern deviation limits.
        /// </summary> 
        /// <value>
        /// The pattern deviation limits.
        /// </value>
        public ValuePair<double, double> PatternDeviationLimits
        {
            get 
            { 
                // The check limit is the first value and the fail limit the second, the same order
                // used by every other limit pair in this class.
                return new ValuePair<double, double>(CpGApplicationScopedParameters.Value.PatternDeviationCheckLimit, CpGApplicationScopedParameters.Value.PatternDeviationFailLimit); 
            }
        }

        /// <summary>
        /// Gets the normalization deviation limits.
        /// </summary>
        /// <value>
        /// The normalization deviation limits.
        /// </value>
        public ValuePair<double, double> NormalizationDeviationLimits
        {
            get
            {
                return new ValuePair<double, double>(CpGApplicationScopedParameters.Value.NormalizationDeviationCheckLimit, CpGApplicationScopedParameters.Value.NormalizationDeviationFailLimit); 
            }
        }

        /// <summary>
        /// Gets the template SN deviation limits.
        /// </summary>
        /// <value>
        /// The template SN deviation limits.
        /// </value>
        public ValuePair<double, double> TemplateSNDeviationLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.TemplateSNDeviationCheckLimit, VarPosApplicationScopedParameters.Value.TemplateSNDeviationFailLimit);}
        }

        /// <summary>
        /// Gets the RLU cutoff limits.
        /// </summary>
        /// <value>
        /// The RLU cutoff limits.
        /// </value>
        public ValuePair<double, double> RluCutoffLimits
        {
            get
            {
                // Unlike most limit pairs, which come from application-wide settings, the RLU
                // cutoff limits are read from the user-level analysis settings, so they can differ
                // between users.
                return new ValuePair<double, double>(CpGUserScopedAnalysisSpecificParameters.Value.RluCutoffCheckLimit, CpGUserScopedAnalysisSpecificParameters.Value.RluCutoffFailLimit);
            }
        }

        /// <summary>
        /// Gets the polymorphism spf limits.
        /// </summary>
        /// <value>
        /// The polymorphism spf limits.
        /// </value>
        public ValuePair<double, double> PolymorphismSpfLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParameters.Value.PolymorphismSpfFailLimit); }
        }

        /// <summary>
        /// Gets the surrounding spf in del factor.
        /// </summary>
        /// <value>
        /// The surrounding spf in del factor.
        /// </value>
        public double SurroundingSpfInDelFactor
        {
            get { return VarPosApplicationScopedParameters.Value.SurroundingSpfInDelFactor; }
        }

        /// <summary>
        /// Gets the surrounding spf limits.
        /// </summary>
        /// <value>
        /// The surrounding spf limits.
        /// </value>
        public ValuePair<double, double> SurroundingSpfLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParameters.Value.SurroundingSpfFailLimit); }
        }

        /// <summary>
        /// Gets the surrounding score in del factor.
        /// </summary>
        /// <value>
        /// The surrounding score in del factor.
        /// </value>
        public double SurroundingScoreInDelFactor
        {
            get { return VarPosApplicationScopedParameters.Value.SurroundingScoreInDelFactor; }
        }

        /// <summary>
        /// Gets the surrounding score limits.
        /// </summary>
        /// <value>
        /// The surrounding score limits.
        /// </value>
        public ValuePair<double, double> SurroundingScoreLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParameters.Value.SurroundingScoreFailLimit); }
        }

        /// <summary>
        /// Gets the number of reference peaks limits.
        /// </summary>
        /// <value>
        /// The number of reference peaks limits.
        /// </value>
        public ValuePair<double, double> NrOfReferencePeaksLimits
        {
            // Derived rather than stored: the first limit is one less than the minimal number of
            // constant peaks and the second is always 0. For example, a minimal number of 4 gives
            // the pair (3, 0); a minimal number of 0 gives (-1, 0).
            get { return new ValuePair<double, double>((double)(CpGUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1), 0);
            }
        }

        /// <summary>
        /// Gets the reference peak pattern limits.
        /// </summary>
        /// <value>
        /// The reference peak pattern limits.
        /// </value>
        public ValuePair<double, double> ReferencePeakPatternLimits
        {
            get { return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParameters.Value.ReferencePeakPatternFailLimit); }
        }

        /// <summary>
        /// Gets the number of SPF percentage for overall warning.
        /// </summary>
        /// <value>
        /// The number of SPF percentage for overall warning.
        /// </value>
        public double NumberOfSpfPercentageForOverallWarning
        {
            get { return VarPosApplicationScopedParameters.Value.NumberOfSpfPercentageForOverallWarning; }
        }

        /// <summary>
        /// Gets the number of SPF for overall warning.
        /// </summary>
        /// <value>
        /// The number of SPF for overall warning.
        /// </value>
        public double NumberOfSpfForOverallWarning
        {
            get { return VarPosApplicationScopedParameters.Value.NumberOfSpfForOverallWarning; }
        }

        /// <summary>
        /// Gets the normalization check limit.
        /// </summary>
        /// <value>
        /// The normalization check limit.
        /// </value>
        public ValuePair<double, double> QNormLimits
        {
            // The Q limits in this and the following properties come from general application-wide
            // settings shared beyond the CpG method, with the check limit first and the fail limit
            // second.
            get { return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.QNormCheckLimit, GeneralApplicationScopedParameters.Value.QNormFailLimit);}
        }

        /// <summary>
        /// Gets the drop off check limit when used in Q calculations.
        /// </summary>
        /// <value>
        /// The drop off check limit.
        /// </value>
        public ValuePair<double, double> QDropOffLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.QDropOffCheckLimit, GeneralApplicationScopedParameters.Value.QDropOffFailLimit); }
        }

        /// <summary>
        /// Gets the check limit when substrate peak is included.
        /// </summary>
        /// <value>
        /// The substrate peak check limit.
        /// </value>
        public ValuePair<double, double> SubstratePeaksLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParameters.Value.SubstratePeakFailLimit); }
        }

        /// <summary>
        /// Gets the substrate peak SN limit.
        /// </summary>
        /// <value>
        /// The  substrate peak SN limit.
        /// </value>
        public double SubstratePeakSNLimit
        {
            get { return GeneralApplicationScopedParameters.Value.SubstratePeakSNLimit; }
        }

        /// <summary>
        /// Gets the mean peak width limits.
        /// </summary>
        /// <value>
        /// The mean peak width limits.
        /// </value>
        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParameters.Value.MeanPeakWidthFailLimit); }
        }
        
        /// <summary>
        /// Gets the dispensation error limits.
        /// </summary>
        /// <value>
        /// The dispensation error limits.
        /// </value>
        public ValuePair<double, double> DispensationErrorLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParameters.Value.DispensationErrorFailLimit); }
        }

        /// <summary>
        /// Gets the detection limits for missing peak in cycles.
        /// </summary>
        /// <value>
        /// The detection limits for missing peak in cycles.
        /// </value>
        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParameters.Value.MissingPeaksInCycleFailLimit); }
        }

        /// <summary>
        /// Gets the overall baseline drift limits.
        /// </summary>
        /// <value>
        /// The overall baseline drift limits.
        /// </value>
        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParameters.Value.OverallBaselineDriftFailLimit); }
        }

        /// <summary>
        /// Gets the bisulfite conversion control limits.
        /// </summary>
        /// <value>
        /// The bisulfite conversion control limits.
        /// </value>
        public ValuePair<double, double> BisulfiteConversionControlLimits
        {
            // The bisulfite conversion control limits also come from user-level settings, so each
            // user may see different check and fail thresholds.
            get { return new ValuePair<double, double>(CpGUserScopedAnalysisSpecificParameters.Value.BisulfiteConversionControlCheckLimit, CpGUserScopedAnalysisSpecificParameters.Value.BisulfiteConversionControlFailLimit);}
        }

        /// <summary>
        /// Gets the normalization stringency factors.
        /// </summary>
        /// <value>
        /// The normalization stringency factors.
        /// </value>
        public List<double> NormalizationStringencyFactors
        {
            // Returns the stored list itself rather than a copy, unlike the curve properties,
            // which build a new list on each read.
            get { return VarPosApplicationScopedParameters.Value.NormalizationStringencyFactors; }
        }

        /// <summary>
        /// Gets the pattern stringency factors.
        /// </summary>
        /// <value>
        /// The pattern stringency factors.
        /// </value>
        public List<double> PatternStringencyFactors
        {
            // Returned as stored, without the count check the curve properties apply, so callers
            // get whatever length is configured.
            get { return VarPosApplicationScopedParameters.Value.PatternStringencyFactors; }
        }

        /// <summary>
        /// Gets the pattern deviation stringency level.
        /// </summary>
        /// <value>
        /// The pattern deviation stringency level.
        /// </value>
        public StringencyValue PatternDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParameters.Value.PatternDeviationStringencyLevel; }
        }

        /// <summary>
        /// Gets the normalization deviation stringency level.
        /// </summary>
        /// <value>
        /// The normalization deviation stringency level.
        /// </value>
        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get { return VarPosApplicationScopedParameters.Value.NormalizationDeviationStringencyLevel; }
        }

        /// <summary>
        /// Gets the nr of included quality peaks after variable region.
        /// </summary>
        /// <value>
        /// The nr of included quality peaks after variable region.
        /// </value>
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get { return VarPosApplicationScopedParameters.Value.NrOfIncludedQualityPeaksAfterVariableRegion; }
        }

        /// <summary>
        /// Gets the MinimumNumberOfPeaksInWindow.
        /// </summary>
        /// <value>
        /// The MinimumNumberOfPeaksInWindow.
        /// </value>
        public int MinimumNumberOfPeaksInWindow
        {
            get { return VarPosApplicationScopedParameters.Value.MinimumNumberOfPeaksInWindow; }
        }

        /// <summary>
        /// Gets the signal to noise peak limit in variable region.
        /// </summary>
        /// <value>
        /// The signal to noise peak limit in variable region.
        /// </value>
        public double PeakDetectionLimit
        {
            get { return VarPosApplicationScopedParameters.Value.PeakDetectionLimit; }
        }

        /// <summary>
        /// Gets the analyzable template signal to noise limit.
        /// </summary>
        /// <value>
        /// The analyzable template signal to noise limit.
        /// </value>
        public double AnalyzableTemplateSNLimit
        {
            get { return VarPosApplicationScopedParameters.Value.AnalyzableTemplateSNLimit; }
        }

        /// <summary>
        /// Gets the missing peaks in cycle detection limit.
        /// </summary>
        /// <value>
        /// The missing peaks in cycle detection limit.
        /// </value>
        public double MissingPeaksInCycleDetectionLimit
        {
            get { return GeneralApplicationScopedParameters.Value.MissingPeaksInCycleDetectionLimit; }
        }

        /// <summary>
        /// Gets the min noise factor type1.
        /// </summary>
        /// <value>
        /// The min noise factor type1.
        /// </value>
        public double MinNoiseFactorType1
        {
            get { return GeneralApplicationScopedParameters.Value.MinNoiseFactorType1; }
        }

        /// <summary>
        /// Gets the min noise factor type2.
        /// </summary>
        /// <value>
        /// The min noise factor type2.
        /// </value>
        public double MinNoiseFactorType2
        {
            get { return GeneralApplicationScopedParameters.Value.MinNoiseFactorType2; }
        }

        /// <summary>
        /// Gets the min height factor.
        /// </summary>
        /// <value>
        /// The min height factor.
        /// </value>
        public double MinHeightFactor
        {
            get { return GeneralApplicationScopedParameters.Value.MinHeightFactor; }
        }

        /// <summary>
        /// Gets a value indicating whether [ignore high pre sequencing signal].
        /// </summary> 
        /// <value>
        /// <c>true</c> if [ignore high pre sequencing signal]; otherwise, <c>false</c>. 
        /// </value>
        public bool IgnoreHighPreSequencingSignal
        { 
            get { return GeneralApplicationScopedParameters.Value.IgnoreHighPreSequencingSignal; }
        }

        /// <summary>
        /// Gets a value indicating whether [save ignored warnings].
        /// </summary>
        /// <value>
        /// <c>true</c> if [save ignored warnings]; otherwise, <c>false</c>.
        /// </value>
        public bool SaveIgnoredWarnings
        {
            get { return GeneralApplicationScopedParameters.Value.SaveIgnoredWarnings; }
        }

        /// <summary>
        /// Gets a value indicating whether [ignore low signal to noise ratio].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ignore low signal to noise ratio]; otherwise, <c>false</c>.
        /// </value>
        public bool IgnoreLowSignalToNoiseRatio
        { 
            get { return GeneralApplicationScopedParameters.Value.IgnoreLowSignalToNoiseRatio; }
        }

        /// <summary>
        /// Gets a value indicating whether [ignore initial baseline drift].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ignore initial baseline drift]; otherwise, <c>false</c>.
        /// </value>
        public bool IgnoreInitialBaselineDrift
        { 
            get { return GeneralApplicationScopedParameters.Value.IgnoreInitialBaselineDrift; }
        }

        /// <summary>
        /// Gets a value indicating whether [ignore possible dispensation errors].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ignore possible dispensation errors]; otherwise, <c>false</c>.
        /// </value>
        public bool IgnorePossibleDispensationErrors
        { 
            get { return GeneralApplicationScopedParameters.Value.IgnorePossibleDispensationErrors; }
        }

        /// <summary>
        /// Gets a value indicating whether [ignore wide peaks].
        /// </summary>
        /// <value>
        /// <c>true</c> if [ignore wide peaks]; otherwise, <c>false</c>.
        /// </value>
        public bool IgnoreWidePeaks
        { 
             get { return GeneralApplicationScopedParameters.Value.IgnoreWidePeaks; } 
        }

        /// <summary>
        /// Gets a value indicating whether [use alternative homopolymer frequency calculation].
        /// </summary>
        /// <value> 
        /// <c>true</c> if [use alternative homopolymer frequency calculation]; otherwise, <c>false</c>.
        /// </value>
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return CpGApplicationScopedParameters.Value.UseAlternativeHomopolymerFrequencyCalculation; }
        }

        /// <summary>
        /// Gets the homopolymer multiplicity.
        /// </summary>
        /// <value>
        /// The homopolymer multiplicity.
        /// </value>
        public int HomopolymerMultiplicity
        {
            get { return CpGApplicationScopedParameters.Value.HomopolymerMultiplicity; }
        }

        /// <summary>
        /// Gets the polymorphism signal to noise limit.
        /// </summary>
        /// <value>
        /// The polymorphism signal to noise limit.
        /// </value>
        public double PolymorphismSignalToNoiseLimit
        {
            // Reads the stored single CpG signal-to-noise limit, which is separate from the
            // uncertain and fail pair returned by PolymorphismSignalToNoiseLimits.
            get { return CpGApplicationScopedParameters.Value.CpGSignalToNoiseLimit; }
        }

        /// <summary>
        /// Gets the number of insufficient data dispensations.
        /// </summary>
        /// <value>
        /// The number of insufficient data dispensations.
        /// </value>
        public int NrOfInsufficientDataDispensations
        {
            get { return GeneralApplicationScopedParameters.Value.NrOfInsufficientDataDispensations; }
        }

        /// <summary>
        /// Gets the insufficient data warning percentage.
        /// </summary>
        /// <value>
        /// The insufficient data warning percentage.
        /// </value>
        public double InsufficientDataWarningPercentage
        {
            get { return CpGApplicationScopedParameters.Value.InsufficientDataWarningPercentage; }
        }
        #endregion

        #region IPeakStatisticsDefaultParameterProvider members
        /// <summary>
        /// Gets a value indicating whether [peak statistics].
        /// </summary> 
        /// <value>
        /// <c>true</c> if [peak statistics]; otherwise, <c>false</c>.
        /// </value>
        public bool PeakStatistics
        { 
            // Read from the CpG method's application-wide settings rather than the general or CpG
            // analysis settings used elsewhere in this class.
            get { return CpGMethodApplicationScopedParameters.Value.PeakStatistics; }
        }
        #endregion IPeakStatisticsDefaultParameterProvider members
    }
}

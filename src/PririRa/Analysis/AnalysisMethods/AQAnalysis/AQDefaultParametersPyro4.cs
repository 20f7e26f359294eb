using System.Collections.Generic;
using System.Linq;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// Serves as the single default-parameter source for many analysis steps by implementing each
    /// step's provider interface. Every getter reads its value from one of the stores when called,
    /// so a store change shows up on the next read without caching here.
    /// </summary>
    public class AQDefaultParametersPyro4 : IAQDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.MeasureBaseLine.IMeasureBaseLineDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.PeakCharacterisation.IPeakCharacterisationDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff.IComputeScaleAndDropOffDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram.ICreateTheoreticalHistogramDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality.IAQCalculateQualityDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality.IVariablePositionCalculateQualityDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.CalculateQuality.ICalculateQualityDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration.IAQDispensationOrderGenerationDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration.IDispensationOrderGenerationDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks.IDetermineUseOfPeaksDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.ICompensateTheoreticalHistogramDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation.IFrequencyCalculationDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.PolymorphismCalculation.IPolymorphismCalculationDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.ParseSequence.IParseSequenceDefaultParameterProvider,
        PririRa.Analysis.AnalysisSteps.PeakStatistics.IPeakStatisticsDefaultParameterProvider
    {
        #region IAQDefaultParameterProvider Members

        /// <summary>
        /// Detault length of region used during normal peak detection and allele/blank assignment
        /// [unit: number of dispensations]
        /// </summary>
        public int DefaultIntervalLength
        {
            get
            {
                // The three values below, with this one, come from the initial-steps store, not
                // the AQ stores; they all must share the dispensation units stated in their
                // summaries.
                return InitialStepsApplicationScopedParametersPyro4.Value.DefaultIntervalLength;
            }
        }

        /// <summary>
        /// First dispensation considered for analysis
        /// [unit: number of dispensation]
        /// </summary>
        public int StartMoment
        {
            get
            {
                return InitialStepsApplicationScopedParametersPyro4.Value.StartMoment;
            }
        }

        /// <summary>
        /// Last dispensation considered for analysis
        /// [unit: number of dispensation]
        /// </summary>
        public int StopMoment
        {
            get
            {
                return InitialStepsApplicationScopedParametersPyro4.Value.StopMoment;
            }
        }

        /// <summary>
        /// The length of the interval [a,b] to be used for interpolation of baseline drift correction. 
        /// [unit: number of dispensation]
        /// </summary>
        public int BaselineDriftInterpolationRange
        {
            get
            {
                return InitialStepsApplicationScopedParametersPyro4.Value.BaselineDriftInterpolationRange;
            }
        }

        /// <summary>
        /// The length of the interval to be used for integration of the peaks. 
        /// [unit: number of dispensations]
        /// </summary>
        public int IntegrationInterval
        {
            get
            {
                return InitialStepsApplicationScopedParametersPyro4.Value.IntegrationInterval;
            }
        }

        /// <summary>
        /// Signal/Noise limit used to decide if peaks should be ignored or not. 
        /// [unit: Dimensionless]
        /// </summary>
        public double SignalToNoiseLimit
        {
            get
            {
                return InitialStepsApplicationScopedParametersPyro4.Value.SignalToNoiseLimit;
            }
        }

        /// <summary>
        /// End factor used when extending the signal to get sufficiently long signal for some position. null if undefined. 
        /// [unit: dimensionless]
        /// </summary>
        public double EndFactor
        {
            get
            {
                return InitialStepsApplicationScopedParametersPyro4.Value.EndFactor;
            }
        }

        /// <summary>
        /// Reduclion factor for A peak, between 0..1. Only used in non-PyroMark Q24 sequencing.
        /// </summary>
        public double APeakReductionFactor
        {
            get
            {
                // Read from the user-scoped store, so this factor follows the current user's
                // settings rather than the application defaults.
                return AQUserScopedAnalysisSpecificParametersPyro4.Value.APeakReductionFactor;
            }
        }

        // Built only when the store holds exactly seven values; any other count, or a null list,
        // yields null rather than a partial curve, so callers must handle null.
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get 
            {
                List<double> curveValues = VarPosApplicationScopedParametersPyro4.Value.CompressionCurves;
                if ( curveValues != null && curveValues.Count == 7 )
                {
                    List<KeyValuePair<int, double>> result = new List<KeyValuePair<int, double>>();
                    // Keys 0 to 5 are the first six values in store order, so reordering the
                    // stored list silently reassigns every key.
                    result.Add( new KeyValuePair<int, double>( 0, curveValues[0] ) );
                    result.Add( new KeyValuePair<int, double>( 1, curveValues[1] ) );
                    result.Add( new KeyValuePair<int, double>( 2, curveValues[2] ) );
                    result.Add( new KeyValuePair<int, double>( 3, curveValues[3] ) );
                    result.Add( new KeyValuePair<int, double>( 4, curveValues[4] ) );
                    result.Add( new KeyValuePair<int, double>( 5, curveValues[5] ) );
                    // The seventh value is keyed 1000, not 6, so it covers every key above 5. For
                    // example, a stored list of seven numbers gives keys 0,1,2,3,4,5,1000, and a
                    // lookup for 8 would fall under the 1000 entry if the consumer picks the first
                    // key not below it.
                    result.Add( new KeyValuePair<int, double>( 1000, curveValues[6] ) );
                    return result;
                }
                else
                    return null;
            }
        }

        // Needs exactly five stored values; any other count, or a null list, returns null, not a
        // shorter list.
        public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
        {
            get 
            {
                List<double> factorValues = VarPosApplicationScopedParametersPyro4.Value.MultiShotAdjustmentFactors;
                if ( factorValues != null && factorValues.Count == 5 )
                {
                    List<KeyValuePair<int, double>> result = new List<KeyValuePair<int, double>>();
                    // Keys start at 2, not 0 or 1, so the first stored value belongs to key 2.
                    // Keys 0 and 1 have no entry at all.
                    result.Add( new KeyValuePair<int, double>( 2, factorValues[0] ) );
                    result.Add( new KeyValuePair<int, double>( 3, factorValues[1] ) );
                    result.Add( new KeyValuePair<int, double>( 4, factorValues[2] ) );
                    result.Add( new KeyValuePair<int, double>( 5, factorValues[3] ) );
                    // The fifth value is keyed 1000 rather than 6, so it stands for every key
                    // above 5.
                    result.Add( new KeyValuePair<int, double>( 1000, factorValues[4] ) );
                    return result;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Maximal peak height for quality peak in variable positions analysis. After this peak heights are reduced. 
        /// [unit: dimensionless]
        /// </summary>
        public int MaxPeakHeightForQualityPeaks
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.MaxPeakHeightForQualityPeaks;
            }
        }

        /// <summary>
        /// Same as above, but absolute limit. 
        /// [unit: RLU]
        /// </summary>
        public double MaxPeakHeight
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.MaxPeakHeight;
            }
        }

        /// <summary>
        /// For AQ version 2.3 (and earlier) a quality peak (the default is CCCC) will only be considered to be a quality peak if it has this number of predecessors that are not A in the variable region. For AQ version 2.4, it will only require one predecessor in the variable region that is not A (or T if there are only AT sequences in the sequence). 
        /// </summary>
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.NrOfIncludedQualityPeaksAfterVariableRegion;
            }
        }

        /// <summary>
        /// When determining the sliding sequence window for calculation of SPF, this is the minimum number of peaks that should be included in the sliding sequence window. 
        /// [unit: number of peaks]
        /// </summary>
        public int MinimumNumberOfPeaksInWindow
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.MinimumNumberOfPeaksInWindow;
            }
        }

        /// <summary>
        /// The minimum distance between two blanks. Setting this value to a high number will reduce the probability that two blanks are neighbours within the dispensation order. 
        /// [unit: number of steps]
        /// </summary>
        public int ShortestDistanceBetweenBlanks
        {
            get
            {
                // The four blank-generation settings here come from the dispensation-specific user
                // store, which has no instrument-generation suffix, unlike most other stores in
                // this class.
                return AQUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
            }
        }
        
        /// <summary>
        /// Defines the dispensation order as used during blank generation. Must be one of AACAGT, AACGAGTA, AACGT, CGAGTA, ACGTCGTAAC and ACGTCAAGT (or the variant without S10), as specified in dispensation order file.
        /// </summary>
        public string PreferredBlankOrder
        {
            get
            {
                return AQUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder;
            }
        }

        /// <summary>
        /// When finding blanks in the dispensation sequence this is the minimum acceptable number of constant peaks (A, C, G and T) in a sequence in order to be considered as a blank. Since the last peak is often A, this value should ideally be set to 6. 
        /// [unit: number of peaks]
        /// </summary>
        public int MinimalNumberOfConstantPeaks
        {
            // NrOfReferencePeaksLimits is derived from this same value, so changing it also moves
            // that limit pair.
            get
            {
                return AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks;
            }
        }

        /// <summary>
        /// Maximum number of trailing A's (incl preceeding C) in an ACGT-region in order to be considered as a blank. Note that this parameter and preceeding ones are somewhat interchangeble. 
        /// [unit: number of trailing A's]
        /// </summary>
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get
            {
                return AQUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks;
            }
        }

        /// <summary>
        /// Highest number of reference A's within a blank. 
        /// [unit: number of A's]
        /// </summary>
        public int MaxReferencePeakMultiplicity
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.MaxReferencePeakMultiplicity;
            }
        }

        /// <summary>
        /// Highest number of peaks in an allele dispensation cycle that will result in a allele dispensed twice (in a row?). 
        /// [unit: number of peaks]
        /// </summary>
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.MinPeakMultiplicityForDoubleDispensation;
            }
        }

        /// <summary>
        /// Maximum number of alleles that are allowed to be out of phase simultaneously. If exceeded in a analysis this analysis will be considered a failed analysis. 
        /// [unit: number of alleles]
        /// </summary>
        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.MaxNrOfOutOfPhaseAlleles;
            }
        }

        /// <summary>
        /// Trigger limit number for a warning message if the generated dispensation order is above this value. 
        /// [unit: number of dispensations]
        /// </summary>
        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.DispensationOrderLengthWarningLimit;
            }
        }

        /// <summary>
        /// A warning message is generated if an out of phase section is longer than this limit. 
        /// [unit: number of dispensations]
        /// </summary>
        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.LongOutOfPhaseStretchLimit;
            }
        }

        /// <summary>
        /// Minimal number of peaks to report a possible long InDel based on the number of unique dispensations in N hundred consequtive dispensations. See also key NrOfUniqueDispensationInLongInDels.
        /// [unit: number of peaks]
        /// </summary>
        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.NrOfUniqueDispensationInLongInDels;
            }
        }

        /// <summary>
        /// Limit for having a warning about possible homopolymer InDel. Unit: nr of peaks.
        /// </summary>
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.InDelHomopolymerWarningLimit;
            }
        }


        // Same seven-value layout as CompressionCurves: keys 0 to 5, then 1000 for the last value.
        // A store with any other count gives null.
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                List<double> curveValues = AQApplicationScopedParametersPyro4.Value.LowerPeakErrorToleranceCurves;
                if ( curveValues != null && curveValues.Count == 7 )
                {
                    List<KeyValuePair<int, double>> result = new List<KeyValuePair<int, double>>();
                    result.Add( new KeyValuePair<int, double>( 0, curveValues[0] ) );
                    result.Add( new KeyValuePair<int, double>( 1, curveValues[1] ) );
                    result.Add( new KeyValuePair<int, double>( 2, curveValues[2] ) );
                    result.Add( new KeyValuePair<int, double>( 3, curveValues[3] ) );
                    result.Add( new KeyValuePair<int, double>( 4, curveValues[4] ) );
                    result.Add( new KeyValuePair<int, double>( 5, curveValues[5] ) );
                    result.Add( new KeyValuePair<int, double>( 1000, curveValues[6] ) );
                    return result;
                }
                else
                    return null;
            }
        }

        // Mirrors LowerPeakErrorToleranceCurves with the same seven-value rule and the same 0 to 5
        // and 1000 keys; the two lists are read from separate settings and are not checked against
        // each other.
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                List<double> curveValues = AQApplicationScopedParametersPyro4.Value.HigherPeakErrorToleranceCurves;
                if ( curveValues != null && curveValues.Count == 7 )
                {
                    List<KeyValuePair<int, double>> result = new List<KeyValuePair<int, double>>();
                    result.Add( new KeyValuePair<int, double>( 0, curveValues[0] ) );
                    result.Add( new KeyValuePair<int, double>( 1, curveValues[1] ) );
                    result.Add( new KeyValuePair<int, double>( 2, curveValues[2] ) );
                    result.Add( new KeyValuePair<int, double>( 3, curveValues[3] ) );
                    result.Add( new KeyValuePair<int, double>( 4, curveValues[4] ) );
                    result.Add( new KeyValuePair<int, double>( 5, curveValues[5] ) );
                    result.Add( new KeyValuePair<int, double>( 1000, curveValues[6] ) );
                    return result;
                }
                else
                    return null;
            }
        }

        public Utils.ValuePair<double,double> PolymorphismSignalToNoiseLimits
        {
            get 
            {
                // The first element is the uncertain limit and the second the fail limit. Every
                // limit pair in this class keeps that order, check or uncertain first and fail
                // second, so swapping the arguments would exchange warning and failure thresholds.
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( AQApplicationScopedParametersPyro4.Value.SNPSignalToNoiseUncertainLimit, AQApplicationScopedParametersPyro4.Value.SNPSignalToNoiseFailLimit ); 
                return result;
            }
        }

        public Utils.ValuePair<double,double> PatternDeviationLimits
        {
            get 
            { 
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( AQApplicationScopedParametersPyro4.Value.PatternDeviationCheckLimit, AQApplicationScopedParametersPyro4.Value.PatternDeviationFailLimit ); 
                return result;
            }
        }

        public Utils.ValuePair<double,double> NormalizationDeviationLimits
        {
            get 
            { 
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( AQApplicationScopedParametersPyro4.Value.NormalizationDeviationCheckLimit, AQApplicationScopedParametersPyro4.Value.NormalizationDeviationFailLimit ); 
                return result;
            }
        }

        public Utils.ValuePair<double, double> TemplateNoiseDeviationLimits
        {
            get
            {
                // Read from the general store, unlike the pattern and normalization pairs above,
                // which come from the AQ store.
                Utils.ValuePair<double, double> result = new Utils.ValuePair<double, double>(GeneralApplicationScopedParametersPyro4.Value.TemplateNoiseDeviationCheckLimit, GeneralApplicationScopedParametersPyro4.Value.TemplateNoiseDeviationFailLimit);
                return result;
            }
        }

        public Utils.ValuePair<double,double> RluCutoffLimits
        {
            get 
            {
                // Taken from the user-scoped analysis store, so these cutoffs can differ per user
                // while most other limits here are application-wide.
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( AQUserScopedAnalysisSpecificParametersPyro4.Value.RluCutoffCheckLimit, AQUserScopedAnalysisSpecificParametersPyro4.Value.RluCutoffFailLimit ); 
                return result;
            }
        }

        public Utils.ValuePair<double,double> PolymorphismSpfLimits
        {
            get
            {
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersPyro4.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersPyro4.Value.PolymorphismSpfFailLimit );
                return result;
            }
        }

        public double SurroundingSpfInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.SurroundingSpfInDelFactor;
            }
        }

        public Utils.ValuePair<double,double> SurroundingSpfLimits
        {
            get 
            {
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersPyro4.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParametersPyro4.Value.SurroundingSpfFailLimit );
                return result;
            }
        }

        public double SurroundingScoreInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.SurroundingScoreInDelFactor;
            }
        }
        
        public Utils.ValuePair<double,double> SurroundingScoreLimits
        {
            get
            {
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersPyro4.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParametersPyro4.Value.SurroundingScoreFailLimit );
                return result;
            }
        }

        public Utils.ValuePair<double,double> NrOfReferencePeaksLimits
        {
            get 
            {
                // Unlike the other limit pairs, this one is derived rather than stored. The first
                // value is MinimalNumberOfConstantPeaks minus one and the second is always 0.0.
                // For example, a stored minimum of 6 gives the pair (5, 0.0). A stored value of 0
                // gives (-1, 0.0).
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1, 0.0 );     
                return result;
            }
        }

        public Utils.ValuePair<double,double> ReferencePeakPatternLimits
        {
            get 
            {
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersPyro4.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersPyro4.Value.ReferencePeakPatternFailLimit );     
                return result;
            }
        }

        public double NumberOfSpfPercentageForOverallWarning
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.NumberOfSpfPercentageForOverallWarning;
            }
        }

        public double NumberOfSpfForOverallWarning
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.NumberOfSpfForOverallWarning;
            }
        }

        public Utils.ValuePair<double,double> QNormLimits
        {
            get 
            {
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersPyro4.Value.QNormCheckLimit, GeneralApplicationScopedParametersPyro4.Value.QNormFailLimit );     
                return result;
            }
        }

        public Utils.ValuePair<double,double> QDropOffLimits
        {
            get 
            {
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersPyro4.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersPyro4.Value.QDropOffFailLimit );     
                return result;
            }
        }

        public Utils.ValuePair<double,double> SubstratePeaksLimits
        {
            get 
            { 
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersPyro4.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersPyro4.Value.SubstratePeakFailLimit ); 
                return result;
            }
        }

        public double SubstratePeakSNLimit
        {
            get 
            { 
                return GeneralApplicationScopedParametersPyro4.Value.SubstratePeakSNLimit;             
            }
        }

        public Utils.ValuePair<double,double> MeanPeakWidthLimits
        {
            get 
            {
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersPyro4.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersPyro4.Value.MeanPeakWidthFailLimit );     
                return result;
            }
        }

        public Utils.ValuePair<double,double> DispensationErrorLimits
        {
            get 
            { 
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersPyro4.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersPyro4.Value.DispensationErrorFailLimit ); 
                return result;
            }
        }

        public Utils.ValuePair<double,double> MissingPeaksInCycleLimits
        {
            get 
            { 
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersPyro4.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersPyro4.Value.MissingPeaksInCycleFailLimit ); 
                return result;
            }
        }

        public Utils.ValuePair<double, double> OverallBaselineDriftLimits
        {
            get 
            { 
                Utils.ValuePair<double,double> result = new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersPyro4.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParametersPyro4.Value.OverallBaselineDriftFailLimit ); 
                return result;
            }
        }

        // Passes the stored list through unchanged, with no count check, unlike the curve
        // properties above; callers get the stored reference and may see null.
        public List<double> NormalizationStringencyFactors
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.NormalizationStringencyFactors;
            }
        }

        // Same pass-through as NormalizationStringencyFactors, with no count check and no copy.
        public List<double> PatternStringencyFactors
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.PatternStringencyFactors;
            }
        }

        public Utils.StringencyValue PatternDeviationStringencyLevel
        {
            get 
            {
                return VarPosApplicationScopedParametersPyro4.Value.PatternDeviationStringencyLevel;
            }
        }

        public Utils.StringencyValue NormalizationDeviationStringencyLevel
        {

            get 
            { 
                return VarPosApplicationScopedParametersPyro4.Value.NormalizationDeviationStringencyLevel;
            }
        }

        public double MissingPeaksInCycleDetectionLimit
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.MissingPeaksInCycleDetectionLimit;
            }
        }

        public double MinNoiseFactorType1
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.MinNoiseFactorType1;
            }
        }

        public double MinNoiseFactorType2
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.MinNoiseFactorType2;
            }
        }

        public double MinHeightFactor
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.MinHeightFactor;
            }
        }

        public bool IgnoreHighPreSequencingSignal
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.IgnoreHighPreSequencingSignal;
            }
        }

        public bool SaveIgnoredWarnings
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.SaveIgnoredWarnings;
            }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.IgnoreLowSignalToNoiseRatio;
            }
        }

        public bool IgnoreInitialBaselineDrift
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.IgnoreInitialBaselineDrift;
            }
        }

        public bool IgnorePossibleDispensationErrors
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.IgnorePossibleDispensationErrors;
            }
        }

        public bool IgnoreWidePeaks
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.IgnoreWidePeaks;
            }
        }

        /// <summary>
        /// This parameter is used in the calculation of homopolymer frequency values in AQ Q24 analysis method. It is only used in the calculation of the normal alleles. The simple version adds up the number of peaks in the nucleotides. The alternative calculation makes some further checks and may be different if the sequence contains multiple homopolymers. In general the "Alternative" calculation should be trusted. This parameter cannot be changed within the PyroMark Q24 Software. 
        /// [unit: boolean]
        /// </summary>
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.UseAlternativeHomopolymerFrequencyCalculation;
            }
        }

        /// <summary>
        /// When using the Simple homopolymer calculation (see key UseAlternativeHomopolymerFrequencyCalculation) homopolymers need to have this multiplicity (in a filled fashion) in order to be considered as hompolymers.. If a value 1 is used all nucleotides can be part of homopolymers and thus these should be included in the frequency calculation. If a value of 10 is used only nucleotides in homopolymers that are at least 10 nucleotides long can be used. E.g. ACCCAGAAA If a value of 3 is used the CCC will count only as 1 in the frequency calculation for allele C. If a higher value is used the CCC would count as 0 nucleotides in the frequency calculation for allele C.... (i.e. the homopolymer calculation must be used in such a situation and if the value is higher than 3 the frequency cannot be calculated for allele C at all because the software will believe it is a potential frequency calculation without any nucleotide association - which can NOT happen).
        /// [unit: number of repetitions]
        /// </summary>
        public int HomopolymerMultiplicity
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.HomopolymerMultiplicity;
            }
        }

        /// <summary>
        /// Signal to noise limit for marking a peak as equal height with a blank. 
        /// [unit: Dimensionless]
        /// </summary>
        public double PolymorphismSignalToNoiseLimit
        {
            get
            {
                // Reads the stored key SNPSignalToNoiseLimit, which is named differently from this
                // property; the two other SNP values feed PolymorphismSignalToNoiseLimits.
                return AQApplicationScopedParametersPyro4.Value.SNPSignalToNoiseLimit;
            }
        }

        public int NrOfInsufficientDataDispensations
        {
            get
            {
                return GeneralApplicationScopedParametersPyro4.Value.NrOfInsufficientDataDispensations;
            }
        }

        /// <summary>
        /// This limit determines when a warning is given in the analysis regarding too much insufficient data in the analysis
        /// [unit: Percentage], For 60% write 60.0
        /// </summary>
        public double InsufficientDataWarningPercentage
        {
            get
            {
                return AQApplicationScopedParametersPyro4.Value.InsufficientDataWarningPercentage;
            }
        }

        /// <summary>
        /// [raw peak height / average noise height] signal above this factor is considered to be an analyseable template.
        /// [unit: dimensionless]
        /// </summary>
        public double AnalyzableTemplateSNLimit
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.AnalyzableTemplateSNLimit;
            }
        }

        /// <summary>
        /// This limit determines the lowest peak that is stored as a ?raw peak? in the analysis result. Only low peaks are affected by this parameter: the retention limit for a 20mer sequence dispensation is 20GL(=Gain Level) because of this parameter and below this value no raw peaks will be stored in the hsqldb database and all outputs from the analysis will assume a pure background in this region.
        /// [unit: RLU]
        /// </summary>
        public double PeakDetectionLimit
        {
            get
            {
                return VarPosApplicationScopedParametersPyro4.Value.PeakDetectionLimit;
            }
        }

        public bool PeakStatistics
        {
            get
            {
                // Read from the method-level store, the only property here that uses it.
                return AQMethodApplicationScopedParameters.Value.PeakStatistics;
            }
        }
        #endregion
    }
}

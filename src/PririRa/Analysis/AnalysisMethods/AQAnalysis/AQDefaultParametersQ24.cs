using System.Collections.Generic;
using System.Linq;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// The Q24 defaults of the AQ steps: the members of the Pyro4 set, each read on every access
    /// from the Q24 settings (the dispensation settings and the method settings are shared).
    /// </summary>
    public class AQDefaultParametersQ24 : IAQDefaultParameterProvider,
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
        // Each property reads the settings object's Value anew on every access, so the next read
        // sees a settings change. Nothing is cached in this class.
        public int DefaultIntervalLength => InitialStepsApplicationScopedParametersQ24.Value.DefaultIntervalLength;
        public int StartMoment => InitialStepsApplicationScopedParametersQ24.Value.StartMoment;
        public int StopMoment => InitialStepsApplicationScopedParametersQ24.Value.StopMoment;
        public int BaselineDriftInterpolationRange => InitialStepsApplicationScopedParametersQ24.Value.BaselineDriftInterpolationRange;
        public int IntegrationInterval => InitialStepsApplicationScopedParametersQ24.Value.IntegrationInterval;
        public double SignalToNoiseLimit => InitialStepsApplicationScopedParametersQ24.Value.SignalToNoiseLimit;
        public double EndFactor => InitialStepsApplicationScopedParametersQ24.Value.EndFactor;
        // This comes from the user-scoped analysis settings, not the initial-steps settings used
        // above.
        public double APeakReductionFactor => AQUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor;
        // The list is built fresh on each access and needs exactly seven stored values. Any other
        // count, or no list at all, yields null, so callers must handle null. The first six values
        // get keys 0 to 5 and the seventh gets key 1000. For example, values [v0..v6] give (0,v0)
        // … (5,v5), (1000,v6), with keys in ascending order.
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get
            {
                List<double> curveValues = VarPosApplicationScopedParametersQ24.Value.CompressionCurves;
                // A wrong count is rejected as a whole. Six or eight values are not truncated or
                // padded.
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
        // This needs exactly five stored values, else it returns null. Keys start at 2, not 0:
        // values [f0..f4] give (2,f0), (3,f1), (4,f2), (5,f3), (1000,f4), so there is no entry for
        // key 0 or 1.
        public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
        {
            get
            {
                List<double> factorValues = VarPosApplicationScopedParametersQ24.Value.MultiShotAdjustmentFactors;
                if ( factorValues != null && factorValues.Count == 5 )
                {
                List<KeyValuePair<int, double>> result = new List<KeyValuePair<int, double>>();
                result.Add( new KeyValuePair<int, double>( 2, factorValues[0] ) );
                result.Add( new KeyValuePair<int, double>( 3, factorValues[1] ) );
                result.Add( new KeyValuePair<int, double>( 4, factorValues[2] ) );
                result.Add( new KeyValuePair<int, double>( 5, factorValues[3] ) );
                result.Add( new KeyValuePair<int, double>( 1000, factorValues[4] ) );
                return result;
                }
                else
                return null;
            }
        }
        public int MaxPeakHeightForQualityPeaks => VarPosApplicationScopedParametersQ24.Value.MaxPeakHeightForQualityPeaks;
        public double MaxPeakHeight => VarPosApplicationScopedParametersQ24.Value.MaxPeakHeight;
        public int NrOfIncludedQualityPeaksAfterVariableRegion => VarPosApplicationScopedParametersQ24.Value.NrOfIncludedQualityPeaksAfterVariableRegion;
        public int MinimumNumberOfPeaksInWindow => VarPosApplicationScopedParametersQ24.Value.MinimumNumberOfPeaksInWindow;
        // The dispensation settings carry no Q24 suffix. They are the shared ones named in the
        // summary.
        public int ShortestDistanceBetweenBlanks => AQUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
        public string PreferredBlankOrder => AQUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder;
        public int MinimalNumberOfConstantPeaks => AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks;
        public int MaximalNumberOfTrailingConstantPeaks => AQUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks;
        public int MaxReferencePeakMultiplicity => AQApplicationScopedParametersQ24.Value.MaxReferencePeakMultiplicity;
        public int MinPeakMultiplicityForDoubleDispensation => AQApplicationScopedParametersQ24.Value.MinPeakMultiplicityForDoubleDispensation;
        public int MaxNrOfOutOfPhaseAlleles => AQApplicationScopedParametersQ24.Value.MaxNrOfOutOfPhaseAlleles;
        public int DispensationOrderLengthWarningLimit => AQApplicationScopedParametersQ24.Value.DispensationOrderLengthWarningLimit;
        public int LongOutOfPhaseStretchLimit => AQApplicationScopedParametersQ24.Value.LongOutOfPhaseStretchLimit;
        public int NrOfUniqueDispensationInLongInDels => AQApplicationScopedParametersQ24.Value.NrOfUniqueDispensationInLongInDels;
        public int InDelHomopolymerWarningLimit => AQApplicationScopedParametersQ24.Value.InDelHomopolymerWarningLimit;
        // This has the same seven-value rule and key layout as CompressionCurves but is read from
        // the AQ application settings. It is null unless exactly seven values are stored.
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                List<double> curveValues = AQApplicationScopedParametersQ24.Value.LowerPeakErrorToleranceCurves;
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
        // The same rule applies as for LowerPeakErrorToleranceCurves. The two lists are checked
        // separately, so one can be null while the other is not.
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                List<double> curveValues = AQApplicationScopedParametersQ24.Value.HigherPeakErrorToleranceCurves;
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
        // Each limit pair holds the check (or uncertain) limit first and the fail limit second.
        // The two halves come from two separate Value reads, and a new pair is built on every
        // access.
        public Utils.ValuePair<double,double> PolymorphismSignalToNoiseLimits => new Utils.ValuePair<double,double>( AQApplicationScopedParametersQ24.Value.SNPSignalToNoiseUncertainLimit, AQApplicationScopedParametersQ24.Value.SNPSignalToNoiseFailLimit );
        public Utils.ValuePair<double,double> PatternDeviationLimits => new Utils.ValuePair<double,double>( AQApplicationScopedParametersQ24.Value.PatternDeviationCheckLimit, AQApplicationScopedParametersQ24.Value.PatternDeviationFailLimit );
        public Utils.ValuePair<double,double> NormalizationDeviationLimits => new Utils.ValuePair<double,double>( AQApplicationScopedParametersQ24.Value.NormalizationDeviationCheckLimit, AQApplicationScopedParametersQ24.Value.NormalizationDeviationFailLimit );
        // Unlike its neighbours, this pair is read from the general settings.
        public Utils.ValuePair<double, double> TemplateNoiseDeviationLimits => new Utils.ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationCheckLimit, GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationFailLimit);
        // The RLU cutoff limits come from the user-scoped analysis settings rather than the
        // application-scoped ones.
        public Utils.ValuePair<double,double> RluCutoffLimits => new Utils.ValuePair<double,double>( AQUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit, AQUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit );
        public Utils.ValuePair<double,double> PolymorphismSpfLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfFailLimit );
        public double SurroundingSpfInDelFactor => VarPosApplicationScopedParametersQ24.Value.SurroundingSpfInDelFactor;
        public Utils.ValuePair<double,double> SurroundingSpfLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersQ24.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParametersQ24.Value.SurroundingSpfFailLimit );
        public double SurroundingScoreInDelFactor => VarPosApplicationScopedParametersQ24.Value.SurroundingScoreInDelFactor;
        public Utils.ValuePair<double,double> SurroundingScoreLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersQ24.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParametersQ24.Value.SurroundingScoreFailLimit );
        // This pair is derived, not stored. The first limit is one below
        // MinimalNumberOfConstantPeaks and the second is fixed at 0.0. A
        // MinimalNumberOfConstantPeaks of 4 gives (3, 0.0), and 0 gives (-1, 0.0). It reads the
        // same dispensation setting as MinimalNumberOfConstantPeaks, so the two stay in step.
        public Utils.ValuePair<double,double> NrOfReferencePeaksLimits => new Utils.ValuePair<double,double>( AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1, 0.0 );
        public Utils.ValuePair<double,double> ReferencePeakPatternLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternFailLimit );
        public double NumberOfSpfPercentageForOverallWarning => VarPosApplicationScopedParametersQ24.Value.NumberOfSpfPercentageForOverallWarning;
        public double NumberOfSpfForOverallWarning => VarPosApplicationScopedParametersQ24.Value.NumberOfSpfForOverallWarning;
        public Utils.ValuePair<double,double> QNormLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersQ24.Value.QNormCheckLimit, GeneralApplicationScopedParametersQ24.Value.QNormFailLimit );
        public Utils.ValuePair<double,double> QDropOffLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersQ24.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersQ24.Value.QDropOffFailLimit );
        public Utils.ValuePair<double,double> SubstratePeaksLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersQ24.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersQ24.Value.SubstratePeakFailLimit );
        public double SubstratePeakSNLimit => GeneralApplicationScopedParametersQ24.Value.SubstratePeakSNLimit;
        public Utils.ValuePair<double,double> MeanPeakWidthLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthFailLimit );
        public Utils.ValuePair<double,double> DispensationErrorLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersQ24.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersQ24.Value.DispensationErrorFailLimit );
        public Utils.ValuePair<double,double> MissingPeaksInCycleLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleFailLimit );
        public Utils.ValuePair<double, double> OverallBaselineDriftLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftFailLimit );
        // These lists are passed on as the settings return them, with no count check and without
        // building a new list as the curve properties do.
        public List<double> NormalizationStringencyFactors => VarPosApplicationScopedParametersQ24.Value.NormalizationStringencyFactors;
        public List<double> PatternStringencyFactors => VarPosApplicationScopedParametersQ24.Value.PatternStringencyFactors;
        public Utils.StringencyValue PatternDeviationStringencyLevel => VarPosApplicationScopedParametersQ24.Value.PatternDeviationStringencyLevel;
        public Utils.StringencyValue NormalizationDeviationStringencyLevel => VarPosApplicationScopedParametersQ24.Value.NormalizationDeviationStringencyLevel;
        public double MissingPeaksInCycleDetectionLimit => GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleDetectionLimit;
        public double MinNoiseFactorType1 => GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType1;
        public double MinNoiseFactorType2 => GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType2;
        public double MinHeightFactor => GeneralApplicationScopedParametersQ24.Value.MinHeightFactor;
        public bool IgnoreHighPreSequencingSignal => GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal;
        public bool SaveIgnoredWarnings => GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings;
        public bool IgnoreLowSignalToNoiseRatio => GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio;
        public bool IgnoreInitialBaselineDrift => GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift;
        public bool IgnorePossibleDispensationErrors => GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors;
        public bool IgnoreWidePeaks => GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks;
        public bool UseAlternativeHomopolymerFrequencyCalculation => AQApplicationScopedParametersQ24.Value.UseAlternativeHomopolymerFrequencyCalculation;
        public int HomopolymerMultiplicity => AQApplicationScopedParametersQ24.Value.HomopolymerMultiplicity;
        // This is a single limit taken from SNPSignalToNoiseLimit. It is separate from the
        // uncertain/fail pair in PolymorphismSignalToNoiseLimits.
        public double PolymorphismSignalToNoiseLimit => AQApplicationScopedParametersQ24.Value.SNPSignalToNoiseLimit;
        public int NrOfInsufficientDataDispensations => GeneralApplicationScopedParametersQ24.Value.NrOfInsufficientDataDispensations;
        public double InsufficientDataWarningPercentage => AQApplicationScopedParametersQ24.Value.InsufficientDataWarningPercentage;
        public double AnalyzableTemplateSNLimit => VarPosApplicationScopedParametersQ24.Value.AnalyzableTemplateSNLimit;
        public double PeakDetectionLimit => VarPosApplicationScopedParametersQ24.Value.PeakDetectionLimit;
        // This comes from the shared method settings, not from a Q24 set.
        public bool PeakStatistics => AQMethodApplicationScopedParameters.Value.PeakStatistics;
    }
}

using System.Collections.Generic;
using System.Linq;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// The ID defaults of the AQ steps: the members of the Pyro4 set, each read on every access
    /// from the ID settings (the dispensation settings and the method settings are shared).
    /// </summary>
    public class AQDefaultParametersID : IAQDefaultParameterProvider,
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
        // No value is held in this object. Two reads of the same member can differ if the settings
        // change between them.
        public int DefaultIntervalLength => InitialStepsApplicationScopedParametersID.Value.DefaultIntervalLength;
        public int StartMoment => InitialStepsApplicationScopedParametersID.Value.StartMoment;
        public int StopMoment => InitialStepsApplicationScopedParametersID.Value.StopMoment;
        public int BaselineDriftInterpolationRange => InitialStepsApplicationScopedParametersID.Value.BaselineDriftInterpolationRange;
        public int IntegrationInterval => InitialStepsApplicationScopedParametersID.Value.IntegrationInterval;
        public double SignalToNoiseLimit => InitialStepsApplicationScopedParametersID.Value.SignalToNoiseLimit;
        public double EndFactor => InitialStepsApplicationScopedParametersID.Value.EndFactor;
        // This is a default only. AQAnalysisParameters.APeakReductionFactor writes an override
        // into both the compensation and the quality step.
        public double APeakReductionFactor => AQUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;
        // This is valid only with exactly seven stored values; a missing list or any other count
        // gives null, which callers must handle. The first six values are keyed 0 to 5 and the
        // seventh is keyed 1000, not 6. Example: 1.0, 0.9, 0.8, 0.7, 0.6, 0.5, 0.4 give (0,1.0) …
        // (5,0.5), (1000,0.4), while six values give null.
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get
            {
                List<double> curveValues = VarPosApplicationScopedParametersID.Value.CompressionCurves;
                if ( curveValues != null && curveValues.Count == 7 )
                {
                // A new list is built on every read, so a caller may change it without touching
                // the stored settings.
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
        // This needs exactly five values, else it returns null. Keys start at 2, not 0: 1.1, 1.2,
        // 1.3, 1.4, 1.5 give (2,1.1), (3,1.2), (4,1.3), (5,1.4), (1000,1.5). There is no entry for
        // key 0 or 1.
        public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
        {
            get
            {
                List<double> factorValues = VarPosApplicationScopedParametersID.Value.MultiShotAdjustmentFactors;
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
        public int MaxPeakHeightForQualityPeaks => VarPosApplicationScopedParametersID.Value.MaxPeakHeightForQualityPeaks;
        public double MaxPeakHeight => VarPosApplicationScopedParametersID.Value.MaxPeakHeight;
        public int NrOfIncludedQualityPeaksAfterVariableRegion => VarPosApplicationScopedParametersID.Value.NrOfIncludedQualityPeaksAfterVariableRegion;
        public int MinimumNumberOfPeaksInWindow => VarPosApplicationScopedParametersID.Value.MinimumNumberOfPeaksInWindow;
        // These four come from the dispensation settings class without the ID suffix, unlike the
        // members around them.
        public int ShortestDistanceBetweenBlanks => AQUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
        public string PreferredBlankOrder => AQUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder;
        public int MinimalNumberOfConstantPeaks => AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks;
        public int MaximalNumberOfTrailingConstantPeaks => AQUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks;
        public int MaxReferencePeakMultiplicity => AQApplicationScopedParametersID.Value.MaxReferencePeakMultiplicity;
        public int MinPeakMultiplicityForDoubleDispensation => AQApplicationScopedParametersID.Value.MinPeakMultiplicityForDoubleDispensation;
        public int MaxNrOfOutOfPhaseAlleles => AQApplicationScopedParametersID.Value.MaxNrOfOutOfPhaseAlleles;
        public int DispensationOrderLengthWarningLimit => AQApplicationScopedParametersID.Value.DispensationOrderLengthWarningLimit;
        public int LongOutOfPhaseStretchLimit => AQApplicationScopedParametersID.Value.LongOutOfPhaseStretchLimit;
        public int NrOfUniqueDispensationInLongInDels => AQApplicationScopedParametersID.Value.NrOfUniqueDispensationInLongInDels;
        public int InDelHomopolymerWarningLimit => AQApplicationScopedParametersID.Value.InDelHomopolymerWarningLimit;
        // This uses the same seven-value layout as CompressionCurves, with keys 0 to 5 and then
        // 1000, and null on any other count. It is read from the AQ application settings instead.
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                List<double> curveValues = AQApplicationScopedParametersID.Value.LowerPeakErrorToleranceCurves;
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
        // This uses the same layout and null rule as LowerPeakErrorToleranceCurves, read from the
        // higher-tolerance setting.
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                List<double> curveValues = AQApplicationScopedParametersID.Value.HigherPeakErrorToleranceCurves;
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
        // Every limit pair below holds the check limit (here the uncertain limit) first and the
        // fail limit second. Swapping the constructor arguments would swap the two thresholds.
        public Utils.ValuePair<double,double> PolymorphismSignalToNoiseLimits => new Utils.ValuePair<double,double>( AQApplicationScopedParametersID.Value.SNPSignalToNoiseUncertainLimit, AQApplicationScopedParametersID.Value.SNPSignalToNoiseFailLimit );
        public Utils.ValuePair<double,double> PatternDeviationLimits => new Utils.ValuePair<double,double>( AQApplicationScopedParametersID.Value.PatternDeviationCheckLimit, AQApplicationScopedParametersID.Value.PatternDeviationFailLimit );
        public Utils.ValuePair<double,double> NormalizationDeviationLimits => new Utils.ValuePair<double,double>( AQApplicationScopedParametersID.Value.NormalizationDeviationCheckLimit, AQApplicationScopedParametersID.Value.NormalizationDeviationFailLimit );
        public Utils.ValuePair<double, double> TemplateNoiseDeviationLimits => new Utils.ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationCheckLimit, GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationFailLimit);
        // This is the only limit pair here taken from the user-scoped analysis settings.
        // AQAnalysisParameters.RluCutoffLimits can replace it for a single analysis.
        public Utils.ValuePair<double,double> RluCutoffLimits => new Utils.ValuePair<double,double>( AQUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit, AQUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit );
        public Utils.ValuePair<double,double> PolymorphismSpfLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersID.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersID.Value.PolymorphismSpfFailLimit );
        public double SurroundingSpfInDelFactor => VarPosApplicationScopedParametersID.Value.SurroundingSpfInDelFactor;
        public Utils.ValuePair<double,double> SurroundingSpfLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersID.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParametersID.Value.SurroundingSpfFailLimit );
        public double SurroundingScoreInDelFactor => VarPosApplicationScopedParametersID.Value.SurroundingScoreInDelFactor;
        public Utils.ValuePair<double,double> SurroundingScoreLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersID.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParametersID.Value.SurroundingScoreFailLimit );
        // This pair is not read from stored limits. The first value is
        // MinimalNumberOfConstantPeaks minus one and the second is always 0.0. With 4 constant
        // peaks it gives (3, 0.0), and with 0 it gives (-1, 0.0). Changing
        // MinimalNumberOfConstantPeaks in the dispensation settings moves this limit too.
        public Utils.ValuePair<double,double> NrOfReferencePeaksLimits => new Utils.ValuePair<double,double>( AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1, 0.0 );
        public Utils.ValuePair<double,double> ReferencePeakPatternLimits => new Utils.ValuePair<double,double>( VarPosApplicationScopedParametersID.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersID.Value.ReferencePeakPatternFailLimit );
        public double NumberOfSpfPercentageForOverallWarning => VarPosApplicationScopedParametersID.Value.NumberOfSpfPercentageForOverallWarning;
        public double NumberOfSpfForOverallWarning => VarPosApplicationScopedParametersID.Value.NumberOfSpfForOverallWarning;
        public Utils.ValuePair<double,double> QNormLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersID.Value.QNormCheckLimit, GeneralApplicationScopedParametersID.Value.QNormFailLimit );
        public Utils.ValuePair<double,double> QDropOffLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersID.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersID.Value.QDropOffFailLimit );
        public Utils.ValuePair<double,double> SubstratePeaksLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersID.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersID.Value.SubstratePeakFailLimit );
        public double SubstratePeakSNLimit => GeneralApplicationScopedParametersID.Value.SubstratePeakSNLimit;
        public Utils.ValuePair<double,double> MeanPeakWidthLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersID.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersID.Value.MeanPeakWidthFailLimit );
        public Utils.ValuePair<double,double> DispensationErrorLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersID.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersID.Value.DispensationErrorFailLimit );
        public Utils.ValuePair<double,double> MissingPeaksInCycleLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleFailLimit );
        public Utils.ValuePair<double, double> OverallBaselineDriftLimits => new Utils.ValuePair<double,double>( GeneralApplicationScopedParametersID.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParametersID.Value.OverallBaselineDriftFailLimit );
        // These lists are passed on as the settings hold them, with no count check, unlike the
        // curve members above.
        public List<double> NormalizationStringencyFactors => VarPosApplicationScopedParametersID.Value.NormalizationStringencyFactors;
        public List<double> PatternStringencyFactors => VarPosApplicationScopedParametersID.Value.PatternStringencyFactors;
        // These stringency levels and the Ignore flags below are defaults. AQAnalysisParameters
        // can override each one per analysis through its set-only members.
        public Utils.StringencyValue PatternDeviationStringencyLevel => VarPosApplicationScopedParametersID.Value.PatternDeviationStringencyLevel;
        public Utils.StringencyValue NormalizationDeviationStringencyLevel => VarPosApplicationScopedParametersID.Value.NormalizationDeviationStringencyLevel;
        public double MissingPeaksInCycleDetectionLimit => GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleDetectionLimit;
        public double MinNoiseFactorType1 => GeneralApplicationScopedParametersID.Value.MinNoiseFactorType1;
        public double MinNoiseFactorType2 => GeneralApplicationScopedParametersID.Value.MinNoiseFactorType2;
        public double MinHeightFactor => GeneralApplicationScopedParametersID.Value.MinHeightFactor;
        public bool IgnoreHighPreSequencingSignal => GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal;
        public bool SaveIgnoredWarnings => GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings;
        public bool IgnoreLowSignalToNoiseRatio => GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio;
        public bool IgnoreInitialBaselineDrift => GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift;
        public bool IgnorePossibleDispensationErrors => GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors;
        public bool IgnoreWidePeaks => GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks;
        public bool UseAlternativeHomopolymerFrequencyCalculation => AQApplicationScopedParametersID.Value.UseAlternativeHomopolymerFrequencyCalculation;
        public int HomopolymerMultiplicity => AQApplicationScopedParametersID.Value.HomopolymerMultiplicity;
        public double PolymorphismSignalToNoiseLimit => AQApplicationScopedParametersID.Value.PolymorphismSignalToNoiseLimit;
        public int NrOfInsufficientDataDispensations => GeneralApplicationScopedParametersID.Value.NrOfInsufficientDataDispensations;
        public double InsufficientDataWarningPercentage => AQApplicationScopedParametersID.Value.InsufficientDataWarningPercentage;
        public double AnalyzableTemplateSNLimit => VarPosApplicationScopedParametersID.Value.AnalyzableTemplateSNLimit;
        public double PeakDetectionLimit => VarPosApplicationScopedParametersID.Value.PeakDetectionLimit;
        // This is read from the AQ method settings. AQAnalysisParameters copies it once in its
        // constructor, so later changes do not reach an existing instance.
        public bool PeakStatistics => AQMethodApplicationScopedParameters.Value.PeakStatistics;
    }
}

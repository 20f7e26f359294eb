/*
 * Supplies default parameters for the GT analysis steps by passing each property through to one of
 * several settings holders, reached through their static Value member, so all the provider
 * interfaces read the same underlying settings. Nothing is cached: each get reads the holder
 * again, and every limit pair and keyed list is built anew on each access. Four list properties
 * turn flat setting lists into key/value pairs with fixed keys, and they return null when the
 * setting is absent or has the wrong length. NrOfReferencePeaksLimits is derived rather than
 * copied: a MinimalNumberOfConstantPeaks of 4 gives the pair (3, 0).
 */
namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
   using System.Collections.Generic;

   using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
   using PririRa.Analysis.AnalysisSteps.CalculateQuality;
   using PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
   using PririRa.Analysis.AnalysisSteps;
   using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
   using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
   using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
   using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
   using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
   using PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
   using PririRa.Analysis.AnalysisSteps.PeakStatistics;
   using PririRa.Analysis.AnalysisSteps.ParseSequence;
   using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
   using PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration;
   using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
   using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
   using PririRa.Utils;

   using PririRa.Analysis.AnalysisSteps.GTAnalysis;

   /// <summary>
   /// One instance satisfies all sixteen provider interfaces listed here. The class declares no
   /// fields, so an instance carries no state of its own, and two instances return equal values
   /// while the settings are unchanged. A property needed by a new interface is added by passing it
   /// through to whichever holder stores that setting.
   /// </summary>
   public class GTDefaultParametersID : IGTCalculateQualityDefaultParameterProvider, ICreateTheoreticalHistogramDefaultParameterProvider, ICalculateQualityDefaultParameterProvider, IVariablePositionCalculateQualityDefaultParameterProvider, IMeasureBaseLineDefaultParameterProvider, IGTDefaultParameterProvider, IComputeScaleAndDropOffDefaultParameterProvider, IPeakCharacterisationDefaultParameterProvider, IPolymorphismCalculationDefaultParameterProvider, IGenotypeCalculationDefaultParameterProvider, IPeakStatisticsDefaultParameterProvider, IParseSequenceDefaultParameterProvider, IDispensationOrderGenerationDefaultParameterProvider, IGTDispensationOrderGenerationDefaultParameterProvider, ICompensateTheoreticalHistogramDefaultParameterProvider, IDetermineUseOfPeaksDefaultParameterProvider
   {
      /// <summary>
      /// Gets DefaultIntervalLength.
      /// </summary>
      public int DefaultIntervalLength => InitialStepsApplicationScopedParametersID.Value.DefaultIntervalLength;

      /// <summary>
      /// Gets StartMoment.
      /// </summary>
      public int StartMoment => InitialStepsApplicationScopedParametersID.Value.StartMoment;

      /// <summary>
      /// Gets StopMoment.
      /// </summary>
      public int StopMoment => InitialStepsApplicationScopedParametersID.Value.StopMoment;

      /// <summary>
      /// Gets BaselineDriftInterpolationRange.
      /// </summary>
      public int BaselineDriftInterpolationRange => InitialStepsApplicationScopedParametersID.Value.BaselineDriftInterpolationRange;

      /// <summary>
      /// Gets IntegrationInterval.
      /// </summary>
      public int IntegrationInterval => InitialStepsApplicationScopedParametersID.Value.IntegrationInterval;

      /// <summary>
      /// Gets SignalToNoiseLimit.
      /// </summary>
      public double SignalToNoiseLimit => InitialStepsApplicationScopedParametersID.Value.SignalToNoiseLimit;

      /// <summary>
      /// Gets EndFactor.
      /// </summary>
      public double EndFactor => InitialStepsApplicationScopedParametersID.Value.EndFactor;

      /// <summary>
      /// Gets APeakReductionFactor.
      /// </summary>
      public double APeakReductionFactor => GTUserScopedAnalysisSpecificParametersID.Value.APeakReductionFactor;

      /// <summary>
      /// Gets CompressionCurves.
      /// </summary>
      public List<KeyValuePair<int, double>> CompressionCurves
      {
         // Builds the curve on demand from the variable-position settings holder. A fresh list is
         // returned on each read, so a caller that changes the result does not affect later reads,
         // but each read costs a new allocation.
         get
         {
            // The raw setting is a flat list ordered by index. Each value's position in that list
            // decides which key it receives below, since the list stores no keys of its own.
            var values = VarPosApplicationScopedParametersID.Value.CompressionCurves;
            // Exactly seven entries are required, so lists of six or of eight entries both fall
            // through to return null. The null test comes first so Count is never read on a
            // missing setting.
            if (values != null && values.Count == 7)
            {
               // Each entry pairs a key with the value at the matching index, which keeps the
               // order of the setting list.
               var compressionCurves = new List<KeyValuePair<int, double>>();
               // Indexes 0 to 5 map to keys equal to the index. For example, a setting list of
               // [1.0, 0.9, 0.8, 0.7, 0.6, 0.5, 0.4] gives (0, 1.0) here and (5, 0.5) five lines
               // below.
               compressionCurves.Add(new KeyValuePair<int, double>(0, values[0]));
               compressionCurves.Add(new KeyValuePair<int, double>(1, values[1]));
               compressionCurves.Add(new KeyValuePair<int, double>(2, values[2]));
               compressionCurves.Add(new KeyValuePair<int, double>(3, values[3]));
               compressionCurves.Add(new KeyValuePair<int, double>(4, values[4]));
               compressionCurves.Add(new KeyValuePair<int, double>(5, values[5]));
               // The seventh value is keyed 1000, not 6, so the keys run from 0 to 5 and then
               // jump. With the example list above, this entry is (1000, 0.4).
               compressionCurves.Add(new KeyValuePair<int, double>(1000, values[6]));
               // Whenever this point is reached, the list holds seven entries with strictly
               // ascending keys.
               return compressionCurves;
            }

            // Null, rather than an empty list, marks a missing or wrongly sized setting, so any
            // consumer must test for null before iterating or looking up keys.
            return null;
         }
      }

      /// <summary>
      /// Gets MultiShotAdjustmentFactors.
      /// </summary>
      public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
      {
         // Built on demand in the same way as the compression curves, but from five settings and
         // with a different set of keys.
         get
         {
            // Read from the variable-position holder like the compression curves. The five values
            // are taken in list order, and that order fixes which key each one gets.
            var multiShotAdjustmentFactors = VarPosApplicationScopedParametersID.Value.MultiShotAdjustmentFactors;
            // Exactly five values are required. A null setting, or a list of four or six values,
            // yields null instead of a partial list.
            if (multiShotAdjustmentFactors != null && multiShotAdjustmentFactors.Count == 5)
            {
               // The keys here start at 2 rather than 0, so the finished list has no entry for key
               // 0 or key 1.
               var parameters = new List<KeyValuePair<int, double>>();
               // The first value gets key 2. For example, [1.1, 1.2, 1.3, 1.4, 1.5] yields (2,
               // 1.1), (3, 1.2), (4, 1.3), (5, 1.4) and finally (1000, 1.5).
               parameters.Add(new KeyValuePair<int, double>(2, multiShotAdjustmentFactors[0]));
               parameters.Add(new KeyValuePair<int, double>(3, multiShotAdjustmentFactors[1]));
               parameters.Add(new KeyValuePair<int, double>(4, multiShotAdjustmentFactors[2]));
               parameters.Add(new KeyValuePair<int, double>(5, multiShotAdjustmentFactors[3]));
               // As with the curves, the last value is keyed 1000, which leaves a gap after key 5.
               parameters.Add(new KeyValuePair<int, double>(1000, multiShotAdjustmentFactors[4]));
               // The returned list always has five entries with ascending keys, and it is new on
               // every read.
               return parameters;
            }

            // A missing or wrongly sized setting gives null here, so callers must handle that case
            // themselves.
            return null;
         }
      }

      /// <summary>
      /// Gets MaxPeakHeightForQualityPeaks.
      /// </summary>
      public int MaxPeakHeightForQualityPeaks => VarPosApplicationScopedParametersID.Value.MaxPeakHeightForQualityPeaks;

      /// <summary>
      /// Gets MaxPeakHeight.
      /// </summary>
      public double MaxPeakHeight => VarPosApplicationScopedParametersID.Value.MaxPeakHeight;

      /// <summary>
      /// Gets NrOfIncludedQualityPeaksAfterVariableRegion.
      /// </summary>
      public int NrOfIncludedQualityPeaksAfterVariableRegion => VarPosApplicationScopedParametersID.Value.NrOfIncludedQualityPeaksAfterVariableRegion;

      /// <summary>
      /// Gets MinimumNumberOfPeaksInWindow.
      /// </summary>
      public int MinimumNumberOfPeaksInWindow => VarPosApplicationScopedParametersID.Value.MinimumNumberOfPeaksInWindow;

      /// <summary>
      /// Gets ShortestDistanceBetweenBlanks.
      /// </summary>
      public int ShortestDistanceBetweenBlanks => GTUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;

      /// <summary>
      /// Gets PreferredBlankOrder.
      /// </summary>
      public string PreferredBlankOrder => GTUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder;

      /// <summary>
      /// Gets MinimalNumberOfConstantPeaks.
      /// </summary>
      public int MinimalNumberOfConstantPeaks => GTUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks;

      /// <summary>
      /// Gets MaximalNumberOfTrailingConstantPeaks.
      /// </summary>
      public int MaximalNumberOfTrailingConstantPeaks => GTUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks;

      /// <summary>
      /// Gets MaxReferencePeakMultiplicity.
      /// </summary>
      public int MaxReferencePeakMultiplicity => GTApplicationScopedParametersID.Value.MaxReferencePeakMultiplicity;

      /// <summary>
      /// Gets MinPeakMultiplicityForDoubleDispensation.
      /// </summary>
      public int MinPeakMultiplicityForDoubleDispensation => GTApplicationScopedParametersID.Value.MinPeakMultiplicityForDoubleDispensation;

      /// <summary>
      /// Gets MaxNrOfOutOfPhaseAlleles.
      /// </summary>
      public int MaxNrOfOutOfPhaseAlleles => GTApplicationScopedParametersID.Value.MaxNrOfOutOfPhaseAlleles;

      /// <summary>
      /// Gets DispensationOrderLengthWarningLimit.
      /// </summary>
      public int DispensationOrderLengthWarningLimit => GTApplicationScopedParametersID.Value.DispensationOrderLengthWarningLimit;

      /// <summary>
      /// Gets LongOutOfPhaseStretchLimit.
      /// </summary>
      public int LongOutOfPhaseStretchLimit => GTApplicationScopedParametersID.Value.LongOutOfPhaseStretchLimit;

      /// <summary>
      /// Gets NrOfUniqueDispensationInLongInDels.
      /// </summary>
      public int NrOfUniqueDispensationInLongInDels => GTApplicationScopedParametersID.Value.NrOfUniqueDispensationInLongInDels;

      /// <summary>
      /// Gets InDelHomopolymerWarningLimit.
      /// </summary>
      public int InDelHomopolymerWarningLimit => GTApplicationScopedParametersID.Value.InDelHomopolymerWarningLimit;

      /// <summary>
      /// Gets LowerPeakErrorToleranceCurves.
      /// </summary>
      public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
      {
         // The lower tolerance curve comes from the GT application-scoped holder rather than the
         // variable-position one. It follows the same seven-value layout and keys as
         // CompressionCurves.
         get
         {
            // The setting is a flat list of seven values, and each value's index fixes its key
            // below.
            var values = GTApplicationScopedParametersID.Value.LowerPeakErrorToleranceCurves;
            // The same exact-count rule applies: seven entries or null. The null test guards the
            // Count read.
            if (values != null && values.Count == 7)
            {
               // A new list is allocated on each access, so changes a caller makes to it do not
               // carry over to the next read.
               var lowerPeakErrorToleranceCurves = new List<KeyValuePair<int, double>>();
               // Keys 0 to 5 take the values at indexes 0 to 5 directly. For example, a setting
               // starting [0.2, 0.25, ...] gives (0, 0.2) here and (1, 0.25) next.
               lowerPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(0, values[0]));
               lowerPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(1, values[1]));
               lowerPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(2, values[2]));
               lowerPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(3, values[3]));
               lowerPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(4, values[4]));
               lowerPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(5, values[5]));
               // The seventh value is keyed 1000 instead of 6, the same jump as in the compression
               // curve.
               lowerPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(1000, values[6]));
               // At this point the list holds seven entries, keyed 0, 1, 2, 3, 4, 5 and 1000 in
               // that order.
               return lowerPeakErrorToleranceCurves;
            }

            // The lower and higher curves are checked separately. One can be null while the other
            // is built, so a consumer that uses both must test each one.
            return null;
         }
      }

      /// <summary>
      /// Gets HigherPeakErrorToleranceCurves.
      /// </summary>
      public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
      {
         // This is the higher counterpart of the lower tolerance curve. It reads its own setting
         // in the same GT holder and is shaped the same way.
         get
         {
            // This setting is independent of the lower-curve setting, and it is read again from
            // the holder on every access.
            var values = GTApplicationScopedParametersID.Value.HigherPeakErrorToleranceCurves;
            // Seven values are needed, as for the lower curve. Any other count, or a null setting,
            // leads to the null return below.
            if (values != null && values.Count == 7)
            {
               // The list is built fresh on each read, in the same index-to-key order used by the
               // lower curve.
               var higherPeakErrorToleranceCurves = new List<KeyValuePair<int, double>>();
               // Index 0 becomes key 0. For example, [0.3, 0.35, 0.4, 0.45, 0.5, 0.55, 0.6] gives
               // (0, 0.3) here and (5, 0.55) five lines below.
               higherPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(0, values[0]));
               higherPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(1, values[1]));
               higherPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(2, values[2]));
               higherPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(3, values[3]));
               higherPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(4, values[4]));
               higherPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(5, values[5]));
               // The seventh value gets key 1000; with the example list above, this entry is
               // (1000, 0.6).
               higherPeakErrorToleranceCurves.Add(new KeyValuePair<int, double>(1000, values[6]));
               // The returned list always holds seven entries with ascending keys, matching the
               // lower curve's key set entry for entry.
               return higherPeakErrorToleranceCurves;
            }

            // Null marks a missing or wrongly sized setting, exactly as for the lower curve, and
            // consumers must guard against it before use.
            return null;
         }
      }

      /// <summary>
      /// Gets PolymorphismSignalToNoiseLimits.
      /// </summary>
      public ValuePair<double, double> PolymorphismSignalToNoiseLimits => new ValuePair<double, double>(GTApplicationScopedParametersID.Value.SNPSignalToNoiseUncertainLimit, GTApplicationScopedParametersID.Value.SNPSignalToNoiseFailLimit);

      /// <summary>
      /// Gets NormalizationDeviationLimits.
      /// </summary>
      public ValuePair<double, double> NormalizationDeviationLimits => new ValuePair<double, double>(GTApplicationScopedParametersID.Value.NormalizationDeviationCheckLimit, GTApplicationScopedParametersID.Value.NormalizationDeviationFailLimit);

      /// <summary>
      /// Gets TemplateNoiseDeviationLimits.
      /// </summary>
      public ValuePair<double, double> TemplateNoiseDeviationLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationCheckLimit, GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationFailLimit);

      /// <summary>
      /// Gets RluCutoffLimits.
      /// </summary>
      public ValuePair<double, double> RluCutoffLimits => new ValuePair<double, double>(GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit, GTUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit);

      /// <summary>
      /// Gets PolymorphismSpfLimits.
      /// </summary>
      public ValuePair<double, double> PolymorphismSpfLimits => new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParametersID.Value.PolymorphismSpfFailLimit);

      /// <summary>
      /// Gets SurroundingSpfInDelFactor.
      /// </summary>
      public double SurroundingSpfInDelFactor => VarPosApplicationScopedParametersID.Value.SurroundingSpfInDelFactor;

      /// <summary>
      /// Gets SurroundingSpfLimits.
      /// </summary>
      public ValuePair<double, double> SurroundingSpfLimits => new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParametersID.Value.SurroundingSpfFailLimit);

      /// <summary>
      /// Gets SurroundingScoreInDelFactor.
      /// </summary>
      public double SurroundingScoreInDelFactor => VarPosApplicationScopedParametersID.Value.SurroundingScoreInDelFactor;

      /// <summary>
      /// Gets SurroundingScoreLimits.
      /// </summary>
      public ValuePair<double, double> SurroundingScoreLimits => new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParametersID.Value.SurroundingScoreFailLimit);

      /// <summary>
      /// Gets NrOfReferencePeaksLimits.
      /// </summary>
      public ValuePair<double, double> NrOfReferencePeaksLimits => new ValuePair<double, double>((GTUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks) - 1, 0);

      /// <summary>
      /// Gets ReferencePeakPatternLimits.
      /// </summary>
      public ValuePair<double, double> ReferencePeakPatternLimits => new ValuePair<double, double>(VarPosApplicationScopedParametersID.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParametersID.Value.ReferencePeakPatternFailLimit);

      /// <summary>
      /// Gets NumberOfSpfPercentageForOverallWarning.
      /// </summary>
      public double NumberOfSpfPercentageForOverallWarning => VarPosApplicationScopedParametersID.Value.NumberOfSpfPercentageForOverallWarning;

      /// <summary>
      /// Gets NumberOfSpfForOverallWarning.
      /// </summary>
      public double NumberOfSpfForOverallWarning => VarPosApplicationScopedParametersID.Value.NumberOfSpfForOverallWarning;

      /// <summary>
      /// Gets QNormLimits.
      /// </summary>
      public ValuePair<double, double> QNormLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.QNormCheckLimit, GeneralApplicationScopedParametersID.Value.QNormFailLimit);

      /// <summary>
      /// Gets QDropOffLimits.
      /// </summary>
      public ValuePair<double, double> QDropOffLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.QDropOffCheckLimit, GeneralApplicationScopedParametersID.Value.QDropOffFailLimit);

      /// <summary>
      /// Gets SubstratePeaksLimits.
      /// </summary>
      public ValuePair<double, double> SubstratePeaksLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersID.Value.SubstratePeakFailLimit);

      /// <summary>
      /// Gets SubstratePeakSNLimit.
      /// </summary>
      public double SubstratePeakSNLimit => GeneralApplicationScopedParametersID.Value.SubstratePeakSNLimit;

      /// <summary>
      /// Gets MeanPeakWidthLimits.
      /// </summary>
      public ValuePair<double, double> MeanPeakWidthLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersID.Value.MeanPeakWidthFailLimit);

      /// <summary>
      /// Gets DispensationErrorLimits.
      /// </summary>
      public ValuePair<double, double> DispensationErrorLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersID.Value.DispensationErrorFailLimit);

      /// <summary>
      /// Gets MissingPeaksInCycleLimits.
      /// </summary>
      public ValuePair<double, double> MissingPeaksInCycleLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleFailLimit);

      /// <summary>
      /// Gets OverallBaselineDriftLimits.
      /// </summary>
      public ValuePair<double, double> OverallBaselineDriftLimits => new ValuePair<double, double>(GeneralApplicationScopedParametersID.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParametersID.Value.OverallBaselineDriftFailLimit);

      /// <summary>
      /// Gets GenotypingStringencyFactors.
      /// </summary>
      public List<double> GenotypingStringencyFactors => VarPosApplicationScopedParametersID.Value.GenotypingStringencyFactors;

      /// <summary>
      /// Gets GenotypeQualityStringencyLevel.
      /// </summary>
      public StringencyValue GenotypeQualityStringencyLevel => VarPosApplicationScopedParametersID.Value.GenotypeQualityStringencyLevel;

      /// <summary>
      /// Gets NormalizationStringencyFactors.
      /// </summary>
      public List<double> NormalizationStringencyFactors => VarPosApplicationScopedParametersID.Value.NormalizationStringencyFactors;

      /// <summary>
      /// Gets NormalizationDeviationStringencyLevel.
      /// </summary>
      public StringencyValue NormalizationDeviationStringencyLevel => VarPosApplicationScopedParametersID.Value.NormalizationDeviationStringencyLevel;

      /// <summary>
      /// Gets MissingPeaksInCycleDetectionLimit.
      /// </summary>
      public double MissingPeaksInCycleDetectionLimit => GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleDetectionLimit;

      /// <summary>
      /// Gets MinNoiseFactorType1.
      /// </summary>
      public double MinNoiseFactorType1 => GeneralApplicationScopedParametersID.Value.MinNoiseFactorType1;

      /// <summary>
      /// Gets MinNoiseFactorType2.
      /// </summary>
      public double MinNoiseFactorType2 => GeneralApplicationScopedParametersID.Value.MinNoiseFactorType2;

      /// <summary>
      /// Gets MinHeightFactor.
      /// </summary>
      public double MinHeightFactor => GeneralApplicationScopedParametersID.Value.MinHeightFactor;

      /// <summary>
      /// Gets IgnoreHighPreSequencingSignal.
      /// </summary>
      public bool IgnoreHighPreSequencingSignal => GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal;

      /// <summary>
      /// Gets SaveIgnoredWarnings.
      /// </summary>
      public bool SaveIgnoredWarnings => GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings;

      /// <summary>
      /// Gets IgnoreLowSignalToNoiseRatio.
      /// </summary>
      public bool IgnoreLowSignalToNoiseRatio => GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio;

      /// <summary>
      /// Gets IgnoreInitialBaselineDrift.
      /// </summary>
      public bool IgnoreInitialBaselineDrift => GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift;

      /// <summary>
      /// Gets IgnorePossibleDispensationErrors.
      /// </summary>
      public bool IgnorePossibleDispensationErrors => GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors;

      /// <summary>
      /// Gets IgnoreWidePeaks.
      /// </summary>
      public bool IgnoreWidePeaks => GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks;

      /// <summary>
      /// Gets QDiffLimits.
      /// </summary>
      public ValuePair<double, double> QDiffLimits => new ValuePair<double, double>(GTApplicationScopedParametersID.Value.QDiffUncertainLimit, GTApplicationScopedParametersID.Value.QDiffFailLimit);

      /// <summary>
      /// Gets QScoreLimits.
      /// </summary>
      public ValuePair<double, double> QScoreLimits => new ValuePair<double, double>(GTApplicationScopedParametersID.Value.QScoreUncertainLimit, GTApplicationScopedParametersID.Value.QScoreFailLimit);

      /// <summary>
      /// Gets UseAlternativeHomopolymerFrequencyCalculation.
      /// </summary>
      public bool UseAlternativeHomopolymerFrequencyCalculation => GTApplicationScopedParametersID.Value.UseAlternativeHomopolymerFrequencyCalculation;

      /// <summary>
      /// Gets HomopolymerMultiplicity.
      /// </summary>
      public int HomopolymerMultiplicity => GTApplicationScopedParametersID.Value.HomopolymerMultiplicity;

      /// <summary>
      /// Gets PolymorphismSignalToNoiseLimit.
      /// </summary>
      public double PolymorphismSignalToNoiseLimit => GTApplicationScopedParametersID.Value.SNPSignalToNoiseLimit;

      /// <summary>
      /// Gets NrOfInsufficientDataDispensations.
      /// </summary>
      public int NrOfInsufficientDataDispensations => GeneralApplicationScopedParametersID.Value.NrOfInsufficientDataDispensations;

      /// <summary>
      /// Gets InsufficientDataWarningPercentage.
      /// </summary>
      public double InsufficientDataWarningPercentage => GTApplicationScopedParametersID.Value.InsufficientDataWarningPercentage;

      /// <summary>
      /// Gets AnalyzableTemplateSNLimit.
      /// </summary>
      public double AnalyzableTemplateSNLimit => VarPosApplicationScopedParametersID.Value.AnalyzableTemplateSNLimit;

      /// <summary>
      /// Gets PeakDetectionLimit.
      /// </summary>
      public double PeakDetectionLimit => VarPosApplicationScopedParametersID.Value.PeakDetectionLimit;

      /// <summary>
      /// Gets a value indicating whether PeakStatistics.
      /// </summary>
      public bool PeakStatistics => GTMethodApplicationScopedParameters.Value.PeakStatistics;
   }
}

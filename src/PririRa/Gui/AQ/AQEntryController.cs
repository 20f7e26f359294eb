/*
 * Connects a well document's AQ analysis setup to the assay entry screens and keeps the two in
 * step. The setup is held as the base AnalysisSetup. Setting S2A creates or removes it, and each
 * edit marks Dirty and then pushes the setup into the document through SyncDocumentWithSetup.
 * Changing the dispensation order also recomputes the document's multi-shot dispensation order.
 * ResetTraceLog takes a snapshot of the current values and the lock state, LogChanges writes a
 * change-log item for each difference from that snapshot, and Save chains logging, syncing and
 * persisting in that order.
 */
using System;
using System.Globalization;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.Interfaces;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Analysis.AnalysisMethods.AQAnalysis;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.Structures;
using PririRa.Gui.Base;
using PririRa.Utils;
using PririRa.Utils.Instrument;

namespace PririRa.Gui.AQ
{
    using Analysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;
    /// <summary>
    /// Every query below returns a neutral answer (empty string, null, empty array or
    /// default-valued flag) when no AQ setup exists, so callers can use it before any S2A text has
    /// been entered.
    /// </summary>
    public class AQEntryController : BaseEntryController
    {
        /// <summary>
        /// The document's existing setup is read into loadedAnalysisSetup. _controllerType is the
        /// source label attached to every change-log item this class writes.
        /// </summary>
        public AQEntryController(IWellSetup document) : base(document)
        {
            loadedAnalysisSetup = Analysis.GetWellAnalysisSetup(_document);

            _controllerType = "AQ Sequencing";
        }

        /// <summary>
        /// The getter casts with as, so it yields null both when no setup exists and when the
        /// stored setup is not an AQ setup; all members here treat that null as "no AQ setup".
        /// </summary>
        public IAQWellAnalysisSetup AQAnalysisSetup
        {
            get{ return AnalysisSetup as IAQWellAnalysisSetup; }
            private set
            {
                AnalysisSetup = value;
            }
        }

        /// <summary>
        /// With no setup, this only tries to load one from the document and returns without writing
        /// anything. With a setup, it writes back only when Dirty is true, which is why editing
        /// methods set Dirty before calling it.
        /// </summary>
        protected override void SyncDocumentWithSetup()
        {
            if (AQAnalysisSetup == null)
            {
                if (_document != null)
                {
                    AQAnalysisSetup = Analysis.GetWellAnalysisSetup(_document);
                }

                return;
            }

            if (Dirty && AQAnalysisSetup != null)
            {
                _document.AddOrReplaceWellAnalysisSetup(AQAnalysisSetup);
            }
        }

        /// <summary>
        /// Returns String.Empty rather than null when there is no setup, so callers can compare or
        /// test the length without a null check.
        /// </summary>
        public override string S2A
        {
            get
            {
                if (AQAnalysisSetup != null)
                {
                    return PolyWellAnalysisSetup.GetS2A();
                }

                return String.Empty;
            }
            // Identical text returns early without touching Dirty. Null or empty text removes the
            // setup, and any other text builds a fresh setup from the value.
            set
            {
                if (AQAnalysisSetup != null)
                {
                    if (PolyWellAnalysisSetup.GetS2A()==value)
                    {
                        return;
                    }

                    Dirty = true;
                }

                // Captured before the setup is replaced, so the code below can tell whether this
                // call created the first setup.
                bool wasNull = AQAnalysisSetup == null;

                // For example, setting "" while a setup exists nulls it, removes it from the
                // document and marks Dirty. Setting "" with no setup changes nothing.
                if (string.IsNullOrEmpty(value))
                {
                    if (AQAnalysisSetup != null)
                    {
                        AQAnalysisSetup = null;
                        Analysis.RemoveSetup(_document);
                        Dirty = true;
                    }
                    return;
                }

                // The replacement setup is built from the text alone; of the old state, only the
                // dispensation order is put back below, taken from the document.
                AQAnalysisSetup = Analysis.NewSetup(value); 
                
                // When no setup existed before, the snapshot is taken from the fresh setup, so the
                // next change log compares against it instead of against stale or absent values.
                if (wasNull)
                {
                    ResetTraceLog();
                }

                if (!String.IsNullOrEmpty(PolyWellAnalysisSetup.GetS2A()))
                {
                    AQAnalysisSetup.SetDispOrder(_document.DispensationOrder);
                }

                // Sync writes the setup only if Dirty is already true at this point; Dirty is then
                // set so that a later Save still writes it.
                SyncDocumentWithSetup();
                Dirty = true;
            }
        }

        /// <summary>
        /// The multi-shot order is computed from the current S2A and the new value before the base
        /// property stores the value. With no setup, S2A is "" when the conversion runs. Assigning
        /// an unchanged value does nothing.
        /// </summary>
        public override string DispensationOrder
        {
            get { return base.DispensationOrder; }
            set
            {
                if (_document.DispensationOrder != value)
                {
                    _document.MultiShotDispensationOrder = Analysis.ConvertDispensationOrderToMultiShotDispensationOrder(S2A, value);
                    base.DispensationOrder = value;
                }
            }
        }

        /// <summary>
        /// Does nothing without a setup. Each value is assigned only when it differs, but Dirty is
        /// set and the setup is synced even when all three match.
        /// </summary>
        public void SetAnalysisParameters(decimal apeakReductionFactor, decimal rluCutOffCheckValue, decimal rluCutOffFailedValue)
        {
            if (AQAnalysisSetup != null)
            {
                if (AQAnalysisSetup.APeakReductionFactor != apeakReductionFactor)
                {
                    AQAnalysisSetup.APeakReductionFactor = apeakReductionFactor;
                }
                if (AQAnalysisSetup.RLUCutOffCheckValue != rluCutOffCheckValue)
                {
                    AQAnalysisSetup.RLUCutOffCheckValue = rluCutOffCheckValue;
                }
                if (AQAnalysisSetup.RLUCutOffFailedValue != rluCutOffFailedValue)
                {
                    AQAnalysisSetup.RLUCutOffFailedValue = rluCutOffFailedValue;
                }
                Dirty = true;
                SyncDocumentWithSetup();
            }
        }

        /// <summary>
        /// With a setup, the limits, stringency values and cutoffs come from the setup. The six
        /// save/ignore flags come from the Analysis start values in both branches, so they never
        /// reflect a stored setup.
        /// </summary>
        public virtual void GetAnalysisParameters(out bool saveIgnoredWarnings, out bool ignoreLowSignalToNoiseRatio, out bool ignoreInitialBaselineDrift, out bool ignorePossibleDispensationErrors, out bool ignoreWidePeaks, out bool ignoreHighPreSequencingSignal, out decimal templateLimitSignalToNoise, out decimal polymorphismPassedLimitSignalToNoise, out decimal polymorphismCheckedSignalToNoise, out StringencyLevel stringencyLevel, out StringencyValue polymorphismPatternStringencyValue, out StringencyValue polymorphismSumStringencyValue, out decimal apeakReductionFactor, out decimal rluCutOffCheckValue, out decimal rluCutOffFailedValue, out int maximalNrCheckOrFailedForPassedQuality, out int maximalNrFailedForCheckQuality)
        {
            if (AQAnalysisSetup != null)
            {
                templateLimitSignalToNoise = PolyWellAnalysisSetup.SignalToNoise_TemplateLimit;
                polymorphismPassedLimitSignalToNoise = PolyWellAnalysisSetup.SignalToNoise_PolymorphismCheckLimit;
                polymorphismCheckedSignalToNoise = PolyWellAnalysisSetup.SignalToNoise_PolymorphismFailedLimit;
                stringencyLevel = PolyWellAnalysisSetup.StringencyLevel;
                polymorphismPatternStringencyValue = AQAnalysisSetup.SNPPatternDistanceStringencyValue;
                polymorphismSumStringencyValue = AQAnalysisSetup.SNPSumDistanceStringencyValue;
                apeakReductionFactor = AQAnalysisSetup.APeakReductionFactor;
                rluCutOffCheckValue = AQAnalysisSetup.RLUCutOffCheckValue;
                rluCutOffFailedValue = AQAnalysisSetup.RLUCutOffFailedValue;
                maximalNrCheckOrFailedForPassedQuality = PolyWellAnalysisSetup.MaximalNrCheckedOrFailedForPassedQuality;
                maximalNrFailedForCheckQuality = PolyWellAnalysisSetup.MaximalNrFailedForCheckedQuality;
                saveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
                ignoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
                ignoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
                ignorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
                ignoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
                ignoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
            }
            else
            {
                // Without a setup, the A-peak factor and both RLU cutoffs have defaults that
                // depend on the configured system type; the other values are fixed start values.
                SystemType systemType= SystemSettings.Value.SystemType;

                // start values
                saveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
                ignoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
                ignoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
                ignorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
                ignoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
                templateLimitSignalToNoise = Analysis.TemplateLimitSignalToNoiseStartValue;
                polymorphismPassedLimitSignalToNoise = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
                polymorphismCheckedSignalToNoise = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
                stringencyLevel = Analysis.StringencyLevelStartValue;
                polymorphismPatternStringencyValue = Analysis.SNPPatternStringencyStartValue;
                polymorphismSumStringencyValue = Analysis.SNPSumStringencyStartValue;
                apeakReductionFactor = Analysis.GetApeakReductionFactorStartValue(systemType);
                rluCutOffCheckValue = Analysis.GetRLUCutOffCheckValueStartValue(systemType);
                rluCutOffFailedValue = Analysis.GetRLUCutOffFailedValueStartValue(systemType);
                ignoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;

                maximalNrCheckOrFailedForPassedQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(0);
                maximalNrFailedForCheckQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(0);
            }
        }

        /// <summary>
        /// Order matters: logging compares against the snapshot and resets it, sync writes the
        /// setup while Dirty is still true, the factory persists the document, and only then is
        /// Dirty cleared.
        /// </summary>
        public override void Save()
        {
            LogAndResetChanges();
            SyncDocumentWithSetup();
            PyroSmartBOFactory pyroBOFactory = PyroSmartBOFactory.Instance();
            pyroBOFactory.Save(Document);
            Dirty = false;
        }

        /// <summary>
        /// No setup counts as having default values, so nothing is reported as customised before
        /// S2A is entered.
        /// </summary>
        public override bool HasTheAnalysisSetupDefaultValues()
        {
            return AQAnalysisSetup == null || Analysis.HasTheParametersDefaultValues(AQAnalysisSetup);
        }

        /// <summary>
        /// startDispIndex is passed through unchanged; no setup again counts as default.
        /// </summary>
        public override bool HasTheDispensationOrderDefaultValues(int startDispIndex)
        {
            return AQAnalysisSetup == null || Analysis.HasTheDispensationOrderAnalysisParametersDefaultValues(AQAnalysisSetup, startDispIndex);
        }

        /// <summary>
        /// Returns null, not an empty array, when there is no setup, so callers must check for
        /// null.
        /// </summary>
        public override int[] WhatRegionIsTheDispensationPartOf()
        {
            if (AQAnalysisSetup != null)
            {
                return PolyWellAnalysisSetup.WhatRegionIsTheDispensationPartOf();
            }
            return null;
        }

        public override DispensationRegionType[] RegionTypes()
        {
            if (AQAnalysisSetup != null)
            {
                return PolyWellAnalysisSetup.RegionTypes();
            }

            return null;
        }

        /// <summary>
        /// The name is always set. The analyze flag is applied only when a value is given and the
        /// setup has a non-empty dispensation order. When analyze is given, a setup must exist,
        /// because AQAnalysisSetup is dereferenced without a null check.
        /// </summary>
        public override void UpdatePolymorphism(int nr, string name, bool? analyze, decimal? lowNormalMethylation, decimal? highNormalMethylation)
        {
            PolyWellAnalysisSetup.SetPolymorphismName(name, nr);

            if (analyze != null && !String.IsNullOrEmpty(AQAnalysisSetup.GetDispOrder()))
            {
                PolyWellAnalysisSetup.SetAnalyzePolymorphism(nr, (bool)analyze);
            }

            Dirty = true;
            SyncDocumentWithSetup();
        }

        /// <summary>
        /// Builds a sequence from the validated S2A and runs the AQ dispensation-order generator.
        /// The defaults provider is AQDefaultParametersQ24 on a Q24 system and
        /// AQDefaultParametersID on any other system type.
        /// </summary>
        public override string GenerateDispOrder()
        {
            Sequence sequence = new Sequence(GetValidS2A(S2A));
            IAQDefaultParameterProvider provider = null;
            if (SystemSettings.Value.SystemType == SystemType.PririRaQ24)
            {
                provider = new AQDefaultParametersQ24();
            }
            else
            {
                provider = new AQDefaultParametersID();
            }

            // The user-scoped blank spacing and preferred blank order override the provider
            // defaults for this run.
            AQUserScopedDispensationSpecificParameters userParams =
                AQUserScopedDispensationSpecificParameters.Value;
            AQDispensationOrderGenerationParameters parameters =
                new AQDispensationOrderGenerationParameters(provider)
                    {
                        ShortestDistanceBetweenBlanks = userParams.ShortestDistanceBetweenBlanks,
                        PreferredBlankOrder = userParams.PreferredBlankOrder
                    };

            AQDispensationOrderGenerationInData inData = new AQDispensationOrderGenerationInData(sequence);
            AQDispensationOrderGenerationAnalysis analysis = new AQDispensationOrderGenerationAnalysis();
            AQDispensationOrderGenerationResult result = analysis.Calculate(inData, parameters); 

            // Messages are stored even when the generated order matches the current one.
            DispensationOrderGenerationMessages = result.DispensationGeneretionMessages;
            
            // The order is assigned through the DispensationOrder property, not the document, so
            // the multi-shot order is recomputed along with it. The result is returned whether or
            // not it changed.
            if (_document.DispensationOrder != result.DispensationOrder)
            {
                if (!string.IsNullOrEmpty(_document.DispensationOrder))
                {
                    DispensationOrder = result.DispensationOrder;
                }
                else
                {
                    DispensationOrder = result.DispensationOrder;
                }
            }

            return result.DispensationOrder;
        }

        /// <summary>
        /// Both inputs are read once through the properties, so the length checks and the Analysis
        /// call see the same values.
        /// </summary>
        public override bool[] AllowedNormalizationPeaks()
        {
            string dispOrder = DispensationOrder;
            string s2A = S2A;

            // A null or zero-length string gives bool[0] without calling Analysis; for example, an
            // S2A of "" yields an empty array even when a dispensation order exists.
            if (dispOrder == null || dispOrder.Length < 1)
            {
                return new bool[0];
            }

            if (s2A == null || s2A.Length < 1)
            {
                return new bool[0];
            }


            return Analysis.EnableDispensationsForSelectionAsNormalizationPeak(s2A, dispOrder);
        }

        /// <summary>
        /// Follows the same guards as AllowedNormalizationPeaks: a missing order or S2A yields
        /// bool[0].
        /// </summary>
        public override bool[] AllowedReferencePeaks()
        {
            string dispOrder = DispensationOrder;
            string s2A = S2A;

            if (dispOrder == null || dispOrder.Length < 1)
            {
                return new bool[0];
            }

            if (s2A == null || s2A.Length < 1)
            {
                return new bool[0];
            }

            return Analysis.EnableDispensationsForSelectionAsReferencePeak(s2A, dispOrder);
        }

        /// <summary>
        /// After logging, the snapshot is retaken so that the next log shows only later edits.
        /// </summary>
        public override void LogAndResetChanges()
        {
            LogChanges(PreviousValues, AQAnalysisSetup);
            ResetTraceLog();
        }

        /// <summary>
        /// Item values are only logged when a setup exists and the snapshot is an AQ snapshot. The
        /// lock-status check further down runs in every case.
        /// </summary>
        protected override void LogChanges(IPyroSmartBO document, IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues)
        {
            // The en-US culture is applied only to the A-peak factor, so 0.5 is logged as "0.5" on
            // any machine. The other values use ToString() with the current culture.
            CultureInfo cultureInfo = CultureInfo.GetCultureInfo("en-US");
            IAQWellAnalysisSetupParameters prevAQSetupValues = previousValues as IAQWellAnalysisSetupParameters;
            IAQWellAnalysisSetupParameters currAQSetupValues = currentValues as IAQWellAnalysisSetupParameters;

            if (AQAnalysisSetup != null && prevAQSetupValues != null)
            {
                if (currAQSetupValues.APeakReductionFactor!=prevAQSetupValues.APeakReductionFactor)
                {
                    document.AddChangeLogItem("A-peak reduction factor", "Assay value", Convert.ToString(prevAQSetupValues.APeakReductionFactor, cultureInfo),
                                              Convert.ToString(currAQSetupValues.APeakReductionFactor, cultureInfo), _controllerType);
                }

                if (currAQSetupValues.RLUCutOffCheckValue != prevAQSetupValues.RLUCutOffCheckValue)
                {
                    document.AddChangeLogItem("RLU Cutoff - check", "Assay value", prevAQSetupValues.RLUCutOffCheckValue.ToString(), currAQSetupValues.RLUCutOffCheckValue.ToString(), _controllerType);
                }

                if (currAQSetupValues.RLUCutOffFailedValue != prevAQSetupValues.RLUCutOffFailedValue)
                {
                    document.AddChangeLogItem("RLU Cutoff - failed", "Assay value", prevAQSetupValues.RLUCutOffFailedValue.ToString(), currAQSetupValues.RLUCutOffFailedValue.ToString(), _controllerType);
                }

                if (currAQSetupValues.SNPSumDistanceStringencyValue != prevAQSetupValues.SNPSumDistanceStringencyValue)
                {
                    document.AddChangeLogItem("SNP Sum distance stringency", "Assay value", prevAQSetupValues.SNPSumDistanceStringencyValue.ToString(), currAQSetupValues.SNPSumDistanceStringencyValue.ToString(), _controllerType);
                }

                if (currAQSetupValues.SNPPatternDistanceStringencyValue != prevAQSetupValues.SNPPatternDistanceStringencyValue)
                {
                    document.AddChangeLogItem("SNP Pattern distance stringency", "Assay value", prevAQSetupValues.SNPPatternDistanceStringencyValue.ToString(), currAQSetupValues.SNPPatternDistanceStringencyValue.ToString(), _controllerType);
                }

                if (currAQSetupValues.GetS2A() != prevAQSetupValues.GetS2A())
                {
                    document.AddChangeLogItem("Sequence To Analyze", "Assay value", prevAQSetupValues.GetS2A(), currAQSetupValues.GetS2A(), _controllerType);
                }

                if (currAQSetupValues.GetDispOrder() != prevAQSetupValues.GetDispOrder())
                {
                    document.AddChangeLogItem("Dispensaion order", "Assay value", prevAQSetupValues.GetDispOrder(), currAQSetupValues.GetDispOrder(), _controllerType);
                }

                // Arrays are compared element-wise by ArrayFunctions.AreEqual and written as
                // ';'-separated strings, so a single changed entry logs the whole before and after
                // array.
                if (!ArrayFunctions.AreEqual(currAQSetupValues.NonSpecificSignalSubtraction, prevAQSetupValues.NonSpecificSignalSubtraction))
                {
                    document.AddChangeLogItem("Non-specific signal subtraction", "Assay value", GenericArrayFunctions<decimal>.ConvertToString(prevAQSetupValues.NonSpecificSignalSubtraction, ';'), GenericArrayFunctions<decimal>.ConvertToString(currAQSetupValues.NonSpecificSignalSubtraction, ';'), _controllerType);
                }

                if (!ArrayFunctions.AreEqual(currAQSetupValues.ReferencePeaks, prevAQSetupValues.ReferencePeaks))
                {
                    document.AddChangeLogItem("Reference peaks", "Assay value", GenericArrayFunctions<bool>.Array2StringValue(prevAQSetupValues.ReferencePeaks, ';', false), GenericArrayFunctions<bool>.Array2StringValue(currAQSetupValues.ReferencePeaks, ';', false), _controllerType);
                }

                if (prevAQSetupValues != null)
                {
                    int[] oldAnalyzeValues = currAQSetupValues.GetAnalyzePolymorphisms();
                    int[] newAnalyzeValues = prevAQSetupValues.GetAnalyzePolymorphisms();

                    // Skipped when either array is null or when newAnalyzeValues (read from the
                    // snapshot) is empty. The deviation search runs with the arrays in both
                    // orders, so a difference present on only one side is still found.
                    if (newAnalyzeValues != null && oldAnalyzeValues != null && newAnalyzeValues.Length > 0)
                    {
                        FindDeviationsInAnalyzePolymorphisms(newAnalyzeValues, oldAnalyzeValues, "Analyze polymorphism", "value", document);
                        FindDeviationsInAnalyzePolymorphisms(oldAnalyzeValues, newAnalyzeValues, "Analyze polymorphism", "value", document);
                    }
                }

            }

            // Compared against the lock status recorded at the last reset, so one lock or unlock
            // gives exactly one item per logging pass.
            if (_document.Locked != previousLockStatus)
            {
                if (_document.Locked)
                {
                    document.AddChangeLogItem("Asssay locked");
                }
                else
                {
                    document.AddChangeLogItem("Asssay unlocked");
                }
            }

            ResetTraceLog();
        }

        /// <summary>
        /// With no setup, PreviousValues keeps its old snapshot. The lock status is recorded in
        /// every case.
        /// </summary>
        public override void ResetTraceLog()
        {
            if (AQAnalysisSetup != null)
            {
                // Holds the ten values that LogChanges compares, including the analyze list, S2A
                // and dispensation order read at this moment.
                PreviousValues = new AQAssaySetupValues(AQAnalysisSetup.APeakReductionFactor, AQAnalysisSetup.RLUCutOffCheckValue, AQAnalysisSetup.RLUCutOffFailedValue,
                                                        AQAnalysisSetup.NonSpecificSignalSubtraction, AQAnalysisSetup.ReferencePeaks,
                                                        AQAnalysisSetup.SNPSumDistanceStringencyValue, AQAnalysisSetup.SNPPatternDistanceStringencyValue, AQAnalysisSetup.GetAnalyzePolymorphisms(),
                                                        AQAnalysisSetup.GetS2A(), AQAnalysisSetup.GetDispOrder());
            }
            previousLockStatus = _document.Locked;
        }
    }
}

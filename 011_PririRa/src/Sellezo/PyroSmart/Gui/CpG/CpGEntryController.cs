/*
 * Lets a screen edit the CpG analysis setup of one well and keep it in step with the well
 * document. The setup lives in the base class's AnalysisSetup and is copied into the document by
 * SyncDocumentWithSetup whenever Dirty is set, so most setters change the setup, set Dirty and
 * then sync. A snapshot of the setup, taken by ResetTraceLog, is compared with the current setup
 * by LogChanges to write change-log entries before Save hands the document to the business-object
 * factory. The peak-selection queries read the current sequence to analyze and the dispensation
 * order and pass them to the CpG Analysis class, returning an empty array when either is missing.
 */
using System;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.DataAccess;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalc;
using System.Globalization;

namespace Sellezo.PyroSmart.Gui.CpG
{
    using Analysis = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.Analysis;

    /// <summary>
    /// Controller for CpG well entry that works on one IWellSetup document given at construction;
    /// it reads and writes parameters through the CpG-typed view of the base class's analysis
    /// setup.
    /// </summary>
    public class CpGEntryController : BaseEntryController
    {
        /// <summary>
        /// Gets or sets the wanted parameter class instances.
        /// </summary>
        /// <value>The analysis setup for the sample.</value>
        public ICpGWellAnalysisSetup CpGAnalysisSetup
        {
            get
            {
                // The 'as' cast yields null both when no setup exists and when the base setup is
                // not a CpG setup, so every null check on CpGAnalysisSetup covers both cases.
                return AnalysisSetup as ICpGWellAnalysisSetup;
            }
            set
            {
                // Writes straight to the base setup without setting Dirty or syncing; callers that
                // change the setup this way set Dirty and call SyncDocumentWithSetup themselves.
                AnalysisSetup = value;
            }
        }

        public CpGEntryController(IWellSetup document)
            : base(document)
        {
            // This assay type is passed with every change-log entry written in LogChanges.
            _controllerType = AssayType.CpGHuman;
        }

        /// <summary>
        /// If needed, synchronizes the document with the setup.
        /// </summary>
        protected override void SyncDocumentWithSetup()
        {
            // If there is no setup, get a new one.
            if (AnalysisSetup == null)
            {
                // If there is no document, we can do nothing.
                if (_document != null)
                    AnalysisSetup = Analysis.GetWellAnalysisSetup(_document);               
            }
            else
            {
                // If there is a setup and the dirty state is on,
                // store the changes in the document.
                if (Dirty && AnalysisSetup != null)
                    _document.AddOrReplaceWellAnalysisSetup(AnalysisSetup);
            }
        }        

        /// <summary>
        /// Sequence to analyze, read from the base class's polymorphism view of the setup; setting
        /// it rebuilds the whole setup from the new sequence.
        /// </summary>
        public override string S2A
        {
            get
            {

                // With no setup there is no sequence, so the getter returns an empty string and
                // the peak-selection methods below see it as missing.
                if (AnalysisSetup != null)
                    return PolyWellAnalysisSetup.GetS2A();

                return string.Empty;
            }
            set
            {

                if (AnalysisSetup != null)
                {
                    // Assigning the same sequence again is a no-op, so the setup is not rebuilt
                    // and the entered parameters are kept.
                    if (PolyWellAnalysisSetup.GetS2A() == value)
                        return;
                    this.Dirty = true;

                }
                // An empty or null sequence deletes the setup from both the controller and the
                // document, but only if one existed; clearing an already empty sequence changes
                // nothing.
                if (string.IsNullOrEmpty(value))
                {
                    if(AnalysisSetup != null)
                    {
                        AnalysisSetup = null;
                        Analysis.RemoveSetup(_document);
                        this.Dirty = true;
                    }

                }
                else
                {
                    // True when there was no CpG setup before this call, so the new setup is the
                    // first one and the trace-log baseline must be taken from it.
                    bool defautlValue = true;
                    string bisulfiteSequence = null;
                    if (CpGAnalysisSetup != null)
                    {
                        // The sequence before bisulfite treatment is carried over because NewSetup
                        // builds a fresh setup from the sequence alone; without this step a
                        // changed sequence to analyze would wipe it.
                        bisulfiteSequence = CpGAnalysisSetup.SequenceBeforeBisulfiteTreatment;
                        defautlValue = false;
                    }

                    // Every other parameter of the old setup is replaced by the values NewSetup
                    // gives the new one.
                    CpGAnalysisSetup = Analysis.NewSetup(value);
                    CpGAnalysisSetup.SequenceBeforeBisulfiteTreatment = bisulfiteSequence;
                    // Only for a first setup is the baseline snapshot taken here, so the first
                    // save does not log every parameter as changed from nothing.
                    if (defautlValue)
                        ResetTraceLog();
                    // The document's current dispensation order is copied into the new setup only
                    // when NewSetup accepted a non-empty sequence.
                    if (!string.IsNullOrEmpty(CpGAnalysisSetup.GetS2A()))
                        CpGAnalysisSetup.SetDispOrder(_document.DispensationOrder);

                    // The sync runs before Dirty is set on the next line, so it writes the setup
                    // into the document only if Dirty was already true, as it is after a replaced
                    // setup.
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }

        /// <summary>
        /// Set all the analysis parameter values from a single method
        /// </summary>
        public void SetAnalysisParameters(StringencyValue cpgPatternStringencyValue, StringencyValue cpgSumStringencyValue,
            decimal apeakReductionFactor, decimal rluCutOffCheckValue, decimal rluCutOffFailedValue, decimal bisulfiteTreatmentControlCheckLevel,
            decimal bisulfiteTreatmentControlFailedLevel, int maximalNrCheckOrFailedForPassedQuality, int maximalNrFailedForCheckQuality)
        {
            // Without a CpG setup there is nowhere to store the values, so the call is ignored and
            // nothing is marked dirty.
            if (CpGAnalysisSetup == null)
                return;

            // Each value is assigned only when it differs from the stored one; the two quality
            // counts at the end are assigned unconditionally.
            if (CpGAnalysisSetup.APeakReductionFactor != apeakReductionFactor)
                CpGAnalysisSetup.APeakReductionFactor = apeakReductionFactor;

            if (CpGAnalysisSetup.RLUCutOffCheckValue != rluCutOffCheckValue)
                CpGAnalysisSetup.RLUCutOffCheckValue = rluCutOffCheckValue;

            if (CpGAnalysisSetup.RLUCutOffFailedValue != rluCutOffFailedValue)
                CpGAnalysisSetup.RLUCutOffFailedValue = rluCutOffFailedValue;

            if (CpGAnalysisSetup.CpGPatternDistanceStringencyValue != cpgPatternStringencyValue)
                CpGAnalysisSetup.CpGPatternDistanceStringencyValue = cpgPatternStringencyValue;

            if (CpGAnalysisSetup.CpGSumDistanceStringencyValue != cpgSumStringencyValue)
                CpGAnalysisSetup.CpGSumDistanceStringencyValue = cpgSumStringencyValue;

            if (CpGAnalysisSetup.BisulfiteTreatmentControlCheckLevel != bisulfiteTreatmentControlCheckLevel)
                CpGAnalysisSetup.BisulfiteTreatmentControlCheckLevel = bisulfiteTreatmentControlCheckLevel;

            if (CpGAnalysisSetup.BisulfiteTreatmentControlFailedLevel != bisulfiteTreatmentControlFailedLevel)
                CpGAnalysisSetup.BisulfiteTreatmentControlFailedLevel = bisulfiteTreatmentControlFailedLevel;

            CpGAnalysisSetup.MaximalNrFailedForCheckedQuality = maximalNrFailedForCheckQuality;
            CpGAnalysisSetup.MaximalNrCheckedOrFailedForPassedQuality = maximalNrCheckOrFailedForPassedQuality;                

            // Flag the tables and controls to be in need for some updates
            Dirty = true;
            // Dirty is set first so that this sync sees the dirty state and writes the updated
            // setup into the document.
            SyncDocumentWithSetup();
        }

        /// <summary>
        /// Get the Analysis parameter values from a single method
        /// </summary>
        public void GetAnalysisParameters(out bool saveIgnoredWarnings, out bool ignoreLowSignalToNoiseRatio, out bool ignoreInitialBaselineDrift,
            out bool ignorePossibleDispensationErrors, out bool ignoreWidePeaks, out bool ignoreHighPreSequencingSignal, out decimal templateLimitSignalToNoise, out decimal polymorphismPassedLimitSignalToNoise, out decimal polymorphismCheckedSignalToNoise, out StringencyLevel stringencyLevel, 
            out StringencyValue cpgPatternStringencyValue, out StringencyValue cpgSumStringencyValue, out decimal apeakReductionFactor, out decimal rluCutOffCheckValue, out decimal rluCutOffFailedValue,
            out decimal bisulfiteTreatmentControlCheckLevel, out decimal bisulfiteTreatmentControlFailedLevel, out int maximalNrCheckOrFailedForPassedQuality, out int maximalNrFailedForCheckQuality)
        {
            // With a setup, the thresholds and stringency values come from it, but the six
            // save/ignore flags are still taken from the Analysis start values because they are
            // not read from the setup.
            if (CpGAnalysisSetup != null)
            {
                templateLimitSignalToNoise = CpGAnalysisSetup.SignalToNoise_TemplateLimit;
                polymorphismPassedLimitSignalToNoise = CpGAnalysisSetup.SignalToNoise_PolymorphismCheckLimit;
                polymorphismCheckedSignalToNoise = CpGAnalysisSetup.SignalToNoise_PolymorphismFailedLimit;
                stringencyLevel = CpGAnalysisSetup.StringencyLevel;
                cpgPatternStringencyValue = CpGAnalysisSetup.CpGPatternDistanceStringencyValue;
                cpgSumStringencyValue = CpGAnalysisSetup.CpGSumDistanceStringencyValue;
                apeakReductionFactor = CpGAnalysisSetup.APeakReductionFactor;
                rluCutOffCheckValue = CpGAnalysisSetup.RLUCutOffCheckValue;
                rluCutOffFailedValue = CpGAnalysisSetup.RLUCutOffFailedValue;
                bisulfiteTreatmentControlFailedLevel = CpGAnalysisSetup.BisulfiteTreatmentControlFailedLevel;
                bisulfiteTreatmentControlCheckLevel = CpGAnalysisSetup.BisulfiteTreatmentControlCheckLevel;
                maximalNrCheckOrFailedForPassedQuality = CpGAnalysisSetup.MaximalNrCheckedOrFailedForPassedQuality;
                maximalNrFailedForCheckQuality = CpGAnalysisSetup.MaximalNrFailedForCheckedQuality;
                saveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
                ignoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
                ignoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
                ignorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
                ignoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
                ignoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
                return;
            }
            // With no setup, every output falls back to the Analysis start values, so the caller
            // always gets a complete set of out values.
            saveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
            ignoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
            ignoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
            ignorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
            ignoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
            templateLimitSignalToNoise = Analysis.TemplateLimitSignalToNoiseStartValue;
            polymorphismPassedLimitSignalToNoise = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
            polymorphismCheckedSignalToNoise = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
            stringencyLevel = Analysis.StringencyLevelStartValue;
            cpgPatternStringencyValue = Analysis.CpGPatternStringencyStartValue;
            cpgSumStringencyValue = Analysis.CpGSumStringencyStartValue;
            apeakReductionFactor = Analysis.ApeakReductionFactorStartValue;
            rluCutOffCheckValue = Analysis.RLUCutOffCheckValueStartValue;
            rluCutOffFailedValue = Analysis.RLUCutOffFailedValueStartValue;
            ignoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
            bisulfiteTreatmentControlFailedLevel = Analysis.BisulfiteTreatmentControlFailedLevelStartValue;
            bisulfiteTreatmentControlCheckLevel = Analysis.BisulfiteTreatmentControlCheckLevelStartValue;
            maximalNrCheckOrFailedForPassedQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(0);
            maximalNrFailedForCheckQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(0);
        }

        /// <summary>
        /// Logs what changed and stores changed data.
        /// </summary>
        public override void Save()
        {
            // Logging comes first so the snapshot taken earlier is compared with the setup before
            // it is replaced by a new snapshot.
            LogAndResetChanges();
            // Dirty is still true here, so the sync writes the current setup into the document
            // before it is saved.
            SyncDocumentWithSetup();
            PyroSmartBOFactory managerFactory = PyroSmartBOFactory.Instance();
            managerFactory.Save(base.Document);
            // Dirty is cleared only after the factory has saved the document; if Save throws, the
            // controller stays dirty.
            Dirty = false;
        }

        /// <summary>
        /// Gets the valid s2A.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        /// <returns></returns>
        public override string GetValidS2A(string sequence)
        {
            // ValidateS2A reports problems through this out value, which stays null when the
            // sequence passes.
            ConstraintError sAnalysisConstraintError;
            Analysis.ValidateS2A(sequence, out sAnalysisConstraintError);

            if (sAnalysisConstraintError != null)
            {
                // The earliest start among the error areas marks where the valid prefix ends; for
                // areas starting at 12 and 5 the result is the first 5 characters.
                int start = Int32.MaxValue;
                foreach (SequenceArea area in sAnalysisConstraintError.Areas)
                {
                    start = Math.Min(start, area.Start);
                }
                return sequence.Substring(0, start);
            }

            // A sequence without errors is returned as given.
            return sequence;
        }
     
        /// <summary>
        /// Has the setup default values.
        /// </summary>
        /// <returns></returns>
        public override bool HasTheAnalysisSetupDefaultValues()
        {
            // A missing setup counts as having default values, as nothing has been changed from
            // the defaults.
            if (this.AnalysisSetup == null)
                return true;

            return (Analysis.HasTheParametersDefaultValues(CpGAnalysisSetup) == true);                                     
        }


        /// <summary>
        /// Has the dispensation order default values.
        /// </summary>
        /// <returns></returns>
        public override bool HasTheDispensationOrderDefaultValues(int startDispIndex)
        {
            // As above, a missing setup is treated as default; otherwise the check is delegated
            // with the starting dispensation index.
            if (this.AnalysisSetup == null)
                return true;

            return (Analysis.HasTheDispensationOrderAnalysisParametersDefaultValues(CpGAnalysisSetup, startDispIndex) == true);
        }

        /// <summary>
        /// Returns an array of integers describing what REGION each dispensation is part of.
        /// If there is no analysis setup, null is returned.
        /// </summary>
        /// <returns></returns>
        public override int[] WhatRegionIsTheDispensationPartOf()
        {
            // Callers must handle null, which is returned whenever no setup exists.
            if (this.AnalysisSetup != null)
            {
                return base.PolyWellAnalysisSetup.WhatRegionIsTheDispensationPartOf();
            }
            return null;
        }

        /// <summary>
        /// Returns an array of DispensationType describing what TYPE each dispensation is part of.
        /// If there is no analysis setup, null is returned.
        /// </summary>
        /// <returns></returns>        
        public override DispensationRegionType[] RegionTypes()
        {

            // Same rule as WhatRegionIsTheDispensationPartOf: null when no setup exists.
            if (this.AnalysisSetup != null)
            {
                return base.PolyWellAnalysisSetup.RegionTypes();
            }

            return null;
        }

        /// <summary>
        /// Update the polymorphism information in the document
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="name"></param>
        /// <param name="analyze"></param>
        public override void UpdatePolymorphism(int nr, string name, bool? analyze, decimal? lowNormalMethylation, decimal? highNormalMethylation)
        {
            // The name is always stored, while the analyze flag and methylation limits are stored
            // only when a value is given and the setup already has a dispensation order.
            base.PolyWellAnalysisSetup.SetPolymorphismName(name, nr);

            if (analyze.HasValue && !string.IsNullOrEmpty(AnalysisSetup.GetDispOrder()))
                base.PolyWellAnalysisSetup.SetAnalyzePolymorphism(nr, analyze.Value);

            if (lowNormalMethylation.HasValue && !string.IsNullOrEmpty(AnalysisSetup.GetDispOrder()))
                CpGAnalysisSetup.SetPolymorphismLowMethylationLimit(nr, lowNormalMethylation.Value);

            if (highNormalMethylation.HasValue && !string.IsNullOrEmpty(AnalysisSetup.GetDispOrder()))
                CpGAnalysisSetup.SetPolymorphismHighMethylationLimit(nr, highNormalMethylation.Value);


            // Dirty is set before the sync so the changed polymorphism settings reach the
            // document.
            Dirty = true;
            SyncDocumentWithSetup();
        }


        /// <summary>
        /// Generates a dispensation order if possible.
        /// </summary>
        /// <returns>Generated dispensation order or empty string if s2A is not valid</returns>
        public override string GenerateDispOrder()
        {
            // Only the valid prefix of the sequence to analyze is used, so generation never sees
            // the part that failed validation.
            Sequence seq = new Sequence(GetValidS2A(S2A));
            CpGUserScopedDispensationSpecificParameters userScopedDispensationParamenters = CpGUserScopedDispensationSpecificParameters.Value;
            // Generation starts from the CpG default parameters and then takes the three
            // blank-placement settings from the user-scoped values.
            CpGDispensationOrderGenerationParameters parameters = new CpGDispensationOrderGenerationParameters(new CpGDefaultParameters());
            parameters.ShortestDistanceBetweenBlanks = userScopedDispensationParamenters.ShortestDistanceBetweenBlanks;
            parameters.PreferredForwardBlankOrder = userScopedDispensationParamenters.PreferredForwardBlankOrder;
            parameters.PreferredReverseBlankOrder = userScopedDispensationParamenters.PreferredReverseBlankOrder;

            CpGDispensationOrderGenerationInData data = new CpGDispensationOrderGenerationInData(seq);
            CpGDispensationOrderGenerationAnalysis analysis = new CpGDispensationOrderGenerationAnalysis();
            // The generator receives the trimmed sequence wrapped as in-data together with the
            // merged parameters.
            CpGDispensationOrderGenerationResult result = analysis.Calculate(data, parameters);

            // Flag the document and the controls to be in need for some updates
            if (_document.DispensationOrder != result.DispensationOrder)
                Dirty = true;

            // The generated order is assigned even when it equals the current one; Dirty is raised
            // above only when it differs from the document's order.
            DispensationOrder = result.DispensationOrder;

            return result.DispensationOrder;
        }


        /// <summary>
        /// Gets or sets the SequenceBeforeBisulfiteTreatment.
        /// </summary>
        public string SequenceBeforeBisulfiteTreatment
        {
            get
            {
                // Returns an empty string rather than null when no CpG setup exists.
                if (CpGAnalysisSetup != null)
                    return CpGAnalysisSetup.SequenceBeforeBisulfiteTreatment;

                return string.Empty;
            }
            set
            {
                if (CpGAnalysisSetup != null)
                {
                    // Assigning the same value again makes no change and leaves Dirty untouched.
                    if (CpGAnalysisSetup.SequenceBeforeBisulfiteTreatment == value)
                        return;
                }
                else
                {
                    // With no setup yet, one is created from an empty sequence to analyze so the
                    // bisulfite sequence can be entered before the sequence to analyze.
                    string empty = string.Empty;
                    CpGAnalysisSetup = Analysis.NewSetup(empty);
                }

                // Sync runs before Dirty is set, so a newly created setup is written to the
                // document only if Dirty was already true.
                CpGAnalysisSetup.SequenceBeforeBisulfiteTreatment = value;
                SyncDocumentWithSetup();
                Dirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the bisulfite treatment controls.
        /// </summary>
        public bool[] BisulfiteTreatmentControls
        {
            get
            {
                // Without a CpG setup the getter returns an empty array, never null.
                if (CpGAnalysisSetup != null)
                    return CpGAnalysisSetup.BisulfiteTreatmentControls;

                return new bool[0];
            }
            set
            {
                // A value set while no CpG setup exists is dropped; unlike
                // SequenceBeforeBisulfiteTreatment, no setup is created here.
                if (CpGAnalysisSetup != null)
                {
                    CpGAnalysisSetup.BisulfiteTreatmentControls = value;
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }

        /// <summary>
        /// Gets the polymorphism low methylation limit.
        /// </summary>
        /// <param name="polymorphismNr">The polymorphism nr.</param>
        /// <param name="cpgWellAnalysisSetup">The cpg well analysis setup.</param>
        /// <returns></returns>
        public decimal GetPolymorphismLowMethylationLimit(int polymorphismNr, ICpGWellAnalysisSetup cpgWellAnalysisSetup)
        {
            // Reads from the setup passed in rather than from this controller's own setup, so the
            // caller chooses which setup to query.
            if (cpgWellAnalysisSetup != null)
            {
                decimal? retVal = cpgWellAnalysisSetup.GetPolymorphismLowMethylationLimit(polymorphismNr);
                if (retVal.HasValue)
                    return retVal.Value;
            }

            // Falls back to the start value both when no setup is given and when the setup has no
            // limit for this polymorphism number.
            return Analysis.LowNormalMethylationStartValue;
        }

        /// <summary>
        /// Gets the polymorphism high methylation limit.
        /// </summary>
        /// <param name="polymorphismNr">The polymorphism nr.</param>
        /// <param name="cpgWellAnalysisSetup">The cpg well analysis setup.</param>
        /// <returns></returns>
        public decimal GetPolymorphismHighMethylationLimit(int polymorphismNr, ICpGWellAnalysisSetup cpgWellAnalysisSetup)
        {
            if (cpgWellAnalysisSetup != null)
            {
                // Same lookup as the low limit, with the high start value as the fallback.
                decimal? retVal = cpgWellAnalysisSetup.GetPolymorphismHighMethylationLimit(polymorphismNr);
                if (retVal.HasValue)
                    return retVal.Value;
            }

            return Analysis.HighNormalMethylationStartValue;
        }

        /// <summary>
        /// Gets the total nr cp gs.
        /// </summary>
        /// <param name="cpgWellAnalysisSetup">The cpg well analysis setup.</param>
        /// <returns></returns>
        public int GetTotalNrCpGs(ICpGWellAnalysisSetup cpgWellAnalysisSetup)
        {
            // Zero CpGs are reported when no setup is given.
            if (cpgWellAnalysisSetup != null)
                return cpgWellAnalysisSetup.GetTotalNrCpGs();

            return 0;
        }

        /// <summary>
        /// Decides whether peaks are allowed or not.
        /// </summary>
        /// <returns>If peaks are OK, return a True-array. Otherwise a False-Array.</returns>        
        public override bool[] AllowedNormalizationPeaks()
        {
            // Both values are read once, and each of the following selection methods returns an
            // empty array when either is null or empty, which includes the case of no setup.
            string currentDispOrder = DispensationOrder;
            string currentS2A = S2A;
            if (currentDispOrder == null || currentDispOrder.Length < 1)
                return new bool[0];

            if (currentS2A == null || currentS2A.Length < 1)
                return new bool[0];

            // Otherwise the Analysis class decides, per dispensation, which may be chosen as
            // normalization peak.
            return Analysis.EnableDispensationsForSelectionAsNormalizationPeak(currentS2A, currentDispOrder);
        }

        /// <summary>
        /// Decides whether peaks are allowed or not.
        /// </summary>
        /// <returns>If peaks are OK, return a True-array. Otherwise a False-Array.</returns>        
        public override bool[] AllowedReferencePeaks()
        {
            string currentDispOrder = DispensationOrder;
            string currentS2A = S2A;
            if (currentDispOrder == null || currentDispOrder.Length < 1)
                return new bool[0];

            if (currentS2A == null || currentS2A.Length < 1)
                return new bool[0];

            // Reference-peak eligibility is computed from the same sequence and dispensation order
            // pair.
            return Analysis.EnableDispensationsForSelectionAsReferencePeak(currentS2A, currentDispOrder);
        }

        /// <summary>
        /// Decides whether peaks are allowed or not.
        /// </summary>
        /// <returns>If peaks are OK, return a True-array. Otherwise a False-Array.</returns>        
        public bool[] AllowedBisulfiteTreatmentControls()
        {
            string currentDispOrder = DispensationOrder;
            string currentS2A = S2A;
            if (currentDispOrder == null || currentDispOrder.Length < 1)
                return new bool[0];

            if (currentS2A == null || currentS2A.Length < 1)
                return new bool[0];

            // Returns which dispensations may be chosen as bisulfite treatment controls.
            return Analysis.EnableDispensationsForSelectionAsBisulfiteTreatmentControl(currentS2A, currentDispOrder);
        }

        /// <summary>
        /// Decides whether peaks are allowed or not.
        /// </summary>
        /// <returns>If peaks are OK, return a True-array. Otherwise a False-Array.</returns>        
        public bool[] PossibleBisulfiteControls()
        {
            string currentDispOrder = DispensationOrder;
            string currentS2A = S2A;
            if (currentDispOrder == null || currentDispOrder.Length < 1)
                return new bool[0];

            if (currentS2A == null || currentS2A.Length < 1)
                return new bool[0];

            // Returns which dispensations are possible bisulfite controls, using the same
            // empty-input guards as the methods above.
            return Analysis.EnableDispensationsForSelectionAsPossibleBisulfiteControls(currentS2A, currentDispOrder);
        }


        /// <summary>
        /// Decides whether peaks are allowed or not.
        /// </summary>
        /// <returns>If peaks are OK, return a True-array. Otherwise a False-Array.</returns>        
        public override bool[] AllowedQualityPeaks()
        {
            string currentDispOrder = DispensationOrder;
            string currentS2A = S2A;
            if (currentDispOrder == null || currentDispOrder.Length < 1)
                return new bool[0];

            if (currentS2A == null || currentS2A.Length < 1)
                return new bool[0];

            // Quality-peak eligibility is delegated in the same way.
            return Analysis.EnableDispensationsForQualityPeak(currentS2A, currentDispOrder);
        }

        /// <summary>
        /// Decides whether peaks are allowed or not.
        /// </summary>
        /// <returns>If peaks are OK, return a True-array. Otherwise a False-Array.</returns>        
        public static bool[] EnableDispensationsForQualityPeak(string s2a, string dispensationOrder)
        {
            // Static pass-through so callers without a controller instance can run the same check
            // on any sequence and dispensation order.
            return Analysis.EnableDispensationsForQualityPeak(s2a, dispensationOrder);
        }

        /// <summary>
        /// Decides whether peaks are allowed or not.
        /// </summary>
        /// <returns>If peaks are OK, return a True-array. Otherwise a False-Array.</returns>        
        public static bool[] EnableDispensationsForSelectionAsNormalizationPeak(string s2a, string dispensationOrder)
        {
            // Static pass-through for normalization-peak eligibility.
            return Analysis.EnableDispensationsForSelectionAsNormalizationPeak(s2a, dispensationOrder);
        }

        /// <summary>
        /// Function compares two parameter classes and logs the change for document history / change log. 
        /// </summary>
        /// <param name="document">IPyroSmartBO</param>
        /// <param name="previousValues">The previous values.</param>
        /// <param name="currentValues">The current values.</param>
        protected override void LogChanges(IPyroSmartBO document, IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues)
        {
            // The en-US culture fixes the decimal format of the values logged with it, whatever
            // the user's regional settings.
            CultureInfo culture = CultureInfo.GetCultureInfo("en-US");

            // Both casts yield null for non-CpG parameter sets, in which case no parameter changes
            // are logged and only the lock status is checked.
            ICpGWellAnalysisSetupParameters oldValues = previousValues as ICpGWellAnalysisSetupParameters;
            ICpGWellAnalysisSetupParameters newValues = currentValues as ICpGWellAnalysisSetupParameters;

            if (newValues != null && oldValues != null && document != null)
            {
                //Stringency Settings
                if (newValues.APeakReductionFactor != oldValues.APeakReductionFactor)
                    document.AddChangeLogItem("A-peak Reduction Factor", "Entry", Convert.ToString(oldValues.APeakReductionFactor, culture), Convert.ToString(newValues.APeakReductionFactor, culture), _controllerType);

                if (newValues.RLUCutOffCheckValue != oldValues.RLUCutOffCheckValue)
                    document.AddChangeLogItem("Required height for passed quality", "Entry", oldValues.RLUCutOffCheckValue.ToString(), newValues.RLUCutOffCheckValue.ToString(), _controllerType);

                if (newValues.RLUCutOffFailedValue != oldValues.RLUCutOffFailedValue)
                    document.AddChangeLogItem("Required height for check quality", "Entry", oldValues.RLUCutOffFailedValue.ToString(), newValues.RLUCutOffFailedValue.ToString(), _controllerType);

                if (newValues.CpGSumDistanceStringencyValue != oldValues.CpGSumDistanceStringencyValue) 
                    document.AddChangeLogItem("Sum deviation in variable positions", "Entry", (oldValues.CpGSumDistanceStringencyValue).ToString(), (newValues.CpGSumDistanceStringencyValue).ToString(), _controllerType);

                if (newValues.CpGPatternDistanceStringencyValue != oldValues.CpGPatternDistanceStringencyValue)
                    document.AddChangeLogItem("Pattern deviation in variable positions", "Entry", (oldValues.CpGPatternDistanceStringencyValue).ToString(), (newValues.CpGPatternDistanceStringencyValue).ToString(), _controllerType);

                // Levels are logged as percentages by multiplying by 100, so a stored 0.05 appears
                // as 5.00.
                if (newValues.BisulfiteTreatmentControlCheckLevel != oldValues.BisulfiteTreatmentControlCheckLevel)
                    document.AddChangeLogItem("Bisulfite Treatment - allowed percentage for passed quality.", "Entry", Convert.ToString(oldValues.BisulfiteTreatmentControlCheckLevel * 100, culture), Convert.ToString(newValues.BisulfiteTreatmentControlCheckLevel * 100, culture), _controllerType);

                if (newValues.BisulfiteTreatmentControlFailedLevel != oldValues.BisulfiteTreatmentControlFailedLevel)
                    document.AddChangeLogItem("Bisulfite Treatment - allowed percentage for check quality.", "Entry", Convert.ToString(oldValues.BisulfiteTreatmentControlFailedLevel * 100, culture), Convert.ToString(newValues.BisulfiteTreatmentControlFailedLevel * 100, culture), _controllerType);

                if (newValues.SequenceBeforeBisulfiteTreatment != oldValues.SequenceBeforeBisulfiteTreatment)
                {
                    // A null old bisulfite sequence is replaced by an empty string so that the
                    // ToString call below has an object to work on.
                    if (oldValues.SequenceBeforeBisulfiteTreatment == null)
                        oldValues.SequenceBeforeBisulfiteTreatment = "";

                    document.AddChangeLogItem("Sequence Before Bisulfite Treatment changed.", "Entry", (oldValues.SequenceBeforeBisulfiteTreatment).ToString(), (newValues.SequenceBeforeBisulfiteTreatment).ToString(), _controllerType);
                }

                if (newValues.GetS2A() != oldValues.GetS2A())
                    document.AddChangeLogItem("Sequence to Analyze changed.", "Entry", (oldValues).GetS2A(), (newValues).GetS2A(), _controllerType);

                if (newValues.GetDispOrder() != oldValues.GetDispOrder())
                    document.AddChangeLogItem("Disporder changed.", "Entry", oldValues.GetDispOrder(), newValues.GetDispOrder(), _controllerType);

                // Arrays are compared by content, and each array is written as one string with a
                // semicolon between values.
                if (!ArrayFunctions.AreEqual(newValues.NonSpecificSignalSubtraction, oldValues.NonSpecificSignalSubtraction))
                    document.AddChangeLogItem("Adjustment of reference peaks changed.", "Entry", GenericArrayFunctions<decimal>.ConvertToString(oldValues.NonSpecificSignalSubtraction, ';'), GenericArrayFunctions<decimal>.ConvertToString(newValues.NonSpecificSignalSubtraction, ';'), _controllerType);

                if (!ArrayFunctions.AreEqual(newValues.ReferencePeaks, oldValues.ReferencePeaks))
                    document.AddChangeLogItem("Reference peaks changed.", "Entry", GenericArrayFunctions<bool>.Array2StringValue(oldValues.ReferencePeaks, ';', false), GenericArrayFunctions<bool>.Array2StringValue(newValues.ReferencePeaks, ';', false), _controllerType);


                if (oldValues != null)
                {
                    // Sets of analyzed polymorphisms are compared only when both exist and the old
                    // one is not empty.
                    int[] newIndex = newValues.GetAnalyzePolymorphisms();
                    int[] oldIndex = oldValues.GetAnalyzePolymorphisms();

                    if (oldIndex != null && newIndex != null && oldIndex.Length > 0)
                    {
                        // The helper is called twice with the arrays swapped and the labels
                        // reversed, so a difference is looked for from the old side and from the
                        // new side.
                        FindDeviationsInAnalyzePolymorphisms(oldIndex, newIndex, "On", "Off", document);
                        FindDeviationsInAnalyzePolymorphisms(newIndex, oldIndex, "Off", "On", document);
                    }
                }
            }

            // Lock state is compared with the value recorded by the last ResetTraceLog, so a lock
            // or unlock is logged once per snapshot.
            if (_document.Locked != previousLockStatus)
            {
                if (_document.Locked)
                {
                    document.AddChangeLogItem("Assay locked!");
                }
                else
                {
                    document.AddChangeLogItem("Assay unlocked!");
                }
            }
            // The snapshot is retaken so the next comparison starts from the values just logged.
            ResetTraceLog();
        }

        /// <summary>
        /// Logs changes and resets trace log.
        /// </summary>
        public override void LogAndResetChanges()
        {
            // Uses the base-class overload, which compares the stored snapshot with the current
            // CpG setup.
            LogChanges(PreviousValues, (IWellAnalysisSetupParameters)CpGAnalysisSetup);
            ResetTraceLog();
        }

        /// <summary>
        /// Resets trace log.
        /// </summary>
        public override void ResetTraceLog()
        {
            // The parameter snapshot is taken only when a CpG setup exists; otherwise
            // PreviousValues keeps its earlier value.
            if (CpGAnalysisSetup != null)
            {
                // Captures every value LogChanges compares, including the analyzed polymorphisms,
                // the sequence to analyze and the dispensation order.
                PreviousValues = new CpGAssaySetupValues(CpGAnalysisSetup.APeakReductionFactor,
                    CpGAnalysisSetup.RLUCutOffCheckValue, CpGAnalysisSetup.RLUCutOffFailedValue, 
                    CpGAnalysisSetup.NonSpecificSignalSubtraction, CpGAnalysisSetup.ReferencePeaks,                    
                    CpGAnalysisSetup.CpGSumDistanceStringencyValue, CpGAnalysisSetup.CpGPatternDistanceStringencyValue,
                    CpGAnalysisSetup.BisulfiteTreatmentControlCheckLevel, CpGAnalysisSetup.BisulfiteTreatmentControlFailedLevel,
                    CpGAnalysisSetup.SequenceBeforeBisulfiteTreatment, CpGAnalysisSetup.GetAnalyzePolymorphisms(), CpGAnalysisSetup.GetS2A(), CpGAnalysisSetup.GetDispOrder());
            }
            // The lock status is recorded even without a setup, so lock changes are still logged
            // later.
            this.previousLockStatus = _document.Locked;
        }

    }
}

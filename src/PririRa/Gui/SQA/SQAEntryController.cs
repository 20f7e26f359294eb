/*
 * Connects the SQA well-analysis setup to a well-setup document for the GUI: parameters are read
 * from and written to the setup, and dispensation-order changes are pushed into the document.
 * SyncDocumentWithSetup loads the setup lazily from the document, and after an edit the Dirty flag
 * makes the same method write the setup back. ResetTraceLog stores a snapshot of the current
 * values and lock state in PreviousValues. LogChanges later compares that snapshot with the live
 * setup, adds one change-log entry per differing field and takes a fresh snapshot. Edits through
 * SetAnalysisParameters are ignored while Locked, and GetAnalysisParameters then returns the
 * system-type start values instead.
 */
namespace PririRa.Gui.SQA
{
    using SqaAnalysis = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
    using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
    using PririRa.Gui.Base;
    using PririRa.Interfaces;
    using PririRa.Utils;
    using System;
    using System.Globalization;
    using System.Text;

    public class SQAEntryController : BaseEntryController
    {
        public SQAEntryController(IWellSetup document) : base(document)
        {
            // Passed as the last argument of each parameter change-log entry this controller
            // writes.
            this._controllerType = "SQA_1_0";
        }

        protected override void SyncDocumentWithSetup()
        {
            // The first call loads the setup from the document. If the document has none, a new
            // setup is created and the trace log is reset, so PreviousValues holds the fresh
            // setup's values.
            if (this.AnalysisSetup == null)
            {
                if (this._document != null)
                {
                    this.AnalysisSetup = SqaAnalysis.GetWellAnalysisSetup(this._document);
                    if (this.AnalysisSetup == null)
                    {
                        this.AnalysisSetup = SqaAnalysis.NewSetup("");
                        this.ResetTraceLog();
                    }
                }
            }
            else if (base.Dirty)
            {
                // Reached only once a setup exists, so a Dirty flag set before the first load
                // writes nothing on that first call.
                this._document.AddOrReplaceWellAnalysisSetup(this.AnalysisSetup);
            }
        }

        public void SetAnalysisParameters(decimal apeakReductionFactor, decimal rLUCutOffCheckValue, decimal rLUCutOffFailedValue, int QualityControlWindow, int[] knownDisps)
        {
            // While locked the call does nothing: no field changes, Dirty stays as it is and no
            // sync runs.
            if (base.Locked)
            {
            }
            else if (this.SQAAnalysisSetup != null)
            {
                // The three decimal values go through AnalysisSetup, and the window and known
                // dispensations go through the SQA view of the same object; each is assigned only
                // when it differs.
                if (this.AnalysisSetup.APeakReductionFactor != apeakReductionFactor)
                {
                    this.AnalysisSetup.APeakReductionFactor = apeakReductionFactor;
                }
                if (this.AnalysisSetup.RLUCutOffCheckValue != rLUCutOffCheckValue)
                {
                    this.AnalysisSetup.RLUCutOffCheckValue = rLUCutOffCheckValue;
                }
                if (this.AnalysisSetup.RLUCutOffFailedValue != rLUCutOffFailedValue)
                {
                    this.AnalysisSetup.RLUCutOffFailedValue = rLUCutOffFailedValue;
                }
                if (this.SQAAnalysisSetup.QualityControlWindow != QualityControlWindow)
                {
                    this.SQAAnalysisSetup.QualityControlWindow = QualityControlWindow;
                }
                // The stored array reference is replaced only when ArrayFunctions.AreEqual reports
                // a difference.
                if (!ArrayFunctions.AreEqual(knownDisps, this.SQAAnalysisSetup.KnownDisps))
                {
                    this.SQAAnalysisSetup.KnownDisps = knownDisps;
                }
                // Dirty is set even when no value changed, so every unlocked call with an SQA
                // setup writes the setup to the document.
                base.Dirty = true;
                this.SyncDocumentWithSetup();
            }
        }

        /// <summary>
        /// Returns the first position where newDispOrder differs from the setup's current order, or
        /// the first position past the current order's end. It returns -1 when the new order
        /// matches the current one up to its own length. For example, current "ABCD" and new "ABXD"
        /// give 2, current "AB" and new "ABC" give 2, and new "AB" against "ABCD" gives -1, so a
        /// shorter order is not reported. The method needs SQAAnalysisSetup non-null.
        /// </summary>
        public int GetDispOrderIndexToUpdateKnownBasesFrom(string newDispOrder)
        {
            string dispOrder = this.SQAAnalysisSetup.GetDispOrder();
            int num = -1;
            for (int i = 0; i < newDispOrder.Length; i++)
            {
                if (i >= dispOrder.Length)
                {
                    return i;
                }
                if (dispOrder[i] != newDispOrder[i])
                {
                    return i;
                }
            }
            return num;
        }

        /// <summary>
        /// Dirty is set before the sync, so the defaults are written to the document even when
        /// the setup was clean before the reset.
        /// </summary>
        public override void RevertAllParametersToDefault()
        {
            if (this.AnalysisSetup != null)
            {
                this.AnalysisSetup.ToDefault();
                base.Dirty = true;
                this.SyncDocumentWithSetup();
            }
        }

        /// <summary>
        /// With an unlocked SQA setup the out values mirror it. Otherwise they are the Analysis
        /// start values for the configured system type, with knownDispArray null.
        /// </summary>
        public void GetAnalysisParameters(out decimal apeakReductionFactor, out decimal rluCutOffCheckValue, out decimal rluCutOffFailedValue, out int QualityControlWindow, out bool Homopolymer, out bool MinusShift, out bool PlusShift, out int[] knownDispArray)
        {
            if (!base.Locked && (this.SQAAnalysisSetup != null))
            {
                apeakReductionFactor = this.AnalysisSetup.APeakReductionFactor;
                rluCutOffCheckValue = this.AnalysisSetup.RLUCutOffCheckValue;
                rluCutOffFailedValue = this.AnalysisSetup.RLUCutOffFailedValue;
                QualityControlWindow = this.SQAAnalysisSetup.QualityControlWindow;
                Homopolymer = this.SQAAnalysisSetup.Homopolymer;
                MinusShift = this.SQAAnalysisSetup.MinusShiftCompensation;
                PlusShift = this.SQAAnalysisSetup.PlusShiftCompensation;
                knownDispArray = this.SQAAnalysisSetup.KnownDisps;
            }
            else
            {
                PririRa.Utils.Instrument.SystemType systemType = PririRa.Utils.SystemSettings.Value.SystemType;
                apeakReductionFactor = SqaAnalysis.GetApeakReductionFactorStartValue(systemType);
                rluCutOffCheckValue = SqaAnalysis.GetRLUCutOffCheckValueStartValue(systemType);
                rluCutOffFailedValue = SqaAnalysis.GetRLUCutOffFailedValueStartValue(systemType);
                QualityControlWindow = SqaAnalysis.QualityControlWindowStartValue;
                Homopolymer = SqaAnalysis.HomoPolymerStartValue;
                MinusShift = SqaAnalysis.MinusShiftCompensationStartValue;
                PlusShift = SqaAnalysis.PlusShiftCompensationStartValue;
                knownDispArray = null;
            }
        }

        public override bool HasTheAnalysisSetupDefaultValues()
        {
            // No setup at all counts as having default values.
            return ((this.AnalysisSetup == null) || SqaAnalysis.HasTheParametersDefaultValues(this.SQAAnalysisSetup));
        }

        public string GetShortDispOrder()
        {
            return this.SQAAnalysisSetup.GetShortDispOrder();
        }

        public override string DispensationOrder
        {
            get
            {
                // A null or empty document order is returned as an empty string, so callers never
                // see null.
                if (string.IsNullOrEmpty(this._document.DispensationOrder))
                {
                    return string.Empty;
                }
                return this._document.DispensationOrder;
            }
            set
            {
                // Receives ConvertDispOrder's second output, which this setter does not use.
                int num;
                // The converted full order goes to the document. Both orders are set on the setup
                // before the comparison, so they are updated even when the full order has not changed.
                string str = DispOrder.ConvertDispOrder(value, out num);
                // The short form is the value exactly as entered; the full form is the converted
                // string.
                this.SQAAnalysisSetup.SetShortDispOrder(value);
                this.SQAAnalysisSetup.SetDispOrder(str);
                if (this._document.DispensationOrder != str)
                {
                    base.Dirty = true;
                    this._document.DispensationOrder = str;
                    // The multi-shot order is derived from the converted full order, so both
                    // document orders change together.
                    this._document.MultiShotDispensationOrder = SqaAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder(str);
                }
                else
                {
                    // When the order is unchanged, the document sync is skipped.
                    return;
                }
                // Dirty was just set, so this writes the updated setup into the document.
                this.SyncDocumentWithSetup();
            }
        }

        public override void LogAndResetChanges()
        {
            // Compares the stored snapshot with the live setup, then takes a new snapshot as the
            // next baseline.
            this.LogChanges(base.PreviousValues, this.SQAAnalysisSetup);
            this.ResetTraceLog();
        }

        protected override void LogChanges(IPyroSmartBO document, IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues)
        {
            if (!base.Locked)
            {
                // Only the A-peak factor is formatted with the en-US culture, so it is logged with
                // a dot as decimal separator whatever the machine culture; the other numbers use
                // the current culture.
                CultureInfo info = CultureInfo.GetCultureInfo("en-US");
                ISQAWellAnalysisSetupParameters parameters = previousValues as ISQAWellAnalysisSetupParameters;
                ISQAWellAnalysisSetupParameters objA = currentValues as ISQAWellAnalysisSetupParameters;
                // Both values must be SQA parameter sets, otherwise no parameter entries are
                // written; a lock-state change is still logged.
                if ((objA != null) && (parameters != null))
                {
                    if (objA.APeakReductionFactor != parameters.APeakReductionFactor)
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_APeakReductionFactor_Label, Convert.ToString(parameters.APeakReductionFactor, info), Convert.ToString(objA.APeakReductionFactor, info), this._controllerType);
                    }
                    if (objA.RLUCutOffCheckValue != parameters.RLUCutOffCheckValue)
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_RLUCutOffCheckValue_Label, parameters.RLUCutOffCheckValue.ToString(), objA.RLUCutOffCheckValue.ToString(), this._controllerType);
                    }
                    if (objA.RLUCutOffFailedValue != parameters.RLUCutOffFailedValue)
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_RLUCutOffFailedValue_Label, parameters.RLUCutOffFailedValue.ToString(), objA.RLUCutOffFailedValue.ToString(), this._controllerType);
                    }
                    // When only one side has known dispensations, the missing side becomes an all
                    // -1 array of the same length, so both sides match in length and the missing
                    // side prints as dashes. For example, previous null and current {0,3} are
                    // logged as "--" to "03".
                    int[] array = ((parameters.KnownDisps == null) && (objA.KnownDisps != null)) ? ArrayFunctions.CreateArray(-1, objA.KnownDisps.Length) : parameters.KnownDisps;
                    int[] sourceArray = ((objA.KnownDisps == null) && (parameters.KnownDisps != null)) ? ArrayFunctions.CreateArray(-1, parameters.KnownDisps.Length) : objA.KnownDisps;
                    if (!ArrayFunctions.AreEqual(array, sourceArray))
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_FollowingNonIncoporatedDispensation_Label, this.AdjustKnownDispensation(array), this.AdjustKnownDispensation(sourceArray), this._controllerType);
                    }
                    if (objA.QualityControlWindow != parameters.QualityControlWindow)
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_QualityControlWindow_Label, parameters.QualityControlWindow.ToString(), objA.QualityControlWindow.ToString(), this._controllerType);
                    }
                    if (objA.PlusShiftCompensation != parameters.PlusShiftCompensation)
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_Plus1EvaluationOption_Label, PririRa.Gui.Base.Reports.ReportFormat.ToOnOff(parameters.PlusShiftCompensation), PririRa.Gui.Base.Reports.ReportFormat.ToOnOff(objA.PlusShiftCompensation), this._controllerType);
                    }
                    if (objA.MinusShiftCompensation != parameters.MinusShiftCompensation)
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_Minus1EvaluationOption_Label, PririRa.Gui.Base.Reports.ReportFormat.ToOnOff(parameters.MinusShiftCompensation), PririRa.Gui.Base.Reports.ReportFormat.ToOnOff(objA.MinusShiftCompensation), this._controllerType);
                    }
                    if (objA.Homopolymer != parameters.Homopolymer)
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysis_Setup, Language.Strings_HomopolymerReportOption_Label, PririRa.Gui.Base.Reports.ReportFormat.ToOnOff(parameters.Homopolymer), PririRa.Gui.Base.Reports.ReportFormat.ToOnOff(objA.Homopolymer), this._controllerType);
                    }
                    if (objA.GetDispOrder() != parameters.GetDispOrder())
                    {
                        document.AddChangeLogItem(Language.Strings_WellAnalysisSetup_DispensationOrder_Title, Language.Strings_DispensationOrder_ChangeLog_WellSetup, parameters.GetDispOrder(), objA.GetDispOrder(), this._controllerType);
                    }
                }
                // Lock changes are measured against the lock state recorded by the last
                // ResetTraceLog.
                if (this._document.Locked != this.previousLockStatus)
                {
                    if (this._document.Locked)
                    {
                        document.AddChangeLogItem(Language.Strings_ChangeLog_Locked);
                    }
                    else
                    {
                        document.AddChangeLogItem(Language.Strings_ChangeLog_Unlocked);
                    }
                }
                // Takes a new baseline so the same differences are not logged again on the next
                // call.
                this.ResetTraceLog();
            }
        }

        /// <summary>
        /// Renders each entry with no separator: non-negative numbers as digits and negatives as
        /// '-'. For example, {1,-1,0} gives "1-0", and null gives an empty string.
        /// </summary>
        private string AdjustKnownDispensation(int[] knownDisps)
        {
            StringBuilder builder = new StringBuilder();
            if (knownDisps != null)
            {
                foreach (int num in knownDisps)
                {
                    if (num >= 0)
                    {
                        builder.Append(num);
                    }
                    else
                    {
                        builder.Append('-');
                    }
                }
            }
            return builder.ToString();
        }

        public override void ResetTraceLog()
        {
            if (this.SQAAnalysisSetup != null)
            {
                // The snapshot copies the scalar values and the order string, while KnownDisps is
                // the same array reference the setup holds.
                base.PreviousValues = new SQAAssaySetupValues(this.SQAAnalysisSetup.APeakReductionFactor, this.SQAAnalysisSetup.RLUCutOffCheckValue, this.SQAAnalysisSetup.RLUCutOffFailedValue, this.SQAAnalysisSetup.KnownDisps, this.SQAAnalysisSetup.QualityControlWindow, this.SQAAnalysisSetup.PlusShiftCompensation, this.SQAAnalysisSetup.MinusShiftCompensation, this.SQAAnalysisSetup.Homopolymer, this.SQAAnalysisSetup.GetDispOrder());
            }
            // The lock state is recorded even when there is no SQA setup.
            this.previousLockStatus = this._document.Locked;
        }

        public ISQAWellAnalysisSetup SQAAnalysisSetup
        {
            get
            {
                // Null when no setup is loaded or when the loaded setup is not an SQA setup;
                // members that dereference it need it non-null.
                return this.AnalysisSetup as ISQAWellAnalysisSetup;
            }
        }
    }
}

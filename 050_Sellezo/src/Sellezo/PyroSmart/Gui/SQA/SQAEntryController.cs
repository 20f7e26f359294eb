using System;
using System.Linq;
using System.Text;

using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using SQA_1_0Analysis = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;


namespace Sellezo.PyroSmart.Gui.SQA
{
    /// <summary>
    /// Class for controlling the SQA Entry Mainform.
    /// This class is based on the MVC  pattern and focus on the Control (C part).
    /// </summary>
    public class SQAEntryController : BaseEntryController
    {

        #region Constructor

        /// <summary>
        /// The constructor.
        /// </summary>
        public SQAEntryController(IWellSetup document)
            :base(document)
        {
            // Tags every change-log entry written by this controller as an SQA entry.
            _controllerType = AssayType.SQA;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Returns the SQA analysissetup.
        /// </summary>
        public ISQAWellAnalysisSetup SQAAnalysisSetup
        {
            // This is null when there is no setup or when the setup is not an SQA setup.
            get { return AnalysisSetup as ISQAWellAnalysisSetup; }
        }
        #endregion
        
        /// <summary>
        /// Method that is supposed to set the parameters in the WellAnalysisSetup instance if the BO is a 'Well'. 
        /// This method is called from methods that instantiate the AnalysisSetup field in the BaseEntryController class.
        /// </summary>
        protected override void SyncDocumentWithSetup()
        {
            // On the first call the setup is loaded from the document, or a fresh one is created.
            // The method then returns without writing anything back, so only later calls push a
            // dirty setup into the document. If _document is null, AnalysisSetup stays null.
            if (AnalysisSetup == null)
            {
                if (_document != null)
                {
                    AnalysisSetup = SQA_1_0Analysis.GetWellAnalysisSetup(_document);
                    if (AnalysisSetup == null)
                    {
                        AnalysisSetup = SQA_1_0Analysis.NewSetup("");
                        // The freshly created setup becomes the trace-log baseline, so its
                        // defaults are not logged as user changes.
                        ResetTraceLog();
                    }
                }
                
                return;         
            }

            if (this.Dirty && AnalysisSetup != null)
            {
                _document.AddOrReplaceWellAnalysisSetup(AnalysisSetup);
            }
        }
        #region Public method

        /// <summary>
        /// Method that forces the wellAnalysisSetup instance that will be checked if an update should take place first
        /// and then update the parameters in the wellAnalysisSetup instance associated with the _document instance.
        /// </summary>
        public void SetAnalysisParameters(decimal apeakReductionFactor, decimal rLUCutOffCheckValue, decimal rLUCutOffFailedValue, int QualityControlWindow, bool Homopolymer, bool MinusShift, bool PlusShift, int[] knownDisps)
        {
            if (SQAAnalysisSetup != null)
            {
                if (AnalysisSetup.APeakReductionFactor != apeakReductionFactor)
                {

                    AnalysisSetup.APeakReductionFactor = apeakReductionFactor;
                }

                if (AnalysisSetup.RLUCutOffCheckValue != rLUCutOffCheckValue)
                {
                    AnalysisSetup.RLUCutOffCheckValue = rLUCutOffCheckValue;
                }

                if (AnalysisSetup.RLUCutOffFailedValue != rLUCutOffFailedValue)
                {
                    AnalysisSetup.RLUCutOffFailedValue = rLUCutOffFailedValue;
                }

                if (SQAAnalysisSetup.QualityControlWindow != QualityControlWindow)
                {
                    SQAAnalysisSetup.QualityControlWindow = QualityControlWindow;
                }

                if (SQAAnalysisSetup.Homopolymer != Homopolymer)
                {
                    SQAAnalysisSetup.Homopolymer = Homopolymer;
                }

                if (SQAAnalysisSetup.MinusShiftCompensation != MinusShift)
                {
                    SQAAnalysisSetup.MinusShiftCompensation = MinusShift;
                }

                if (SQAAnalysisSetup.PlusShiftCompensation != PlusShift)
                {
                    SQAAnalysisSetup.PlusShiftCompensation = PlusShift;
                }

                // The known bases are replaced only when the contents differ, not merely the
                // reference.
                if (!ArrayFunctions.AreEqual(knownDisps, SQAAnalysisSetup.KnownDisps))  
                {
                    SQAAnalysisSetup.KnownDisps = knownDisps;
                }
                // Dirty is set even when no value differed, so every call leads to a write-back to
                // the document.
                this.Dirty = true;
                SyncDocumentWithSetup();
            }            
        }

        /// <summary>
        /// Method that get the position in the dispensation order where Known Bases may be affected.
        /// </summary>
        /// <param name="newDispOrder"></param>
        /// <returns></returns>
        public int GetDispOrderIndexToUpdateKnownBasesFrom(string newDispOrder)
        {
            // Returns the first position where the new order differs from the current one, or the
            // first position past the end of the current order when the new order is longer. It
            // returns -1 when the new order equals the current one or is a prefix of it. For
            // example, current "ACGT" and new "ACTT" give 2, new "ACGTA" gives 4, and new "AC"
            // gives -1. SQAAnalysisSetup and newDispOrder must not be null.
            string currDispOrder = SQAAnalysisSetup.GetDispOrder();
            int canBeAffected = -1;
            for (int i = 0; i < newDispOrder.Length; i++)
            {
                if (i < currDispOrder.Length)
                {
                    if (currDispOrder[i] != newDispOrder[i])
                    {
                        canBeAffected = i;
                        break;
                    }
                } else
                {
                    canBeAffected = i;
                    break;
                }
            }

            return canBeAffected;
        }


        #endregion

        #region BaseEntryController members

        /// <summary>
        /// Revert the current AnalysisSetup with default parameters and update the wellanalysissetup instance that the _document refers to.
        /// </summary>
        public override void RevertAllParametersToDefault()
        {
            if (AnalysisSetup != null)
            {
                // The parameters are reset on the setup itself, and the setup is then synced to
                // the document.
                AnalysisSetup.ToDefault();
                this.Dirty = true;
                SyncDocumentWithSetup();
            } 
        }

        /// <summary>
        /// Method that returns the current known analysis parameters.
        /// </summary>
        ///<param name="apeakReductionFactor">Out parameter that returns the A-peak Reduction Value.</param>
        ///<param name="rLUCutOffCheckValue">Out parameter that returns the RLU cut-off check value.</param>
        ///<param name="rLUCutOffFailedValue">Out parameter that returns the RLU cut-off failed value.</param>
        ///<param name="QualityControlWindow">Out parameter that returns the Quality control window value.</param>
        ///<param name="Homopolymer">Out parameter that returns status of the homopolymer check.</param>
        ///<param name="MinusShift">Out parameter that returns status of the minus shift compensation.</param>
        ///<param name="PlusShift">Out parameter that returns status of the plus shift compensation.</param>
        ///<param name="knownDispArray">Out parameter that returns the current known disps array.</param>
        public void GetAnalysisParameters(out decimal apeakReductionFactor, out decimal rLUCutOffCheckValue, out decimal rLUCutOffFailedValue,
                                          out int QualityControlWindow, out bool Homopolymer, out bool MinusShift, out bool PlusShift, out int[] knownDispArray)
        {
            if (SQAAnalysisSetup != null)
            {
                apeakReductionFactor = AnalysisSetup.APeakReductionFactor;
                rLUCutOffCheckValue = AnalysisSetup.RLUCutOffCheckValue;
                rLUCutOffFailedValue = AnalysisSetup.RLUCutOffFailedValue;
                QualityControlWindow = SQAAnalysisSetup.QualityControlWindow;
                Homopolymer = SQAAnalysisSetup.Homopolymer;
                MinusShift = SQAAnalysisSetup.MinusShiftCompensation;
                PlusShift = SQAAnalysisSetup.PlusShiftCompensation;
                knownDispArray =SQAAnalysisSetup.KnownDisps;
            } else
            {
                // With no SQA setup, the analysis start values are returned. There is no default
                // for known bases, so that output is null.
                apeakReductionFactor = SQA_1_0Analysis.ApeakReductionFactorStartValue;
                rLUCutOffCheckValue = SQA_1_0Analysis.RLUCutOffCheckValueStartValue;
                rLUCutOffFailedValue = SQA_1_0Analysis.RLUCutOffFailedValueStartValue;
                QualityControlWindow = SQA_1_0Analysis.QualityControlWindowStartValue;
                Homopolymer = SQA_1_0Analysis.HomoPolymerStartValue;
                MinusShift = SQA_1_0Analysis.MinusShiftCompensationStartValue;
                PlusShift = SQA_1_0Analysis.PlusShiftCompensationStartValue;
                knownDispArray = null;
            }
        }


        /// <summary>
        /// Method that checks if the current assay parameters has default values.
        /// </summary>
        /// <returns>Returns true if the analysis assay parameters has default values.</returns>
        public override bool HasTheAnalysisSetupDefaultValues()
        {
            // A missing setup counts as having default values.
            return AnalysisSetup == null || SQA_1_0Analysis.HasTheParametersDefaultValues(SQAAnalysisSetup);
        }
        /// <summary>
        /// Method getting the current short dispensation order 
        /// </summary>
        /// <returns>Returns string represents the current short dispensation order.</returns>
        public string GetShortDispOrder()
        {
            // This throws when there is no SQA setup.
            return SQAAnalysisSetup.GetShortDispOrder();
        }

        /// <summary>
        /// Property to get and set the dispensation order.
        /// </summary>
        override public string DispensationOrder
        {
            get
            {
                // A null order on the document is returned as an empty string, so callers never
                // receive null.
                if (string.IsNullOrEmpty(_document.DispensationOrder))
                {
                    return string.Empty;
                } else
                {
                    return _document.DispensationOrder;
                }
            }
            set
            {
                // The order is normalised and then capped at 1000 characters before the
                // comparison. Input that only differs beyond that cap therefore counts as
                // unchanged.
                string newDispOrder = DispOrder.ConvertDispOrder(value);
                if (newDispOrder.Length > 1000)
                    newDispOrder = newDispOrder.Substring(0, 1000);
                SQAAnalysisSetup.SetDispOrder(newDispOrder);
                // The short order is stored from the raw value, not from the converted and
                // truncated one.
                SQAAnalysisSetup.SetShortDispOrder(value);
                // When the stored order is unchanged, the setter returns early and leaves Dirty
                // untouched.
                if (_document.DispensationOrder != newDispOrder)
                {
                    Dirty = true;
                    _document.DispensationOrder = newDispOrder;
                }
                else
                    return;
                SyncDocumentWithSetup();
            }
        }


        /// <summary>
        /// Logging all changes that has taken place in the PyrosmartBO instance.
        /// </summary>
        public override void LogAndResetChanges()
        {
            // LogChanges already resets the trace log at its end. This second reset re-captures
            // the baseline, which has the same effect.
            LogChanges(PreviousValues, SQAAnalysisSetup);
            ResetTraceLog();
        }
        protected override void LogChanges(IPyroSmartBO document, IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues)
        {
            // The A-peak factor is formatted with en-US, so its decimal separator in the log is a
            // dot whatever the machine culture.
            System.Globalization.CultureInfo us = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            ISQAWellAnalysisSetupParameters prev  = previousValues as ISQAWellAnalysisSetupParameters;
            ISQAWellAnalysisSetupParameters cur =  currentValues as ISQAWellAnalysisSetupParameters;

            // Parameter changes are logged only when both snapshots are SQA parameter sets. The
            // lock-state check below runs in either case.
            if (cur != null && prev != null)
            {
                // logging analysis parameters
                if (cur.APeakReductionFactor != prev.APeakReductionFactor)
                {
                    document.AddChangeLogItem("A-peak Reduction Factor", "Entry", Convert.ToString(prev.APeakReductionFactor, us), Convert.ToString(cur.APeakReductionFactor, us), _controllerType);
                }

                if (cur.RLUCutOffCheckValue != prev.RLUCutOffCheckValue)
                {
                    document.AddChangeLogItem("Required height for passed quality", "Entry", prev.RLUCutOffCheckValue.ToString(), cur.RLUCutOffCheckValue.ToString(), _controllerType);
                }

                if (cur.RLUCutOffFailedValue != prev.RLUCutOffFailedValue)
                {
                    document.AddChangeLogItem("Required height for check quality", "Entry", prev.RLUCutOffFailedValue.ToString(), cur.RLUCutOffFailedValue.ToString(), _controllerType);
                }

                // A null known-bases array on one side is padded with -1 to the length of the
                // other side, so the two compare element by element and a null array is logged as
                // dashes. For example, previous null and current [2,-1,0] log "---" against "2-0".
                // When both sides are null, both stay null.
                int[] prevDisps = (prev.KnownDisps == null && cur.KnownDisps != null)
                                      ? ArrayFunctions.CreateArray(-1, cur.KnownDisps.Length)
                                      : prev.KnownDisps;
                int[] curDisps = (cur.KnownDisps == null && prev.KnownDisps != null)
                                     ? ArrayFunctions.CreateArray(-1, prev.KnownDisps.Length)
                                     : cur.KnownDisps;

                if (!ArrayFunctions.AreEqual(prevDisps, curDisps))
                {
                    document.AddChangeLogItem("Known Bases", "Entry", AdjustKnownDispensation(prevDisps),
                                              AdjustKnownDispensation(curDisps), _controllerType);
                }

                if (cur.QualityControlWindow != prev.QualityControlWindow)
                {
                    document.AddChangeLogItem("Quality Control Window", "Entry", prev.QualityControlWindow.ToString(), cur.QualityControlWindow.ToString(), _controllerType);
                }

                if (cur.PlusShiftCompensation != prev.PlusShiftCompensation)
                {
                    document.AddChangeLogItem("Plus Shift Compensation", "Entry", ReportFormat.ToOnOff(prev.PlusShiftCompensation), ReportFormat.ToOnOff(cur.PlusShiftCompensation), _controllerType);
                }

                if (cur.MinusShiftCompensation != prev.MinusShiftCompensation)
                {
                    document.AddChangeLogItem("Minus Shift Compensation", "Entry", ReportFormat.ToOnOff(prev.MinusShiftCompensation), ReportFormat.ToOnOff(cur.MinusShiftCompensation), _controllerType);
                }

                if (cur.Homopolymer != prev.Homopolymer)
                {
                    document.AddChangeLogItem("Stringent Homopolymer Scoring", "Entry", ReportFormat.ToOnOff(prev.Homopolymer), ReportFormat.ToOnOff(cur.Homopolymer), _controllerType);
                }

                // Both dispensation orders come from snapshots, so this records the order as it
                // was at the last reset and as it is now.
                if (cur.GetDispOrder() != prev.GetDispOrder())
                {
                    document.AddChangeLogItem("Disporder changed.", "Entry", prev.GetDispOrder() , cur.GetDispOrder(), _controllerType);
                }

            }

            // Logging changes regarding locking/unlocking the assay.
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
            // The current values become the new baseline, so the next call logs only changes made
            // after this one.
            ResetTraceLog();
        }
 
        /// <summary>
        /// Function transforming the known bases array into a string.
        /// </summary>
        /// <param name="knownDisps">Array with known bases.</param>
        /// <returns>Returns the Known bases in a string format.</returns>
        private string AdjustKnownDispensation(int[] knownDisps)
        {
            StringBuilder strBuilder = new StringBuilder();
            if (knownDisps != null)
                foreach (int i in knownDisps)
                {
                    // A negative entry marks an unknown base and is written as '-'. Other values
                    // are appended with no separator, so [1,-1,3] gives "1-3". A null array gives
                    // an empty string.
                    if (i < 0)
                    {
                        strBuilder.Append('-');
                    } else
                    {
                        strBuilder.Append(i);
                    }
                }
            return strBuilder.ToString();
        }

        public override void ResetTraceLog()
        {
            // Without an SQA setup the previous parameter snapshot is kept as it was, and only the
            // lock status is refreshed.
            if (SQAAnalysisSetup != null)
            {
                // This snapshot is what LogChanges compares the live setup against.
                PreviousValues = new SQAAssaySetupValues(SQAAnalysisSetup.APeakReductionFactor,
                                                                 SQAAnalysisSetup.RLUCutOffCheckValue,
                                                                 SQAAnalysisSetup.RLUCutOffFailedValue,
                                                                 SQAAnalysisSetup.KnownDisps,
                                                                 SQAAnalysisSetup.QualityControlWindow,
                                                                 SQAAnalysisSetup.PlusShiftCompensation,
                                                                 SQAAnalysisSetup.MinusShiftCompensation,
                                                                 SQAAnalysisSetup.Homopolymer,
                                                                 SQAAnalysisSetup.GetDispOrder());
            }
            previousLockStatus = _document.Locked;
        }
        #endregion

    }

    /// <summary>
    /// Class temporarily storing the value of the analysis parameters of an assay.
    /// </summary>
    public class SQAAssaySetupValues : ISQAWellAnalysisSetupParameters, IWellAnalysisSetupParameters
    {
        #region Constructor 

        public SQAAssaySetupValues(decimal aPeakReductionFactor, decimal rluCutOffCheckValue, decimal rluCutOffFailedValue, int[] knownDisps, 
                                int qualityControlWindow, bool plusShiftCompensation,  bool minusShiftCompensation,
                                bool homopolymer, string dispensationOrder)
        {
            APeakReductionFactor = aPeakReductionFactor;
            RLUCutOffCheckValue = rluCutOffCheckValue;
            RLUCutOffFailedValue = rluCutOffFailedValue;
            // The array reference is kept as given, not copied.
            KnownDisps = knownDisps;
            QualityControlWindow = qualityControlWindow;
            PlusShiftCompensation = plusShiftCompensation;
            MinusShiftCompensation = minusShiftCompensation;
            Homopolymer = homopolymer;
            DispensationOrder = dispensationOrder;
        }
        #endregion

        #region Properties

        public decimal APeakReductionFactor { get; set; }

        public decimal RLUCutOffCheckValue { get; set; }

        public decimal RLUCutOffFailedValue { get; set; }

        public int[] KnownDisps { get; set; }

        public int QualityControlWindow { get; set; }

        public bool PlusShiftCompensation { get; set; }

        public bool MinusShiftCompensation { get; set; }

        public bool Homopolymer { get; set; }

        #endregion

        /// <summary>
        /// Returns the dispensation order part of the SQAWellAnalysisSetupText.
        /// </summary>
        /// <returns>Returns the dispensation order</returns>
        public string GetDispOrder()
        {
            return this.DispensationOrder;
        }

        public string DispensationOrder { get; set; }

    }
}

/*
 * An entry view for setting up an AQ analysis. It edits a sequence to analyze and a dispensation
 * order in inherited text boxes, and shows a histogram, a list of variable positions and a panel
 * of analysis parameters. The view keeps no analysis state of its own: validated text goes to the
 * controller, and the controller's setup is read back to fill the polymorphism list and the
 * parameter panel. Edits made in those controls are pushed to the controller and mark it dirty.
 * The AQ-specific controller is obtained by casting `_controller`, and the result can be null.
 */
using System;
using System.Collections.Generic;
using Axis = PririRa.Gui.UserControls.PyroChartControl.Axis;
using System.ComponentModel;
using System.Windows.Forms;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.Gui.AQ.Histogram;
using PririRa.Gui.AQ.Properties;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls.AnalysisParameterControl;
using PririRa.Gui.UserControls.VariablePositionsControl;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis;
using PririRa.Gui.Utils;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using System.Drawing;
using Sequence=PririRa.Analysis.Structures.Sequence;

namespace PririRa.Gui.AQ.EntryGui {
    using Analysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;
    public class AQEntryClass : BaseEntryView {
        /// <summary>
        /// These child controls are created in InitializeComponent. They are the only controls
        /// declared here; the tabs, group boxes, text boxes and error providers they sit in come
        /// from BaseEntryView.
        /// </summary>
        private PririRa.Gui.AQ.Histogram.AQHistogramView aqHistogramView1;
        private System.ComponentModel.IContainer components;
        private PririRa.Gui.UserControls.VariablePositionsControl.VariablePositionsControl variablePositionsControl1;
        private PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl baseAnalysisParameterControl1;

        /// <summary>
        /// Designer setup runs first. Everything below it changes controls that InitializeComponent
        /// creates or lays out.
        /// </summary>
        public AQEntryClass() {
             // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Typing is limited to the letters A, C, G, T, R, Y, K, M, S, W, B, D, H, V and N, the
            // slash and square brackets. A sequence that uses these characters can still fail
            // parsing in ValidateAndSetS2A.
            _SequenceToAnalyzeUctrl.TextBox.InputFilter = @"[ACGTRYKMSWBDHVN/\[\]]";
            helpProvider1.SetShowHelp(_SequenceToAnalyzeUctrl.TextBox, false);

            // The designer sets ReferencePeaksEnabled to false, so these lines must stay after
            // InitializeComponent to switch reference peaks on.
            this.variablePositionsControl1.DrawLevelBar = false;
            this.aqHistogramView1.ReferencePeaksEnabled=true;

            //events
            variablePositionsControl1.ValueChanged += variablePositionControl_ValueChanged;
            // Both text boxes get handlers for leaving, which clear the highlight in the other
            // box. See rtbSequenceToAnalyze_Leave and tbDispOrder_Leave.
            _SequenceToAnalyzeUctrl.LeaveEvent += rtbSequenceToAnalyze_Leave;
            _DispensationOrderUCtrl.LeaveEvent += tbDispOrder_Leave;

           // 30 is the same end margin that UpdateHistogramMargin uses for 13 or more
           // dispensations, so the histogram starts out as if it were full.
           aqHistogramView1.Histogram.XAxis.EndMargin = 30;
       }

        /// <summary>
        /// Designer-generated layout. Inherited containers are resized here, and the three new
        /// controls are placed in the first tab, the second tab and the histogram group box. The
        /// decimal built from {86, 0, 0, 131072} carries a scale of 2 in bits 16–23 of its last
        /// element, which gives 0.86. The parameter control's value and text events are wired here,
        /// while the constructor wires the other handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AQEntryClass));
            this.baseAnalysisParameterControl1 = new PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl();
            this.aqHistogramView1 = new PririRa.Gui.AQ.Histogram.AQHistogramView();
            this.variablePositionsControl1 = new PririRa.Gui.UserControls.VariablePositionsControl.VariablePositionsControl();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxS2A.SuspendLayout();
            this.grbDispOrder.SuspendLayout();
            this.gbHistogram.SuspendLayout();
            this.NoteBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.helpProvider1.SetShowHelp(this.tabControl1, false);
            this.tabControl1.Size = new System.Drawing.Size(619, 744);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.variablePositionsControl1);
            this.helpProvider1.SetHelpKeyword(this.tabPage1, "1001");
            this.helpProvider1.SetHelpNavigator(this.tabPage1, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPage1, "PyroMark Q-24");
            this.helpProvider1.SetShowHelp(this.tabPage1, false);
            this.tabPage1.Size = new System.Drawing.Size(611, 718);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.baseAnalysisParameterControl1);
            this.helpProvider1.SetHelpKeyword(this.tabPage2, "1001");
            this.helpProvider1.SetHelpNavigator(this.tabPage2, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPage2, "PyroMark Q24");
            this.helpProvider1.SetShowHelp(this.tabPage2, false);
            this.tabPage2.Size = new System.Drawing.Size(611, 718);
            // 
            // btGenDispOrder
            // 
            this.btGenDispOrder.Location = new System.Drawing.Point(415, 62);
            this.helpProvider1.SetShowHelp(this.btGenDispOrder, false);
            this.btGenDispOrder.TabIndex = 2;
            // 
            // tbNote
            // 
            this.helpProvider1.SetShowHelp(this.tbNote, false);
            this.tbNote.Size = new System.Drawing.Size(583, 20);
            this.tbNote.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.helpProvider1.SetShowHelp(this.labelName, false);
            this.labelName.Size = new System.Drawing.Size(0, 13);
            this.labelName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 6);
            // 
            // groupBoxS2A
            // 
            this.groupBoxS2A.Location = new System.Drawing.Point(6, 28);
            this.groupBoxS2A.Size = new System.Drawing.Size(615, 91);
            this.groupBoxS2A.TabIndex = 4;
            // 
            // grbDispOrder
            // 
            this.grbDispOrder.Size = new System.Drawing.Size(615, 65);
            this.grbDispOrder.TabIndex = 5;
            // 
            // gbHistogram
            // 
            this.gbHistogram.Controls.Add(this.aqHistogramView1);
            this.gbHistogram.Size = new System.Drawing.Size(615, 158);
            this.gbHistogram.TabIndex = 6;
            // 
            // NoteBox
            // 
            this.NoteBox.Location = new System.Drawing.Point(6, 388);
            this.NoteBox.Size = new System.Drawing.Size(615, 47);
            this.NoteBox.TabIndex = 7;
            // 
            // errorProviderS2A
            // 
            this.errorProviderS2A.Location = new System.Drawing.Point(593, 21);
            this.errorProviderS2A.TabIndex = 1;
            // 
            // errorProviderDispOrder
            // 
            this.errorProviderDispOrder.Location = new System.Drawing.Point(593, 21);
            this.errorProviderDispOrder.TabIndex = 1;
            // 
            // _SequenceToAnalyzeUctrl
            // 
            this._SequenceToAnalyzeUctrl.Size = new System.Drawing.Size(572, 37);
            // 
            // _DispensationOrderUCtrl
            // 
            this._DispensationOrderUCtrl.Size = new System.Drawing.Size(565, 40);
            // 
            // baseAnalysisParameterControl1
            // 
            this.baseAnalysisParameterControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseAnalysisParameterControl1.ApeakReductionFactor = new decimal(new int[] {
            86,
            0,
            0,
            131072});
            this.baseAnalysisParameterControl1.BackColor = System.Drawing.Color.Transparent;
            this.baseAnalysisParameterControl1.Location = new System.Drawing.Point(6, 6);
            this.baseAnalysisParameterControl1.MaximalNumberCheckOrFailedForPassedQuality = 0;
            this.baseAnalysisParameterControl1.MaximalNumberFailedForCheckQuality = 0;
            this.baseAnalysisParameterControl1.MinimumSize = new System.Drawing.Size(375, 283);
            this.baseAnalysisParameterControl1.Name = "baseAnalysisParameterControl1";
            this.baseAnalysisParameterControl1.Size = new System.Drawing.Size(544, 290);
            this.baseAnalysisParameterControl1.TabIndex = 13;
            this.baseAnalysisParameterControl1.valueChangedEvent += new PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl.ValueChangedHandler(this.analysisParameterControl1_cellValueChangedEvent);
            this.baseAnalysisParameterControl1.textChangedEvent += new PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl.TextChangedHandler(this.analysisParameterControl1_cellTextChangedEvent);
            // 
            // aqHistogramView1
            // 
			this.aqHistogramView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aqHistogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.aqHistogramView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.aqHistogramView1.Location = new System.Drawing.Point(9, 19);
            this.aqHistogramView1.LockedBackColor = System.Drawing.SystemColors.Control;
            this.aqHistogramView1.Name = "aqHistogramView1";
            this.aqHistogramView1.ReferencePeaksEnabled = false;
            this.aqHistogramView1.Size = new System.Drawing.Size(600, 130);
            this.aqHistogramView1.TabIndex = 0;
            this.aqHistogramView1.TabStop = false;
            this.aqHistogramView1.UnlockedBackColor = System.Drawing.Color.White;
            this.aqHistogramView1.ZoomOutMenuItemEnable = true;
            // 
            // variablePositionsControl1
            // 
			this.variablePositionsControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.variablePositionsControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.variablePositionsControl1.BackColor = System.Drawing.Color.Transparent;
            this.variablePositionsControl1.Location = new System.Drawing.Point(7, 0);
            this.variablePositionsControl1.MinimumSize = new System.Drawing.Size(600, 100);
            this.variablePositionsControl1.Name = "variablePositionsControl1";
            this.variablePositionsControl1.Size = new System.Drawing.Size(600, 712);
            this.variablePositionsControl1.TabIndex = 0;
            this.variablePositionsControl1.SizeChanged += new System.EventHandler(this.variablePositionsControl1_SizeChanged);
            // 
            // AQEntryClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.helpProvider1.SetHelpKeyword(this, "1001");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Name = "AQEntryClass";
            this.helpProvider1.SetShowHelp(this, false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxS2A.ResumeLayout(false);
            this.grbDispOrder.ResumeLayout(false);
            this.gbHistogram.ResumeLayout(false);
            this.NoteBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Locking disables both parameter controls and locks the histogram view and its plot
        /// separately; the plot keeps its own Locked flag. The base class runs last, after the
        /// AQ-specific controls are set.
        /// </summary>
        public override void LockParameters(bool locked)
        {
            baseAnalysisParameterControl1.ParametersEnabled(!locked);
            variablePositionsControl1.ParametersEnabled(!locked);
            aqHistogramView1.Locked = locked;
            aqHistogramView1.PyroPlot.Locked=locked;
            // The tab control stays enabled while locked, so the tabs can still be browsed. Only
            // the parameter controls and the histogram are locked.
            tabControl1.Enabled = true;
            base.LockParameters(locked);
        }

        /// <summary>
        /// A change in the list's size changes the height of the whole form, so the controller is
        /// asked to refresh the scrollbar. Nothing happens when the controller is not an
        /// AQEntryController.
        /// </summary>
        private void variablePositionsControl1_SizeChanged(object sender, EventArgs e)
        {
            if (_aqEntryController != null)
            {
                _aqEntryController.NotifyUpdateChildFormScrollbar();
            }
        }

        public AQHistogramView AQHistogramView
        {
            get { return aqHistogramView1; }
        }

        /// <summary>
        /// Returns null when `_controller` is null or is another controller type. Every caller
        /// except UpdateAnalysisParameterControl checks for that.
        /// </summary>
        private AQEntryController _aqEntryController
        {
            get { return _controller as AQEntryController; }
        }

        /// <summary>
        /// Gives the histogram the AQ controller, which may be null. It then copies the view's
        /// EnableSelectableDispensations flag to the x axis so that dispensations can be picked
        /// only when the view allows it.
        /// </summary>
        protected override void SetHistogram()
        {
            aqHistogramView1.SetController(_aqEntryController);
            aqHistogramView1.AQHistogram.XAxis.EnableSelectableDispensations =
                EnableSelectableDispensations;
        }

        /// <summary>
        /// Forwards the array of values from the histogram to the base class handler unchanged.
        /// </summary>
        protected void histogramControl_NonSpecificSignalSubstractionChanged(float[] nonSpecificSignalSubstraction)
        {
            HandleNonSpecificSignalSubstractionChanged(nonSpecificSignalSubstraction);
        }

        /// <summary>
        /// Leaving the dispensation order box removes the highlight from the sequence box. Setting
        /// its selection to (0, 0) moves the caret to the start so no text stays selected.
        /// </summary>
        protected override void tbDispOrder_Leave(object sender, EventArgs e)
        {
            ClearS2ABackColor();
            _SequenceToAnalyzeUctrl.TextBox.Select(0, 0);
        }

        /// <summary>
        /// The counterpart of tbDispOrder_Leave. Leaving the sequence box removes the highlight
        /// from the dispensation order box and collapses its selection.
        /// </summary>
        protected override void rtbSequenceToAnalyze_Leave(object sender, EventArgs e)
        {
            ClearDispOrderSelectionBackColor();
            _DispensationOrderUCtrl.TextBox.Select(0, 0);
        }

        /// <summary>
        /// Passes the per-dispensation flags from the histogram straight to the base class handler.
        /// </summary>
        protected void histogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            HandleReferencePeaksChanged(referencePeaks);
        }

        /// <summary>
        /// A text edit only marks the entry dirty. It does not push any values, because the value
        /// may not be committed yet.
        /// </summary>
        private void analysisParameterControl1_cellTextChangedEvent()
        {
            if (_controller != null)
            {
                _controller.Dirty = true;
            }
        }

        /// <summary>
        /// A committed value marks the entry dirty and sends three values to the controller. They
        /// are sent only when an AQ setup exists; otherwise the edit only marks the entry dirty.
        /// </summary>
        private void analysisParameterControl1_cellValueChangedEvent()
        {
            if (_controller != null)
            {
                _controller.Dirty = true;
            }

            decimal apeakReductionFactor = baseAnalysisParameterControl1.ApeakReductionFactor;
            decimal RLUCutOffCheckValue = baseAnalysisParameterControl1.RLUCutOffCheckValue;
            decimal RLUCutOffFailedValue = baseAnalysisParameterControl1.RLUCutOffFailedValue;


            // Both the cast and the setup are checked, because SetAnalysisParameters writes into
            // AQAnalysisSetup.
            if(_aqEntryController != null
                &&  _aqEntryController.AQAnalysisSetup != null)
            {
                _aqEntryController.SetAnalysisParameters(apeakReductionFactor, RLUCutOffCheckValue,
                                                            RLUCutOffFailedValue);
            }
        }

        /// <summary>
        /// Gets every parameter from the controller, but only the A-peak reduction factor and the
        /// two RLU cut-off values are shown in the panel. The other out values are read and then
        /// not used. The panel's handlers are detached while values are set from code. Without
        /// that, each assignment would mark the entry dirty and send the same values back through
        /// SetAnalysisParameters.
        /// </summary>
        protected override void UpdateAnalysisParameterControl()
        {
            bool rluIgnored;                                   
            bool confidenceLowSumIgnored;                      
            bool confidenceLowPatternIgnored;                  
            bool totalAdnNotMetSum;                            
            bool totalAdnNotMetPattern;                        
            bool carryOverNotMet;                               
            decimal minSumTotalReagentRatioPercentage;          
            decimal minPatternTotalReagentRatioPercentage;      
            decimal standardDeviationLimit;                     
            StringencyLevel stringencySum;                       
            StringencyValue stringencyPattern;                   
            StringencyValue stringencySum1;                      
            decimal apeakReductionFactor;                       
            decimal calledAlleleNRLUFailure;                    
            decimal calledAlleleNRLUCheck;                      
            int maximalNumberCheckOrFailedForPassedQuality;    
            int maximalNumberFailedForCheckQuality;   

            _aqEntryController.GetAnalysisParameters(
                                            out rluIgnored,
                                            out confidenceLowSumIgnored,
                                            out confidenceLowPatternIgnored,
                                            out totalAdnNotMetSum,
                                            out totalAdnNotMetPattern,
                                            out carryOverNotMet,
                                            out minSumTotalReagentRatioPercentage,
                                            out minPatternTotalReagentRatioPercentage,
                                            out standardDeviationLimit,
                                            out stringencySum,
                                            out stringencyPattern,
                                            out stringencySum1,
                                            out apeakReductionFactor,
                                            out calledAlleleNRLUFailure,
                                            out calledAlleleNRLUCheck,
                                            out maximalNumberCheckOrFailedForPassedQuality,
                                            out maximalNumberFailedForCheckQuality);
            try
            {
                baseAnalysisParameterControl1.valueChangedEvent -= analysisParameterControl1_cellValueChangedEvent;
                baseAnalysisParameterControl1.textChangedEvent -= analysisParameterControl1_cellTextChangedEvent;
                baseAnalysisParameterControl1.ApeakReductionFactor = apeakReductionFactor;


                // The arguments go in the order check, then failure. This is the reverse of
                // RLUCutOffCheckValue and RLUCutOffFailedValue in the order they are read back in
                // analysisParameterControl1_cellValueChangedEvent.
                baseAnalysisParameterControl1.SetRLUCutOffValues(calledAlleleNRLUCheck, calledAlleleNRLUFailure);

            }
            catch (ArgumentOutOfRangeException)
            {
                // A value the control rejects skips any assignment after it and leaves the
                // control's own values in place. The handlers are still attached again below.
                MessageBox.Show("Some values were out of range. Using default values instead." + Environment.NewLine +
                                "(This could happen when using old files)");
            }
            baseAnalysisParameterControl1.textChangedEvent += analysisParameterControl1_cellTextChangedEvent;
            baseAnalysisParameterControl1.valueChangedEvent += analysisParameterControl1_cellValueChangedEvent;

        }

        public override void UpdatesNumericUpDownIfEmpty()
        {
            baseAnalysisParameterControl1.UpdatesNumericUpDown();
        }


        /// <summary>
        /// Rebuilds the list of variable positions from the current sequence and dispensation
        /// order. Each index below the total is handled in one of four ways: analyzable SNP and
        /// InDel sites get a checkbox taken from the setup; other analyzable types are shown as not
        /// analyzable; non-analyzable positions covered by the dispensation order are shown as not
        /// analyzable; and positions outside an existing dispensation order are disabled. Example:
        /// n = 3, analyzable {0}, covered {0, 1}, order "ACGT" gives site, not analyzable,
        /// disabled.
        /// </summary>
        protected override void UpdatePolymorphismControl() {

            IAQWellAnalysisSetup setup = _controller.GetSetup() as IAQWellAnalysisSetup;
            // With no AQ setup the list is only emptied.
            if( setup == null ) {
                variablePositionsControl1.Clear();
                return;
            }

            int n = _controller.GetTotalNrPolymorphisms(setup);
            List<int> polymorphisIndexsOfSequenceInDispensationOrder = BaseAnalysis.PolymorphismsWithinDispensationOrder(_controller.S2A, _controller.DispensationOrder);
            List<int> analyzablePolymorphismIndexs = Analysis.AnalyzablePolymorphsism(_controller.S2A, _controller.DispensationOrder);
            // BeginAdd and EndAdd enclose the clear and all the additions. When there is no AQ
            // controller, analyzable positions are left out of the list entirely.
            this.variablePositionsControl1.BeginAdd();
            this.variablePositionsControl1.Clear();
            for (int i = 0; i < n; i++) {
                if (!analyzablePolymorphismIndexs.Contains(i)) {
                    //make the polymorphism disabled if dispensation order check failed
                    if (polymorphisIndexsOfSequenceInDispensationOrder.Contains(i) || String.IsNullOrEmpty(_controller.DispensationOrder))
                        this.variablePositionsControl1.AddNotAnalyzablePolymorphism(i, _controller.GetPolymorphismName(i, setup), _controller.GetPolymorphismType(i, setup));
                    else
                        this.variablePositionsControl1.AddDisabledPolymorphism(i, _controller.GetPolymorphismName(i, setup), _controller.GetPolymorphismType(i, setup));
                } else if (_aqEntryController != null) {
                    bool analyzable = _controller.GetPolymorphismAnalyze(i, setup);

                    if (_controller.GetPolymorphismType(i, setup) == PolymorphismType.SNP) {
                        this.variablePositionsControl1.AddAnalyzableSNPSite(i, _controller.GetPolymorphismName(i, setup), analyzable);
                    } else if (_controller.GetPolymorphismType(i, setup) == PolymorphismType.InDel) {
                        this.variablePositionsControl1.AddAnalyzableInDelSite(i, _controller.GetPolymorphismName(i, setup), analyzable);
                    }
                    //analyzable polymorphisms must always be of type SNPSite or InDelSite
                    else {
                        this.variablePositionsControl1.AddNotAnalyzablePolymorphism(i, _controller.GetPolymorphismName(i, setup), _controller.GetPolymorphismType(i, setup));
                    }
                }
            }
            this.variablePositionsControl1.EndAdd();
        }

        /// <summary>
        /// Sends the edited position to the controller as given. The nullable arguments can be
        /// null.
        /// </summary>
        protected void variablePositionControl_ValueChanged(int position, string name, bool? analyze, int? low, int? high) {
            _controller.UpdatePolymorphism(position, name, analyze, low, high);
        }

        /// <summary>
        /// Returns false only when an exception is thrown. A dispensation order that fails
        /// validation is still stored, its error areas are shown, and the method returns true. The
        /// text box's selection is saved first and restored in the finally block, because SelectAll
        /// is used below to reset the text color.
        /// </summary>
        protected override bool ValidateAndSetDispOrder() {
            int selectionIndex = _DispensationOrderUCtrl.TextBox.SelectionStart;
            int selectionLength = _DispensationOrderUCtrl.TextBox.SelectionLength;

            _DispensationOrderUCtrl.TextBox.SuspendLayout();
            try {
                _DispensationOrderUCtrl.TurnOnEventHandler(false);
                // The controller is written to unless both the stored order and the text are
                // empty. An empty box therefore never overwrites a null stored order with an empty
                // string.
                if (!string.IsNullOrEmpty(_controller.DispensationOrder)
                    || !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text))
                    _controller.DispensationOrder = _DispensationOrderUCtrl.TextBox.Text;

                _DispensationOrderUCtrl.TextBox.SelectAll();
                _DispensationOrderUCtrl.TextBox.SelectionColor = ForeColor;
                errorProviderDispOrder.Clear();

                // The order is checked against the controller's sequence to analyze. The check is
                // skipped when the box is empty, so an empty order shows no error.
                if (!string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text)) {
                    ConstraintError error;
                    bool dispensationOrderPassed = Analysis.ValidateDispensationOrder(_controller.S2A,
                                                                                      _DispensationOrderUCtrl.TextBox.Text,
                                                                                      out error);
                    if (!dispensationOrderPassed)
                        base.DisplayErrors(_DispensationOrderUCtrl.TextBox, errorProviderDispOrder, error.Areas, error.ErrorMessage);
                }
                return true;
            } catch (Exception exception) {
                HandledExceptionManager.HandleException("An error occured when validating dispensation order.",
                                                 ApplicationInfo.ProductName, exception, MessageBoxIcon.Error);
                return false;
            } finally {
                _DispensationOrderUCtrl.TextBox.SelectionStart = selectionIndex;
                _DispensationOrderUCtrl.TextBox.SelectionLength = selectionLength;
                _DispensationOrderUCtrl.TextBox.ResumeLayout();
                _DispensationOrderUCtrl.TurnOnEventHandler(true);
            }
        }

        /// <summary>
        /// The controller's sequence is replaced only when the text differs from it. If the setup
        /// no longer holds default values, the user is first told that the parameters will be
        /// reset. The text is stored before it is parsed, so an invalid sequence still reaches the
        /// controller, and this method then returns false with the errors shown.
        /// </summary>
        protected override bool ValidateAndSetS2A() {
            if (_controller == null) return false;

            int selectionIndex = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
            int selectionLength = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;

            _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();

            try {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);
                _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                _SequenceToAnalyzeUctrl.TextBox.SelectionColor = ForeColor;

                if (_controller.S2A != _SequenceToAnalyzeUctrl.TextBox.Text) {

                    if (!_controller.HasTheAnalysisSetupDefaultValues())
                    {
                        PyroSmartMessageBox.Show(LocalizedUserMessages.AS_S2AChangedParametersWillbeReset, 
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                    }


                    _controller.S2A = _SequenceToAnalyzeUctrl.TextBox.Text;
                }

                errorProviderS2A.Clear();
                // Errors shown for the dispensation order are also cleared, because they were
                // computed against the previous sequence.
                errorProviderDispOrder.Clear();

                // Parsing happens here and throws InvalidSequenceException for bad input. The
                // parsed sequence is then checked for too many polymorphisms.
                Sequence seq = new Sequence(_SequenceToAnalyzeUctrl.TextBox.Text);
                this.HandleToManyPolysInS2A(seq);
                

                return true;
            } catch (InvalidSequenceException exception) {
                  
                base.DisplayErrors(_SequenceToAnalyzeUctrl.TextBox, errorProviderS2A, exception.SequenceErrors, exception.Message);
                return false;
            } finally {
                _SequenceToAnalyzeUctrl.TextBox.SelectionStart = selectionIndex;
                _SequenceToAnalyzeUctrl.TextBox.SelectionLength = selectionLength;
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
            }
        }

        /// <summary>
        /// The margin is adjusted before the caret moves and the histogram redraws, so the new
        /// caret position is drawn with the current number of dispensations.
        /// </summary>
        protected override void UpdateCaretPositionInHistogram(int dispIndex)
        {
            UpdateHistogramMargin();
            aqHistogramView1.Histogram.SetCaretDispOrderindex(dispIndex);
            aqHistogramView1.Histogram.Refresh();
        }

        /// <summary>
        /// Sets a wider end margin when there are fewer dispensations: under 2 gives 500, 2–5 gives
        /// 180, 6–12 gives 60, and 13 or more gives 30. For example, 8 dispensations give 60.
        /// Nothing changes when there is no histogram or no list of dispensations.
        /// </summary>
        private void UpdateHistogramMargin()
        {
            if (aqHistogramView1.Histogram != null
                && aqHistogramView1.Histogram.XAxis.DispMoments != null)
            {
                if (aqHistogramView1.Histogram.XAxis.DispMoments.Count < 2)
                {
                    aqHistogramView1.Histogram.XAxis.EndMargin = 500;
                }
                else if (aqHistogramView1.Histogram.XAxis.DispMoments.Count < 6)
                {
                    aqHistogramView1.Histogram.XAxis.EndMargin = 180;
                }
                else if (aqHistogramView1.Histogram.XAxis.DispMoments.Count < 13)
                {
                    aqHistogramView1.Histogram.XAxis.EndMargin = 60;
                }
                else
                {
                    aqHistogramView1.Histogram.XAxis.EndMargin = 30;
                }
            }
        }

        /// <summary>
        /// The work is done entirely by the histogram, which decides whether a peak height edit is
        /// pending.
        /// </summary>
        public override void HandleEditPeakHeightIfNeeded()
        {
            aqHistogramView1.Histogram.HandleEditPeakHeightIfNeeded();
        }

    }
}

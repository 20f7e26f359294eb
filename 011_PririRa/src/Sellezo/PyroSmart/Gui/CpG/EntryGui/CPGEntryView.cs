/*
 * Edits one CpG assay entry, covering the sequence to analyze, the dispensation order, the
 * sequence before bisulfite treatment, a histogram and two tabs for variable positions and
 * analysis parameters. User edits travel from these controls through event handlers into the
 * controller. Controller values come back through overrides of base-class hooks, which unsubscribe
 * or suppress handlers while they write. Caret positions are kept in step across the three
 * sequence boxes and the histogram. Text typed before bisulfite treatment is held back by a 500 ms
 * timer, so it reaches the controller only after typing pauses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.CpG.AnalysisParameterControl;
using Sellezo.PyroSmart.Gui.CpG.Histogram;
using Sellezo.PyroSmart.Gui.CpG.Properties;
using Sellezo.PyroSmart.Gui.CpG.TabUserControl;
using Sellezo.PyroSmart.Gui.Interfaces;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.VariablePositionsControl;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.CpG.EntryGui
{
	/// <summary>
	/// Adds CpG-specific controls to the base entry view; CpG-only controller calls go through
	/// _cpGEntryController, which is null when the controller is of another type.
	/// </summary>
	public class CPGEntryView : BaseEntryView
	{
		#region Member Variables
		
		/// <summary>
		/// The user control that displays the polymorphism information; primarily CpG info.
		/// </summary>
		protected VariablePositionsControl variablePositionsControl1;

		/// <summary>
		/// The user control that displays analysis parameters on Polymorphism page.
		/// </summary>
		protected CpGAnalysisParameterControl analysisParameterControl1;

		private System.ComponentModel.IContainer components;
		private ToolStripMenuItem testToolStripMenuItem;
		private GroupBox grbSBBT;
		private CpGHistogramView cpGHistogramView1;
		private PyroSmartErrorProvider errorProviderSequenceBeforeBisulfiteTreatment;
		/// <summary>
		/// Caret follows the sequence-to-analyze caret; its text reaches the controller only
		/// through the debounce timer or SetSequenceBeforeBisulfiteTreamentToController.
		/// </summary>
		private MarkCaretTextBox _SequenceBeforeBisulfiteTreatmentUCtrl;
		/// <summary>
		/// Debounce timer: each text change restarts it, and the Tick handler pushes the text 500
		/// ms after the last change.
		/// </summary>
		private Timer TimerSequenceBeforeBisulfiteTreatment;

		#endregion // Member Variables 


		#region Constructor

		/// <summary>
		/// InitializeComponent must run first, because every later line subscribes to or configures
		/// controls it creates.
		/// </summary>
		public CPGEntryView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Overrides the false value assigned in InitializeComponent, so the view ends up with
			// reference peaks enabled.
			cpGHistogramView1.ReferencePeaksEnabled = true;
            variablePositionsControl1.ValueChanged += new VariablePositionsControl.ValueChangedHandler(variablePositionControl_ValueChanged);
			// use new event OnDispOrderChanged to update all screen (histogram all controls)
			cpGHistogramView1.OnDispOrderChanged += new ChangedDispOrderEventHandler(cpGHistogramView1_OnDispOrderChanged);
			// Histogram caret moves are mirrored into the dispensation-order box and from there to
			// the other views.
			cpGHistogramView1.CpGHistogram.CaretIndexChangedEvent += new EventHandler(cpGHistogramView1_CaretIndexChangedEvent);
			
			// disable HelpString of S2A and DispOrder in line with PAQuest
			helpProvider1.SetShowHelp(_SequenceToAnalyzeUctrl.TextBox, false);
			helpProvider1.SetShowHelp(_DispensationOrderUCtrl.TextBox, false);

			// Set S2A filter
			this._SequenceToAnalyzeUctrl.TextBox.InputFilter = "[ACGTRYKMSWBDHVN/]";

			// Text changes don't reach the controller directly; they only restart the debounce
			// timer.
			_SequenceBeforeBisulfiteTreatmentUCtrl.TextChangedEvent += new EventHandler(rtbSequenceBeforeBisulfiteTreatment_TextChanged);
			_SequenceBeforeBisulfiteTreatmentUCtrl.CaretIndexChangedEvent += new EventHandler(SequenceBeforeBisulfiteTreatmentCaretIndexChanged);
			// Same filter as the sequence to analyze, so both boxes accept the same base letters,
			// IUPAC ambiguity codes and slash.
			this._SequenceBeforeBisulfiteTreatmentUCtrl.TextBox.InputFilter = "[ACGTRYKMSWBDHVN/]";

			analysisParameterControl1.textChangedEvent += new Sellezo.PyroSmart.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl.TextChangedHandler(analysisParameterControl1_cellTextChangedEvent);
			// Starting margin equals the value UpdateHistogramMargin picks for 13 or more
			// dispensations.
			this.cpGHistogramView1.Histogram.XAxis.EndMargin = 30;
		}

		/// <summary>
		/// Writes the histogram's new order into the text box first, so the refresh that follows
		/// works from the updated order.
		/// </summary>
		private void cpGHistogramView1_OnDispOrderChanged(string newDispOrder)
		{
			_DispensationOrderUCtrl.TextBox.Text = newDispOrder;

			RefreshHistogramHandler();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        	System.Resources.ComponentResourceManager resources = new System.Resources.ComponentResourceManager(typeof(CPGEntryView));
            this.variablePositionsControl1 = new Sellezo.PyroSmart.Gui.UserControls.VariablePositionsControl.VariablePositionsControl();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grbSBBT = new System.Windows.Forms.GroupBox();
            this._SequenceBeforeBisulfiteTreatmentUCtrl = new Sellezo.PyroSmart.Gui.Utils.MarkCaretTextBox();
            this.errorProviderSequenceBeforeBisulfiteTreatment = new Sellezo.PyroSmart.Gui.Utils.PyroSmartErrorProvider();
            this.TimerSequenceBeforeBisulfiteTreatment = new System.Windows.Forms.Timer(this.components);
            this.cpGHistogramView1 = new Sellezo.PyroSmart.Gui.CpG.Histogram.CpGHistogramView();
            this.analysisParameterControl1 = new Sellezo.PyroSmart.Gui.CpG.AnalysisParameterControl.CpGAnalysisParameterControl();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxS2A.SuspendLayout();
            this.grbDispOrder.SuspendLayout();
            this.gbHistogram.SuspendLayout();
            this.NoteBox.SuspendLayout();
            this.grbSBBT.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(6, 520);
            this.helpProvider1.SetShowHelp(this.tabControl1, false);
            this.tabControl1.Size = new System.Drawing.Size(626, 467);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.variablePositionsControl1);
            this.helpProvider1.SetHelpKeyword(this.tabPage1, "1001");
            this.helpProvider1.SetHelpNavigator(this.tabPage1, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPage1, "PyroMark Q-24");
            this.tabPage1.Margin = new System.Windows.Forms.Padding(5);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(5);
            this.helpProvider1.SetShowHelp(this.tabPage1, false);
            this.tabPage1.Size = new System.Drawing.Size(618, 441);
            this.tabPage1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tabPage1_Scroll);
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.analysisParameterControl1);
            this.helpProvider1.SetHelpKeyword(this.tabPage2, "1001");
            this.helpProvider1.SetHelpNavigator(this.tabPage2, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPage2, "PyroMark Q24");
            this.tabPage2.Margin = new System.Windows.Forms.Padding(5);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(5);
            this.helpProvider1.SetShowHelp(this.tabPage2, false);
            this.tabPage2.Size = new System.Drawing.Size(618, 441);
            // 
            // btGenDispOrder
            // 
            this.btGenDispOrder.Location = new System.Drawing.Point(415, 56);
            this.helpProvider1.SetShowHelp(this.btGenDispOrder, false);
            // 
            // tbNote
            // 
            this.tbNote.Margin = new System.Windows.Forms.Padding(5);
            this.helpProvider1.SetShowHelp(this.tbNote, false);
            this.tbNote.Size = new System.Drawing.Size(586, 20);
            this.tbNote.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(88, 6);
            this.helpProvider1.SetShowHelp(this.labelName, false);
            this.labelName.Size = new System.Drawing.Size(0, 13);
            this.labelName.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "Information.bmp");
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 6);
            // 
            // groupBoxS2A
            // 
            this.groupBoxS2A.Location = new System.Drawing.Point(7, 33);
            this.groupBoxS2A.Size = new System.Drawing.Size(625, 86);
            this.groupBoxS2A.TabIndex = 3;
            // 
            // grbDispOrder
            // 
            this.grbDispOrder.Location = new System.Drawing.Point(7, 132);
            this.grbDispOrder.Size = new System.Drawing.Size(625, 62);
            // 
            // gbHistogram
            // 
            this.gbHistogram.Controls.Add(this.cpGHistogramView1);
            this.gbHistogram.Location = new System.Drawing.Point(7, 212);
            this.gbHistogram.Size = new System.Drawing.Size(625, 150);
            this.gbHistogram.TabIndex = 5;
            // 
            // NoteBox
            // 
            this.NoteBox.Location = new System.Drawing.Point(6, 467);
            this.NoteBox.Size = new System.Drawing.Size(625, 47);
            this.NoteBox.TabIndex = 7;
            // 
            // errorProviderS2A
            // 
            this.errorProviderS2A.Location = new System.Drawing.Point(595, 21);
            // 
            // errorProviderDispOrder
            // 
            this.errorProviderDispOrder.Location = new System.Drawing.Point(595, 21);
            // 
            // lbLocked
            // 
            this.lbLocked.Location = new System.Drawing.Point(597, 3);
            this.lbLocked.Size = new System.Drawing.Size(33, 32);
            this.toolTip.SetToolTip(this.lbLocked, "Lock Assay, blocks editing of analysis result.");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.SetKeyName(0, "lock-32x32.bmp");
            // 
            // _DispensationOrderUCtrl
            // 
            this._DispensationOrderUCtrl.Location = new System.Drawing.Point(6, 19);
            this._DispensationOrderUCtrl.Size = new System.Drawing.Size(583, 37);
            // 
            // variablePositionsControl1
            // 
            this.variablePositionsControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.variablePositionsControl1.BackColor = System.Drawing.Color.Transparent;
            this.variablePositionsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variablePositionsControl1.Location = new System.Drawing.Point(5, 5);
            this.variablePositionsControl1.MinimumSize = new System.Drawing.Size(600, 100);
            this.variablePositionsControl1.Name = "variablePositionsControl1";
            this.helpProvider1.SetShowHelp(this.variablePositionsControl1, false);
            this.variablePositionsControl1.Size = new System.Drawing.Size(608, 431);
            this.variablePositionsControl1.TabIndex = 0;
            this.variablePositionsControl1.TabStop = false;
            this.variablePositionsControl1.SizeChanged += new System.EventHandler(this.variablePositionsControl1_SizeChanged);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.testToolStripMenuItem.Text = "test";
            // 
            // grbSBBT
            // 
            this.grbSBBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grbSBBT.Controls.Add(this._SequenceBeforeBisulfiteTreatmentUCtrl);
            this.grbSBBT.Controls.Add(this.errorProviderSequenceBeforeBisulfiteTreatment);
            this.grbSBBT.Location = new System.Drawing.Point(6, 379);
            this.grbSBBT.Name = "grbSBBT";
            this.helpProvider1.SetShowHelp(this.grbSBBT, false);
            this.grbSBBT.Size = new System.Drawing.Size(625, 62);
            this.grbSBBT.TabIndex = 6;
            this.grbSBBT.TabStop = false;
            this.grbSBBT.Text = "Sequence Before Bisulfite Treatment";
            // 
            // _SequenceBeforeBisulfiteTreatmentUCtrl
            // 
            this._SequenceBeforeBisulfiteTreatmentUCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._SequenceBeforeBisulfiteTreatmentUCtrl.CaretIndex = -1;
            this._SequenceBeforeBisulfiteTreatmentUCtrl.Location = new System.Drawing.Point(9, 20);
            this._SequenceBeforeBisulfiteTreatmentUCtrl.MaxLength = 2147483647;
            this._SequenceBeforeBisulfiteTreatmentUCtrl.Name = "_SequenceBeforeBisulfiteTreatmentUCtrl";
            this._SequenceBeforeBisulfiteTreatmentUCtrl.ShowMarker = false;
            this._SequenceBeforeBisulfiteTreatmentUCtrl.Size = new System.Drawing.Size(581, 36);
            this._SequenceBeforeBisulfiteTreatmentUCtrl.TabIndex = 11;
            // 
            // errorProviderSequenceBeforeBisulfiteTreatment
            // 
            this.errorProviderSequenceBeforeBisulfiteTreatment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.errorProviderSequenceBeforeBisulfiteTreatment.Location = new System.Drawing.Point(596, 20);
            this.errorProviderSequenceBeforeBisulfiteTreatment.MaximumSize = new System.Drawing.Size(16, 16);
            this.errorProviderSequenceBeforeBisulfiteTreatment.MinimumSize = new System.Drawing.Size(16, 16);
            this.errorProviderSequenceBeforeBisulfiteTreatment.Name = "errorProviderSequenceBeforeBisulfiteTreatment";
            this.errorProviderSequenceBeforeBisulfiteTreatment.Size = new System.Drawing.Size(16, 16);
            this.errorProviderSequenceBeforeBisulfiteTreatment.TabIndex = 10;
            this.errorProviderSequenceBeforeBisulfiteTreatment.Visible = false;
            // 
            // TimerSequenceBeforeBisulfiteTreatment
            // 
            this.TimerSequenceBeforeBisulfiteTreatment.Interval = 500;
            this.TimerSequenceBeforeBisulfiteTreatment.Tick += new System.EventHandler(this.TimerSequenceBeforeBisulfiteTreatment_Tick);
            // 
            // cpGHistogramView1
            // 
            this.cpGHistogramView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cpGHistogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.cpGHistogramView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cpGHistogramView1.Location = new System.Drawing.Point(7, 14);
            this.cpGHistogramView1.LockedBackColor = System.Drawing.SystemColors.Control;
            this.cpGHistogramView1.Name = "cpGHistogramView1";
            this.cpGHistogramView1.ReferencePeaksEnabled = false;
            this.cpGHistogramView1.Size = new System.Drawing.Size(607, 130);
            this.cpGHistogramView1.TabIndex = 0;
            this.cpGHistogramView1.TabStop = false;
            this.cpGHistogramView1.UnlockedBackColor = System.Drawing.Color.White;
            this.cpGHistogramView1.ZoomOutMenuItemEnable = true;
            // 
            // analysisParameterControl1
            // 
            this.analysisParameterControl1.ApeakReductionFactor = new decimal(new int[] {
            86,
            0,
            0,
            131072});
            this.analysisParameterControl1.AutoScroll = true;
            this.analysisParameterControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.analysisParameterControl1.BackColor = System.Drawing.Color.Transparent;
            this.analysisParameterControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysisParameterControl1.Location = new System.Drawing.Point(5, 5);
            this.analysisParameterControl1.Margin = new System.Windows.Forms.Padding(4);
            this.analysisParameterControl1.MaximalNumberCheckOrFailedForPassedQuality = 0;
            this.analysisParameterControl1.MaximalNumberFailedForCheckQuality = 0;
            this.analysisParameterControl1.MinimumSize = new System.Drawing.Size(374, 378);
            this.analysisParameterControl1.Name = "analysisParameterControl1";
            this.analysisParameterControl1.PatternStringencyLevel = Sellezo.PyroSmart.Utils.StringencyValue.Medium;
            this.helpProvider1.SetShowHelp(this.analysisParameterControl1, false);
            this.analysisParameterControl1.Size = new System.Drawing.Size(608, 431);
            this.analysisParameterControl1.SumStringencyLevel = Sellezo.PyroSmart.Utils.StringencyValue.Medium;
            this.analysisParameterControl1.TabIndex = 0;
            this.analysisParameterControl1.TabStop = false;
            this.analysisParameterControl1.valueChangedEvent += new Sellezo.PyroSmart.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl.ValueChangedHandler(this.analysisParameterControl1_cellValueChangedEvent);
            // 
            // CPGEntryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(635, 600);
            this.Controls.Add(this.grbSBBT);
            this.helpProvider1.SetHelpKeyword(this, "1001");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CPGEntryView";
            this.helpProvider1.SetShowHelp(this, false);
            this.Size = new System.Drawing.Size(641, 1000);
            this.Controls.SetChildIndex(this.labelName, 0);
            this.Controls.SetChildIndex(this.NoteBox, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.gbHistogram, 0);
            this.Controls.SetChildIndex(this.grbDispOrder, 0);
            this.Controls.SetChildIndex(this.grbSBBT, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.groupBoxS2A, 0);
            this.Controls.SetChildIndex(this.lbLocked, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxS2A.ResumeLayout(false);
            this.grbDispOrder.ResumeLayout(false);
            this.gbHistogram.ResumeLayout(false);
            this.NoteBox.ResumeLayout(false);
            this.grbSBBT.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#endregion // Constructor 


		#region Public Methods

		/// <summary>
		/// Enables and disables all the parameter settings and the data in the lowerright window in the parent class (CPGEntryControl).
		/// </summary>
		/// <param name="locked"></param>
		public override void LockParameters(bool locked)
		{
			// Locking disables parameter editing on both tabs and in the before-bisulfite box, and
			// marks both the histogram and its plot locked.
			analysisParameterControl1.ParametersEnabled(!locked);
			variablePositionsControl1.ParametersEnabled(!locked);
			cpGHistogramView1.Locked = locked;
			cpGHistogramView1.PyroPlot.Locked = locked;

			_SequenceBeforeBisulfiteTreatmentUCtrl.Enabled = !locked;

			// Kept enabled whatever the lock state, so the tabs can still be switched and the lock
			// label shown; base.LockParameters runs last.
			tabControl1.Enabled = true;
			lbLocked.Enabled = true;

			base.LockParameters(locked);
		}

		/// <summary>
		/// Sets the histogram to display the signals
		/// </summary>
		protected override void SetHistogram()
		{
            // The base flag is copied onto the axis before the controller is attached.
            cpGHistogramView1.CpGHistogram.XAxis.EnableSelectableDispensations = EnableSelectableDispensations;
			// Passes the CpG-typed controller, which is null if _controller is not a
			// CpGEntryController.
			cpGHistogramView1.SetController(_cpGEntryController);
		}
		#endregion // Public Methods 

		#region Protected Methods

		/// <summary>
		/// Hides the base member with a typed view of _controller; the as-cast gives null for other
		/// controller types, so callers null-check it.
		/// </summary>
		private new CpGEntryController _cpGEntryController
		{
			get
			{
				return _controller as CpGEntryController;
			}

		}
		/// <summary>
		/// Sets the analysis parameters in the analysis parameter control
		/// from the analysis setup
		/// </summary>
		protected override void UpdateAnalysisParameterControl()
		{
			bool nonSpecificSignalSubstraction;
			bool referencePeaks;
			bool bisulfiteLevelControl;
			bool polymorphismPositionsAtCpGSitesOnly;
			bool unusedCpGSitesToAQ;
			bool unusedCpGSitesToAResult;
			decimal maxBisulfiteControl;
			decimal minBisulfiteControl;
			decimal maxUnconvertedControl;
			StringencyLevel stringencyLevel;
			StringencyValue sumStringencyLevel, patternStringencyLevel;
			decimal aPeakReductionFactor;
			decimal WellQualityLowerRLUCheck;
			decimal WellQualityLowerRLUFailed;
			decimal BisulfiteConversionControlChecklevel;
			decimal BisulfiteConversionControlFailedlevel;
			int qualityCheckNumber;
			int qualityFailedNumber;

			// Many of these outputs are read but never pushed to the control. Only the stringency
			// levels, peak reduction factor, RLU cutoffs, bisulfite control levels and quality
			// counts are shown.
			_cpGEntryController.GetAnalysisParameters(out nonSpecificSignalSubstraction, out referencePeaks
				, out bisulfiteLevelControl, out polymorphismPositionsAtCpGSitesOnly, out unusedCpGSitesToAQ, out unusedCpGSitesToAResult
				, out maxBisulfiteControl, out minBisulfiteControl, out maxUnconvertedControl
				, out stringencyLevel, out patternStringencyLevel, out sumStringencyLevel, out aPeakReductionFactor
				, out WellQualityLowerRLUCheck, out WellQualityLowerRLUFailed
				, out BisulfiteConversionControlChecklevel, out BisulfiteConversionControlFailedlevel
				, out qualityCheckNumber, out qualityFailedNumber);

			// Unsubscribing before the programmatic assignments keeps them from firing
			// cellValueChanged, which would mark the controller dirty and write the same values
			// back.
			analysisParameterControl1.valueChangedEvent -= analysisParameterControl1_cellValueChangedEvent;
			analysisParameterControl1.textChangedEvent -= analysisParameterControl1_cellTextChangedEvent;
			analysisParameterControl1.SumStringencyLevel = sumStringencyLevel;
			analysisParameterControl1.PatternStringencyLevel = patternStringencyLevel;
			analysisParameterControl1.ApeakReductionFactor = aPeakReductionFactor;
			// Argument order differs between these two setters: RLU cut-offs take failed then
			// check, bisulfite levels take check then failed.
			analysisParameterControl1.SetRLUCutOffValues(WellQualityLowerRLUFailed, WellQualityLowerRLUCheck);
			analysisParameterControl1.SetBisulfiteTreatmentControlLevels(BisulfiteConversionControlChecklevel, BisulfiteConversionControlFailedlevel);
			analysisParameterControl1.MaximalNumberCheckOrFailedForPassedQuality = qualityCheckNumber;
			analysisParameterControl1.MaximalNumberFailedForCheckQuality = qualityFailedNumber;

			// Handlers are restored only after every value is set.
			analysisParameterControl1.textChangedEvent += analysisParameterControl1_cellTextChangedEvent;
			analysisParameterControl1.valueChangedEvent += analysisParameterControl1_cellValueChangedEvent; 
		}

		/// <summary>
		/// Rebuilds the variable-positions list from the setup; each polymorphism index becomes a
		/// CpG site row, a not-analyzable row or a disabled row.
		/// </summary>
		protected override void UpdatePolymorphismControl()
		{
			ICpGWellAnalysisSetup analysis = _controller.GetSetup() as ICpGWellAnalysisSetup;

			// Without a CpG setup the list is cleared and nothing is added.
			if (analysis == null)
			{
				variablePositionsControl1.Clear();
				return;
			}

			int nrPositions = _controller.GetTotalNrPolymorphisms(analysis);

			// Both index lists come from the controller's current S2A and dispensation order, so
			// this must run after those are set.
			List<int> polsInDispOrder = BaseAnalysis.PolymorphismsWithinDispensationOrder(_controller.S2A, _controller.DispensationOrder);
            List<int> analyzablePolymorphisms = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.AnalyzablePolymorphsism(_controller.S2A, _controller.DispensationOrder);

            // BeginAdd and EndAdd bracket the clear and every add.
            variablePositionsControl1.BeginAdd();
			variablePositionsControl1.Clear();

			for (int i = 0; i < nrPositions; i++)
			{
                // A non-analyzable position is shown as not analyzable when the order covers it or
                // the order is empty, and as disabled otherwise; with an empty order no position
                // is disabled.
                if (!analyzablePolymorphisms.Contains(i))
                {
                    if (polsInDispOrder.Contains(i) || string.IsNullOrEmpty(_controller.DispensationOrder))
					{
						variablePositionsControl1.AddNotAnalyzablePolymorphism(i, _controller.GetPolymorphismName(i, analysis), _controller.GetPolymorphismType(i, analysis));
					}
					else
					{
						variablePositionsControl1.AddDisabledPolymorphism(i, _controller.GetPolymorphismName(i, analysis), _controller.GetPolymorphismType(i, analysis));
					}
				}
				else if (_cpGEntryController != null )
				{
					// Analyzable positions are added only with a CpG controller; otherwise they
					// get no row.
					bool analyze = _controller.GetPolymorphismAnalyze(i, analysis);
					decimal low = _cpGEntryController.GetPolymorphismLowMethylationLimit(i, analysis);
					decimal high = _cpGEntryController.GetPolymorphismHighMethylationLimit(i, analysis);

					if (_controller.GetPolymorphismType(i, analysis) == PolymorphismType.CpG)
					{
						// Limits are rounded half away from zero to whole numbers, e.g. 2.5 gives
						// 3 and 7.4 gives 7.
						variablePositionsControl1.AddCpGSite(i, _controller.GetPolymorphismName(i, analysis), analyze, (int)Math.Round(low, 0, MidpointRounding.AwayFromZero), (int)Math.Round(high, 0, MidpointRounding.AwayFromZero));
					}
					else
					{
						variablePositionsControl1.AddNotAnalyzablePolymorphism(i, _controller.GetPolymorphismName(i, analysis), _controller.GetPolymorphismType(i, analysis));
					}
				}
			}
			variablePositionsControl1.EndAdd();
		}
        #endregion // Protected Methods 


		#region Event Handlers

		/// <summary>
		/// If an analysis parameter is changed in the parameter control,
		/// update the analysis setup and set the controller dirty flag
		/// </summary>
		private void analysisParameterControl1_cellValueChangedEvent()
		{
			// Marks dirty, then reads every parameter from the control, whichever one changed.
			if (_controller != null) _controller.Dirty = true;

			StringencyValue sumStrengencyLvel = analysisParameterControl1.SumStringencyLevel;
			StringencyValue patternStrengencyLvel = analysisParameterControl1.PatternStringencyLevel;
			decimal aPeakReductionFactor = analysisParameterControl1.ApeakReductionFactor;
			decimal WellQualityLowerRLUCheck = analysisParameterControl1.RLUCutOffCheckValue;
			decimal WellQualityLowerRLUFailed = analysisParameterControl1.RLUCutOffFailedValue;
			decimal BisulfiteConversionControlChecklevel = analysisParameterControl1.BisulfiteTreatmentControlCheckLevel;
			decimal BisulfiteConversionControlFailedlevel = analysisParameterControl1.BisulfiteTreatmentControlFailedLevel;
			int MaxNumberCheckFALQ = analysisParameterControl1.MaximalNumberCheckOrFailedForPassedQuality;
			int MaxNumberFailedFAR = analysisParameterControl1.MaximalNumberFailedForCheckQuality;

			// Values reach the model only when a CpG setup exists; note that pattern stringency is
			// passed before sum stringency here.
			if (_cpGEntryController != null && _cpGEntryController.CpGAnalysisSetup != null)
			{
				_cpGEntryController.SetAnalysisParameters(patternStrengencyLvel, sumStrengencyLvel, aPeakReductionFactor
					, WellQualityLowerRLUCheck, WellQualityLowerRLUFailed, BisulfiteConversionControlChecklevel, BisulfiteConversionControlFailedlevel
					, MaxNumberCheckFALQ, MaxNumberFailedFAR);
			}
		}
 
		/// <summary>
		/// If a polymorphism parameter is changed in the polymorphism editing control,
		/// update the analysis setup in the model layer and set the controller dirty flag.
		/// </summary>
		private void polymorphismControl1_cellValueChangedEvent()
		{
			// Skipped while the view is being filled from the controller, so loading doesn't mark
			// the entry dirty.
			if (!_loadingFromController)
			{
				_controller.Dirty = true;
				ICpGWellAnalysisSetup analysis = _controller.GetSetup() as ICpGWellAnalysisSetup;

				int nrPositions = _controller.GetTotalNrPolymorphisms(analysis);
				// Writes every position back from the GUI, not only the one that changed.
				for (int i = 0; i < nrPositions; i++)
				{
					// Take the new values from the GUI and sets them to the model layer
					_controller.UpdatePolymorphism(i, variablePositionsControl1.GetPolymorphismName(i)
						, variablePositionsControl1.GetCpGAnalyze(i), variablePositionsControl1.GetCpGLowNormalMethylationLevel(i), variablePositionsControl1.GetCpGUpperNormalMethylationLevel(i));
				}
			}
		}

		private void tabPage1_Scroll(object sender, ScrollEventArgs e)
		{
			// Delta is old minus new, e.g. a vertical scroll from 40 to 100 gives -60 on Y; the
			// other axis stays 0.
			int scrollXChange = 0, scrollYChange = 0;
			switch(e.ScrollOrientation)
			{
				case (ScrollOrientation.VerticalScroll):
					scrollYChange = e.OldValue - e.NewValue;
					break;
				case (ScrollOrientation.HorizontalScroll):
					scrollXChange = e.OldValue - e.NewValue;
					break;
			}

			variablePositionsControl1.ShowHideEditBox(scrollXChange, scrollYChange);
		}

		private void tabPage1_Enter(object sender, EventArgs e)
		{			            
            // Entering the tab moves focus to the positions list.
            variablePositionsControl1.Focus();
		}



		/// <summary>
		/// Handles the polymorphism position parameter changed event.
		/// </summary>
		/// <param name="position"></param>
		/// <param name="name"></param>
		/// <param name="analyze"></param>
		/// <param name="low"></param>
		/// <param name="high"></param>
		protected void variablePositionControl_ValueChanged(int position, string name, bool? analyze, int? low, int? high)
		{
			// Nullable ints widen to nullable decimals, and null passes through as null.
			_controller.UpdatePolymorphism(position
                , name
                , analyze
                , (decimal?)low
                , (decimal?)high);
		}

        protected override bool ValidateAndSetDispOrder()
        {
            // Selection is saved here and restored in finally, because SelectAll below replaces
            // it.
            int selectionStart = _DispensationOrderUCtrl.TextBox.SelectionStart;
            int selectionLength = _DispensationOrderUCtrl.TextBox.SelectionLength;

            _DispensationOrderUCtrl.TextBox.SuspendLayout();

            try
            {
                // Handlers are off while text colour and selection change, and are turned back on
                // in finally.
                _DispensationOrderUCtrl.TurnOnEventHandler(false);
                // Assignment is skipped only when both the controller's order and the text are
                // empty.
                if (!string.IsNullOrEmpty(_controller.DispensationOrder) ||
                     !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text))
                {
                    // Set dispensation order
                    _controller.DispensationOrder = _DispensationOrderUCtrl.TextBox.Text;
                }

                // Recolouring all the text resets earlier error highlighting before validation can
                // mark it again.
                _DispensationOrderUCtrl.TextBox.SelectAll();
                _DispensationOrderUCtrl.TextBox.SelectionColor = ForeColor;

                errorProviderDispOrder.Clear();
                if (!string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text))
                {
                    // Verify that the dispensation order is valid
                    Analysis.Structures.ConstraintError contraintResult;
                    // Validated against the controller's current S2A; invalid orders are shown as
                    // errors but still return true.
                    bool result = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.Analysis.ValidateDispensationOrder(_controller.S2A, _DispensationOrderUCtrl.TextBox.Text, out contraintResult);
                    if (!result)
                    {
                        // Displays any errors in a separate dialog
                        DisplayErrors(_DispensationOrderUCtrl.TextBox, errorProviderDispOrder, contraintResult.Areas, contraintResult.ErrorMessage);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when validating dispensation order.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
                // Only an exception makes this return false.
                return false;
            }
            finally
            {
                _DispensationOrderUCtrl.TextBox.SelectionStart = selectionStart;
                _DispensationOrderUCtrl.TextBox.SelectionLength = selectionLength;

                _DispensationOrderUCtrl.TextBox.ResumeLayout();
                _DispensationOrderUCtrl.TurnOnEventHandler(true);
            }
 
        }

        protected override bool ValidateAndSetS2A()
        {
            // Same save, suppress and restore pattern as ValidateAndSetDispOrder.
            int selectionStart = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
            int selectionLength = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;
            
            _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();
            try
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);

                _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                _SequenceToAnalyzeUctrl.TextBox.SelectionColor = ForeColor;

                // The controller is touched only when the text differs; an information message is
                // shown first if the setup holds non-default values.
                if (_controller.S2A != _SequenceToAnalyzeUctrl.TextBox.Text)
                {
                    if (!_controller.HasTheAnalysisSetupDefaultValues())
                    {
                        PyroSmartMessageBox.Show(LocalizedUserMessages.AS_S2AChangedParametersWillbeReset
                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    _controller.S2A = _SequenceToAnalyzeUctrl.TextBox.Text;
                }

                errorProviderS2A.Clear();
                // Dispensation-order errors are cleared too, since they are validated against the
                // S2A.
                errorProviderDispOrder.Clear();

                Analysis.Structures.Sequence s2ASequence = new Analysis.Structures.Sequence(_SequenceToAnalyzeUctrl.TextBox.Text);
                // Checked against both the CpG alleles and CpG sequence constraints; failures are
                // displayed, not thrown.
                bool result = s2ASequence
                    .Validate(out Analysis.Structures.ConstraintError contraintResult
                    , new Analysis.AnalysisSteps.CpGAnalysis.CpGAllelesConstraint()
                    , new Analysis.AnalysisSteps.CpGAnalysis.CpGSequenceConstraint()
                    );
                if (!result)
                {
                    // Display any errors in a separate dialog 
                    DisplayErrors(_SequenceToAnalyzeUctrl.TextBox, errorProviderS2A, contraintResult.Areas, contraintResult.ErrorMessage);
                }
                // Runs whether or not validation passed.
                HandleToManyPolysInS2A(s2ASequence); 
                return true;
            }
            catch (InvalidSequenceException errors)
            {
                // Only InvalidSequenceException is caught here; other exceptions leave the method
                // after the finally block runs.
                DisplayErrors(_SequenceToAnalyzeUctrl.TextBox, errorProviderS2A, errors.SequenceErrors, errors.Message);
                return false;
            }
            finally
            {
                _SequenceToAnalyzeUctrl.TextBox.SelectionStart = selectionStart;
                _SequenceToAnalyzeUctrl.TextBox.SelectionLength = selectionLength;
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
            }
        }

        protected override void rtbSequenceToAnalyze_Leave(object sender, EventArgs e)
        {
            // Clear marking
            ClearDispOrderBackColor();

            // Leaving the S2A box clears the dispensation-order highlighting and collapses its
            // selection.
            _DispensationOrderUCtrl.TextBox.Select(0, 0);
        }

        protected override void tbDispOrder_Leave(object sender, EventArgs e)
        {
            // Clear marking
            ClearS2ABackColor();
            
            // Mirror of the S2A case: clears S2A highlighting and collapses its selection.
            _SequenceToAnalyzeUctrl.TextBox.Select(0, 0);
        }

        protected void histogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            HandleReferencePeaksChanged(referencePeaks);
        }

        protected void histogramControl_NonSpecificSignalSubstractionChanged(float[] nonSpecificSignalSubstraction)
        {
            HandleNonSpecificSignalSubstractionChanged(nonSpecificSignalSubstraction);
        }

		protected void histogramControl1_BisulfitePeaksChanged(bool[] bisulfiteControls)
		{
            // Flags are accepted only one per dispensation, e.g. order "ACGT" needs exactly 4;
            // otherwise the histogram is redrawn and the change is dropped.
            if (!string.IsNullOrEmpty(_controller.DispensationOrder) &&
                _controller.DispensationOrder.Length == bisulfiteControls.Length &&
                _cpGEntryController != null)
            {
                _cpGEntryController.BisulfiteTreatmentControls = bisulfiteControls;
            }
            else
            {
                RefreshHistogramHandler();
            }
		}
		#endregion // Event Handlers 

		#region PSQ96
		private void rtbSequenceBeforeBisulfiteTreatment_TextChanged(object sender, EventArgs e)
		{
			// Stop then Start restarts the full 500 ms interval, so continued typing keeps
			// postponing the update.
			TimerSequenceBeforeBisulfiteTreatment.Stop();
			TimerSequenceBeforeBisulfiteTreatment.Start();
		}

		private void TimerSequenceBeforeBisulfiteTreatment_Tick(object sender, EventArgs e)
		{
			if (_cpGEntryController != null)
			{
				// Suppresses text-changed handling during the push and stops the timer, so it
				// fires once per pause.
				_SequenceBeforeBisulfiteTreatmentUCtrl.TurnOnTextChangedEventHandler(false);
				TimerSequenceBeforeBisulfiteTreatment.Stop();
				
				try
				{
					// The setter may throw InvalidSequenceException; on success the error marker
					// is cleared, on failure the errors are shown and the text is kept.
					_cpGEntryController.SequenceBeforeBisulfiteTreatment = _SequenceBeforeBisulfiteTreatmentUCtrl.TextBox.Text;
					errorProviderSequenceBeforeBisulfiteTreatment.Clear();
				}
				catch (InvalidSequenceException errors)
				{
					DisplayErrors(_SequenceBeforeBisulfiteTreatmentUCtrl.TextBox, errorProviderSequenceBeforeBisulfiteTreatment, errors.SequenceErrors, errors.Message);
				}
				finally
				{
					_SequenceBeforeBisulfiteTreatmentUCtrl.TurnOnTextChangedEventHandler(true);
				}
			}
		}

		/// <summary>
		/// Sets SequenceBeforeBisulfiteTreatment to the controller from textbox text
		/// </summary>
		public void SetSequenceBeforeBisulfiteTreamentToController()
		{
			if (_controller != null)
			{
				// Pushes at once, without the timer; the direct cast requires _controller to be a
				// CpGEntryController.
				CpGEntryController cpGController = (CpGEntryController)_controller;
				cpGController.SequenceBeforeBisulfiteTreatment = _SequenceBeforeBisulfiteTreatmentUCtrl.TextBox.Text;
			}
		}

		/// <summary>
		/// Sets S2A to the controller from textbox text
		/// </summary>
		public void SetS2A()
		{
			if (_controller != null)
			{
				CpGEntryController cpGController = (CpGEntryController)_controller;

				// Assigns the text directly, without the validation and colouring done in
				// ValidateAndSetS2A.
				cpGController.S2A = _SequenceToAnalyzeUctrl.TextBox.Text;
			}
		}

		protected override void PerformApplicationSpecificUpdates()
		{
			if (_controller != null)
			{
				CpGEntryController cpgController = (CpGEntryController)_controller;
				// Goes through the property, so the text-changed handler is suppressed and the
				// timer isn't restarted by this load.
				SequenceBeforeBisulfiteTreatment = cpgController.SequenceBeforeBisulfiteTreatment;
			}
		}

		/// <summary>
		/// Sequence before bisulfite treatment sequence
		/// </summary>
		public string SequenceBeforeBisulfiteTreatment
		{
			get
			{
				return _SequenceBeforeBisulfiteTreatmentUCtrl.TextBox.Text;
			}
			set
			{
				// Suppression keeps programmatic assignments from starting the debounce timer.
				_SequenceBeforeBisulfiteTreatmentUCtrl.TurnOnTextChangedEventHandler(false);
				_SequenceBeforeBisulfiteTreatmentUCtrl.TextBox.Text = value;
				_SequenceBeforeBisulfiteTreatmentUCtrl.TurnOnTextChangedEventHandler(true);
			}
		}

		private void variablePositionsControl1_SizeChanged(object sender, EventArgs e)
		{
			// A size change of the positions list asks the controller to update the child form's
			// scrollbar.
			if (_cpGEntryController != null)
				_cpGEntryController.NotifyUpdateChildFormScrollbar();
		}

		private void cpGHistogramView1_CaretIndexChangedEvent(object sender, EventArgs e)
		{
			// Copies the histogram caret, then runs the dispensation-order caret handler as though
			// the caret had moved there, which passes it on to the other views.
			_DispensationOrderUCtrl.CaretIndex = cpGHistogramView1.CpGHistogram.CaretIndex;
			_DispensationOrderUCtrl.Refresh();
			DispOrderCaretIndexChanged(_DispensationOrderUCtrl, EventArgs.Empty);
		}

		protected override void SequenceToAnalyzeCaretIndexChanged(object sender, EventArgs e)
		{
			base.SequenceToAnalyzeCaretIndexChanged(sender, e);

			// After the base handler, the before-bisulfite caret copies the S2A caret, because the
			// two sequences share positions.
			_SequenceBeforeBisulfiteTreatmentUCtrl.CaretIndex = _SequenceToAnalyzeUctrl.CaretIndex;
			_SequenceBeforeBisulfiteTreatmentUCtrl.Refresh();
		}

		protected override void DispOrderCaretIndexChanged(object sender, EventArgs e)
		{
			base.DispOrderCaretIndexChanged(sender, e);

			// Copies the S2A caret as set once the base handler has run.
			_SequenceBeforeBisulfiteTreatmentUCtrl.CaretIndex = _SequenceToAnalyzeUctrl.CaretIndex;
			_SequenceBeforeBisulfiteTreatmentUCtrl.Refresh();
		}

		protected void SequenceBeforeBisulfiteTreatmentCaretIndexChanged(object sender, EventArgs e)
		{
			// Requires both the sequence to analyze and the dispensation order to be non-empty.
			if (!string.IsNullOrEmpty(_SequenceToAnalyzeUctrl.TextBox.Text) && !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text) )
			{
				int caretPos = _SequenceBeforeBisulfiteTreatmentUCtrl.CaretIndex;
				
				ValuePair<int, int> dispOrderPos = _controller.MapS2AStretchToDispOrder(_SequenceBeforeBisulfiteTreatmentUCtrl.CaretIndex, 1);

				// When a position maps to dispensation 0, earlier positions are tried one by one;
				// e.g. caret 5 maps to 0, so 4, 3 and so on follow until one is non-zero or
				// position 0 has been tried.
				--caretPos;
				while ( dispOrderPos.Value1 == 0 && caretPos >= 0 )
				{
					dispOrderPos = _controller.MapS2AStretchToDispOrder(caretPos--, 1);
				}
				_DispensationOrderUCtrl.CaretIndex = dispOrderPos.Value1;
				UpdateCaretPositionInHistogram(_DispensationOrderUCtrl.CaretIndex);

				// The S2A caret takes the before-bisulfite caret unchanged, keeping both boxes at
				// the same position.
				_SequenceToAnalyzeUctrl.CaretIndex = _SequenceBeforeBisulfiteTreatmentUCtrl.CaretIndex;
				_DispensationOrderUCtrl.Refresh();
				_SequenceToAnalyzeUctrl.Refresh();
			}
		}

		protected override void UpdateCaretPositionInHistogram(int dispIndex)
		{
			// Update Histogram margin and DispOrder selction
			UpdateHistogramMargin();

			cpGHistogramView1.Histogram.SetCaretDispOrderindex(dispIndex);
			cpGHistogramView1.Histogram.Refresh();
		}

		// the interval choose the largest one : 
		// 0) < 2, margin = 500
		// 1) < 6, margin = 180
		// 2) else if < 13, margin = 60
		// 3) else margin = 30
		private void UpdateHistogramMargin()
		{
			// A null DispMoments leaves the margin unchanged; e.g. 5 moments give 180 and exactly
			// 13 give 30.
			if (cpGHistogramView1.Histogram.XAxis.DispMoments != null &&
				cpGHistogramView1.Histogram.XAxis.DispMoments.Count < 2)
			{
				this.cpGHistogramView1.Histogram.XAxis.EndMargin = 500;
			}
			else if (cpGHistogramView1.Histogram.XAxis.DispMoments != null &&
				cpGHistogramView1.Histogram.XAxis.DispMoments.Count < 6)
			{
				this.cpGHistogramView1.Histogram.XAxis.EndMargin = 180;
			}
			else if (cpGHistogramView1.Histogram.XAxis.DispMoments != null &&
				cpGHistogramView1.Histogram.XAxis.DispMoments.Count < 13)
			{
				this.cpGHistogramView1.Histogram.XAxis.EndMargin = 60;
			}
			else if (cpGHistogramView1.Histogram.XAxis.DispMoments != null)
			{
				this.cpGHistogramView1.Histogram.XAxis.EndMargin = 30;
			}
		}

		public override void UpdatesNumericUpDownIfEmpty()
		{
			// Delegates to the parameter control.
			analysisParameterControl1.UpdatesNumericUpDown();
		}

		public override void HandleEditPeakHeightIfNeeded()
		{
			// Delegates to the histogram inside the view.
			cpGHistogramView1.Histogram.HandleEditPeakHeightIfNeeded();
		}
		#endregion
    }
}

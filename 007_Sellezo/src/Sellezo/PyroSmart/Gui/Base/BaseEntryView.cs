/*
 * A WinForms user control for editing an assay entry. It shows a name label, a sequence-to-analyze
 * box, a dispensation-order box, a note, a histogram area and two tabs, and it is bound to an
 * IEntryController. Typing in the sequence box restarts a 500 ms timer; the tick validates the
 * text, pushes it to the controller, then revalidates the dispensation order and refreshes the
 * parameters and histogram. Dispensation-order edits go to the controller at once and restart a
 * second 500 ms timer that refreshes the histogram. UpdateFromController pulls every value back
 * with _loadingFromController set, so the change handlers do not write the same values back.
 * Selections and carets in the two boxes are linked through the controller's map methods, and
 * subclasses fill in the empty virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    public class BaseEntryView : BaseEntryViewInterface
    {
        #region Inner types

        /// <summary>
        /// Only analysis has its own branch in the Mode setter; setup and locked both take its
        /// default branch.
        /// </summary>
        public enum EntryViewMode
        {
            setup,
            analysis,
            locked
        }

        #endregion

        #region Fields

        /// <summary>
        /// Owns the image lists, timers and tooltip created in InitializeComponent, and Dispose
        /// releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.Button btGenDispOrder;
        protected PyroTextBox tbNote;
        protected System.Windows.Forms.Label labelName;
        protected System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.Timer parseS2ATimer;
        protected System.Windows.Forms.HelpProvider helpProvider1;
        protected System.Windows.Forms.Label lblName;
        protected System.Windows.Forms.GroupBox groupBoxS2A;
        protected System.Windows.Forms.GroupBox grbDispOrder;
        protected System.Windows.Forms.GroupBox gbHistogram;
        protected System.Windows.Forms.GroupBox NoteBox;
        protected System.Windows.Forms.Timer UpdateHistogramTimer;
        protected PyroSmartErrorProvider errorProviderS2A;
        protected PyroSmartErrorProvider errorProviderDispOrder;
        protected System.Windows.Forms.Label lbLocked;
        protected System.Windows.Forms.ImageList imageList2;
        protected MarkCaretTextBox _SequenceToAnalyzeUctrl;
        protected System.Windows.Forms.ToolTip toolTip;
        protected MarkCaretTextBox _DispensationOrderUCtrl;

        /// <summary>
        /// Text colour that DisplayErrors gives to each invalid area of a box.
        /// </summary>
        protected Color _errorColor = Color.Red;
        protected Color _warningColor = Color.Green;
        /// <summary>
        /// Background colour for the stretch of one box that is mapped from the selection in the
        /// other box.
        /// </summary>
        protected Color _selectionColor = Color.FromArgb(178, 180, 191);
        protected bool _hasBeenEditedAfterRunning;
        /// <summary>
        /// While true, the name, note and sequence change handlers do not write back to the
        /// controller. UpdateFromController sets it for the whole reload.
        /// </summary>
        protected bool _loadingFromController;
        /// <summary>
        /// Backing field for Mode; assign through the property so the controls are updated as well.
        /// </summary>
        protected EntryViewMode _mode;
        /// <summary>
        /// Set by SetController. Most methods use it without a null check, so SetController must
        /// run before the user edits anything or a timer fires.
        /// </summary>
        protected IEntryController _controller;

        #endregion

        #region Constructors

        /// <summary>
        /// The designer controls must exist before the handlers below are attached, so
        /// InitializeComponent runs first.
        /// </summary>
        public BaseEntryView()
        {
            InitializeComponent();
            // override text box for dispensationOrder 	
            _DispensationOrderUCtrl.TextBox.InputFilter = "[ACGT]";

            // Register all events

            _SequenceToAnalyzeUctrl.TextChangedEvent          += new EventHandler(rtbSequenceToAnalyze_TextChanged);
            _SequenceToAnalyzeUctrl.SelectionChangedEvent     += new EventHandler(rtbSequenceToAnalyze_SelectionChanged);
            _SequenceToAnalyzeUctrl.CaretIndexChangedEvent    += new EventHandler(SequenceToAnalyzeCaretIndexChanged);
            _DispensationOrderUCtrl.TextChangedEvent          += new EventHandler(tbDispOrder_TextChanged);
            _DispensationOrderUCtrl.SelectionChangedEvent     += new EventHandler(tbDispOrder_SelectionChanged);
            // Both boxes report text, selection and caret changes. The selection and caret
            // handlers mirror each change onto the other box, so the two boxes stay linked
            // position by position.
            _DispensationOrderUCtrl.CaretIndexChangedEvent    += DispOrderCaretIndexChanged;
            

        }

        #endregion

        #region Methods

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Both timers tick after 500 ms, the sequence box accepts at most 400
        /// characters, and the polymorphism limit used by HandleToManyPolysInS2A is set to 100
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseEntryView));
            this.lbLocked = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxS2A = new System.Windows.Forms.GroupBox();
            this._SequenceToAnalyzeUctrl = new Sellezo.PyroSmart.Gui.Utils.MarkCaretTextBox();
            this.errorProviderS2A = new Sellezo.PyroSmart.Gui.Utils.PyroSmartErrorProvider();
            this.btGenDispOrder = new System.Windows.Forms.Button();
            this.grbDispOrder = new System.Windows.Forms.GroupBox();
            this._DispensationOrderUCtrl = new Sellezo.PyroSmart.Gui.Utils.MarkCaretTextBox();
            this.errorProviderDispOrder = new Sellezo.PyroSmart.Gui.Utils.PyroSmartErrorProvider();
            this.gbHistogram = new System.Windows.Forms.GroupBox();
            this.labelName = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.parseS2ATimer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.NoteBox = new System.Windows.Forms.GroupBox();
            this.tbNote = new Sellezo.PyroSmart.Gui.Utils.PyroTextBox();
            this.UpdateHistogramTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxS2A.SuspendLayout();
            this.grbDispOrder.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.NoteBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbLocked
            // 
            this.lbLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLocked.ImageIndex = 0;
            this.lbLocked.ImageList = this.imageList2;
            this.lbLocked.Location = new System.Drawing.Point(576, 3);
            this.lbLocked.Name = "lbLocked";
            this.lbLocked.Size = new System.Drawing.Size(33, 33);
            this.lbLocked.TabIndex = 13;
            this.toolTip.SetToolTip(this.lbLocked, "Lock Assay, blocks editing of analysis result.");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "lock-32x32.bmp");
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblName.Location = new System.Drawing.Point(10, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(75, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Assay Name: ";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "Information.bmp");
            // 
            // groupBoxS2A
            // 
            this.groupBoxS2A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxS2A.Controls.Add(this._SequenceToAnalyzeUctrl);
            this.groupBoxS2A.Controls.Add(this.errorProviderS2A);
            this.groupBoxS2A.Controls.Add(this.btGenDispOrder);
            this.groupBoxS2A.Location = new System.Drawing.Point(6, 31);
            this.groupBoxS2A.Name = "groupBoxS2A";
            this.groupBoxS2A.Size = new System.Drawing.Size(603, 90);
            this.groupBoxS2A.TabIndex = 0;
            this.groupBoxS2A.TabStop = false;
            this.groupBoxS2A.Text = "Sequence to Analyze ";
            // 
            // _SequenceToAnalyzeUctrl
            // 
            this._SequenceToAnalyzeUctrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._SequenceToAnalyzeUctrl.CaretIndex = -1;
            this._SequenceToAnalyzeUctrl.Location = new System.Drawing.Point(7, 19);
            this._SequenceToAnalyzeUctrl.MaxLength = 400;
            this._SequenceToAnalyzeUctrl.Name = "_SequenceToAnalyzeUctrl";
            this._SequenceToAnalyzeUctrl.ShowMarker = true;
            this._SequenceToAnalyzeUctrl.Size = new System.Drawing.Size(572, 36);
            this._SequenceToAnalyzeUctrl.TabIndex = 4;
            // 
            // errorProviderS2A
            // 
            this.errorProviderS2A.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.errorProviderS2A.Location = new System.Drawing.Point(582, 20);
            this.errorProviderS2A.MaximumSize = new System.Drawing.Size(16, 16);
            this.errorProviderS2A.MinimumSize = new System.Drawing.Size(16, 16);
            this.errorProviderS2A.Name = "errorProviderS2A";
            this.errorProviderS2A.Size = new System.Drawing.Size(16, 16);
            this.errorProviderS2A.TabIndex = 2;
            this.errorProviderS2A.Visible = false;
            // 
            // btGenDispOrder
            // 
            this.btGenDispOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btGenDispOrder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btGenDispOrder.Location = new System.Drawing.Point(415, 57);
            this.btGenDispOrder.Name = "btGenDispOrder";
            this.btGenDispOrder.Size = new System.Drawing.Size(164, 25);
            this.btGenDispOrder.TabIndex = 3;
            this.btGenDispOrder.Text = "Generate Dispensation Order ";
            this.btGenDispOrder.Click += new System.EventHandler(this.btGenDispOrder_Click);
            // 
            // grbDispOrder
            // 
            this.grbDispOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbDispOrder.Controls.Add(this._DispensationOrderUCtrl);
            this.grbDispOrder.Controls.Add(this.errorProviderDispOrder);
            this.grbDispOrder.Location = new System.Drawing.Point(6, 136);
            this.grbDispOrder.Name = "grbDispOrder";
            this.grbDispOrder.Size = new System.Drawing.Size(603, 66);
            this.grbDispOrder.TabIndex = 4;
            this.grbDispOrder.TabStop = false;
            this.grbDispOrder.Text = "Dispensation Order ";
            // 
            // _DispensationOrderUCtrl
            // 
            this._DispensationOrderUCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DispensationOrderUCtrl.CaretIndex = -1;
            this._DispensationOrderUCtrl.Location = new System.Drawing.Point(10, 19);
            this._DispensationOrderUCtrl.MaxLength = 2147483647;
            this._DispensationOrderUCtrl.Name = "_DispensationOrderUCtrl";
            this._DispensationOrderUCtrl.ShowMarker = true;
            this._DispensationOrderUCtrl.Size = new System.Drawing.Size(565, 39);
            this._DispensationOrderUCtrl.TabIndex = 7;
            // 
            // errorProviderDispOrder
            // 
            this.errorProviderDispOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.errorProviderDispOrder.Location = new System.Drawing.Point(581, 27);
            this.errorProviderDispOrder.MaximumSize = new System.Drawing.Size(16, 16);
            this.errorProviderDispOrder.MinimumSize = new System.Drawing.Size(16, 16);
            this.errorProviderDispOrder.Name = "errorProviderDispOrder";
            this.errorProviderDispOrder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.errorProviderDispOrder.Size = new System.Drawing.Size(16, 16);
            this.errorProviderDispOrder.TabIndex = 6;
            this.errorProviderDispOrder.Visible = false;
            // 
            // gbHistogram
            // 
            this.gbHistogram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHistogram.Location = new System.Drawing.Point(6, 216);
            this.gbHistogram.Name = "gbHistogram";
            this.gbHistogram.Size = new System.Drawing.Size(603, 178);
            this.gbHistogram.TabIndex = 7;
            this.gbHistogram.TabStop = false;
            this.gbHistogram.Text = "Histogram ";
            // 
            // labelName
            // 
            this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelName.Location = new System.Drawing.Point(80, 6);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(0, 13);
            this.labelName.TabIndex = 10;
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelName.TextChanged += new System.EventHandler(this.labelName_TextChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(6, 453);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(603, 732);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.helpProvider1.SetHelpKeyword(this.tabPage1, "1001");
            this.helpProvider1.SetHelpNavigator(this.tabPage1, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPage1, "PyroMark Q-24");
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPage1, false);
            this.tabPage1.Size = new System.Drawing.Size(595, 706);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Variable Positions ";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.helpProvider1.SetHelpKeyword(this.tabPage2, "1001");
            this.helpProvider1.SetHelpNavigator(this.tabPage2, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPage2, "PyroMark Q24");
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPage2, false);
            this.tabPage2.Size = new System.Drawing.Size(595, 706);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Analysis Parameters";
            // 
            // parseS2ATimer
            // 
            this.parseS2ATimer.Interval = 500;
            this.parseS2ATimer.Tick += new System.EventHandler(this.parseS2ATimer_Tick);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // NoteBox
            // 
            this.NoteBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NoteBox.Controls.Add(this.tbNote);
            this.NoteBox.Location = new System.Drawing.Point(6, 400);
            this.NoteBox.Name = "NoteBox";
            this.helpProvider1.SetShowHelp(this.NoteBox, false);
            this.NoteBox.Size = new System.Drawing.Size(603, 47);
            this.NoteBox.TabIndex = 10;
            this.NoteBox.TabStop = false;
            this.NoteBox.Text = "Assay Note";
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbNote.InputFilter = null;
            this.tbNote.Location = new System.Drawing.Point(6, 19);
            this.tbNote.Name = "tbNote";
            this.tbNote.NoReturn = false;
            this.helpProvider1.SetShowHelp(this.tbNote, false);
            this.tbNote.Size = new System.Drawing.Size(571, 20);
            this.tbNote.TabIndex = 11;
            this.tbNote.Text = "";
            this.tbNote.TextChanged += new System.EventHandler(this.tbNote_TextChanged);
            // 
            // UpdateHistogramTimer
            // 
            this.UpdateHistogramTimer.Interval = 500;
            this.UpdateHistogramTimer.Tick += new System.EventHandler(this.UpdateHistogramTimer_Tick);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // BaseEntryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbLocked);
            this.Controls.Add(this.NoteBox);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.gbHistogram);
            this.Controls.Add(this.grbDispOrder);
            this.Controls.Add(this.groupBoxS2A);
            this.Controls.Add(this.lblName);
            this.helpProvider1.SetHelpKeyword(this, "1001");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.MaxNrOfPolymorphismsInS2A = 100;
            this.Name = "BaseEntryView";
            this.helpProvider1.SetShowHelp(this, false);
            this.Size = new System.Drawing.Size(628, 1200);
            this.groupBoxS2A.ResumeLayout(false);
            this.grbDispOrder.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.NoteBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting the mode reapplies the read-only and visibility state of the dispensation box,
        /// the generate button and the note, so assigning the current value again refreshes the
        /// controls.
        /// </summary>
        public override EntryViewMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;

                switch (Mode)
                {
                    // Analysis mode freezes the dispensation order and the note, hides the
                    // generate button and turns off selectable dispensations. The sequence box is
                    // not changed by this setter.
                    case EntryViewMode.analysis:
                        {
                            _DispensationOrderUCtrl.TextBox.ReadOnly = true;
                            this.btGenDispOrder.Visible = false;
                            this.tbNote.ReadOnly = true;
                            this.tbNote.BackColor = System.Drawing.SystemColors.Control;
                            this.EnableSelectableDispensations = false;
                            
                            break;
                        }
                    // setup and locked both land here and make every editable control usable
                    // again. Lock state is shown separately by LockParameters.
                    default:
                        {
                            _DispensationOrderUCtrl.TextBox.ReadOnly = false;
                            this.btGenDispOrder.Visible = true;
                            this.tbNote.Enabled = true;
                            this.tbNote.ReadOnly = false;
                            this.tbNote.BackColor = System.Drawing.SystemColors.Window;
                            this.EnableSelectableDispensations = true;
                            break;
                        }
                }                
            }
        }

        /// <summary>
        /// Any cell edit in the analysis parameters marks the controller dirty. Nothing happens
        /// before a controller is attached.
        /// </summary>
        protected void analysisParameterControl1_cellTextChangedEvent()
        {
            if (_controller != null)
            {
                _controller.Dirty = true;
            }
        }

        /// <summary>
        /// Stores the controller and loads the view from it. UpdateFromController also sets and
        /// clears the loading flag itself, so the flag is false once this returns.
        /// </summary>
        public override void SetController(IEntryController controller)
        {
            _controller = controller;
            _loadingFromController = true;

            UpdateFromController();

            _loadingFromController = false;
        }

        /// <summary>
        /// Reload order matters. The texts are set first through setters that mute their handlers.
        /// The lock state and histogram come next. Then both carets are reset to -1 and their
        /// handlers run so the linked carets are recomputed. Last comes validation, which colours
        /// errors and writes the texts back to the controller.
        /// </summary>
        public void UpdateFromController()
        {
            _loadingFromController = true;
            Title = _controller.Name;
            Note = _controller.Note;
            S2A = _controller.S2A;
            DispOrder = _controller.DispensationOrder;
            this.LockParameters(_controller.Locked);
            this.RefreshHistogramHandler();
            // A caret index of -1 means no caret, so both markers are cleared before the caret
            // handlers recompute the links.
            _DispensationOrderUCtrl.CaretIndex = -1;
            _SequenceToAnalyzeUctrl.CaretIndex = -1;
            SequenceToAnalyzeCaretIndexChanged(null,null);
            DispOrderCaretIndexChanged(null, null);
            // The sequence is validated before the dispensation order, because the sequence setter
            // on the controller can reset setup values that the order check depends on.
            ValidateAndSetS2A();
            ValidateAndSetDispOrder();
            PerformApplicationSpecificUpdates();
            // The generate button is only switched on here, never off, so it keeps whatever state
            // LockParameters and validation gave it when the sequence is empty or the mode is
            // analysis.
            if (!(string.IsNullOrEmpty(this.S2A))
                && this.Mode != EntryViewMode.analysis)
            {
                this.btGenDispOrder.Enabled = true;
            }
            this.UpdateAnalysisParameters();

            _loadingFromController = false;
        }
        
        public override IEntryController GetController()
        {
            return _controller;
        }

        /// <summary>
        /// Refreshes the polymorphism control first, then the parameter control. Both are empty
        /// hooks here for subclasses to fill.
        /// </summary>
        protected virtual void UpdateAnalysisParameters()
        {
            UpdatePolymorphismControl();
            UpdateAnalysisParameterControl();
        }

        protected virtual void UpdateAnalysisParameterControl()
        {

        }

        protected virtual void UpdatePolymorphismControl()
        {
            
        }

        protected virtual void PerformApplicationSpecificUpdates()
        {

        }

        /// <summary>
        /// When locked, all inputs and the generate button are disabled and the lock icon is shown
        /// with its tooltip. When unlocked, they are enabled again regardless of Mode, so callers
        /// that need the analysis state should reapply Mode afterwards.
        /// </summary>
        public override void LockParameters(bool locked)
        {
			if (locked)
            {
                lbLocked.ImageIndex = 0;
				lbLocked.Visible = true;
                toolTip.SetToolTip(this.lbLocked, Sellezo.PyroSmart.Gui.Base.Properties.Resources.AssayLocked);

                _SequenceToAnalyzeUctrl.Enabled = false;
				_DispensationOrderUCtrl.Enabled = false;
                tbNote.Enabled = false;
                btGenDispOrder.Enabled = false;
			} 
            else
			{
				_SequenceToAnalyzeUctrl.Enabled = true;
				_DispensationOrderUCtrl.Enabled = true;
                tbNote.Enabled = true;
                btGenDispOrder.Enabled = true;
                lbLocked.Visible = false;
            }
		}

        /// <summary>
        /// Asks the controller for the allowed normalization, quality, nonspecific-subtraction,
        /// blank-check and blank-fail dispensations, but only when both the dispensation order and
        /// the sequence are non-empty.
        /// </summary>
        public void UpdateDispensationOrderControl()
        {
            if (!string.IsNullOrEmpty(_controller.DispensationOrder)
               && !string.IsNullOrEmpty(_controller.S2A))
            {
                _controller.AllowedNormalizationPeaks();
                _controller.AllowedQualityPeaks();
                _controller.AllowedNonSpecificSignalSubtractionDispensations();
                _controller.AllowedBlankCheckDispensations();
                _controller.AllowedBlankFailDispensations();
            }  
        }

        /// <summary>
        /// Setting the title raises labelName_TextChanged, which copies the name into the
        /// controller unless a controller load is in progress.
        /// </summary>
        public override string Title
        {
            get { return labelName.Text; }
            set { labelName.Text = value; }
        }

        public override string Note
        {
            get { return tbNote.Text; }
            // The TextChanged handler is detached during the assignment, so setting the note from
            // code never writes it back to the controller.
            set
            {
                tbNote.TextChanged -= new EventHandler(tbNote_TextChanged);
                tbNote.Text = value;
                tbNote.TextChanged += new EventHandler(tbNote_TextChanged);
            }
        }

        public override string DispOrder
        {
            get { return this._DispensationOrderUCtrl.TextBox.Text; }

            // Events of the control are muted while the text is replaced, so a programmatic set
            // does not trigger the dispensation-order change, selection and caret handlers.
            set
            {
                _DispensationOrderUCtrl.TurnOnEventHandler(false);
                this._DispensationOrderUCtrl.TextBox.Text = value;
                _DispensationOrderUCtrl.TurnOnEventHandler(true);
            }
        }

        public override string S2A
        {
            get { return this._SequenceToAnalyzeUctrl.TextBox.Text; }

            // Same muting as DispOrder. Without it, a programmatic set would restart the parse
            // timer and validate the text again.
            set
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);
                this._SequenceToAnalyzeUctrl.TextBox.Text = value;
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
            }
        }

        /// <summary>
        /// Stores the flag, then reassigns Mode to itself so the setter runs again and the control
        /// states are reapplied.
        /// </summary>
        public override void ThisSetupHasBeenEditedSinceRunning(bool value)
        {
            _hasBeenEditedAfterRunning = value;
            this.Mode = this.Mode;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Copies the label text into the controller as the assay name. Any exception from the
        /// controller is shown in an error dialog instead of escaping the event.
        /// </summary>
        private void labelName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_loadingFromController)
                {
                    _controller.Name = labelName.Text;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when setting assay name.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        
        private void tbNote_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_loadingFromController)
                {
                    _controller.Note = tbNote.Text;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when changing notes.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The diff index is computed and the default-values check and message run before the
        /// loading test, so they run even during a controller load. The text is passed on only when
        /// it really differs from the controller's value.
        /// </summary>
        protected void tbDispOrder_TextChanged(object Sender, EventArgs e)
        {
            try
            {
                // Position of the first edited dispensation. For example, "ACGT" typed over "ACTT"
                // gives 2, and the controller is asked whether parameters from that position on
                // are still at their defaults.
                int changeIndex =
                    GetDiffIndex(_DispensationOrderUCtrl.TextBox.Text, _controller.DispensationOrder);
                if (!_controller.HasTheDispensationOrderDefaultValues(changeIndex))
                {
                    PyroSmartMessageBox.Show(FormattedMessages.AS_NonDefaultDispOrderParametersWillBeReset(changeIndex),
                                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (!_loadingFromController && (_DispensationOrderUCtrl.TextBox.Text != _controller.DispensationOrder))
                {
                    HandleDispOrderTextChanged();                    
                }                                
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when changing dispensation order.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the first index where the two strings differ. If one string is a prefix of the
        /// other, it returns the last index of the longer one. For example, "ACG" against "ACGTA"
        /// gives 4, two equal strings of length 4 give 3, and two empty strings give -1.
        /// </summary>
        private static int GetDiffIndex(string dispOrder1, string dispOrder2)
        {
            int index = 0;
            while (index < Math.Min(dispOrder1.Length, dispOrder2.Length))
            {
                if (dispOrder1[index] == dispOrder2[index])
                    ++index;
                else
                    return index;
            }
            return Math.Max(dispOrder1.Length, dispOrder2.Length) - 1;
        }

        /// <summary>
        /// Writes the new order into the controller. After a successful validation of a non-empty
        /// text, it restarts the histogram timer, so a burst of keystrokes gives a single refresh
        /// 500 ms after the last one.
        /// </summary>
        private void HandleDispOrderTextChanged()
        {
            if (ValidateAndSetDispOrder() 
                && _controller != null
                && !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text))
            {
                // Stopping before starting resets the countdown; Start alone on a running timer
                // would not.
                UpdateHistogramTimer.Stop();
                UpdateHistogramTimer.Start();
            }       
        }

        /// <summary>
        /// Pushes the box text into the controller, except when both are empty. It then clears any
        /// error colouring and the error icon. A failure from the controller is shown in a dialog
        /// and the method returns false. The caller's selection and event state are always restored
        /// in finally.
        /// </summary>
        protected virtual bool ValidateAndSetDispOrder()
        {
            int start = _DispensationOrderUCtrl.TextBox.SelectionStart;
            int length = _DispensationOrderUCtrl.TextBox.SelectionLength;
            _DispensationOrderUCtrl.TextBox.SuspendLayout();

            try
            {
                _DispensationOrderUCtrl.TurnOnEventHandler(false);

                // Skipping the write when both sides are empty keeps the controller's empty value,
                // which may be null, as it was.
                if (!(string.IsNullOrEmpty(_controller.DispensationOrder) &&
                    string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text)))
                {
                        _controller.DispensationOrder = this._DispensationOrderUCtrl.TextBox.Text;
                }

                // The whole text is selected to reset its colour to ForeColor, which removes red
                // marks left by earlier validation errors. The original selection is put back in
                // finally.
                _DispensationOrderUCtrl.TextBox.SelectAll();
                _DispensationOrderUCtrl.TextBox.SelectionColor = this.ForeColor;
                this.errorProviderDispOrder.Clear();
                return true;
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(
                    "An error occured when validating dispensation order.",
                    ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                _DispensationOrderUCtrl.TextBox.SelectionStart = start;
                _DispensationOrderUCtrl.TextBox.SelectionLength = length;
                _DispensationOrderUCtrl.TextBox.ResumeLayout();
                _DispensationOrderUCtrl.TurnOnEventHandler(true);
            }
        }

        /// <summary>
        /// Generates a dispensation order from the current sequence. Text-change events of the
        /// dispensation box are muted so that loading the generated order does not count as a user
        /// edit.
        /// </summary>
        private void btGenDispOrder_Click(object sender, EventArgs e)
        {
            try
            {
                _DispensationOrderUCtrl.TurnOnTextChangedEventHandler(false);
                // A pending sequence parse is cancelled, because the sequence is validated and
                // committed right below before generation.
                parseS2ATimer.Stop();
                this.Cursor = Cursors.WaitCursor;
                HandleSequenceToAnalyzeChanged();
                // Generation must follow the commit of the sequence, otherwise the controller
                // would generate from the previous sequence.
                _controller.GenerateDispOrder();
                UpdateFromController();
                SequenceToAnalyzeCaretIndexChanged(null, null);
                _SequenceToAnalyzeUctrl.UpdateCaretPosition();
            }
            catch(DispensationOrderException dispException)
            {
                errorProviderDispOrder.SetError(dispException.Message);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when generating dispensation order.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _DispensationOrderUCtrl.TurnOnTextChangedEventHandler(true);
            }
        }

        /// <summary>
        /// Each keystroke clears the error colouring and restarts the 500 ms parse timer, so
        /// validation runs once, after typing pauses.
        /// </summary>
        protected void rtbSequenceToAnalyze_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_loadingFromController)
                {
                    this.ClearS2ATextColor();
                    parseS2ATimer.Stop();
                    parseS2ATimer.Start();
                }                
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when setting sequence to analyze.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wraps SetHistogram and turns plot-control failures into a warning with an OK button
        /// only. Any other exception is shown as an error.
        /// </summary>
        protected void RefreshHistogramHandler()
        {
            try
            {
                this.SetHistogram();
            }
            catch (PyroPlotControlException ppcx)
            {
                HandledExceptionManager.HandleException("An error occured when refreshing histogram.",
                    ApplicationInfo.ProductName, ppcx, MessageBoxIcon.Warning, ErrorDialogButtons.OK_only);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when refreshing histogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike RefreshHistogramHandler, exceptions from SetHistogram are not caught here and
        /// reach the caller.
        /// </summary>
        public override void Refresh()
        {
            this.SetHistogram();            
            base.Refresh();
        }

        protected virtual void SetHistogram()
        {
            
        }
        
        #endregion
               
        #region Help methods

        /// <summary>
        /// Validates the sequence box and commits it to the controller. If the text changed and the
        /// setup is not at its defaults, the user is told that the parameters will be reset first.
        /// An InvalidSequenceException, from the controller or from parsing, colours the bad areas
        /// red and returns false. Other exceptions propagate after the selection is restored.
        /// </summary>
        protected virtual bool ValidateAndSetS2A()
        {
            int start = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
            int length = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;
            _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();

            try
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);

                _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                _SequenceToAnalyzeUctrl.TextBox.SelectionColor = this.ForeColor;
                // The controller is updated only on a real change, so revalidating an unchanged
                // sequence neither shows the reset message nor resets anything.
                if (_controller.S2A != _SequenceToAnalyzeUctrl.TextBox.Text)
                {
                    if (!_controller.HasTheAnalysisSetupDefaultValues())
                    {
                        PyroSmartMessageBox.Show(LocalizedUserMessages.AS_S2AChangedParametersWillbeReset, ApplicationInfo.ProductName,
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    _controller.S2A =
                        _SequenceToAnalyzeUctrl.TextBox.Text;
                }

                this.errorProviderS2A.Clear();
                this.errorProviderDispOrder.Clear();
                // Parsing the text again yields the subsequences that HandleToManyPolysInS2A
                // counts.
                Sequence seq = new Sequence(_SequenceToAnalyzeUctrl.TextBox.Text);

                HandleToManyPolysInS2A(seq);
                
                return true;

            }
            catch (InvalidSequenceException isx)
            {
                DisplayErrors(_SequenceToAnalyzeUctrl.TextBox, errorProviderS2A, isx.SequenceErrors, isx.Message);
                return false;
            }
            finally
            {
                _SequenceToAnalyzeUctrl.TextBox.SelectionStart  = start;
                _SequenceToAnalyzeUctrl.TextBox.SelectionLength = length;
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
            }
        }
        /// <summary>
        /// Keeps every subsequence up to the limit of polymorphisms and drops the first
        /// polymorphism past the limit and everything after it. With a limit of 2 and parts A, P1,
        /// B, P2, C, P3, D, the result is A, P1, B, P2, C. Only when this shortens the sequence are
        /// the box text and the controller replaced.
        /// </summary>
        protected virtual void HandleToManyPolysInS2A(Sequence seq)
        {
            Sequence acceptedS2A = new Sequence();
            int nr = 0;
            foreach (var subseq in seq.SubSequences)
            {
                if (subseq is Polymorphism)
                {
                    if (nr >= MaxNrOfPolymorphismsInS2A)
                        break;
                    nr++;
                }
                acceptedS2A.Add(subseq);
            }
            if (acceptedS2A.Length != seq.Length)
            {
                _SequenceToAnalyzeUctrl.TextBox.Text = acceptedS2A.ToString();
                _controller.S2A = _SequenceToAnalyzeUctrl.TextBox.Text;
            }
        }

        /// <summary>
        /// The generate button stays disabled while validation runs. On success the dispensation
        /// box is enabled, the button comes back for a non-empty sequence, and the order,
        /// parameters and histogram are refreshed in that order. On failure the dispensation box
        /// stays disabled until the sequence is valid.
        /// </summary>
        private void HandleSequenceToAnalyzeChanged()
        {
            this.btGenDispOrder.Enabled = false;
            if (ValidateAndSetS2A())
            {
                this._DispensationOrderUCtrl.TextBox.Enabled = true;
                if (!string.IsNullOrEmpty(_controller.S2A))
                {
                    btGenDispOrder.Enabled = true;
                }
                this.ValidateAndSetDispOrder();
                this.UpdateAnalysisParameters();
                this.SetHistogram();
            }
            else
            {
                this._DispensationOrderUCtrl.TextBox.Enabled = false;
            }

        }

        /// <summary>
        /// Selects each error's area and colours it red. A null list marks nothing, but the message
        /// is still set on the provider.
        /// </summary>
        protected void DisplayErrors(PyroTextBox control, PyroSmartErrorProvider errorProvider, List<SequenceError> errorList, string errorMessage)
        {
            if (null != errorList)
            {
                for (int i = 0; i < errorList.Count; i++)
                {
                    SequenceError error = (SequenceError) errorList[i];
                    control.Select(error.SequenceArea.Start, error.SequenceArea.Length);
                    control.SelectionColor = _errorColor;
                }
            }

            errorProvider.SetError(errorMessage);
        }

        /// <summary>
        /// Same as the SequenceError overload, but for plain areas.
        /// </summary>
        protected void DisplayErrors(PyroTextBox control, PyroSmartErrorProvider errorProvider, List<SequenceArea> errorList, string errorMessage)
        {
            if (null != errorList)
            {
                for (int i = 0; i < errorList.Count; i++)
                {
                    SequenceArea sequenceArea = (SequenceArea)errorList[i];
                    control.Select(sequenceArea.Start, sequenceArea.Length);
                    control.SelectionColor = _errorColor;
                }
            }

            errorProvider.SetError(errorMessage);
        }

        /// <summary>
        /// Single-area form. A null area only sets the message.
        /// </summary>
        protected void DisplayErrors(PyroTextBox control, PyroSmartErrorProvider errorProvider, SequenceArea sequenceArea, string errorMessage)
        {
            if (null != sequenceArea)
            {
                control.Select(sequenceArea.Start, sequenceArea.Length);
                control.SelectionColor = _errorColor;
            }

            errorProvider.SetError(errorMessage);
        }
        
        /// <summary>
        /// Resets the whole sequence text to ForeColor without firing the box's events and keeps
        /// the user's selection. An empty box is left alone.
        /// </summary>
        protected void ClearS2ATextColor()
        {
            if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text))
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);

                try
                {
                    int start = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
                    int length = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;
                    _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();

                    _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                    _SequenceToAnalyzeUctrl.TextBox.SelectionColor = this.ForeColor;

                    _SequenceToAnalyzeUctrl.TextBox.SelectionStart = start;
                    _SequenceToAnalyzeUctrl.TextBox.SelectionLength = length;
                }
                finally
                {
                    _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
                    _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                }
            }
        }

        /// <summary>
        /// Removes any mapped-selection highlight from the sequence box while keeping the
        /// selection. An empty box is skipped.
        /// </summary>
        protected void ClearS2ABackColor()
        {
            if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text))
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);

                try
                {
                    int start = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
                    int length = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;
                    _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();

                    _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                    _SequenceToAnalyzeUctrl.TextBox.SelectionBackColor = System.Drawing.Color.Transparent;

                    _SequenceToAnalyzeUctrl.TextBox.SelectionStart = start;
                    _SequenceToAnalyzeUctrl.TextBox.SelectionLength = length;
                }
                finally
                {
                    _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
                    _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                }
            }
        }

        /// <summary>
        /// Same as ClearS2ABackColor, for the dispensation box.
        /// </summary>
        protected void ClearDispOrderBackColor()
        {
            if (!string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text))
            {
                _DispensationOrderUCtrl.TurnOnEventHandler(false);

                try
                {
                    int start = _DispensationOrderUCtrl.TextBox.SelectionStart;
                    int length = _DispensationOrderUCtrl.TextBox.SelectionLength;
                    _DispensationOrderUCtrl.TextBox.SuspendLayout();

                    _DispensationOrderUCtrl.TextBox.SelectAll();
                    _DispensationOrderUCtrl.TextBox.SelectionBackColor = System.Drawing.Color.Transparent;
                    
                    _DispensationOrderUCtrl.TextBox.SelectionStart = start;
                    _DispensationOrderUCtrl.TextBox.SelectionLength = length;
                }
                finally
                {
                    _DispensationOrderUCtrl.TextBox.ResumeLayout();
                    _DispensationOrderUCtrl.TurnOnEventHandler(true);
                }
            }
        }

        /// <summary>
        /// Flags are accepted only when there is exactly one per dispensation. For example, a
        /// 6-letter order needs 6 flags. Otherwise the histogram is redrawn from the controller's
        /// unchanged values.
        /// </summary>
        protected virtual void HandleReferencePeaksChanged(bool[] referencePeaks)
        {
            if (!string.IsNullOrEmpty(_controller.DispensationOrder) && 
                _controller.DispensationOrder.Length == referencePeaks.Length)
            {
                _controller.ReferencePeaks = referencePeaks;
            }
            else
            {
                this.RefreshHistogramHandler();
            }
        }

        /// <summary>
        /// Same length rule as HandleReferencePeaksChanged. The floats are converted to decimals
        /// before they are stored.
        /// </summary>
        protected virtual void HandleNonSpecificSignalSubstractionChanged(float[] nonSpecificSignalSubstraction)
        {
            if (!string.IsNullOrEmpty(_controller.DispensationOrder) &&
                _controller.DispensationOrder.Length == nonSpecificSignalSubstraction.Length)
            {
                _controller.NonSpecificSignalSubtraction = ConvertArray.ToDecimalArray(nonSpecificSignalSubstraction);
            }
            else
            {
                this.RefreshHistogramHandler();
            }
        }
        
        /// <summary>
        /// Measures one character range that covers the whole text inside a 1000 by 1000 layout
        /// box, then returns the right edge of its bounds plus one, truncated. For example, a right
        /// edge of 42.3 gives 43.
        /// </summary>
        public static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            System.Drawing.StringFormat format =
                new System.Drawing.StringFormat();
            System.Drawing.RectangleF rect =
                new System.Drawing.RectangleF(0, 0, 1000, 1000);
            System.Drawing.CharacterRange[] ranges =
            {
                new System.Drawing.CharacterRange(0, text.Length)
            };

            System.Drawing.Region[] regions = new System.Drawing.Region[1];

            format.SetMeasurableCharacterRanges(ranges);

            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);

            return (int)(rect.Right + 1.0f);
        }
        
        /// <summary>
        /// In design mode the method returns at once. In both cases it draws nothing itself.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
        }
        /// <summary>
        /// Moves the dispensation caret to the end of the stretch mapped from the sequence
        /// character just before the caret. While the mapped start stays 0, the loop keeps mapping
        /// earlier characters down to index 0. For example, a caret at 5 first maps index 4 and
        /// then counts down. The other caret is repainted even when either box is empty.
        /// </summary>
        protected virtual void SequenceToAnalyzeCaretIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_SequenceToAnalyzeUctrl.TextBox.Text) && !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text))
            {
                int curS2APos = _SequenceToAnalyzeUctrl.CaretIndex;
                ValuePair<int, int> vp = _controller.MapS2AStretchToDispOrder(_SequenceToAnalyzeUctrl.CaretIndex-1, 1);
                curS2APos--;
                while(vp.Value1 == 0 && curS2APos >= 0)
                {
                    vp = _controller.MapS2AStretchToDispOrder(curS2APos--, 1);
                }
                // Value1 + Value2 is the end of the mapped stretch, so both carets sit after the
                // matching dispensations.
                UpdateCaretPositionInHistogram(vp.Value1 + vp.Value2);
                _DispensationOrderUCtrl.CaretIndex = vp.Value1 + vp.Value2;
            }
            _DispensationOrderUCtrl.Refresh();
        }

        /// <summary>
        /// The reverse of SequenceToAnalyzeCaretIndexChanged. The histogram caret follows the raw
        /// dispensation caret, then the sequence caret goes to the end of the stretch mapped from
        /// the dispensation before it. Earlier dispensations are tried only while the mapping is
        /// empty at start 0.
        /// </summary>
        protected virtual void DispOrderCaretIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_SequenceToAnalyzeUctrl.TextBox.Text) && !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text))
            {
                int curDispPos = _DispensationOrderUCtrl.CaretIndex;
                UpdateCaretPositionInHistogram(curDispPos);
                ValuePair<int, int> vp = _controller.MapDispOrderStretchToS2A(curDispPos - 1, 1);
                curDispPos--;
                while (vp.Value1 == 0 && curDispPos >= 0 && vp.Value2 == 0)
                {
                    vp = _controller.MapDispOrderStretchToS2A(curDispPos--, 1);
                }
                _SequenceToAnalyzeUctrl.CaretIndex = vp.Value1 + vp.Value2;
            }
            _SequenceToAnalyzeUctrl.Refresh();
        }

        /// <summary>
        /// Highlights in the dispensation box the stretch mapped from the current sequence
        /// selection. Events of the dispensation box are muted so its selection changes do not map
        /// back into the sequence box.
        /// </summary>
        protected void rtbSequenceToAnalyze_SelectionChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text)
                && _DispensationOrderUCtrl.TextBox.Enabled)
            {
                _DispensationOrderUCtrl.TurnOnEventHandler(false);
                
                try
                {
                    // When the sequence selection has been cleared while the dispensation box
                    // still has a selection, the highlight is removed and the method exits early.
                    // The finally block still restores events and layout.
                    if (string.IsNullOrEmpty(_SequenceToAnalyzeUctrl.TextBox.SelectedText) &&
                        !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.SelectedText))
                    {
                        _DispensationOrderUCtrl.TextBox.SuspendLayout();
                        _DispensationOrderUCtrl.TextBox.SelectAll();
                        _DispensationOrderUCtrl.TextBox.SelectionBackColor = System.Drawing.Color.Transparent;
                        _DispensationOrderUCtrl.TextBox.Select(0, 0);
                        return;
                    }

                    _DispensationOrderUCtrl.TextBox.SuspendLayout();

                    _DispensationOrderUCtrl.TextBox.SelectAll();
                    _DispensationOrderUCtrl.TextBox.SelectionBackColor = System.Drawing.Color.Transparent;
                    
                    _DispensationOrderUCtrl.TextBox.Select(0, 0);
             
                    if (!string.IsNullOrEmpty(_SequenceToAnalyzeUctrl.TextBox.Text) &&
                        !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text) &&
                        _SequenceToAnalyzeUctrl.TextBox.SelectionLength > 0)
                    {
                        var vp = _controller.MapS2AStretchToDispOrder(_SequenceToAnalyzeUctrl.TextBox.SelectionStart,
                                                              _SequenceToAnalyzeUctrl.TextBox.SelectionLength);
                        // Select is used to aim the background colour at the mapped stretch, so
                        // the dispensation box ends up with that stretch selected.
                        _DispensationOrderUCtrl.TextBox.Select(vp.Value1, vp.Value2);
                        _DispensationOrderUCtrl.TextBox.SelectionBackColor = _selectionColor;
                        
                    }
                    _DispensationOrderUCtrl.TextBox.Refresh();
                }
                finally
                {                    
                    _DispensationOrderUCtrl.TurnOnEventHandler(true);
                    _DispensationOrderUCtrl.TextBox.ResumeLayout();                    
                }
            }
        }

        /// <summary>
        /// The mirror of rtbSequenceToAnalyze_SelectionChanged. The sequence box highlight is
        /// cleared, then the stretch mapped from a non-empty dispensation selection is highlighted,
        /// with the sequence box events muted meanwhile.
        /// </summary>
        protected void tbDispOrder_SelectionChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text))
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);

                try
                {
                    _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();

                    _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                    _SequenceToAnalyzeUctrl.TextBox.SelectionBackColor = System.Drawing.Color.Transparent;
                    
                    _SequenceToAnalyzeUctrl.TextBox.Select(0, 0);
                    if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text) &&
                        !string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text) &&
                        _DispensationOrderUCtrl.TextBox.SelectionLength > 0)
                    {
                        var vp = _controller.MapDispOrderStretchToS2A(_DispensationOrderUCtrl.TextBox.SelectionStart,
                                                              _DispensationOrderUCtrl.TextBox.SelectionLength);
                        _SequenceToAnalyzeUctrl.TextBox.Select(vp.Value1, vp.Value2);
                        _SequenceToAnalyzeUctrl.TextBox.SelectionBackColor = _selectionColor;
                    }

                    this._SequenceToAnalyzeUctrl.TextBox.Refresh();
                }
                finally
                {
                    _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                    _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
                }
            }
        }

        #endregion

        /// <summary>
        /// Resets all parameters in the controller, then reloads the view from it. Without a
        /// controller it does nothing, and failures are shown in a dialog.
        /// </summary>
        public override void RevertToDefaultValue()
        {
            try
            {
                if (_controller != null)
                {
                    _controller.RevertAllParametersToDefault();
                    UpdateFromController();
                }
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One-shot: the timer stops on its first tick, so a burst of keystrokes gives one
        /// validation.
        /// </summary>
        private void parseS2ATimer_Tick(object sender, EventArgs e)
        {
            parseS2ATimer.Stop();
            HandleSequenceToAnalyzeChanged();
        }

        /// <summary>
        /// The timer is stopped before the refresh so each restart produces a single tick. A caret
        /// index of -1 means no caret, so the histogram caret is left alone.
        /// </summary>
        private void UpdateHistogramTimer_Tick(object sender, EventArgs e)
        {
            UpdateHistogramTimer.Stop();
            // The histogram is redrawn before the parameter controls are updated, and the caret
            // marker is placed on the redrawn histogram last.
            RefreshHistogramHandler();
            UpdateAnalysisParameters();
            if (_DispensationOrderUCtrl.CaretIndex >= 0)
            {
                UpdateCaretPositionInHistogram(_DispensationOrderUCtrl.CaretIndex);
            }
        }

        /// <summary>
        /// Hook for subclasses that draw a histogram. It receives a dispensation index, or the end
        /// of a mapped stretch, and does nothing here.
        /// </summary>
        protected virtual void UpdateCaretPositionInHistogram(int dispIndex)
        {
        }
        #endregion
    }
}

/*
 * A WinForms user control that collects the options for a result and FASTA text report: which
 * wells to include, one of four choices in groupBox1, row or column ordering, and several optional
 * column checkboxes. InitializeComponent lays the controls out from resources and wires the Save
 * and Options buttons. A host can show or hide the options panel, the Options button and the
 * Preview button, and can subscribe to OnSaveReport. Clicking Save raises that event with a
 * settings object built from the controls' state at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PririRa.Gui.Base.Print;

namespace PririRa.Gui.SQA.Reports
{
    /// <summary>
    /// Options panel for the result and FASTA report.
    /// </summary>
    public class ResultAndFastaReportUctrl : UserControl, IReportView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel optionsPanel;
        private System.Windows.Forms.GroupBox grbSelection;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// These four radio buttons share groupBox1, so checking one clears the others;
        /// _fullSequence starts checked.
        /// </summary>
        private System.Windows.Forms.RadioButton _qualityWindow;
        private System.Windows.Forms.RadioButton _passedChecked;
        private System.Windows.Forms.RadioButton _passed;
        private System.Windows.Forms.RadioButton _fullSequence;
        private System.Windows.Forms.GroupBox wells;
        private System.Windows.Forms.RadioButton rbAllWells;
        private System.Windows.Forms.RadioButton rbSelectedWells;
        private System.Windows.Forms.Panel pButtonPanel;
        public System.Windows.Forms.Button btPreview;
        private System.Windows.Forms.Button btOptions;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbColumn;
        private System.Windows.Forms.RadioButton rbRow;
        private System.Windows.Forms.GroupBox grbOptions;
        private System.Windows.Forms.CheckBox cbQuality;
        private System.Windows.Forms.CheckBox cbIncludeWarningColumns;
        private System.Windows.Forms.CheckBox cbIncludeWellNoteColumn;
        private System.Windows.Forms.CheckBox cbVersionNumber;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container, which owns the image list, is disposed here; child
            // controls are disposed by the base class.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultAndFastaReportUctrl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grbSelection = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbColumn = new System.Windows.Forms.RadioButton();
            this.rbRow = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._qualityWindow = new System.Windows.Forms.RadioButton();
            this._passedChecked = new System.Windows.Forms.RadioButton();
            this._passed = new System.Windows.Forms.RadioButton();
            this._fullSequence = new System.Windows.Forms.RadioButton();
            this.wells = new System.Windows.Forms.GroupBox();
            this.rbAllWells = new System.Windows.Forms.RadioButton();
            this.rbSelectedWells = new System.Windows.Forms.RadioButton();
            this.pButtonPanel = new System.Windows.Forms.Panel();
            this.btPreview = new System.Windows.Forms.Button();
            this.btOptions = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btClose = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.grbOptions = new System.Windows.Forms.GroupBox();
            this.cbQuality = new System.Windows.Forms.CheckBox();
            this.cbIncludeWarningColumns = new System.Windows.Forms.CheckBox();
            this.cbIncludeWellNoteColumn = new System.Windows.Forms.CheckBox();
            this.cbVersionNumber = new System.Windows.Forms.CheckBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grbSelection.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.wells.SuspendLayout();
            this.pButtonPanel.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.grbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grbSelection);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pButtonPanel);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // grbSelection
            // 
            this.grbSelection.Controls.Add(this.groupBox2);
            this.grbSelection.Controls.Add(this.groupBox1);
            this.grbSelection.Controls.Add(this.wells);
            resources.ApplyResources(this.grbSelection, "grbSelection");
            this.grbSelection.Name = "grbSelection";
            this.grbSelection.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbColumn);
            this.groupBox2.Controls.Add(this.rbRow);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbColumn
            // 
            resources.ApplyResources(this.rbColumn, "rbColumn");
            this.rbColumn.Name = "rbColumn";
            this.rbColumn.TabStop = true;
            this.rbColumn.UseVisualStyleBackColor = true;
            // 
            // rbRow
            // 
            resources.ApplyResources(this.rbRow, "rbRow");
            this.rbRow.Checked = true;
            this.rbRow.Name = "rbRow";
            this.rbRow.TabStop = true;
            this.rbRow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._qualityWindow);
            this.groupBox1.Controls.Add(this._passedChecked);
            this.groupBox1.Controls.Add(this._passed);
            this.groupBox1.Controls.Add(this._fullSequence);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _qualityWindow
            // 
            resources.ApplyResources(this._qualityWindow, "_qualityWindow");
            this._qualityWindow.Name = "_qualityWindow";
            this._qualityWindow.UseVisualStyleBackColor = true;
            // 
            // _passedChecked
            // 
            resources.ApplyResources(this._passedChecked, "_passedChecked");
            this._passedChecked.Name = "_passedChecked";
            this._passedChecked.UseVisualStyleBackColor = true;
            // 
            // _passed
            // 
            resources.ApplyResources(this._passed, "_passed");
            this._passed.Name = "_passed";
            this._passed.UseVisualStyleBackColor = true;
            // 
            // _fullSequence
            // 
            resources.ApplyResources(this._fullSequence, "_fullSequence");
            this._fullSequence.Checked = true;
            this._fullSequence.Name = "_fullSequence";
            this._fullSequence.TabStop = true;
            this._fullSequence.UseVisualStyleBackColor = true;
            // 
            // wells
            // 
            this.wells.Controls.Add(this.rbAllWells);
            this.wells.Controls.Add(this.rbSelectedWells);
            resources.ApplyResources(this.wells, "wells");
            this.wells.Name = "wells";
            this.wells.TabStop = false;
            // 
            // rbAllWells
            // 
            resources.ApplyResources(this.rbAllWells, "rbAllWells");
            this.rbAllWells.Checked = true;
            this.rbAllWells.Name = "rbAllWells";
            this.rbAllWells.TabStop = true;
            this.rbAllWells.UseVisualStyleBackColor = true;
            // 
            // rbSelectedWells
            // 
            resources.ApplyResources(this.rbSelectedWells, "rbSelectedWells");
            this.rbSelectedWells.Name = "rbSelectedWells";
            this.rbSelectedWells.TabStop = true;
            this.rbSelectedWells.UseVisualStyleBackColor = true;
            // 
            // pButtonPanel
            // 
            this.pButtonPanel.Controls.Add(this.btPreview);
            this.pButtonPanel.Controls.Add(this.btOptions);
            this.pButtonPanel.Controls.Add(this.btClose);
            this.pButtonPanel.Controls.Add(this.btSave);
            resources.ApplyResources(this.pButtonPanel, "pButtonPanel");
            this.pButtonPanel.Name = "pButtonPanel";
            // 
            // btPreview
            // 
            resources.ApplyResources(this.btPreview, "btPreview");
            this.btPreview.Name = "btPreview";
            this.btPreview.UseVisualStyleBackColor = true;
            // 
            // btOptions
            // 
            resources.ApplyResources(this.btOptions, "btOptions");
            this.btOptions.ImageList = this.imageList1;
            this.btOptions.Name = "btOptions";
            this.btOptions.UseVisualStyleBackColor = true;
            this.btOptions.Click += new System.EventHandler(this.btOptions_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "upArrow.bmp");
            this.imageList1.Images.SetKeyName(1, "downArrow.bmp");
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.Name = "btClose";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.grbOptions);
            resources.ApplyResources(this.optionsPanel, "optionsPanel");
            this.optionsPanel.Name = "optionsPanel";
            // 
            // grbOptions
            // 
            this.grbOptions.Controls.Add(this.cbQuality);
            this.grbOptions.Controls.Add(this.cbIncludeWarningColumns);
            this.grbOptions.Controls.Add(this.cbIncludeWellNoteColumn);
            this.grbOptions.Controls.Add(this.cbVersionNumber);
            resources.ApplyResources(this.grbOptions, "grbOptions");
            this.grbOptions.Name = "grbOptions";
            this.grbOptions.TabStop = false;
            // 
            // cbQuality
            // 
            resources.ApplyResources(this.cbQuality, "cbQuality");
            this.cbQuality.BackColor = System.Drawing.Color.Transparent;
            this.cbQuality.Checked = true;
            this.cbQuality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbQuality.Name = "cbQuality";
            this.cbQuality.UseVisualStyleBackColor = false;
            // 
            // cbIncludeWarningColumns
            // 
            resources.ApplyResources(this.cbIncludeWarningColumns, "cbIncludeWarningColumns");
            this.cbIncludeWarningColumns.Checked = true;
            this.cbIncludeWarningColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeWarningColumns.Name = "cbIncludeWarningColumns";
            this.cbIncludeWarningColumns.UseVisualStyleBackColor = true;
            // 
            // cbIncludeWellNoteColumn
            // 
            resources.ApplyResources(this.cbIncludeWellNoteColumn, "cbIncludeWellNoteColumn");
            this.cbIncludeWellNoteColumn.Checked = true;
            this.cbIncludeWellNoteColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeWellNoteColumn.Name = "cbIncludeWellNoteColumn";
            this.cbIncludeWellNoteColumn.UseVisualStyleBackColor = true;
            // 
            // cbVersionNumber
            // 
            resources.ApplyResources(this.cbVersionNumber, "cbVersionNumber");
            this.cbVersionNumber.BackColor = System.Drawing.Color.Transparent;
            this.cbVersionNumber.Name = "cbVersionNumber";
            this.cbVersionNumber.UseVisualStyleBackColor = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.splitContainer1);
            this.MinimumSize = new System.Drawing.Size(294, 0);
            this.Name = "ResultAndFastaReportUctrl";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grbSelection.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.wells.ResumeLayout(false);
            this.wells.PerformLayout();
            this.pButtonPanel.ResumeLayout(false);
            this.optionsPanel.ResumeLayout(false);
            this.grbOptions.ResumeLayout(false);
            this.grbOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public delegate void ComandDelegate(IReportSettings settings);
        /// <summary>
        /// Raised only from btSave_Click. With no subscriber, Save does nothing beyond its
        /// DialogResult.OK.
        /// </summary>
        public event ComandDelegate OnSaveReport;

        public ResultAndFastaReportUctrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refresh repaints at once so the change shows without waiting for the next paint cycle.
        /// </summary>
        public void SetOptionsPanelVisible(bool visible)
        {
            optionsPanel.Visible = visible;
            this.Refresh();
        }

        public void SetAdvancedButtonVisible(bool visible)
        {
            btOptions.Visible = visible;
            this.Refresh();
        }

        public void SetPreviewButtonVisible(bool visible)
        {
            btPreview.Visible = visible;
            this.Refresh();
        }
        #region properties

        public bool AllWells { get { return rbAllWells.Checked; } }

        public bool Passed { get { return _passed.Checked; } }
        public bool PassedChecked { get { return _passedChecked.Checked; } }
        public bool QualityWindow { get { return _qualityWindow.Checked; } }
        public bool FullSequence { get { return _fullSequence.Checked; } }

        /// <summary>
        /// These are write-only so a host can preset the checkboxes; the chosen values are read
        /// back through Settings.
        /// </summary>
        public bool IncludeWellNoteColumn { set { cbIncludeWellNoteColumn.Checked = value; } }
        public bool IncludeWarningColumns { set { cbIncludeWarningColumns.Checked = value; } }

        public IReportSettings Settings
        {
            get
            {
                // A new object is built on every read, so callers get a snapshot that later clicks
                // do not change.
                TextReportSettings settings = new TextReportSettings();
                settings.AllWells = rbAllWells.Checked;

                // Assay name and sample ID columns are always on, and the orientation and header
                // flags below are fixed. Only the checkbox, well and row choices vary.
                settings.IncludeAssayNameColumn = true;
                settings.IncludeSampleIDColumn = true;
                settings.IncludeWellNoteColumn = cbIncludeWellNoteColumn.Checked;
                settings.IncludeWarningColumns = cbIncludeWarningColumns.Checked;
                settings.IncludeQualityColumns = cbQuality.Checked;
                
                settings.IncludeAnalysisVersionNumber = cbVersionNumber.Checked;
                settings.Landscape = false;
                settings.UseAdditionalPositionHeader = true;
                settings.UseCompleteHeaderNames = false;
                // True when rbRow is checked, which is the default; choosing rbColumn gives false.
                settings.SortedByRows = this.rbRow.Checked;
                return settings;
            }
        }
        #endregion

        #region buttons
        private void btSave_Click(object sender, EventArgs e)
        {
            // The null check keeps a click from throwing when no handler is attached.
            if (OnSaveReport != null)
            {
                OnSaveReport(this.Settings);
            }
        }

        private void btOptions_Click(object sender, EventArgs e)
        {
            // This flips the arrow image between indexes 0 and 1: 0 gives |0−1| = 1, and 1 gives
            // |1−1| = 0.
            btOptions.ImageIndex = Math.Abs(btOptions.ImageIndex - 1);
            this.optionsPanel.Visible = !this.optionsPanel.Visible;
        }
        #endregion
    }
}

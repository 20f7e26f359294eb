/*
 * Provides the run-setup view for the Disc48 layout, a 4 by 12 grid of wells, on top of the shared
 * RunSetupView, and adds primer loading, automatic gain and manual ESB controls. SetController
 * copies the controller's run, well and protocol data into the controls. After that, user edits
 * flow back to the controller through the event handlers below. The shared _suspendEvents flag
 * stops those handlers from writing back while values are set from code. When loading is not
 * manual, UpdateRunEnabled keeps the injector grid and the controller's primer mappings matched to
 * the distinct entries placed on the disc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Gui.Utils;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Gui.UserControls.PlateSetupControl;
using PSQInstrumentClient;
using PririRa.Gui.Properties;

namespace PririRa.Gui.RunSetup
{
    /// <summary>
    /// Passes PlateFormats.Disc48 to the base view, which owns the plate control, the protocol
    /// combo box and the controller fields used throughout.
    /// </summary>
    public class RunSetupViewDisc48 : RunSetupView
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbPrimerAllocation;
        private System.Windows.Forms.DataGridView dgvPrimerAllocation;
        private System.Windows.Forms.RadioButton rbPrimerAuto;
        private System.Windows.Forms.RadioButton rbManual;
        private System.Windows.Forms.TableLayoutPanel tlpPrimerAllocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAssay;
        /// <summary>
        /// The designer's P1 to P3 items stand only until a protocol or controller is loaded,
        /// because both code paths clear this list and refill it from the controller's injectors.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colInjector;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkAutoGain;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The designer limits this to 5 through 25; assigning a value outside that range from the
        /// controller or a protocol makes NumericUpDown throw ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudAutoGainLevel;
        private System.Windows.Forms.CheckBox chkESBManual;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunSetupViewDisc48));
            this.gbPrimerAllocation = new System.Windows.Forms.GroupBox();
            this.tlpPrimerAllocation = new System.Windows.Forms.TableLayoutPanel();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.rbPrimerAuto = new System.Windows.Forms.RadioButton();
            this.dgvPrimerAllocation = new System.Windows.Forms.DataGridView();
            this.colAssay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInjector = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkAutoGain = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudAutoGainLevel = new System.Windows.Forms.NumericUpDown();
            this.chkESBManual = new System.Windows.Forms.CheckBox();
            this.gbRunNotes.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).BeginInit();
            this.gbPrimerAllocation.SuspendLayout();
            this.tlpPrimerAllocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrimerAllocation)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoGainLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEstimatedTimeField
            // 
            this.helpProvider1.SetHelpKeyword(this.lblEstimatedTimeField, "Enter_the_run_parameters.html");
            this.helpProvider1.SetHelpNavigator(this.lblEstimatedTimeField, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.lblEstimatedTimeField, "PyroMark-Q24 Advanced");
            this.lblEstimatedTimeField.Location = new System.Drawing.Point(115, 140);
            this.helpProvider1.SetShowHelp(this.lblEstimatedTimeField, true);
            this.lblEstimatedTimeField.Size = new System.Drawing.Size(271, 20);
            this.lblEstimatedTimeField.Visible = false;
            // 
            // lblEstimatedTime
            // 
            this.helpProvider1.SetHelpKeyword(this.lblEstimatedTime, "Enter_the_run_parameters.html");
            this.helpProvider1.SetHelpNavigator(this.lblEstimatedTime, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.lblEstimatedTime, "PyroMark-Q24 Advanced");
            this.helpProvider1.SetShowHelp(this.lblEstimatedTime, true);
            this.lblEstimatedTime.Visible = false;
            // 
            // gbRunNotes
            // 
            this.helpProvider1.SetHelpKeyword(this.gbRunNotes, "Enter_the_run_parameters.html");
            this.helpProvider1.SetHelpNavigator(this.gbRunNotes, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.gbRunNotes, "PyroMark-Q24 Advanced");
            this.gbRunNotes.Location = new System.Drawing.Point(9, 140);
            this.helpProvider1.SetShowHelp(this.gbRunNotes, true);
            this.gbRunNotes.Size = new System.Drawing.Size(380, 139);
            // 
            // lblInstrumentParameters
            // 
            this.helpProvider1.SetHelpKeyword(this.lblInstrumentParameters, "Enter_the_run_parameters.html");
            this.helpProvider1.SetHelpNavigator(this.lblInstrumentParameters, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.lblInstrumentParameters, "PyroMark-Q24 Advanced");
            this.helpProvider1.SetShowHelp(this.lblInstrumentParameters, true);
            this.lblInstrumentParameters.Size = new System.Drawing.Size(49, 13);
            this.lblInstrumentParameters.Text = "Protocol:";
            // 
            // cbInstrumentParameters
            // 
            this.helpProvider1.SetHelpKeyword(this.cbInstrumentParameters, "Enter_the_run_parameters.html");
            this.helpProvider1.SetHelpNavigator(this.cbInstrumentParameters, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.cbInstrumentParameters, "PyroMark-Q96");
            this.cbInstrumentParameters.Location = new System.Drawing.Point(115, 34);
            this.helpProvider1.SetShowHelp(this.cbInstrumentParameters, true);
            this.cbInstrumentParameters.Size = new System.Drawing.Size(271, 21);
            // 
            // lblRunNameField
            // 
            this.helpProvider1.SetHelpKeyword(this.lblRunNameField, "v");
            this.helpProvider1.SetHelpNavigator(this.lblRunNameField, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.lblRunNameField, "PyroMark-Q96");
            this.lblRunNameField.Location = new System.Drawing.Point(115, 8);
            this.helpProvider1.SetShowHelp(this.lblRunNameField, true);
            this.lblRunNameField.Size = new System.Drawing.Size(271, 20);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.helpProvider1.SetHelpKeyword(this.panel3, "Enter_the_run_parameters.html");
            this.helpProvider1.SetHelpNavigator(this.panel3, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.panel3, "PyroMark-Q96");
            this.helpProvider1.SetShowHelp(this.panel3, true);
            this.panel3.Controls.SetChildIndex(this.lblPlateID, 0);
            this.panel3.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.panel3.Controls.SetChildIndex(this.tbReagentLotNumber, 0);
            this.panel3.Controls.SetChildIndex(this.gbRunNotes, 0);
            this.panel3.Controls.SetChildIndex(this.lblRunNameField, 0);
            this.panel3.Controls.SetChildIndex(this.cbInstrumentParameters, 0);
            this.panel3.Controls.SetChildIndex(this.tbPlateID, 0);
            this.panel3.Controls.SetChildIndex(this.lblInstrumentParameters, 0);
            this.panel3.Controls.SetChildIndex(this.tbBarcode, 0);
            this.panel3.Controls.SetChildIndex(this.lblEstimatedTime, 0);
            this.panel3.Controls.SetChildIndex(this.lblEstimatedTimeField, 0);
            // 
            // showButtonsImageList
            // 
            this.showButtonsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("showButtonsImageList.ImageStream")));
            this.showButtonsImageList.Images.SetKeyName(0, "Entry Off.bmp");
            this.showButtonsImageList.Images.SetKeyName(1, "Entry On.bmp");
            this.showButtonsImageList.Images.SetKeyName(2, "Unchecked Sample.bmp");
            this.showButtonsImageList.Images.SetKeyName(3, "Sample.bmp");
            this.showButtonsImageList.Images.SetKeyName(4, "Unchecked Note.bmp");
            this.showButtonsImageList.Images.SetKeyName(5, "Note.bmp");
            // 
            // tbReagentLotNumber
            // 
            this.tbReagentLotNumber.Location = new System.Drawing.Point(115, 113);
            this.tbReagentLotNumber.Size = new System.Drawing.Size(271, 20);
            // 
            // tbBarcode
            // 
            this.tbBarcode.Location = new System.Drawing.Point(115, 87);
            this.tbBarcode.Size = new System.Drawing.Size(271, 20);
            // 
            // tbPlateID
            // 
            this.tbPlateID.Location = new System.Drawing.Point(115, 61);
            this.tbPlateID.Size = new System.Drawing.Size(271, 20);
            // 
            // _plate_setup
            // 
            this._plate_setup.Columns = 12;
            this._plate_setup.Rows = 4;
            this._plate_setup.ViewableColumns = 12;
            this._plate_setup.ViewableRows = 4;
            // 
            // tbRunNotes
            // 
            this.tbRunNotes.Size = new System.Drawing.Size(364, 115);
            // 
            // bannerPanelPlateSetup
            // 
            this.bannerPanelPlateSetup.HeadingText = "Disc Setup";
            // 
            // lblPlateID
            // 
            this.lblPlateID.Size = new System.Drawing.Size(45, 13);
            this.lblPlateID.Text = "Disc ID:";
            // 
            // gbPrimerAllocation
            // 
            this.gbPrimerAllocation.AutoSize = true;
            this.gbPrimerAllocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.gbPrimerAllocation, 2);
            this.gbPrimerAllocation.Controls.Add(this.tlpPrimerAllocation);
            this.gbPrimerAllocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPrimerAllocation.Location = new System.Drawing.Point(3, 3);
            this.gbPrimerAllocation.Name = "gbPrimerAllocation";
            this.gbPrimerAllocation.Size = new System.Drawing.Size(214, 202);
            this.gbPrimerAllocation.TabIndex = 13;
            this.gbPrimerAllocation.TabStop = false;
            this.gbPrimerAllocation.Text = "Primer Loading";
            // 
            // tlpPrimerAllocation
            // 
            this.tlpPrimerAllocation.AutoSize = true;
            this.tlpPrimerAllocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPrimerAllocation.ColumnCount = 1;
            this.tlpPrimerAllocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrimerAllocation.Controls.Add(this.rbManual, 0, 0);
            this.tlpPrimerAllocation.Controls.Add(this.rbPrimerAuto, 0, 1);
            this.tlpPrimerAllocation.Controls.Add(this.dgvPrimerAllocation, 0, 2);
            this.tlpPrimerAllocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrimerAllocation.Location = new System.Drawing.Point(3, 16);
            this.tlpPrimerAllocation.Name = "tlpPrimerAllocation";
            this.tlpPrimerAllocation.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tlpPrimerAllocation.RowCount = 3;
            this.tlpPrimerAllocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrimerAllocation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrimerAllocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrimerAllocation.Size = new System.Drawing.Size(208, 183);
            this.tlpPrimerAllocation.TabIndex = 3;
            // 
            // rbManual
            // 
            this.rbManual.AutoSize = true;
            this.rbManual.Checked = true;
            this.rbManual.Location = new System.Drawing.Point(6, 3);
            this.rbManual.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rbManual.Name = "rbManual";
            this.rbManual.Size = new System.Drawing.Size(60, 17);
            this.rbManual.TabIndex = 0;
            this.rbManual.TabStop = true;
            this.rbManual.Text = "Manual";
            this.rbManual.UseVisualStyleBackColor = true;
            this.rbManual.CheckedChanged += new System.EventHandler(this.rbManual_CheckedChanged);
            // 
            // rbPrimerAuto
            // 
            this.rbPrimerAuto.AutoSize = true;
            this.rbPrimerAuto.Location = new System.Drawing.Point(6, 20);
            this.rbPrimerAuto.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.rbPrimerAuto.Name = "rbPrimerAuto";
            this.rbPrimerAuto.Size = new System.Drawing.Size(72, 17);
            this.rbPrimerAuto.TabIndex = 1;
            this.rbPrimerAuto.Text = "Automatic";
            this.rbPrimerAuto.UseVisualStyleBackColor = true;
            this.rbPrimerAuto.CheckedChanged += new System.EventHandler(this.rbPrimerAuto_CheckedChanged);
            // 
            // dgvPrimerAllocation
            // 
            this.dgvPrimerAllocation.AllowUserToAddRows = false;
            this.dgvPrimerAllocation.AllowUserToDeleteRows = false;
            this.dgvPrimerAllocation.AllowUserToResizeRows = false;
            this.dgvPrimerAllocation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrimerAllocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrimerAllocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAssay,
            this.colInjector});
            this.dgvPrimerAllocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrimerAllocation.Enabled = false;
            this.dgvPrimerAllocation.Location = new System.Drawing.Point(6, 43);
            this.dgvPrimerAllocation.Name = "dgvPrimerAllocation";
            this.dgvPrimerAllocation.RowHeadersVisible = false;
            this.dgvPrimerAllocation.Size = new System.Drawing.Size(196, 134);
            this.dgvPrimerAllocation.TabIndex = 2;
            this.dgvPrimerAllocation.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPrimerAllocation_CurrentCellDirtyStateChanged);
            this.dgvPrimerAllocation.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrimerAllocation_CellValueChanged);
            this.dgvPrimerAllocation.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPrimerAllocation_DataError);
            // 
            // colAssay
            // 
            this.colAssay.FillWeight = 70F;
            this.colAssay.HeaderText = "Assay";
            this.colAssay.Name = "colAssay";
            this.colAssay.ReadOnly = true;
            // 
            // colInjector
            // 
            this.colInjector.FillWeight = 30F;
            this.colInjector.HeaderText = "Injector";
            this.colInjector.Items.AddRange(new object[] {
            "P1",
            "P2",
            "P3"});
            this.colInjector.Name = "colInjector";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.gbPrimerAllocation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkAutoGain, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.nudAutoGainLevel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkESBManual, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(395, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 283);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // chkAutoGain
            // 
            this.chkAutoGain.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkAutoGain, 2);
            this.chkAutoGain.Location = new System.Drawing.Point(3, 234);
            this.chkAutoGain.Name = "chkAutoGain";
            this.chkAutoGain.Size = new System.Drawing.Size(150, 17);
            this.chkAutoGain.TabIndex = 14;
            this.chkAutoGain.Text = "Automatic gain adjustment";
            this.chkAutoGain.UseVisualStyleBackColor = true;
            this.chkAutoGain.Visible = false;
            this.chkAutoGain.CheckedChanged += new System.EventHandler(this.chkAutoGain_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 260);
            this.label1.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Target background level:";
            this.label1.Visible = false;
            // 
            // nudAutoGainLevel
            // 
            this.nudAutoGainLevel.Location = new System.Drawing.Point(146, 257);
            this.nudAutoGainLevel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nudAutoGainLevel.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudAutoGainLevel.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudAutoGainLevel.Name = "nudAutoGainLevel";
            this.nudAutoGainLevel.Size = new System.Drawing.Size(50, 20);
            this.nudAutoGainLevel.TabIndex = 16;
            this.nudAutoGainLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudAutoGainLevel.Visible = false;
            this.nudAutoGainLevel.ValueChanged += new System.EventHandler(this.nudAutoGainLevel_ValueChanged);
            // 
            // chkESBManual
            // 
            this.chkESBManual.AutoSize = true;
            this.chkESBManual.Location = new System.Drawing.Point(3, 211);
            this.chkESBManual.Name = "chkESBManual";
            this.chkESBManual.Size = new System.Drawing.Size(118, 17);
            this.chkESBManual.TabIndex = 14;
            this.chkESBManual.Text = "Load ESB manually";
            this.chkESBManual.UseVisualStyleBackColor = true;
            this.chkESBManual.Visible = false;
            this.chkESBManual.CheckedChanged += new System.EventHandler(this.chkESBManual_CheckedChanged);
            // 
            // RunSetupViewDisc48
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpProvider1.SetHelpKeyword(this, "Set_Up_a_Run.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "PyroMark-Q96");
            this.Name = "RunSetupViewDisc48";
            this.helpProvider1.SetShowHelp(this, true);
            this.gbRunNotes.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).EndInit();
            this.gbPrimerAllocation.ResumeLayout(false);
            this.gbPrimerAllocation.PerformLayout();
            this.tlpPrimerAllocation.ResumeLayout(false);
            this.tlpPrimerAllocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrimerAllocation)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoGainLevel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public RunSetupViewDisc48()
            : base(PlateFormats.Disc48)
        {
            // InitializeComponent must run first, because the label text, the cue banner and the
            // plate call below all need the created controls and the tbPlateID handle.
            InitializeComponent();
            this.lblInstrumentParameters.Text = LocalizedUserMessages.RunSetupProtocolLabel;
            //Send the EM_SETCUEBANNER message to the textbox.
            //Please note that this doesn't work if the control is
            //derived from TextBox (eg: MaskedTextBox)
            SendMessage(tbPlateID.Handle, EM_SETCUEBANNER, 0, LocalizedUserMessages.RunSetup_EnterDiscID);
            this._plate_setup.setCellsEnabled();
        }

        /// <summary>
        /// Set the Controller to be used to supply and retrieve data into the View.
        /// </summary>
        /// <param name="controller">Controller to be associated with this View.</param>
        public override void SetController(IRunSetupController controller)
        {
            Controller = controller;
            // A null controller leaves every control as it is, so none of the reads below can meet
            // a null controller.
            if (Controller == null) return;

            // Fills the protocol combo box first, since both branches below pick their selection
            // from its Items.
            InitInstrumentParametersDropDown();

            tbPlateID.Text = _controller.PlateID;
            lblRunNameField.Text = _controller.Name;
            tbRunNotes.Text = _controller.RunNotes;
            tbBarcode.Text = _controller.Barcode;
            tbPlateID.Text = _controller.PlateID;
            tbReagentLotNumber.Text = _controller.ReagentLotNumber;

            // Plate Setup
            for (int well = 0; well < this._plate_setup.Rows * this._plate_setup.Columns; well++)
            {
                string wellnote = _controller.GetWellNote(well);
                string wellsamplenote = _controller.GetWellSampleNote(well);
                var wellobj = (Well)this._plate_setup.GetCell(well);
                if (_controller.WellUsed(well))
                {
                    wellobj.Entry = _controller.GetWellSetupName(well);
                    wellobj.BackColor = _controller.GetWellColor(well);
                }
                wellobj.Note = wellnote;
                wellobj.Sample = wellsamplenote;
                wellobj.OptionFirstCell = WellOptions.WellParamters.Samples;
                wellobj.OptionSecondCell = WellOptions.WellParamters.Entrys;
                wellobj.OptionThirdCell = WellOptions.WellParamters.Notes;
            }

            // With no protocol named, it picks a default. Items starting with "Standard" are
            // narrowed to "Standard Advanced" ones when any exist, then sorted, and the last is
            // chosen. For example, "Standard A", "Standard Advanced 1" and "Standard Advanced 2"
            // give "Standard Advanced 2". With no match, the selection stays unchanged, and primer
            // and gain settings are not read from the controller.
            if (string.IsNullOrEmpty(_controller.InstrumentParameterName))
            {
                var specifiedProtocols = cbInstrumentParameters.Items.OfType<string>().Where(x => x.StartsWith("Standard")).ToList();
                if (specifiedProtocols.Any(x => x.StartsWith("Standard Advanced")))
                {
                    specifiedProtocols = cbInstrumentParameters.Items.OfType<string>().Where(x => x.StartsWith("Standard Advanced")).ToList();
                }
                if (specifiedProtocols.Count > 0)
                {
                    specifiedProtocols.Sort();
                    cbInstrumentParameters.SelectedItem = specifiedProtocols.Last();
                }
            }
            else
            {
                var loadingMethod = _controller.GetPrimerLoadingMethod();
                _suspendEvents = true;
                try
                {
                    // A name made only of spaces trims to empty and shows as "<Name Not
                    // Specified>". A name missing from the list is appended so that SelectedItem
                    // can take it.
                    string protocolName = _controller.InstrumentParameterName != null ? _controller.InstrumentParameterName.Trim() : string.Empty;
                    if (string.IsNullOrEmpty(protocolName)) { protocolName = "<Name Not Specified>"; }
                    if (!this.cbInstrumentParameters.Items.Contains(protocolName))
                    {
                        this.cbInstrumentParameters.Items.Add(protocolName);
                    }

                    this.cbInstrumentParameters.SelectedItem = protocolName;

                    // Injectors are replaced before the radio buttons and UpdateRunEnabled run, so
                    // rows and default mappings use the controller's injector names. A
                    // NotSpecified method leaves both radio buttons unchecked and disables the
                    // whole primer group.
                    colInjector.Items.Clear();
                    colInjector.Items.AddRange(_controller.GetPrimerInjectors());
                    rbManual.Checked = (loadingMethod == PrimerLoadingMethod.Manual);
                    rbPrimerAuto.Checked = (loadingMethod == PrimerLoadingMethod.Automatic);
                    gbPrimerAllocation.Enabled = loadingMethod != PrimerLoadingMethod.NotSpecified;
                    dgvPrimerAllocation.Enabled = !rbManual.Checked;

                    chkAutoGain.Checked = _controller.GetAutoGain();
                    nudAutoGainLevel.Value = _controller.GetAutoGainLevel();
                    nudAutoGainLevel.Enabled = chkAutoGain.Checked;

                    chkESBManual.Checked = _controller.GetESBManual();

                    // Runs while events are suspended, so grid rows filled from stored mappings do
                    // not travel back to the controller through CellValueChanged.
                    UpdateRunEnabled();
                }
                finally
                {
                    _suspendEvents = false;
                    // don't report the view as dirty because we've just loaded a file and 
                    // the above methods will have incorrectly marked the document as having been changed.
                    if (!string.IsNullOrEmpty(_controller.Document.Source)) { _controller.Dirty = false; }
                }
            }
        }

        private void lblRunNameField_TextChanged(object sender, EventArgs e)
        {
            // Copies the displayed run name into the controller's RunName whenever the label text
            // changes.
            _controller.RunName = lblRunNameField.Text;
        }

        #region PlateSetup handlers
        protected override void _plate_setup_OnCopyCell(ICell from, List<ICell> destination_cells)
        {
            try
            {
                _controller.CopyCells(from, destination_cells);
            }
            catch (Exception ex)
            {
                // Copy failures are shown to the user through HandledExceptionManager instead of
                // escaping the plate control's event.
                HandledExceptionManager.HandleException("An unexpected error occurred when copying well.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void _plate_setup_OnClipboardPaste(List<ICell> cells)
        {
            try
            {
                // After the controller pastes, the plate is redrawn, the selection handler runs
                // again for the current cell so its details show the pasted data, and the
                // estimated run time is rechecked.
                _controller.ClipboardPaste(cells);
                this._plate_setup.Refresh();
                this._plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);
                _controller.CheckEstimatedRunTime();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An unexpected error occurred when pasting wells.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void _plate_setup_OnDeleteCells(List<ICell> selection)
        {
            _controller.DeleteCells(selection);
            
            // force an update of the dialog.
            _plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);
            _controller.CheckEstimatedRunTime();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when the context menu was opened on a cell or on the plate control itself.
            // The cells that Cut or Delete return are then removed from the controller too, so the
            // view and the run stay matched.
            if (this.contextMenuStripPlateSetup.Tag != null &&
                (this.contextMenuStripPlateSetup.Tag is ICell ||
                 this.contextMenuStripPlateSetup.Tag is PlateSetupControl))
            {
                var deleteCells = _plate_setup.Cut();
                _controller.DeleteCells(deleteCells);
            }
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.contextMenuStripPlateSetup.Tag != null &&
                (this.contextMenuStripPlateSetup.Tag is ICell ||
                 this.contextMenuStripPlateSetup.Tag is PlateSetupControl))
            {
                var deleteCells = _plate_setup.Delete();
                _controller.DeleteCells(deleteCells);
            }
        }

        protected override void LoadEntry(Well well)
        {
            PyroSmartOpenFileDialog fileDialog = new PyroSmartOpenFileDialog();            
            fileDialog.Filter = FileExtensionStorageContainer.Instance.AssaySetupFilesFilter;

            // Wraps the single well in a list because the controller loads entries into a list of
            // cells.
            var cells = new List<ICell>(1) { well };
            
            if (fileDialog.ShowDialog() == DialogResult.OK && fileDialog.FileName.Length > 0)
            {
                _controller.LoadEntry(fileDialog.FileName, cells);
                _plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
            }
            // The refresh and the primer update run even when the dialog is cancelled, which
            // leaves the grid matched to the current wells.
            this._plate_setup.Refresh();
            UpdateRunEnabled();

        }
        #endregion

        // no protocol dropdown for Disc48
        protected override void cbInstrumentParameters_DropDown(object sender, EventArgs e)
        {
        }

        #region primer allocation event handling

        private void rbManual_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons in the same panel both raise CheckedChanged on a switch, so this
            // handler records the loading method in either direction. Switching to manual clears
            // only the grid rows; the controller's mappings are kept.
            if (!_suspendEvents)
            {
                dgvPrimerAllocation.Enabled = !rbManual.Checked;
                if (rbManual.Checked)
                {
                    dgvPrimerAllocation.Rows.Clear();
                }
                dgvPrimerAllocation.Refresh();
                _controller.SetPrimerLoadingMethod(rbManual.Checked ? PrimerLoadingMethod.Manual : PrimerLoadingMethod.Automatic);
            }
        }

        private void rbPrimerAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (!_suspendEvents)
            {
                // The grid is editable only in automatic mode, and entering it rebuilds the rows
                // from the wells.
                dgvPrimerAllocation.Enabled = rbPrimerAuto.Checked;
                if (rbPrimerAuto.Checked)
                {
                    UpdateRunEnabled();
                }
            }
        }

        /// <summary>
        /// Does nothing in manual mode. Otherwise it gathers each distinct non-empty well entry. An
        /// entry without a mapping is mapped to the first injector, and a stored injector missing
        /// from colInjector is replaced by the first one. Example: wells A, A, B; mappings {A: P2,
        /// C: P1}; injectors P1 to P3. Then B is mapped to P1, the row for A shows P2, and C is
        /// dropped in automatic mode.
        /// </summary>
        public override void UpdateRunEnabled()
        {
            if (!rbManual.Checked)
            {
                var mappings = _controller.GetPrimerMappings();
                var wells = _plate_setup.Cells;
                List<string> wellEntrys = new List<string>();
                foreach (Well well in wells)
                {
                    if (!string.IsNullOrEmpty(well.Entry) && !wellEntrys.Contains(well.Entry)) { wellEntrys.Add(well.Entry); }
                }
                foreach (string entry in wellEntrys)
                {
                    if (!mappings.ContainsKey(entry))
                    {
                        if (colInjector.Items.Count > 0)
                        {
                            // Rows are added only in automatic mode. When neither radio button is
                            // checked, only the controller mapping is recorded.
                            if (rbPrimerAuto.Checked)
                            {
                                dgvPrimerAllocation.Rows.Add(new object[] { entry, colInjector.Items[0] });
                            }
                            _controller.SetPrimerMapping(entry, colInjector.Items[0].ToString());
                        }
                    }
                    else // add or update the entry, injector mapping to the run we are building
                    {
                        // if for whatever reason the injector value is incorrect then overwrite it with the first injector.
                        if (!colInjector.Items.Contains(mappings[entry]) && colInjector.Items.Count > 0)
                        {
                            _controller.SetPrimerMapping(entry, colInjector.Items[0].ToString());
                            mappings[entry] = colInjector.Items[0].ToString();
                        }
                        var foundInDataGridView = false;
                        foreach (DataGridViewRow dgvrow in this.dgvPrimerAllocation.Rows)
                        {
                            // Rows are matched by the entry text in the first column; the first
                            // matching row takes the injector, and a new row is added only when
                            // none matches.
                            if ((string)dgvrow.Cells[0].Value == entry)
                            {
                                dgvrow.Cells[1].Value = mappings[entry];
                                foundInDataGridView = true;
                                break;
                            }
                        }
                        if (!foundInDataGridView)
                        {
                            dgvPrimerAllocation.Rows.Add(new object[] { entry, mappings[entry] });
                        }
                    }
                }
                // Remove any primer mappings that are not used in the plate setup
                foreach (string mappingEntry in mappings.Keys)
                {
                    if (!wellEntrys.Contains(mappingEntry) && rbPrimerAuto.Checked)
                    {
                        // Only the first grid row whose entry text equals the unused mapping is
                        // removed.
                        for (int rowIndex = 0; rowIndex < dgvPrimerAllocation.Rows.Count; rowIndex++)
                        {
                            if (dgvPrimerAllocation.Rows[rowIndex].Cells[0].Value.ToString() == mappingEntry)
                            {
                                dgvPrimerAllocation.Rows.RemoveAt(rowIndex);
                                break;
                            }
                        }
                        _controller.RemovePrimerMapping(mappingEntry);
                    }
                }
                dgvPrimerAllocation.Refresh();
            }
        }
        #endregion

        protected override void OnPyro4ProtocolChanged(IPyro4Protocol protocol)
        {
            // Primer allocation is enabled only for a protocol that has a specified loading method
            // and at least one injector.
            bool enabled = protocol != null && 
                protocol.PrimerLoadingMethod != PrimerLoadingMethod.NotSpecified && 
                protocol.GetPrimerInjectors().Length > 0;

            this.gbPrimerAllocation.Enabled = enabled;

            // Rows and injectors are cleared on every protocol change, so rows from the previous
            // protocol never remain. In the enabled case, UpdateRunEnabled rebuilds them.
            this.dgvPrimerAllocation.Rows.Clear();
            this.colInjector.Items.Clear();

            if (enabled)
            {
                this.colInjector.Items.AddRange(_controller.GetPrimerInjectors());
                // This method does not set _suspendEvents, so these assignments can raise the
                // radio handlers, which record the loading method in the controller.
                this.rbManual.Checked = (protocol.PrimerLoadingMethod == PrimerLoadingMethod.Manual);
                this.rbPrimerAuto.Checked = (protocol.PrimerLoadingMethod == PrimerLoadingMethod.Automatic);

                UpdateRunEnabled();
            }

            if (protocol != null)
            {
                this.chkAutoGain.Checked = protocol.AutoGain;
                // The protocol's AutoGainLevel has to lie within the control's 5 to 25 range.
                this.nudAutoGainLevel.Value = protocol.AutoGainLevel;
                this.nudAutoGainLevel.Enabled = chkAutoGain.Checked;
            }
        }

        #region Temporary code to fix mapping issue
        // Hide the exceptions so the user does not get horrendous error dialogs.
        private void dgvPrimerAllocation_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        private void dgvPrimerAllocation_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            {
                // Committing as soon as the combo cell turns dirty makes CellValueChanged fire
                // when an injector is picked, not only when the cell loses focus.
                if (this.dgvPrimerAllocation.IsCurrentCellDirty)
                {
                    this.dgvPrimerAllocation.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void dgvPrimerAllocation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to edits of the injector column in real rows; row index -1 is the
            // header. It then stores the row's entry-to-injector pair in the controller.
            if (!_suspendEvents && e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                var wellEntry = this.dgvPrimerAllocation.Rows[e.RowIndex].Cells[0].Value.ToString();
                var injector = this.dgvPrimerAllocation.Rows[e.RowIndex].Cells[1].Value.ToString();
                _controller.SetPrimerMapping(wellEntry,injector);
            }
        }

        private void chkAutoGain_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_suspendEvents)
            {
                // The level box can be edited only while automatic gain is checked, and the
                // checkbox state is saved in the controller.
                nudAutoGainLevel.Enabled = chkAutoGain.Checked;
                _controller.SetAutoGain(chkAutoGain.Checked);
            }
        }

        private void nudAutoGainLevel_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_suspendEvents)
            {
                // NumericUpDown has no decimal places set, so the value is a whole number from 5
                // to 25 and the int cast loses nothing.
                _controller.SetAutoGainLevel((int)nudAutoGainLevel.Value);
            }
        }

        private void chkESBManual_CheckedChanged(object sender, EventArgs e)
        {
            if (!_suspendEvents)
            {
                // Saves the manual ESB choice in the controller unless the view is being filled
                // from code.
                _controller.SetESBManual(chkESBManual.Checked);
            }
        }


        protected override Image RunInstruction
        {
            // Supplies the localized instruction image that the base view shows for this layout.
            get {return LocalizedUserMessages.QseqRunSetupInstruction;}
        }
    }
}

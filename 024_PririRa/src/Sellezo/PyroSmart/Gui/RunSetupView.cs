/*
 * Edits the setup of a single run through three areas: a panel of run fields (name, instrument
 * method, plate ID, barcode, reagent ID, notes, estimated time), an HTML well-information pane and
 * a grid of plate wells with a context menu. The view keeps no run data of its own. SetController
 * binds it to a RunSetupController and copies the controller's values into the controls. From then
 * on every text change, well edit, clipboard action, assay load or sample-layout import is written
 * back through the controller. After changes that affect wells, the view asks the controller again
 * whether running is allowed and redraws the grid and the information pane. Plate events are wired
 * in the designer code, while the instrument-method handler and the controller events are attached
 * only in SetController, so handlers that use the controller expect SetController to have run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Utils.FileDialogs;
using Sellezo.PyroSmart.Gui.Properties;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui
{
    public class RunSetupView : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblRunNameField;
        private System.Windows.Forms.ComboBox cbInstrumentParameters;
        private System.Windows.Forms.TextBox tbPlateID;
        private System.Windows.Forms.Label lblRunName;
        private System.Windows.Forms.Label lblPlateID;
        private System.Windows.Forms.CheckBox cbEntry;
        private System.Windows.Forms.CheckBox cbSample;
        private System.Windows.Forms.CheckBox cbNotes;
        private System.Windows.Forms.GroupBox grbRunInfo;
        private System.Windows.Forms.Label lblInstrumentParameters;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label lblReagentId;
        private System.Windows.Forms.TextBox tbReagentID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlateSetup;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadEntryToolStripMenuItem;
        private Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup;
        private Sellezo.PyroSmart.Gui.Utils.PictureButton btStartRun;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripMenuItem importFromExcelToolStripMenuItem;
        private System.Windows.Forms.ImageList showButtonsImageList;
        private System.Windows.Forms.ToolStripMenuItem importFromExcelToolStripMenuItem1;
        private Sellezo.PyroSmart.Gui.UserControls.FrameBrowser frameBrowser1;
        private Sellezo.PyroSmart.Gui.UserControls.BannerPanel bannerPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider errPInstrumentSetup;
        private System.Windows.Forms.ToolStripMenuItem copyAsPngToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Label lbExtimatedRunTime;
        private System.Windows.Forms.Label lbEstTime;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private Sellezo.PyroSmart.Gui.Utils.PyroTextBox tbRunNotes;
        private System.Windows.Forms.Timer FrameBrowserTimer;

        /// <summary>
        /// Owns all run data for this view; it is null until SetController runs and again after
        /// Dispose, and most handlers below use it directly, so they expect SetController to have
        /// been called first.
        /// </summary>
        RunSetupController _controller;

        public RunSetupView()
        {

            InitializeComponent();

            // Starts a one-shot timer: FrameBrowserTimer_Tick stops it on the first tick and shows
            // the instruction picture, so the picture is set after construction rather than inside
            // it; with Interval left at its default the tick comes about 100 ms later.
            FrameBrowserTimer.Start();

            // Makes the grid build its cells as Well objects in the default color; every cast to
            // Well in this class relies on this.
            _plate_setup.SetCellType(new Well(RunSetupController.DefaultWellColor));
            
        }

        /// <summary>
        /// Shows the estimate as whole hours and minutes, e.g. 1 h 25 min 40 s becomes "1 h 25
        /// min"; a zero span clears the label, while a non-zero span under one minute shows "0 h 0
        /// min".
        /// </summary>
        void _controller_EstimatedTimeChanged(TimeSpan count)
        {
            if (count.TotalSeconds != 0)
            {
                this.lbExtimatedRunTime.Text = count.Hours + " h " + count.Minutes + " min";
            }
            else
                this.lbExtimatedRunTime.Text = "";
        }

        public void SetController(RunSetupController controller)
        {
            // Must be assigned first: InitInstrumentParametersDropDown and the TextChanged
            // handlers fired by the assignments below all read _controller.
            _controller = controller;

            // Fills the method list before the saved name is displayed, so the Items lookup below
            // checks against the current list.
            InitInstrumentParametersDropDown();
            
            tbPlateID.Text = _controller.PlateID;
            lblRunNameField.Text = _controller.Name;

            //Suspend event handling until ComboBox is loaded with selected item to not trigger an
            //unwanted new instrument setup loading.
            cbInstrumentParameters.SelectedValueChanged -= cbInstrumentParameters_SelectedValueChanged;
            //Unless already in dropdown list, insert name of currently selected setup first in combobox for display
            if (!cbInstrumentParameters.Items.Contains(_controller.InstrumentParameterName) && !string.IsNullOrEmpty(_controller.InstrumentParameterName))
            {
                // The combo box uses DropDownList style, where setting Text only selects an
                // existing item, so a saved name that is missing from the list has to be added
                // before it can be shown.
                cbInstrumentParameters.Items.Add(_controller.InstrumentParameterName);
            }
            // Setting the text here selects the item without loading parameters because the
            // handler is detached; the designer code never attaches
            // cbInstrumentParameters_SelectedValueChanged, so the += that follows is where
            // choosing a method first starts calling the controller.
            cbInstrumentParameters.Text = _controller.InstrumentParameterName;
            //Resume event handling now that the ComboBox is loaded
            cbInstrumentParameters.SelectedValueChanged += cbInstrumentParameters_SelectedValueChanged;

            tbRunNotes.Text = _controller.RunNotes;
            tbBarcode.Text = _controller.Barcode;
            tbPlateID.Text = _controller.PlateID;
            tbReagentID.Text = _controller.ReagentID;

            // Walks every grid index from 0 to Rows*Columns-1 (24 wells with the designer's 3 rows
            // by 8 columns) and copies the controller's per-well data into the Well cells.
            for (int wellIndex = 0; wellIndex < _plate_setup.Rows * _plate_setup.Columns; wellIndex++)
            {
                string note = _controller.GetWellNote(wellIndex);
                string sample = _controller.GetWellSampleNote(wellIndex);
                Well well = (Well)_plate_setup.GetCell(wellIndex);

                // Assay name and color are copied only for wells the controller reports as used,
                // but sample and note text are copied for every well, so an unused well can still
                // carry a sample ID.
                if (_controller.WellUsed(wellIndex))
                {
                    well.Entry = _controller.GetWellSetupName(wellIndex);
                    well.BackColor = _controller.GetWellColor(wellIndex);
                }
                well.Note = note;
                well.Sample = sample;
                // Puts the assay name, sample and note in the three text slots of each well,
                // matching the initial checked state of cbEntry, cbSample and cbNotes.
                well.OptionFirstCell = WellOptions.WellParamters.Name;
                well.OptionSecondCell = WellOptions.WellParamters.Sample;
                well.OptionThirdCell = WellOptions.WellParamters.Note;

            }
            // Subscribes to run-enabled changes and new time estimates only after all controls are
            // filled, then asks the controller to check the estimate now that the handler is
            // attached.
            _controller.MdiController.OnRunEnabled += MdiController_OnRunEnabled;
            _controller.EstimatedTimeChanged += _controller_EstimatedTimeChanged;
            _controller.CheckEstimatedRunTime();
            // Sets the run button and the compatibility error from the freshly loaded state.
            UpdateRunEnabled();
        }

        private bool _running = false;
        public bool Running 
        {
            get { return _running; }
            set { _running = value; }
        }
        

        /// <summary>
        /// Recomputes the run button and the error icon beside the method combo box from the
        /// controller; it is called after a method change and whenever the MDI controller reports a
        /// run-enabled change.
        /// </summary>
        public void UpdateRunEnabled()
        {
            if (_controller != null)
            {
                btStartRun.Enabled = _controller.EnableRunButton();
                // The incompatibility error shows only when an instrument is configured and the
                // chosen parameters do not match it; with no configured instrument the error is
                // cleared.
                if ((_controller.IsInstrumentConfigured() && !_controller.IsParametersCompatibleWithInstrument()))
                {
                    this.errPInstrumentSetup.SetError(this.cbInstrumentParameters,
                        LocalizedUserMessages.RS_InstrumentParametersAreNotCompatibleWithInstrument);
                }
                else
                {
                    this.errPInstrumentSetup.SetError(this.cbInstrumentParameters, null);
                }
                
            }
            else
            {
                // Without a controller the button is disabled and any earlier error is cleared.
                btStartRun.Enabled = false;
                this.errPInstrumentSetup.SetError(this.cbInstrumentParameters, null);
            }
        }

        /// <summary>
        /// Detaches from the MDI controller before dropping the reference, so the controller stops
        /// calling into this disposed view, then removes the plate handlers attached in the
        /// designer code.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (_controller != null)
                    _controller.MdiController.OnRunEnabled -= MdiController_OnRunEnabled;
                _controller = null;

                _plate_setup.OnSelectedCellChanged -= _plate_setup_OnSelectedCellChanged;
                _plate_setup.OnCopyCell -= _plate_setup_OnCopyCell;
                _plate_setup.OnClipboardPaste -= _plate_setup_OnClipboardPaste;
                _plate_setup.OnLoadEntry -= _plate_setup_OnLoadEntry;
                _plate_setup.OnCellContentChanged -= _plate_setup_OnCellContentChanged;
                _plate_setup.OnLoadEntryFromFile -= _plate_setup_OnLoadEntryFromFile;
                _plate_setup.OnClipboardCopy -= _plate_setup_OnClipboardCopy;
                _plate_setup.OnDeleteCells -= _plate_setup_OnDeleteCells;

                // Clears the error icon before components, which owns the ErrorProvider, is
                // disposed.
                this.errPInstrumentSetup.SetError(this.cbInstrumentParameters, null);

                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunSetupView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbExtimatedRunTime = new System.Windows.Forms.Label();
            this.lbEstTime = new System.Windows.Forms.Label();
            this.tbReagentID = new System.Windows.Forms.TextBox();
            this.lblReagentId = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.btStartRun = new Sellezo.PyroSmart.Gui.Utils.PictureButton(this.components);
            this.grbRunInfo = new System.Windows.Forms.GroupBox();
            this.tbRunNotes = new Sellezo.PyroSmart.Gui.Utils.PyroTextBox();
            this.lblPlateID = new System.Windows.Forms.Label();
            this.lblInstrumentParameters = new System.Windows.Forms.Label();
            this.lblRunName = new System.Windows.Forms.Label();
            this.tbPlateID = new System.Windows.Forms.TextBox();
            this.cbInstrumentParameters = new System.Windows.Forms.ComboBox();
            this.lblRunNameField = new System.Windows.Forms.Label();
            this.frameBrowser1 = new Sellezo.PyroSmart.Gui.UserControls.FrameBrowser();
            this.bannerPanel1 = new Sellezo.PyroSmart.Gui.UserControls.BannerPanel(this.components);
            this.cbEntry = new System.Windows.Forms.CheckBox();
            this.showButtonsImageList = new System.Windows.Forms.ImageList(this.components);
            this.cbSample = new System.Windows.Forms.CheckBox();
            this.cbNotes = new System.Windows.Forms.CheckBox();
            this._plate_setup = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.contextMenuStripPlateSetup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsPngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromExcelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errPInstrumentSetup = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.FrameBrowserTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grbRunInfo.SuspendLayout();
            this.bannerPanel1.SuspendLayout();
            this.contextMenuStripPlateSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bannerPanel1);
            this.splitContainer1.Panel2.Controls.Add(this._plate_setup);
            this.splitContainer1.Size = new System.Drawing.Size(700, 550);
            this.splitContainer1.SplitterDistance = 267;
            this.splitContainer1.TabIndex = 22;
            this.splitContainer1.TabStop = false;
            this.splitContainer1.Text = "splitContainer1";
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.frameBrowser1);
            this.splitContainer2.Size = new System.Drawing.Size(700, 267);
            this.splitContainer2.SplitterDistance = 336;
            this.splitContainer2.TabIndex = 21;
            this.splitContainer2.TabStop = false;
            this.splitContainer2.Text = "splitContainer2";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.lbExtimatedRunTime);
            this.panel3.Controls.Add(this.lbEstTime);
            this.panel3.Controls.Add(this.tbReagentID);
            this.panel3.Controls.Add(this.lblReagentId);
            this.panel3.Controls.Add(this.tbBarcode);
            this.panel3.Controls.Add(this.lblBarcode);
            this.panel3.Controls.Add(this.btStartRun);
            this.panel3.Controls.Add(this.grbRunInfo);
            this.panel3.Controls.Add(this.lblPlateID);
            this.panel3.Controls.Add(this.lblInstrumentParameters);
            this.panel3.Controls.Add(this.lblRunName);
            this.panel3.Controls.Add(this.tbPlateID);
            this.panel3.Controls.Add(this.cbInstrumentParameters);
            this.panel3.Controls.Add(this.lblRunNameField);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(332, 263);
            this.panel3.TabIndex = 0;
            // 
            // lbExtimatedRunTime
            // 
            this.lbExtimatedRunTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExtimatedRunTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExtimatedRunTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbExtimatedRunTime.Location = new System.Drawing.Point(130, 140);
            this.lbExtimatedRunTime.Name = "lbExtimatedRunTime";
            this.lbExtimatedRunTime.Size = new System.Drawing.Size(185, 20);
            this.lbExtimatedRunTime.TabIndex = 11;
            // 
            // lbEstTime
            // 
            this.lbEstTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbEstTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbEstTime.Location = new System.Drawing.Point(9, 143);
            this.lbEstTime.Name = "lbEstTime";
            this.lbEstTime.Size = new System.Drawing.Size(100, 13);
            this.lbEstTime.TabIndex = 10;
            this.lbEstTime.Text = "Estimated Run Time:";
            // 
            // tbReagentID
            // 
            this.tbReagentID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReagentID.Location = new System.Drawing.Point(130, 113);
            this.tbReagentID.Name = "tbReagentID";
            this.tbReagentID.Size = new System.Drawing.Size(185, 20);
            this.tbReagentID.TabIndex = 9;
            this.tbReagentID.TextChanged += new System.EventHandler(this.tbReagentID_TextChanged);
            // 
            // lblReagentId
            // 
            this.lblReagentId.AutoSize = true;
            this.lblReagentId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblReagentId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblReagentId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReagentId.Location = new System.Drawing.Point(9, 115);
            this.lblReagentId.Name = "lblReagentId";
            this.lblReagentId.Size = new System.Drawing.Size(65, 13);
            this.lblReagentId.TabIndex = 8;
            this.lblReagentId.Text = "Reagent ID:";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBarcode.Location = new System.Drawing.Point(130, 87);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(185, 20);
            this.tbBarcode.TabIndex = 7;
            this.tbBarcode.TextChanged += new System.EventHandler(this.tbBarcode_TextChanged);
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBarcode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBarcode.Location = new System.Drawing.Point(9, 87);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(50, 13);
            this.lblBarcode.TabIndex = 6;
            this.lblBarcode.Text = "Barcode:";
            // 
            // btStartRun
            // 
            this.btStartRun.ActiveImage = ((System.Drawing.Image)(resources.GetObject("btStartRun.ActiveImage")));
            this.btStartRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btStartRun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btStartRun.BackgroundImage")));
            this.btStartRun.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btStartRun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btStartRun.Location = new System.Drawing.Point(279, 4);
            this.btStartRun.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btStartRun.MouseDownImage")));
            this.btStartRun.Name = "btStartRun";
            this.btStartRun.Size = new System.Drawing.Size(48, 48);
            this.btStartRun.TabIndex = 6;
            this.btStartRun.TabStop = false;
            this.toolTip1.SetToolTip(this.btStartRun, "Starts a new run");
            this.btStartRun.Visible = false;
            this.btStartRun.Click += new System.EventHandler(this.btStartRun_Click);
            // 
            // grbRunInfo
            // 
            this.grbRunInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbRunInfo.Controls.Add(this.tbRunNotes);
            this.grbRunInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grbRunInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grbRunInfo.Location = new System.Drawing.Point(9, 163);
            this.grbRunInfo.Name = "grbRunInfo";
            this.grbRunInfo.Size = new System.Drawing.Size(306, 96);
            this.grbRunInfo.TabIndex = 12;
            this.grbRunInfo.TabStop = false;
            this.grbRunInfo.Text = "Run Note";
            // 
            // tbRunNotes
            // 
            this.tbRunNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRunNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbRunNotes.InputFilter = null;
            this.tbRunNotes.Location = new System.Drawing.Point(7, 20);
            this.tbRunNotes.Name = "tbRunNotes";
            this.tbRunNotes.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.tbRunNotes.Size = new System.Drawing.Size(290, 72);
            this.tbRunNotes.TabIndex = 0;
            this.tbRunNotes.Text = "";
            this.tbRunNotes.TextChanged += new System.EventHandler(this.tbRunNotes_TextChanged);
            // 
            // lblPlateID
            // 
            this.lblPlateID.AutoSize = true;
            this.lblPlateID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPlateID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPlateID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPlateID.Location = new System.Drawing.Point(9, 61);
            this.lblPlateID.Name = "lblPlateID";
            this.lblPlateID.Size = new System.Drawing.Size(48, 13);
            this.lblPlateID.TabIndex = 4;
            this.lblPlateID.Text = "Plate ID:";
            // 
            // lblInstrumentParameters
            // 
            this.lblInstrumentParameters.AutoSize = true;
            this.lblInstrumentParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblInstrumentParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInstrumentParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInstrumentParameters.Location = new System.Drawing.Point(9, 34);
            this.lblInstrumentParameters.Name = "lblInstrumentParameters";
            this.lblInstrumentParameters.Size = new System.Drawing.Size(98, 13);
            this.lblInstrumentParameters.TabIndex = 2;
            this.lblInstrumentParameters.Text = "Instrument Method:";
            // 
            // lblRunName
            // 
            this.lblRunName.AutoSize = true;
            this.lblRunName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblRunName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblRunName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRunName.Location = new System.Drawing.Point(9, 8);
            this.lblRunName.Name = "lblRunName";
            this.lblRunName.Size = new System.Drawing.Size(61, 13);
            this.lblRunName.TabIndex = 0;
            this.lblRunName.Text = "Run Name:";
            // 
            // tbPlateID
            // 
            this.tbPlateID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPlateID.Location = new System.Drawing.Point(130, 61);
            this.tbPlateID.Name = "tbPlateID";
            this.tbPlateID.Size = new System.Drawing.Size(185, 20);
            this.tbPlateID.TabIndex = 5;
            this.tbPlateID.TextChanged += new System.EventHandler(this.tbPlateID_TextChanged);
            // 
            // cbInstrumentParameters
            // 
            this.cbInstrumentParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInstrumentParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInstrumentParameters.FormattingEnabled = true;
            this.cbInstrumentParameters.ItemHeight = 13;
            this.cbInstrumentParameters.Location = new System.Drawing.Point(130, 34);
            this.cbInstrumentParameters.MaxDropDownItems = 100;
            this.cbInstrumentParameters.Name = "cbInstrumentParameters";
            this.cbInstrumentParameters.Size = new System.Drawing.Size(185, 21);
            this.cbInstrumentParameters.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cbInstrumentParameters, "Select instrument parameters to be used during the run");
            this.cbInstrumentParameters.DropDown += new System.EventHandler(this.cbInstrumentParameters_DropDown);
            // 
            // lblRunNameField
            // 
            this.lblRunNameField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRunNameField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRunNameField.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRunNameField.Location = new System.Drawing.Point(130, 8);
            this.lblRunNameField.Name = "lblRunNameField";
            this.lblRunNameField.Size = new System.Drawing.Size(185, 20);
            this.lblRunNameField.TabIndex = 1;
            this.toolTip1.SetToolTip(this.lblRunNameField, "Name of the run. Will be the same as the filename.");
            this.lblRunNameField.TextChanged += new System.EventHandler(this.lblRunNameField_TextChanged);
            // 
            // frameBrowser1
            // 
            this.frameBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameBrowser1.DocumentText = "<HTML></HTML>";
            this.frameBrowser1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.frameBrowser1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.helpProvider1.SetHelpKeyword(this.frameBrowser1, "1002");
            this.helpProvider1.SetHelpNavigator(this.frameBrowser1, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.frameBrowser1, "PyroMark Q24");
            this.frameBrowser1.Location = new System.Drawing.Point(0, 0);
            this.frameBrowser1.Margin = new System.Windows.Forms.Padding(4);
            this.frameBrowser1.Name = "frameBrowser1";
            this.frameBrowser1.Size = new System.Drawing.Size(356, 263);
            this.frameBrowser1.TabIndex = 0;
            this.frameBrowser1.TabStop = false;
            this.frameBrowser1.TitleFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.frameBrowser1.TitleText = "Well Information";
            // 
            // bannerPanel1
            // 
            this.bannerPanel1.BackColor = System.Drawing.Color.Transparent;
            this.bannerPanel1.Controls.Add(this.cbEntry);
            this.bannerPanel1.Controls.Add(this.cbSample);
            this.bannerPanel1.Controls.Add(this.cbNotes);
            this.bannerPanel1.DarkShadeColor = System.Drawing.SystemColors.ButtonShadow;
            this.bannerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bannerPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.bannerPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bannerPanel1.HeadingText = "Plate Setup";
            this.bannerPanel1.LightShadeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bannerPanel1.Location = new System.Drawing.Point(0, 0);
            this.bannerPanel1.Name = "bannerPanel1";
            this.bannerPanel1.Size = new System.Drawing.Size(696, 26);
            this.bannerPanel1.TabIndex = 0;
            // 
            // cbEntry
            // 
            this.cbEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEntry.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbEntry.AutoSize = true;
            this.cbEntry.Checked = true;
            this.cbEntry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEntry.ImageIndex = 1;
            this.cbEntry.ImageList = this.showButtonsImageList;
            this.cbEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbEntry.Location = new System.Drawing.Point(515, 3);
            this.cbEntry.Name = "cbEntry";
            this.cbEntry.Size = new System.Drawing.Size(22, 22);
            this.cbEntry.TabIndex = 0;
            this.cbEntry.TabStop = false;
            this.cbEntry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbEntry, "Show/Hide Assay");
            this.cbEntry.Visible = false;
            this.cbEntry.CheckedChanged += new System.EventHandler(this.cbEntry_CheckedChanged);
            // 
            // showButtonsImageList
            // 
            this.showButtonsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("showButtonsImageList.ImageStream")));
            this.showButtonsImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.showButtonsImageList.Images.SetKeyName(0, "Entry Off.bmp");
            this.showButtonsImageList.Images.SetKeyName(1, "Entry On.bmp");
            this.showButtonsImageList.Images.SetKeyName(2, "Unchecked Sample.bmp");
            this.showButtonsImageList.Images.SetKeyName(3, "Sample.bmp");
            this.showButtonsImageList.Images.SetKeyName(4, "Unchecked Note.bmp");
            this.showButtonsImageList.Images.SetKeyName(5, "Note.bmp");
            // 
            // cbSample
            // 
            this.cbSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSample.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbSample.AutoSize = true;
            this.cbSample.Checked = true;
            this.cbSample.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSample.ImageIndex = 3;
            this.cbSample.ImageList = this.showButtonsImageList;
            this.cbSample.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbSample.Location = new System.Drawing.Point(543, 3);
            this.cbSample.Name = "cbSample";
            this.cbSample.Size = new System.Drawing.Size(22, 22);
            this.cbSample.TabIndex = 1;
            this.cbSample.TabStop = false;
            this.toolTip1.SetToolTip(this.cbSample, "Show/Hide Sample ID");
            this.cbSample.Visible = false;
            this.cbSample.CheckedChanged += new System.EventHandler(this.cbSample_CheckedChanged);
            // 
            // cbNotes
            // 
            this.cbNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNotes.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbNotes.AutoSize = true;
            this.cbNotes.Checked = true;
            this.cbNotes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNotes.ImageIndex = 5;
            this.cbNotes.ImageList = this.showButtonsImageList;
            this.cbNotes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbNotes.Location = new System.Drawing.Point(570, 3);
            this.cbNotes.Name = "cbNotes";
            this.cbNotes.Size = new System.Drawing.Size(22, 22);
            this.cbNotes.TabIndex = 2;
            this.cbNotes.TabStop = false;
            this.toolTip1.SetToolTip(this.cbNotes, "Show/Hide Note");
            this.cbNotes.Visible = false;
            this.cbNotes.CheckedChanged += new System.EventHandler(this.cbNotes_CheckedChanged);
            // 
            // _plate_setup
            // 
            this._plate_setup.AllowDrop = true;
            this._plate_setup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._plate_setup.BackColor = System.Drawing.SystemColors.Control;
            this._plate_setup.CellSpacing = 0;
            this._plate_setup.ColumnHeaderHeight = 20;
            this._plate_setup.Columns = 8;
            this._plate_setup.ContextMenuStrip = this.contextMenuStripPlateSetup;
            this._plate_setup.DragSelectionMode = true;
            this._plate_setup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._plate_setup.Location = new System.Drawing.Point(-2, 26);
            this._plate_setup.MultiSelection = true;
            this._plate_setup.Name = "_plate_setup";
            this._plate_setup.RowHeaderWidth = 20;
            this._plate_setup.Rows = 3;
            this._plate_setup.SelectionWidth = 4;
            this._plate_setup.Size = new System.Drawing.Size(694, 247);
            this._plate_setup.TabIndex = 1;
            this._plate_setup.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this._plate_setup_OnSelectedCellChanged);
            this._plate_setup.OnCopyCell += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.copyCellDelegate(this._plate_setup_OnCopyCell);
            this._plate_setup.OnClipboardPaste += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.clipboardPasteDelegate(this._plate_setup_OnClipboardPaste);
            this._plate_setup.Enter += new System.EventHandler(this._plate_setup_Enter);
            this._plate_setup.OnLoadEntry += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.loadEntryDelegate(this._plate_setup_OnLoadEntry);
            this._plate_setup.OnCellContentChanged += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.cellContentChangedDelegate(this._plate_setup_OnCellContentChanged);
            this._plate_setup.OnLoadEntryFromFile += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.loadEntryFromFileDelegate(this._plate_setup_OnLoadEntryFromFile);
            this._plate_setup.OnClipboardCopy += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.clipboardCopyDelegate(this._plate_setup_OnClipboardCopy);
            this._plate_setup.OnDeleteCells += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.deleteCellDelegate(this._plate_setup_OnDeleteCells);
            // 
            // contextMenuStripPlateSetup
            // 
            this.contextMenuStripPlateSetup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.copyAsPngToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.loadEntryToolStripMenuItem,
            this.importFromExcelToolStripMenuItem,
            this.importFromExcelToolStripMenuItem1,
            this.printToolStripMenuItem});
            this.contextMenuStripPlateSetup.Name = "contextMenuStripPlateSetup";
            this.contextMenuStripPlateSetup.Size = new System.Drawing.Size(210, 202);
            this.contextMenuStripPlateSetup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlateSetup_Opening);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cutToolStripMenuItem.Text = "Cut ";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.deleteToolStripMenuItem.Text = "Delete ";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyToolStripMenuItem.Text = "Copy Cell ";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyAsPngToolStripMenuItem
            // 
            this.copyAsPngToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyAsPngToolStripMenuItem.Image")));
            this.copyAsPngToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyAsPngToolStripMenuItem.Name = "copyAsPngToolStripMenuItem";
            this.copyAsPngToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyAsPngToolStripMenuItem.Text = "Copy as Image ";
            this.copyAsPngToolStripMenuItem.Click += new System.EventHandler(this.copyAsPngToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.pasteToolStripMenuItem.Text = "Paste ";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // loadEntryToolStripMenuItem
            // 
            this.loadEntryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadEntryToolStripMenuItem.Image")));
            this.loadEntryToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadEntryToolStripMenuItem.Name = "loadEntryToolStripMenuItem";
            this.loadEntryToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.loadEntryToolStripMenuItem.Text = "Load Assay ";
            this.loadEntryToolStripMenuItem.Click += new System.EventHandler(this.loadEntryToolStripMenuItem_Click);
            // 
            // importFromExcelToolStripMenuItem
            // 
            this.importFromExcelToolStripMenuItem.Name = "importFromExcelToolStripMenuItem";
            this.importFromExcelToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.importFromExcelToolStripMenuItem.Text = "Paste Sample Layout ";
            this.importFromExcelToolStripMenuItem.Click += new System.EventHandler(this.importFromExcelToolStripMenuItem_Click);
            // 
            // importFromExcelToolStripMenuItem1
            // 
            this.importFromExcelToolStripMenuItem1.Name = "importFromExcelToolStripMenuItem1";
            this.importFromExcelToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
            this.importFromExcelToolStripMenuItem1.Text = "Insert Sample Layout File ";
            this.importFromExcelToolStripMenuItem1.Click += new System.EventHandler(this.importFromExcelToolStripMenuItem1_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.printToolStripMenuItem.Text = "Print ";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // errPInstrumentSetup
            // 
            this.errPInstrumentSetup.ContainerControl = this;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // FrameBrowserTimer
            // 
            this.FrameBrowserTimer.Tick += new System.EventHandler(this.FrameBrowserTimer_Tick);
            // 
            // RunSetupView
            // 
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.helpProvider1.SetHelpKeyword(this, "1002");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Name = "RunSetupView";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(700, 550);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grbRunInfo.ResumeLayout(false);
            this.bannerPanel1.ResumeLayout(false);
            this.bannerPanel1.PerformLayout();
            this.contextMenuStripPlateSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Setting a different value raises the label's TextChanged, which pushes the name into the
        /// controller and re-checks the run button, so a controller must be set first.
        /// </summary>
        public string RunName
        {
            get
            {
                return lblRunNameField.Text;
            }
            set
            {
                lblRunNameField.Text = value;
            }
        }

        /// <summary>
        /// Clears the controller's data for the deleted wells, then re-evaluates running, redraws
        /// the information pane for the current cell and asks for a new time estimate, since the
        /// run content has changed.
        /// </summary>
        private void _plate_setup_OnDeleteCells(List<Cell> selection)
        {
            _controller.DeleteCells(selection);
            btStartRun.Enabled = _controller.EnableRunButton();
            _plate_setup_OnSelectedCellChanged(_plate_setup.CurrentCell);
            _controller.CheckEstimatedRunTime();
        }
        /// <summary>
        /// Forwards an in-place well edit to the controller; the static Well.ActivePart tells which
        /// part was edited, and edits of the Name part or any other part are not forwarded.
        /// </summary>
        private void _plate_setup_OnCellContentChanged(int cell_idx)
        {
            Well well = (Well)_plate_setup.GetCell(cell_idx);
            switch (Well.ActivePart)
            {
                case Well.Part.Sample:
                    _controller.SetWellSample(cell_idx, well.Sample);
                    break;

                case Well.Part.Note:
                    _controller.SetWellNote(cell_idx, well.Note);
                    break;

                case Well.Part.Name:
                default:
                    break;                                                                
            }
        }       

        /// <summary>
        /// Passes through to the grid; a redraw is forced here only in design mode.
        /// </summary>
        public int Rows
        {
            get
            {
                return _plate_setup.Rows;
            }
            set
            {
                _plate_setup.Rows = value;

                if (this.DesignMode)
                    _plate_setup.Refresh();
            }
        }
        /// <summary>
        /// These attributes affect only the designer's property grid and serialization; the
        /// designer code above sets 8 columns explicitly.
        /// </summary>
        [ DefaultValue(12),
          Category("Behavior"),
          Description("Defines the number of columns the plate setup should have")]
        public int Columns
        {
            get
            {
                return _plate_setup.Columns;
            }
            set
            {
                _plate_setup.Columns = value;
                if (this.DesignMode)
                    _plate_setup.Refresh();
            }
        }
        [ DefaultValue(1),
          Description("Defines the space between the wells in the plate setup"),
          Category("Behavior")]
        public int CellSpacing
        {
            get
            {
                return _plate_setup.CellSpacing;
            }
            set
            {
                _plate_setup.CellSpacing = value;

                if (this.DesignMode)
                    _plate_setup.Refresh();
            }
        }
        /// <summary>
        /// Unlike the size properties above, the header sizes force a redraw at run time as well as
        /// in the designer.
        /// </summary>
        [ DefaultValue(30),
          Description("The height of the column headers"),
          Category("Layout")]
        public int ColumnHeaderHeight
        {
            get
            {
                return _plate_setup.ColumnHeaderHeight;
            }
            set
            {
                _plate_setup.ColumnHeaderHeight = value;
                _plate_setup.Refresh();
            }
        }
        [ Description("The width of the row header"), 
          Category("Layout"), 
          DefaultValue(30)]
        public int RowHeaderWidth
        {
            get
            {
                return _plate_setup.RowHeaderWidth;
            }
            set
            {
                _plate_setup.RowHeaderWidth = value;
                _plate_setup.Refresh();
            }
        }
        /// <summary>
        /// Stores the new name and re-evaluates whether running is allowed with it.
        /// </summary>
        private void lblRunNameField_TextChanged(object sender, EventArgs e)
        {
            _controller.RunName = lblRunNameField.Text;
            btStartRun.Enabled = _controller.EnableRunButton();
        }
        /// <summary>
        /// Copies one well's setup to the wells chosen in the grid; failures go to the exception
        /// dialog instead of propagating back into the grid's event.
        /// </summary>
        private void _plate_setup_OnCopyCell(Cell from, List<Cell> destination_cells)
        {
            try
            {
                _controller.CopyCells(from, destination_cells);
                btStartRun.Enabled = _controller.EnableRunButton();
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when copying well.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Shows or hides the assay name in the first text slot of every well; image index 1 is the
        /// "Entry On" bitmap and 0 the "Entry Off" one in showButtonsImageList.
        /// </summary>
        private void cbEntry_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbEntry.Checked)
                    cbEntry.ImageIndex = 1;
                else
                    cbEntry.ImageIndex = 0;


                List<Cell> cells = _plate_setup.Cells;
                foreach (Cell c in cells)
                {
                    // Cells that are not Well are skipped rather than cast.
                    if (c is Well)
                    {
                        Well well = (Well)c;
                        if (cbEntry.Checked)
                            well.OptionFirstCell = WellOptions.WellParamters.Name;
                        else
                            well.OptionFirstCell = WellOptions.WellParamters.None;
                    }

                }
                // One Refresh after the loop redraws all wells at once instead of once per cell.
                _plate_setup.Refresh();
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when showing/hiding assay name", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Same pattern for the sample slot, using image 3 when checked and 2 when unchecked.
        /// </summary>
        private void cbSample_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSample.Checked)
                    cbSample.ImageIndex = 3;
                else
                    cbSample.ImageIndex = 2;

                List<Cell> cells = _plate_setup.Cells;
                foreach (Cell c in cells)
                {
                    if (c is Well)
                    {
                        Well well = (Well)c;
                        if (cbSample.Checked)
                            well.OptionSecondCell = WellOptions.WellParamters.Sample;
                        else
                            well.OptionSecondCell = WellOptions.WellParamters.None;
                    }
                }
                _plate_setup.Refresh();
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when showing/hiding sample id", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Same pattern for the note slot, using image 5 when checked and 4 when unchecked.
        /// </summary>
        private void cbNotes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbNotes.Checked)
                    cbNotes.ImageIndex = 5;
                else
                    cbNotes.ImageIndex = 4;

                List<Cell> cells = _plate_setup.Cells;
                foreach (Cell c in cells)
                {
                    if (c is Well)
                    {
                        Well well = (Well)c;
                        if (cbNotes.Checked)
                            well.OptionThirdCell = WellOptions.WellParamters.Note;
                        else
                            well.OptionThirdCell = WellOptions.WellParamters.None;
                    }
                }
                _plate_setup.Refresh();
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when showing/hiding notes.", this.ProductName, ee, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A value of -1 means no current cell, and then the information pane keeps what it already
        /// shows.
        /// </summary>
        private void _plate_setup_OnSelectedCellChanged(int cell_number)
        {
            try
            {
                if (cell_number != -1)
                {
                    SetWellInfo(cell_number);
                }
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when changing well.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Every keystroke in the notes box is written to the controller immediately; this view has
        /// no separate save step.
        /// </summary>
        private void tbRunNotes_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _controller.RunNotes = tbRunNotes.Text;
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when editing notes.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        private void btLoadInstrumentParam_Click(object sender, EventArgs e)
        {
            try
            {
                PyroSmartOpenFileDialog ofd = new PyroSmartOpenFileDialog();

                if (ofd.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(ofd.FileName))
                {
                    string fileName = _controller.LoadInstrumentParameters(ofd.FileName);                    
                    if(fileName != cbInstrumentParameters.Text)
                    {
                        cbInstrumentParameters.Text = fileName;
                        _controller.Dirty = true;
                    }                                 
                }
                    
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when loading instrument parameters.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Raised by the grid with a single well index; the cell is cast to Well (see SetCellType
        /// in the constructor) and passed to the same file-picking path the context menu uses.
        /// </summary>
        private void _plate_setup_OnLoadEntry(int well)
        {
            try
            {
                Well w = (Well)_plate_setup.GetCell(well);
                LoadEntry(w);
            }
            catch (Exception e)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when loading the assay.", ApplicationInfo.ProductName, e, MessageBoxIcon.Hand);
            }
        }
        private void btStartRun_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reloads the method list each time the drop-down opens, so methods that have become
        /// available since the last opening appear.
        /// </summary>
        private void cbInstrumentParameters_DropDown(object sender, EventArgs e)
        {
            InitInstrumentParametersDropDown();       
        }
        /// <summary>
        /// Rebuilds the method list from the controller and restores the displayed name; a null
        /// list from the controller leaves the box empty.
        /// </summary>
        private void InitInstrumentParametersDropDown()
        {
            try
            {
                // Saved before Items.Clear, because clearing the items also clears the selection
                // and its text.
                string currentItem = cbInstrumentParameters.Text;
                cbInstrumentParameters.Items.Clear();
                object []parameters = _controller.GetInstrumentParameters();
                if(parameters != null)
                    cbInstrumentParameters.Items.AddRange(parameters);

                //This check allow us to review an assay using another instrument parameter
                if (currentItem == _controller.InstrumentParameterName)
                {
                    //Suspend event handling until ComboBox is loaded with selected item to not trigger an
                    //unwanted new instrument setup loading.
                    cbInstrumentParameters.SelectedValueChanged -= cbInstrumentParameters_SelectedValueChanged;
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;
                    //Resume event handling now that the ComboBox is loaded
                    cbInstrumentParameters.SelectedValueChanged += cbInstrumentParameters_SelectedValueChanged;
                }
                else
                {
                    // Here the handler stays attached, so when the shown text differed from the
                    // controller's name, selecting that name again can pass through
                    // cbInstrumentParameters_SelectedValueChanged and load it.
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;
                }
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when initiating instrument parameter dropdown menu.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Loads the method chosen in the list and marks the run dirty; an empty text is replaced
        /// by the controller's current name instead of loading anything.
        /// </summary>
        private void cbInstrumentParameters_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
				if(string.IsNullOrEmpty(cbInstrumentParameters.Text))
				{
					cbInstrumentParameters.Text = _controller.InstrumentParameterName;
				}
				else
				{
					_controller.LoadInstrumentParameters(cbInstrumentParameters.Text);                    
					_controller.Dirty = true;
					// A new method can change instrument compatibility and whether running is
					// allowed, so both are re-evaluated.
					UpdateRunEnabled();
				}
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when changing instrument parameters.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Puts the given well's data on the clipboard through the controller.
        /// </summary>
        private void _plate_setup_OnClipboardCopy(int cell_number)
        {
            try
            {
                _controller.ClipboardCopy(cell_number);
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when copying well.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Pastes into the given cells through the controller, then redraws the grid and the
        /// information pane because the pasted wells may include the current one.
        /// </summary>
        private void _plate_setup_OnClipboardPaste(List<Cell> cells)
        {
            try
            {
                _controller.ClipboardPaste(cells);
                btStartRun.Enabled = _controller.EnableRunButton();
                _plate_setup.Refresh();
                _plate_setup_OnSelectedCellChanged(_plate_setup.CurrentCell);
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when pasting wells.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Lets the user pick one assay file and applies it to the given well only; the one-element
        /// list fits the controller's LoadEntry, which also serves multi-cell loads. The grid is
        /// redrawn even when the dialog is cancelled.
        /// </summary>
        private void LoadEntry(Well well)
        {
            PyroSmartOpenFileDialog ofd = new PyroSmartOpenFileDialog();
            ofd.Filter = "Assay Files(*.pyrosetup)|*.pyrosetup";

            //init
            List<Cell> cells = new List<Cell>(1);
            cells.Add(well);
            
            if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName.Length > 0)
            {
                _controller.LoadEntry(ofd.FileName, cells);
                btStartRun.Enabled = _controller.EnableRunButton();
            }
            _plate_setup.Refresh();
        }
        /// <summary>
        /// Applies an assay file to the cells given by the grid, which must hold at least one cell
        /// because cells[0] is read, and then decides whether the information pane moves to the
        /// first of them.
        /// </summary>
        private void _plate_setup_OnLoadEntryFromFile(List<Cell> cells, string file_name)
        {
            _controller.LoadEntry(file_name, cells);                
            // With no active cell the pane shows the first loaded cell; otherwise it switches only
            // when the first active cell is unused or is the first loaded cell. For example,
            // loading into wells 3 and 4 while well 7 is active and already has an assay keeps
            // well 7 in view.
            if (_plate_setup.GetActiveCells() != null && _plate_setup.GetActiveCells().Count == 0)
                _plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
            else if (!_controller.WellUsed(_plate_setup.GetActiveCells()[0].CellNumber) || 
                _plate_setup.GetActiveCells()[0].CellNumber == cells[0].CellNumber)
                _plate_setup_OnSelectedCellChanged(cells[0].CellNumber);

            _plate_setup.Refresh();
            btStartRun.Enabled = _controller.EnableRunButton();
        }
        /// <summary>
        /// Barcode, reagent ID and plate ID changes are each forwarded directly to the controller
        /// and do not re-check the run button.
        /// </summary>
        private void tbBarcode_TextChanged(object sender, EventArgs e)
        {
            _controller.Barcode = tbBarcode.Text;
        }
        private void tbReagentID_TextChanged(object sender, EventArgs e)
        {
            _controller.ReagentID = tbReagentID.Text;
        }
        private void tbPlateID_TextChanged(object sender, EventArgs e)
        {
            _controller.PlateID = tbPlateID.Text;
        }
        /// <summary>
        /// The menu's Tag holds what was right-clicked, either one Cell or the whole grid; in both
        /// cases the grid's Cut decides which cells go and returns them, and the controller then
        /// drops their data.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuStripPlateSetup.Tag != null)
            {
                if (contextMenuStripPlateSetup.Tag is Cell || contextMenuStripPlateSetup.Tag is PlateSetupControl)
                {
                    List<Cell> cells = _plate_setup.Cut();
                    _controller.DeleteCells(cells);
                    btStartRun.Enabled = _controller.EnableRunButton();
                }             
            }
        }
        /// <summary>
        /// Copy acts only on a right-clicked cell; for the whole grid, CheckContextMenuItems keeps
        /// Copy disabled.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuStripPlateSetup.Tag != null &&
                contextMenuStripPlateSetup.Tag is Cell)
            {
                Cell cell = (Cell)contextMenuStripPlateSetup.Tag;
                _plate_setup_OnClipboardCopy(cell.CellNumber);
            }
        }
        /// <summary>
        /// A right-clicked cell receives the paste alone, while a right-click on the grid pastes
        /// into every selected cell.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuStripPlateSetup.Tag != null)
            {
                if (contextMenuStripPlateSetup.Tag is Cell)
                {
                    Cell cell = (Cell)contextMenuStripPlateSetup.Tag;
                    List<Cell> cells = new List<Cell>();
                    cells.Add(cell);
                    _plate_setup_OnClipboardPaste(cells);
                }

                if (contextMenuStripPlateSetup.Tag is PlateSetupControl)
                {
                    PlateSetupControl ctrl = (PlateSetupControl)contextMenuStripPlateSetup.Tag;
                    List<Cell> selected_cells = ctrl.GetSelectedCells();
                    _plate_setup_OnClipboardPaste(selected_cells);
                }
            }
        }
        /// <summary>
        /// Only a right-clicked Well can load an assay; errors go to the exception dialog.
        /// </summary>
        private void loadEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (contextMenuStripPlateSetup.Tag != null &&
                contextMenuStripPlateSetup.Tag is Well)
                {
                    Well well = (Well)contextMenuStripPlateSetup.Tag;
                    LoadEntry(well);
                }
            }
            catch (Exception exce)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when loading assay.", ApplicationInfo.ProductName, exce, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Starts with every edit item disabled except copy-as-image, then enables items according
        /// to what the Tag holds, so with a null or other Tag only the image copy is offered among
        /// these; the sample-layout and print items are not touched here.
        /// </summary>
        private void contextMenuStripPlateSetup_Opening(object sender, CancelEventArgs e)
        {
            cutToolStripMenuItem.Enabled = false;
            deleteToolStripMenuItem.Enabled = false;
            copyToolStripMenuItem.Enabled = false;
            pasteToolStripMenuItem.Enabled = false;
            loadEntryToolStripMenuItem.Enabled = false;
            copyAsPngToolStripMenuItem.Enabled = true;

            if (contextMenuStripPlateSetup.Tag != null)
            {
                if (contextMenuStripPlateSetup.Tag is Cell)
                {
                    CheckContextMenuItems((Cell)contextMenuStripPlateSetup.Tag);
                    
                }
                if (contextMenuStripPlateSetup.Tag is PlateSetupControl)
                {
                    PlateSetupControl ctrl = (PlateSetupControl)contextMenuStripPlateSetup.Tag;
                    CheckContextMenuItems(ctrl);
                }
            }
        }
        /// <summary>
        /// For a single cell, cut, delete and assay loading are always offered; copy needs
        /// non-empty cell text and paste needs text on the clipboard.
        /// </summary>
        private void CheckContextMenuItems(Cell c)
        {
            cutToolStripMenuItem.Enabled = true;
            deleteToolStripMenuItem.Enabled = true;
            string txt = c.GetText();
            if (txt != null && txt.Length > 0)
                copyToolStripMenuItem.Enabled = true;

            if (Clipboard.ContainsText())
                pasteToolStripMenuItem.Enabled = true;

            loadEntryToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// For the whole grid, delete needs at least one selected cell, paste is always offered,
        /// and cut and copy stay disabled.
        /// </summary>
        private void CheckContextMenuItems(PlateSetupControl ctrl)
        {
            List<Cell> selected_cells = ctrl.GetSelectedCells();
            if (selected_cells.Count > 0) deleteToolStripMenuItem.Enabled = true;

            pasteToolStripMenuItem.Enabled = true;

            copyToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// The flag is ignored and the state is recomputed from the controller.
        /// </summary>
        public void MdiController_OnRunEnabled(bool enabled)
        {
            UpdateRunEnabled();
        }

        /// <summary>
        /// Overloaded version that initiates a FullFileBrowse and allows the user to select the file
        /// to be imported.
        /// </summary>
        public void ImportSampleLayout()
        {
            // Asks for a CSV or TSV file and imports it; content errors raised by the file
            // overload become plain message boxes, and any other exception goes to the general
            // exception dialog.
            try
            {
                PyroSmartOpenFileDialog ofd = new PyroSmartOpenFileDialog();
                ofd.Filter = "CSV(Comma delimited)(*.csv)|*.csv|TSV(Tab delimited)(*.tsv)|*.tsv";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    ImportSampleLayout(ofd.FileName);
                }
            }
            catch (FileOperationException exce)
            {
                PyroSmartMessageBox.Show(this, exce.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch(FormatException fexce)
            {
                PyroSmartMessageBox.Show(this, fexce.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (IndexOutOfRangeException)
            {
                PyroSmartMessageBox.Show(this, "Import Sample Layout from file failed. Invalid file format", ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(LocalizedUserMessages.UnspecifiedExceptionWhenInsertingSampleLayout,
                    "Insert Sample Layout", ex, MessageBoxIcon.Hand, default(ErrorDialogButtons));
            }
        }

        /// <summary>
        /// Fills sample IDs from tab-separated clipboard text laid out like the plate: each text
        /// line is a grid row and each field a column, starting at the top-left well; text
        /// containing no tab is ignored.
        /// </summary>
        private void importFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDataObject octDataObject = Clipboard.GetDataObject();
            if (octDataObject.GetDataPresent(DataFormats.Text))
            {
                string content = (string)octDataObject.GetData(DataFormats.Text);
                if (content.Contains("\t"))
                {
                    // Drops one trailing line break so the split does not add an empty row; e.g.
                    // "S1\tS2\r\nS3\r\n" gives rows ["S1","S2"] and ["S3"], filling row 0 columns
                    // 0 and 1 and row 1 column 0.
                    if (content.EndsWith("\r\n"))
                        content = content.Substring(0, content.Length - 2);
                    string[] lines = content.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    int row=0;
                    foreach (string line in lines)
                    {
                        string delim = "\t";
                        string[] n_cells = line.Split(delim.ToCharArray());
                        int column=0;
                        foreach (string s in n_cells)
                        {
                            Cell cell = _plate_setup.GetCell(row, column);
                            // Cells that are not Well are skipped; each sample is set both on the
                            // Well for display and in the controller for the run data.
                            if (cell is Well)
                            {
                                Well well = (Well)cell;
                                well.Sample = s;
                                _controller.SetWellSample(well.CellNumber, s);
                            }
                            column++;
                        }
                        row++;
                    }
                    _plate_setup.Refresh();
                }
            }
        }
        /// <summary>
        /// Runs the file-picker import and redraws the grid so the imported sample IDs and notes
        /// appear.
        /// </summary>
        private void importFromExcelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                ImportSampleLayout();
                _plate_setup.Refresh();
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when importing assay from excel file.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Puts a picture of the plate grid on the clipboard.
        /// </summary>
        private void copyAsPngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _plate_setup.CopyToClipboard();
            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when copying plate setup.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Overloaded version of ImportSampleLayout that filename as an argument for command
        /// line parameter support.
        /// </summary>
        /// <param name="file_name"></param>
        public void ImportSampleLayout(string file_name)
        {
            // Counts the lines read, header included, so an error can name the failing line.
            int lineCounter = 0;
            // Opened with FileShare.ReadWrite so a file that another program still holds open for
            // writing can be read; a failure to open propagates before the try, and closing the
            // reader in finally also closes this stream.
            FileStream fStr = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader strmReader = new StreamReader(fStr);

            try
            {
                //Get header row and determine file delim character
                string header = strmReader.ReadLine();
                lineCounter++;

                //Support common file delim chars
                string delim = "";
                // A tab in the header always selects tab. Without a tab, a header with commas and
                // no semicolons selects comma, and one with semicolons and no commas selects
                // semicolon.
                if (header.Contains(","))
                    if (!header.Contains(";") || header.Contains("\t"))
                        delim = ",";
                if (header.Contains(";"))
                    if (!header.Contains(",") || header.Contains("\t"))
                        delim = ";";
                if (header.Contains("\t"))
                    if (!header.Contains(",") || header.Contains(","))
                        delim = "\t";

                //Validate file format
                string[] items = header.Split(delim.ToCharArray());
                // The header must split into two or three fields (well, sample, optional note);
                // otherwise the file is rejected before any well changes.
                if (items.Length != 2 && items.Length != 3)
                {
                    throw new FileOperationException(LocalizedUserMessages.InvalidFileFormat);
                }
                
                // Reads data lines to the end of the file, splitting each with the delimiter
                // chosen from the header.
                while (!strmReader.EndOfStream)
                {
                    String line = strmReader.ReadLine();                    
                    lineCounter++;

                    String[] strArr = line.Split(delim.ToCharArray());

                    // Each data line needs at least a well label and a sample; a line with fewer
                    // fields, a blank line included, raises FormatException, and wells updated
                    // from earlier lines keep their new values.
                    if (strArr.Length >= 2)
                    {
                        string wellLabel = strArr[0];
                        string sample = strArr[1];
                        string note = "";
                        // The note is taken only when a line has exactly three fields; with more
                        // fields the note stays empty.
                        if (strArr.Length == 3)
                        {
                            note = strArr[2];
                        }

                        // Upper-cases the label and maps it to a well index in the 24-well plate
                        // format; only indexes below 24 are applied, e.g. a label mapped to 5
                        // updates cell 5 in the grid and in the controller.
                        int n = PlateFormat.WellNumber(PlateFormats.r2x24, wellLabel.ToUpper());
                        if (n < 24)
                        {
                            Cell cell = _plate_setup.GetCell(n);
                            if (cell is Well)
                            {
                                Well w = (Well)cell;
                                w.Sample = sample;
                                w.Note = note;
                                _controller.SetWellSample(w.CellNumber, sample);
                                _controller.SetWellNote(w.CellNumber, note);
                            }
                        }
                    }
                    else
                        throw new FormatException();

                }

            }
            catch (FormatException)
            {
                throw new FormatException("Line " + lineCounter + " in the file " + file_name + " contains errors.");
            }
            finally
            {
                strmReader.Close();
            }
        }   

        /// <summary>
        /// Works like cut but through the grid's Delete; the returned cells have their data removed
        /// in the controller.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuStripPlateSetup.Tag != null)
            {
                if (contextMenuStripPlateSetup.Tag is Cell || contextMenuStripPlateSetup.Tag is PlateSetupControl)
                {
                    List<Cell> cells = _plate_setup.Delete();
                    _controller.DeleteCells(cells);
                    btStartRun.Enabled = _controller.EnableRunButton();
                }
            }

        }

        /// <summary>
        /// Shows a print preview of the plate grid, with OnPrintPlateSetup drawing the page;
        /// InvalidPrinterException gets its own message.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocumentWithPrinterSetup doc = new PrintDocumentWithPrinterSetup();
                doc.PrintPage += new PrintPageEventHandler(OnPrintPlateSetup);

                PrintPreviewDialog ppdlg = new PrintPreviewDialog();

                ppdlg.Document = doc;
                try
                {
                    ppdlg.ShowIcon = false;
                    ppdlg.ShowDialog(this);
                }
                catch (InvalidPrinterException)
                {
                    PyroSmartMessageBox.Show("No printer is selected.", "Print Run Overview", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            catch (Exception ee)
            {
                HandledExceptionManager.HandleException("An error occured when printing page.", ApplicationInfo.ProductName, ee, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Draws the grid into the page's margin rectangle; HasMorePages is left at false, so the
        /// output is a single page.
        /// </summary>
        void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            Rectangle m = ev.MarginBounds;

            _plate_setup.Draw(g, m);
            g.Dispose();
        }

        /// <summary>
        /// Stops the timer before anything else so the picture is set only once.
        /// </summary>
        private void FrameBrowserTimer_Tick(object sender, EventArgs e)
        {
            FrameBrowserTimer.Stop();
            SetInstructionPicture();
        }

        /// <summary>
        /// Saves the localized instruction bitmap to the temp folder and shows it through HTML that
        /// references the file by path; this HTML must match the string compared in SetWellInfo.
        /// </summary>
        private void SetInstructionPicture()
        {                    
            LocalizedUserMessages.RunSetupInstruction.Save(Path.GetTempPath() + "RunsetupInstruction.bmp");
            frameBrowser1.DocumentText = "<html><body><img src=\"" + Path.GetTempPath() + "RunsetupInstruction.bmp\"></body></html>";
        }

        /// <summary>
        /// Shows the controller's HTML description for a used well or the instruction picture for
        /// an unused one; the string comparison skips re-saving the bitmap when the pane already
        /// shows it, e.g. when moving between two empty wells.
        /// </summary>
        private void SetWellInfo(int wellID)
        {
            if (!_controller.WellUsed(wellID))
            {
                if (frameBrowser1.DocumentText == "<html><body><img src=\"" + Path.GetTempPath() + "RunsetupInstruction.bmp\"></body></html>")
                    return;
                LocalizedUserMessages.RunSetupInstruction.Save(Path.GetTempPath() + "RunsetupInstruction.bmp");
                frameBrowser1.DocumentText = "<html><body><img src=\"" + Path.GetTempPath() + "RunsetupInstruction.bmp\"></body></html>";
                return;
            }

            frameBrowser1.DocumentText = _controller.GenerateDetailedViewInfo(wellID);
        }

        /// <summary>
        /// When the grid gains focus with no active cell (-1), the first well is selected, redrawn
        /// and shown in the information pane.
        /// </summary>
        private void _plate_setup_Enter(object sender, EventArgs e)
        {
            if (_plate_setup.ActiveCell == -1)
            {
                _plate_setup.SelectCell(0);
                _plate_setup.Refresh();
                SetWellInfo(0);
            }
        }

    }
}

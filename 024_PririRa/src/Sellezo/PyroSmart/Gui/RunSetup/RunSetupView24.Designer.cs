namespace Sellezo.PyroSmart.Gui.RunSetup
{
    partial class RunSetupView24
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunSetupView24));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbExtimatedRunTime = new System.Windows.Forms.Label();
            this.lbEstTime = new System.Windows.Forms.Label();
            this.tbReagentID = new System.Windows.Forms.TextBox();
            this.lblReagentId = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.grbRunInfo = new System.Windows.Forms.GroupBox();
            this.lblPlateID = new System.Windows.Forms.Label();
            this.lblInstrumentParameters = new System.Windows.Forms.Label();
            this.lblRunName = new System.Windows.Forms.Label();
            this.tbPlateID = new System.Windows.Forms.TextBox();
            this.cbInstrumentParameters = new System.Windows.Forms.ComboBox();
            this.lblRunNameField = new System.Windows.Forms.Label();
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
            this.errPInstrumentSetup = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.FrameBrowserTimer = new System.Windows.Forms.Timer(this.components);
            this.showButtonsImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbRunNotes = new Sellezo.PyroSmart.Gui.Utils.PyroTextBox();
            this.frameBrowser1 = new Sellezo.PyroSmart.Gui.UserControls.FrameBrowser();
            this._plate_setup = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.bannerPanel1 = new Sellezo.PyroSmart.Gui.UserControls.BannerPanel(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grbRunInfo.SuspendLayout();
            this.contextMenuStripPlateSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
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
            this.splitContainer1.Panel2.Controls.Add(this._plate_setup);
            this.splitContainer1.Panel2.Controls.Add(this.bannerPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(992, 711);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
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
            this.splitContainer2.Size = new System.Drawing.Size(992, 283);
            this.splitContainer2.SplitterDistance = 615;
            this.splitContainer2.TabIndex = 0;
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
            this.panel3.Size = new System.Drawing.Size(615, 283);
            this.panel3.TabIndex = 2;
            // 
            // lbExtimatedRunTime
            // 
            this.lbExtimatedRunTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExtimatedRunTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExtimatedRunTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbExtimatedRunTime.Location = new System.Drawing.Point(130, 140);
            this.lbExtimatedRunTime.Name = "lbExtimatedRunTime";
            this.lbExtimatedRunTime.Size = new System.Drawing.Size(468, 20);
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
            this.tbReagentID.Size = new System.Drawing.Size(468, 20);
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
            this.tbBarcode.Size = new System.Drawing.Size(468, 20);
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
            this.grbRunInfo.Size = new System.Drawing.Size(589, 116);
            this.grbRunInfo.TabIndex = 12;
            this.grbRunInfo.TabStop = false;
            this.grbRunInfo.Text = "Run Note";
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
            this.tbPlateID.Size = new System.Drawing.Size(468, 20);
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
            this.cbInstrumentParameters.Size = new System.Drawing.Size(468, 21);
            this.cbInstrumentParameters.TabIndex = 3;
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
            this.lblRunNameField.Size = new System.Drawing.Size(468, 20);
            this.lblRunNameField.TabIndex = 1;
            this.lblRunNameField.TextChanged += new System.EventHandler(this.lblRunNameField_TextChanged);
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
            this.tbRunNotes.Size = new System.Drawing.Size(573, 92);
            this.tbRunNotes.TabIndex = 0;
            this.tbRunNotes.Text = "";
            this.tbRunNotes.TextChanged += new System.EventHandler(this.tbRunNotes_TextChanged);
            // 
            // frameBrowser1
            // 
            this.frameBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameBrowser1.DocumentText = "<HTML></HTML>";
            this.frameBrowser1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.frameBrowser1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.frameBrowser1.Location = new System.Drawing.Point(0, 0);
            this.frameBrowser1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.frameBrowser1.Name = "frameBrowser1";
            this.frameBrowser1.Size = new System.Drawing.Size(373, 283);
            this.frameBrowser1.TabIndex = 2;
            this.frameBrowser1.TabStop = false;
            this.frameBrowser1.TitleFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.frameBrowser1.TitleText = "Well Information";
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
            this._plate_setup.Location = new System.Drawing.Point(0, 26);
            this._plate_setup.MultiSelection = true;
            this._plate_setup.Name = "_plate_setup";
            this._plate_setup.RowHeaderWidth = 20;
            this._plate_setup.Rows = 3;
            this._plate_setup.SelectionWidth = 4;
            this._plate_setup.Size = new System.Drawing.Size(992, 398);
            this._plate_setup.TabIndex = 3;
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
            // bannerPanel1
            // 
            this.bannerPanel1.BackColor = System.Drawing.Color.Transparent;
            this.bannerPanel1.DarkShadeColor = System.Drawing.SystemColors.ButtonShadow;
            this.bannerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bannerPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.bannerPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bannerPanel1.HeadingText = "Plate Setup";
            this.bannerPanel1.LightShadeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bannerPanel1.Location = new System.Drawing.Point(0, 0);
            this.bannerPanel1.Name = "bannerPanel1";
            this.bannerPanel1.Size = new System.Drawing.Size(992, 26);
            this.bannerPanel1.TabIndex = 2;
            // 
            // RunSetupView24
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "RunSetupView24";
            this.Size = new System.Drawing.Size(992, 711);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grbRunInfo.ResumeLayout(false);
            this.contextMenuStripPlateSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Sellezo.PyroSmart.Gui.UserControls.FrameBrowser frameBrowser1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbExtimatedRunTime;
        private System.Windows.Forms.Label lbEstTime;
        private System.Windows.Forms.TextBox tbReagentID;
        private System.Windows.Forms.Label lblReagentId;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.GroupBox grbRunInfo;
        private Sellezo.PyroSmart.Gui.Utils.PyroTextBox tbRunNotes;
        private System.Windows.Forms.Label lblPlateID;
        private System.Windows.Forms.Label lblInstrumentParameters;
        private System.Windows.Forms.Label lblRunName;
        private System.Windows.Forms.TextBox tbPlateID;
        private System.Windows.Forms.ComboBox cbInstrumentParameters;
        private System.Windows.Forms.Label lblRunNameField;
        private Sellezo.PyroSmart.Gui.UserControls.BannerPanel bannerPanel1;
        private Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup;
        private System.Windows.Forms.ErrorProvider errPInstrumentSetup;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Timer FrameBrowserTimer;
        private System.Windows.Forms.ImageList showButtonsImageList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlateSetup;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAsPngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromExcelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}

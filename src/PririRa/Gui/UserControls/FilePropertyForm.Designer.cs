namespace PririRa.Gui.UserControls
{
    partial class FilePropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePropertyForm));
            this.btOk = new System.Windows.Forms.Button();
            this.plateInformationTab = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.analyzedWellCountTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tbAnalysisInfoFileName = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbAnalysisNote = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.tbReagentLotNumber = new System.Windows.Forms.TextBox();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.tbPlateID = new System.Windows.Forms.TextBox();
            this.tbRunInfoFileName = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbRunInfoNote = new System.Windows.Forms.TextBox();
            this.reagentLotNumberLabel = new System.Windows.Forms.Label();
            this.barcodeLabel = new System.Windows.Forms.Label();
            this.plateIDLabel = new System.Windows.Forms.Label();
            this.instrumentParametersLabel = new System.Windows.Forms.Label();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NoteAssay = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbFileType = new System.Windows.Forms.TextBox();
            this.tbGeneralFileName = new System.Windows.Forms.TextBox();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCreatedDate = new System.Windows.Forms.Label();
            this.lblCreatedDateValue = new System.Windows.Forms.Label();
            this.lblCreatedByValue = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblFileSizeValue = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.runInformationTab = new System.Windows.Forms.TabControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.plateInformationTab.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.runInformationTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // plateInformationTab
            // 
            this.plateInformationTab.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.plateInformationTab.Controls.Add(this.label1);
            this.plateInformationTab.Controls.Add(this.analyzedWellCountTableLayoutPanel);
            this.plateInformationTab.Controls.Add(this.tbAnalysisInfoFileName);
            this.plateInformationTab.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.plateInformationTab, "plateInformationTab");
            this.plateInformationTab.Name = "plateInformationTab";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // analyzedWellCountTableLayoutPanel
            // 
            resources.ApplyResources(this.analyzedWellCountTableLayoutPanel, "analyzedWellCountTableLayoutPanel");
            this.analyzedWellCountTableLayoutPanel.Name = "analyzedWellCountTableLayoutPanel";
            // 
            // tbAnalysisInfoFileName
            // 
            resources.ApplyResources(this.tbAnalysisInfoFileName, "tbAnalysisInfoFileName");
            this.tbAnalysisInfoFileName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbAnalysisInfoFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAnalysisInfoFileName.Name = "tbAnalysisInfoFileName";
            this.tbAnalysisInfoFileName.ReadOnly = true;
            this.tbAnalysisInfoFileName.TabStop = false;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.tbAnalysisNote);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tbAnalysisNote
            // 
            resources.ApplyResources(this.tbAnalysisNote, "tbAnalysisNote");
            this.tbAnalysisNote.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbAnalysisNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAnalysisNote.Name = "tbAnalysisNote";
            this.tbAnalysisNote.ReadOnly = true;
            this.tbAnalysisNote.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.tbIP);
            this.tabPage2.Controls.Add(this.tbReagentLotNumber);
            this.tabPage2.Controls.Add(this.tbBarcode);
            this.tabPage2.Controls.Add(this.tbPlateID);
            this.tabPage2.Controls.Add(this.tbRunInfoFileName);
            this.tabPage2.Controls.Add(this.nameLabel);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.reagentLotNumberLabel);
            this.tabPage2.Controls.Add(this.barcodeLabel);
            this.tabPage2.Controls.Add(this.plateIDLabel);
            this.tabPage2.Controls.Add(this.instrumentParametersLabel);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // label13
            // 
            this.label13.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.label13.Click += new System.EventHandler(this.ShowRunInfo);
            // 
            // label12
            // 
            this.label12.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label12.Name = "label12";
            this.label12.Click += new System.EventHandler(this.ShowRunInfo);
            // 
            // tbIP
            // 
            resources.ApplyResources(this.tbIP, "tbIP");
            this.tbIP.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIP.Name = "tbIP";
            this.tbIP.ReadOnly = true;
            this.tbIP.TabStop = false;
            // 
            // tbReagentLotNumber
            // 
            resources.ApplyResources(this.tbReagentLotNumber, "tbReagentLotNumber");
            this.tbReagentLotNumber.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbReagentLotNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbReagentLotNumber.Name = "tbReagentLotNumber";
            this.tbReagentLotNumber.ReadOnly = true;
            this.tbReagentLotNumber.TabStop = false;
            // 
            // tbBarcode
            // 
            resources.ApplyResources(this.tbBarcode, "tbBarcode");
            this.tbBarcode.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbBarcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.ReadOnly = true;
            this.tbBarcode.TabStop = false;
            // 
            // tbPlateID
            // 
            resources.ApplyResources(this.tbPlateID, "tbPlateID");
            this.tbPlateID.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbPlateID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlateID.Name = "tbPlateID";
            this.tbPlateID.ReadOnly = true;
            this.tbPlateID.TabStop = false;
            // 
            // tbRunInfoFileName
            // 
            resources.ApplyResources(this.tbRunInfoFileName, "tbRunInfoFileName");
            this.tbRunInfoFileName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRunInfoFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRunInfoFileName.Name = "tbRunInfoFileName";
            this.tbRunInfoFileName.ReadOnly = true;
            this.tbRunInfoFileName.TabStop = false;
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.tbRunInfoNote);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tbRunInfoNote
            // 
            resources.ApplyResources(this.tbRunInfoNote, "tbRunInfoNote");
            this.tbRunInfoNote.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRunInfoNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRunInfoNote.Name = "tbRunInfoNote";
            this.tbRunInfoNote.ReadOnly = true;
            this.tbRunInfoNote.TabStop = false;
            // 
            // reagentLotNumberLabel
            // 
            resources.ApplyResources(this.reagentLotNumberLabel, "reagentLotNumberLabel");
            this.reagentLotNumberLabel.Name = "reagentLotNumberLabel";
            // 
            // barcodeLabel
            // 
            resources.ApplyResources(this.barcodeLabel, "barcodeLabel");
            this.barcodeLabel.Name = "barcodeLabel";
            // 
            // plateIDLabel
            // 
            resources.ApplyResources(this.plateIDLabel, "plateIDLabel");
            this.plateIDLabel.Name = "plateIDLabel";
            // 
            // instrumentParametersLabel
            // 
            resources.ApplyResources(this.instrumentParametersLabel, "instrumentParametersLabel");
            this.instrumentParametersLabel.Name = "instrumentParametersLabel";
            // 
            // generalTab
            // 
            this.generalTab.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.generalTab.Controls.Add(this.groupBox1);
            this.generalTab.Controls.Add(this.label11);
            this.generalTab.Controls.Add(this.tbFileType);
            this.generalTab.Controls.Add(this.tbGeneralFileName);
            this.generalTab.Controls.Add(this.tbLocation);
            this.generalTab.Controls.Add(this.lblName);
            this.generalTab.Controls.Add(this.lblCreatedDate);
            this.generalTab.Controls.Add(this.lblCreatedDateValue);
            this.generalTab.Controls.Add(this.lblCreatedByValue);
            this.generalTab.Controls.Add(this.lblCreatedBy);
            this.generalTab.Controls.Add(this.lblLocation);
            this.generalTab.Controls.Add(this.lblFileSizeValue);
            this.generalTab.Controls.Add(this.lblSize);
            resources.ApplyResources(this.generalTab, "generalTab");
            this.generalTab.Name = "generalTab";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.NoteAssay);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // NoteAssay
            // 
            resources.ApplyResources(this.NoteAssay, "NoteAssay");
            this.NoteAssay.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.NoteAssay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NoteAssay.Name = "NoteAssay";
            this.NoteAssay.ReadOnly = true;
            this.NoteAssay.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tbFileType
            // 
            resources.ApplyResources(this.tbFileType, "tbFileType");
            this.tbFileType.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbFileType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFileType.HideSelection = false;
            this.tbFileType.Name = "tbFileType";
            this.tbFileType.ReadOnly = true;
            this.tbFileType.TabStop = false;
            // 
            // tbGeneralFileName
            // 
            resources.ApplyResources(this.tbGeneralFileName, "tbGeneralFileName");
            this.tbGeneralFileName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbGeneralFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbGeneralFileName.HideSelection = false;
            this.tbGeneralFileName.Name = "tbGeneralFileName";
            this.tbGeneralFileName.ReadOnly = true;
            this.tbGeneralFileName.TabStop = false;
            // 
            // tbLocation
            // 
            resources.ApplyResources(this.tbLocation, "tbLocation");
            this.tbLocation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbLocation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLocation.HideSelection = false;
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.ReadOnly = true;
            this.tbLocation.TabStop = false;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblCreatedDate
            // 
            resources.ApplyResources(this.lblCreatedDate, "lblCreatedDate");
            this.lblCreatedDate.Name = "lblCreatedDate";
            // 
            // lblCreatedDateValue
            // 
            resources.ApplyResources(this.lblCreatedDateValue, "lblCreatedDateValue");
            this.lblCreatedDateValue.Name = "lblCreatedDateValue";
            // 
            // lblCreatedByValue
            // 
            resources.ApplyResources(this.lblCreatedByValue, "lblCreatedByValue");
            this.lblCreatedByValue.Name = "lblCreatedByValue";
            // 
            // lblCreatedBy
            // 
            resources.ApplyResources(this.lblCreatedBy, "lblCreatedBy");
            this.lblCreatedBy.Name = "lblCreatedBy";
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // lblFileSizeValue
            // 
            resources.ApplyResources(this.lblFileSizeValue, "lblFileSizeValue");
            this.lblFileSizeValue.Name = "lblFileSizeValue";
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // runInformationTab
            // 
            resources.ApplyResources(this.runInformationTab, "runInformationTab");
            this.runInformationTab.Controls.Add(this.generalTab);
            this.runInformationTab.Controls.Add(this.tabPage2);
            this.runInformationTab.Controls.Add(this.plateInformationTab);
            this.runInformationTab.Cursor = System.Windows.Forms.Cursors.Default;
            this.runInformationTab.Name = "runInformationTab";
            this.runInformationTab.SelectedIndex = 0;
            // 
            // FilePropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.runInformationTab);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilePropertyForm";
            this.ShowInTaskbar = false;
            this.plateInformationTab.ResumeLayout(false);
            this.plateInformationTab.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.generalTab.ResumeLayout(false);
            this.generalTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.runInformationTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.TabPage plateInformationTab;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel analyzedWellCountTableLayoutPanel;
        private System.Windows.Forms.TextBox tbAnalysisInfoFileName;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbAnalysisNote;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.TextBox tbReagentLotNumber;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.TextBox tbPlateID;
        private System.Windows.Forms.TextBox tbRunInfoFileName;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbRunInfoNote;
        private System.Windows.Forms.Label reagentLotNumberLabel;
        private System.Windows.Forms.Label barcodeLabel;
        private System.Windows.Forms.Label plateIDLabel;
        private System.Windows.Forms.Label instrumentParametersLabel;
        private System.Windows.Forms.TabPage generalTab;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox NoteAssay;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbFileType;
        private System.Windows.Forms.TextBox tbGeneralFileName;
        private System.Windows.Forms.TextBox tbLocation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCreatedDate;
        private System.Windows.Forms.Label lblCreatedDateValue;
        private System.Windows.Forms.Label lblCreatedByValue;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblFileSizeValue;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TabControl runInformationTab;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

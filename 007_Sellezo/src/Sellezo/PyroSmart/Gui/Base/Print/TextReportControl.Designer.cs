namespace Sellezo.PyroSmart.Gui.Base.Print
{
    partial class TextReportControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextReportControl));
            this.grbOptions = new System.Windows.Forms.GroupBox();
            this.cbQuality = new System.Windows.Forms.CheckBox();
            this.cbIncludeWarningColumns = new System.Windows.Forms.CheckBox();
            this.cbEditedQuality = new System.Windows.Forms.CheckBox();
            this.cbIncludeWellNoteColumn = new System.Windows.Forms.CheckBox();
            this.cbPosNames = new System.Windows.Forms.CheckBox();
            this.cbVersionNumber = new System.Windows.Forms.CheckBox();
            this.grbSelection = new System.Windows.Forms.GroupBox();
            this.rbSelectedWells = new System.Windows.Forms.RadioButton();
            this.rbAllWells = new System.Windows.Forms.RadioButton();
            this.btClose = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.pSelectionPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbColumn = new System.Windows.Forms.RadioButton();
            this.rbRow = new System.Windows.Forms.RadioButton();
            this.pButtonPanel = new System.Windows.Forms.Panel();
            this.btPreview = new System.Windows.Forms.Button();
            this.btOptions = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pOptionsPanel = new System.Windows.Forms.Panel();
            this.grbOptions.SuspendLayout();
            this.grbSelection.SuspendLayout();
            this.pSelectionPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pButtonPanel.SuspendLayout();
            this.pOptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbOptions
            // 
            this.grbOptions.Controls.Add(this.cbQuality);
            this.grbOptions.Controls.Add(this.cbIncludeWarningColumns);
            this.grbOptions.Controls.Add(this.cbEditedQuality);
            this.grbOptions.Controls.Add(this.cbIncludeWellNoteColumn);
            this.grbOptions.Controls.Add(this.cbPosNames);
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
            // cbEditedQuality
            // 
            resources.ApplyResources(this.cbEditedQuality, "cbEditedQuality");
            this.cbEditedQuality.BackColor = System.Drawing.Color.Transparent;
            this.cbEditedQuality.Name = "cbEditedQuality";
            this.cbEditedQuality.UseVisualStyleBackColor = false;
            // 
            // cbIncludeWellNoteColumn
            // 
            resources.ApplyResources(this.cbIncludeWellNoteColumn, "cbIncludeWellNoteColumn");
            this.cbIncludeWellNoteColumn.Checked = true;
            this.cbIncludeWellNoteColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeWellNoteColumn.Name = "cbIncludeWellNoteColumn";
            this.cbIncludeWellNoteColumn.UseVisualStyleBackColor = true;
            // 
            // cbPosNames
            // 
            resources.ApplyResources(this.cbPosNames, "cbPosNames");
            this.cbPosNames.BackColor = System.Drawing.Color.Transparent;
            this.cbPosNames.Name = "cbPosNames";
            this.cbPosNames.UseVisualStyleBackColor = false;
            // 
            // cbVersionNumber
            // 
            resources.ApplyResources(this.cbVersionNumber, "cbVersionNumber");
            this.cbVersionNumber.BackColor = System.Drawing.Color.Transparent;
            this.cbVersionNumber.Name = "cbVersionNumber";
            this.cbVersionNumber.UseVisualStyleBackColor = false;
            // 
            // grbSelection
            // 
            this.grbSelection.Controls.Add(this.rbSelectedWells);
            this.grbSelection.Controls.Add(this.rbAllWells);
            resources.ApplyResources(this.grbSelection, "grbSelection");
            this.grbSelection.Name = "grbSelection";
            this.grbSelection.TabStop = false;
            // 
            // rbSelectedWells
            // 
            resources.ApplyResources(this.rbSelectedWells, "rbSelectedWells");
            this.rbSelectedWells.Name = "rbSelectedWells";
            this.rbSelectedWells.TabStop = true;
            this.rbSelectedWells.UseVisualStyleBackColor = true;
            // 
            // rbAllWells
            // 
            resources.ApplyResources(this.rbAllWells, "rbAllWells");
            this.rbAllWells.Checked = true;
            this.rbAllWells.Name = "rbAllWells";
            this.rbAllWells.TabStop = true;
            this.rbAllWells.UseVisualStyleBackColor = true;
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
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // pSelectionPanel
            // 
            this.pSelectionPanel.Controls.Add(this.groupBox1);
            this.pSelectionPanel.Controls.Add(this.grbSelection);
            resources.ApplyResources(this.pSelectionPanel, "pSelectionPanel");
            this.pSelectionPanel.Name = "pSelectionPanel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbColumn);
            this.groupBox1.Controls.Add(this.rbRow);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            // pOptionsPanel
            // 
            this.pOptionsPanel.Controls.Add(this.grbOptions);
            resources.ApplyResources(this.pOptionsPanel, "pOptionsPanel");
            this.pOptionsPanel.Name = "pOptionsPanel";
            // 
            // TextReportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pOptionsPanel);
            this.Controls.Add(this.pButtonPanel);
            this.Controls.Add(this.pSelectionPanel);
            this.MinimumSize = new System.Drawing.Size(299, 0);
            this.Name = "TextReportControl";
            this.grbOptions.ResumeLayout(false);
            this.grbOptions.PerformLayout();
            this.grbSelection.ResumeLayout(false);
            this.grbSelection.PerformLayout();
            this.pSelectionPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pButtonPanel.ResumeLayout(false);
            this.pOptionsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbOptions;
        private System.Windows.Forms.CheckBox cbIncludeWellNoteColumn;
        private System.Windows.Forms.GroupBox grbSelection;
        private System.Windows.Forms.RadioButton rbSelectedWells;
        private System.Windows.Forms.RadioButton rbAllWells;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Panel pSelectionPanel;
        private System.Windows.Forms.Panel pButtonPanel;
        private System.Windows.Forms.Button btOptions;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pOptionsPanel;
        private System.Windows.Forms.CheckBox cbIncludeWarningColumns;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbVersionNumber;
        public System.Windows.Forms.Button btPreview;
        private System.Windows.Forms.CheckBox cbPosNames;
        private System.Windows.Forms.CheckBox cbEditedQuality;
        private System.Windows.Forms.CheckBox cbQuality;
        private System.Windows.Forms.RadioButton rbColumn;
        private System.Windows.Forms.RadioButton rbRow;
    }
}

namespace PririRa.Gui.Base.Print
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
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextReportControl));
            this.gbColumns = new System.Windows.Forms.GroupBox();
            this.cbIncludeQualityColumns = new System.Windows.Forms.CheckBox();
            this.cbIncludeWarningColumns = new System.Windows.Forms.CheckBox();
            this.cbIncludeOriginalQualityColumns = new System.Windows.Forms.CheckBox();
            this.cbIncludeWellNoteColumn = new System.Windows.Forms.CheckBox();
            this.cbIncludePositionNameColumns = new System.Windows.Forms.CheckBox();
            this.cbIncludeAnalysisVersionNumber = new System.Windows.Forms.CheckBox();
            this.gbPositions = new System.Windows.Forms.GroupBox();
            this.rbSelectedWells = new System.Windows.Forms.RadioButton();
            this.rbAllWells = new System.Windows.Forms.RadioButton();
            this.btClose = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.pnSaveOptions = new System.Windows.Forms.Panel();
            this.gbSorting = new System.Windows.Forms.GroupBox();
            this.rbSortedByColumn = new System.Windows.Forms.RadioButton();
            this.rbSortedByRow = new System.Windows.Forms.RadioButton();
            this.pnCommands = new System.Windows.Forms.Panel();
            this.btPreview = new System.Windows.Forms.Button();
            this.btOptions = new System.Windows.Forms.Button();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnOptions = new System.Windows.Forms.Panel();
            this.gbColumns.SuspendLayout();
            this.gbPositions.SuspendLayout();
            this.pnSaveOptions.SuspendLayout();
            this.gbSorting.SuspendLayout();
            this.pnCommands.SuspendLayout();
            this.pnOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbColumns
            // 
            this.gbColumns.Controls.Add(this.cbIncludeQualityColumns);
            this.gbColumns.Controls.Add(this.cbIncludeWarningColumns);
            this.gbColumns.Controls.Add(this.cbIncludeOriginalQualityColumns);
            this.gbColumns.Controls.Add(this.cbIncludeWellNoteColumn);
            this.gbColumns.Controls.Add(this.cbIncludePositionNameColumns);
            this.gbColumns.Controls.Add(this.cbIncludeAnalysisVersionNumber);
            resources.ApplyResources(this.gbColumns, "gbColumns");
            this.gbColumns.Name = "gbColumns";
            this.gbColumns.TabStop = false;
            // 
            // cbIncludeQualityColumns
            // 
            resources.ApplyResources(this.cbIncludeQualityColumns, "cbIncludeQualityColumns");
            this.cbIncludeQualityColumns.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeQualityColumns.Checked = true;
            this.cbIncludeQualityColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeQualityColumns.Name = "cbIncludeQualityColumns";
            this.cbIncludeQualityColumns.UseVisualStyleBackColor = false;
            // 
            // cbIncludeWarningColumns
            // 
            resources.ApplyResources(this.cbIncludeWarningColumns, "cbIncludeWarningColumns");
            this.cbIncludeWarningColumns.Checked = true;
            this.cbIncludeWarningColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeWarningColumns.Name = "cbIncludeWarningColumns";
            this.cbIncludeWarningColumns.UseVisualStyleBackColor = true;
            // 
            // cbIncludeOriginalQualityColumns
            // 
            resources.ApplyResources(this.cbIncludeOriginalQualityColumns, "cbIncludeOriginalQualityColumns");
            this.cbIncludeOriginalQualityColumns.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeOriginalQualityColumns.Name = "cbIncludeOriginalQualityColumns";
            this.cbIncludeOriginalQualityColumns.UseVisualStyleBackColor = false;
            // 
            // cbIncludeWellNoteColumn
            // 
            resources.ApplyResources(this.cbIncludeWellNoteColumn, "cbIncludeWellNoteColumn");
            this.cbIncludeWellNoteColumn.Checked = true;
            this.cbIncludeWellNoteColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeWellNoteColumn.Name = "cbIncludeWellNoteColumn";
            this.cbIncludeWellNoteColumn.UseVisualStyleBackColor = true;
            // 
            // cbIncludePositionNameColumns
            // 
            resources.ApplyResources(this.cbIncludePositionNameColumns, "cbIncludePositionNameColumns");
            this.cbIncludePositionNameColumns.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludePositionNameColumns.Name = "cbIncludePositionNameColumns";
            this.cbIncludePositionNameColumns.UseVisualStyleBackColor = false;
            // 
            // cbIncludeAnalysisVersionNumber
            // 
            resources.ApplyResources(this.cbIncludeAnalysisVersionNumber, "cbIncludeAnalysisVersionNumber");
            this.cbIncludeAnalysisVersionNumber.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeAnalysisVersionNumber.Name = "cbIncludeAnalysisVersionNumber";
            this.cbIncludeAnalysisVersionNumber.UseVisualStyleBackColor = false;
            // 
            // gbPositions
            // 
            this.gbPositions.Controls.Add(this.rbSelectedWells);
            this.gbPositions.Controls.Add(this.rbAllWells);
            resources.ApplyResources(this.gbPositions, "gbPositions");
            this.gbPositions.Name = "gbPositions";
            this.gbPositions.TabStop = false;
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
            // pnSaveOptions
            // 
            this.pnSaveOptions.Controls.Add(this.gbSorting);
            this.pnSaveOptions.Controls.Add(this.gbPositions);
            resources.ApplyResources(this.pnSaveOptions, "pnSaveOptions");
            this.pnSaveOptions.Name = "pnSaveOptions";
            // 
            // gbSorting
            // 
            this.gbSorting.Controls.Add(this.rbSortedByColumn);
            this.gbSorting.Controls.Add(this.rbSortedByRow);
            resources.ApplyResources(this.gbSorting, "gbSorting");
            this.gbSorting.Name = "gbSorting";
            this.gbSorting.TabStop = false;
            // 
            // rbSortedByColumn
            // 
            resources.ApplyResources(this.rbSortedByColumn, "rbSortedByColumn");
            this.rbSortedByColumn.Name = "rbSortedByColumn";
            this.rbSortedByColumn.TabStop = true;
            this.rbSortedByColumn.UseVisualStyleBackColor = true;
            // 
            // rbSortedByRow
            // 
            resources.ApplyResources(this.rbSortedByRow, "rbSortedByRow");
            this.rbSortedByRow.Checked = true;
            this.rbSortedByRow.Name = "rbSortedByRow";
            this.rbSortedByRow.TabStop = true;
            this.rbSortedByRow.UseVisualStyleBackColor = true;
            // 
            // pnCommands
            // 
            this.pnCommands.Controls.Add(this.btPreview);
            this.pnCommands.Controls.Add(this.btOptions);
            this.pnCommands.Controls.Add(this.btClose);
            this.pnCommands.Controls.Add(this.btSave);
            resources.ApplyResources(this.pnCommands, "pnCommands");
            this.pnCommands.Name = "pnCommands";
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
            this.btOptions.ImageList = this.buttonImageList;
            this.btOptions.Name = "btOptions";
            this.btOptions.UseVisualStyleBackColor = true;
            this.btOptions.Click += new System.EventHandler(this.btOptions_Click);
            // 
            // buttonImageList
            // 
            this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
            this.buttonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.buttonImageList.Images.SetKeyName(0, "showUp.bmp");
            this.buttonImageList.Images.SetKeyName(1, "showMore_reverse.bmp");
            // 
            // pnOptions
            // 
            this.pnOptions.Controls.Add(this.gbColumns);
            resources.ApplyResources(this.pnOptions, "pnOptions");
            this.pnOptions.Name = "pnOptions";
            // 
            // TextReportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnOptions);
            this.Controls.Add(this.pnCommands);
            this.Controls.Add(this.pnSaveOptions);
            this.MinimumSize = new System.Drawing.Size(299, 0);
            this.Name = "TextReportControl";
            this.gbColumns.ResumeLayout(false);
            this.gbColumns.PerformLayout();
            this.gbPositions.ResumeLayout(false);
            this.gbPositions.PerformLayout();
            this.pnSaveOptions.ResumeLayout(false);
            this.gbSorting.ResumeLayout(false);
            this.gbSorting.PerformLayout();
            this.pnCommands.ResumeLayout(false);
            this.pnOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbColumns;
        private System.Windows.Forms.CheckBox cbIncludeWarningColumns;
        private System.Windows.Forms.GroupBox gbPositions;
        private System.Windows.Forms.RadioButton rbSelectedWells;
        private System.Windows.Forms.RadioButton rbAllWells;
        public System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Panel pnSaveOptions;
        private System.Windows.Forms.Panel pnCommands;
        private System.Windows.Forms.Button btOptions;
        private System.Windows.Forms.ImageList buttonImageList;
        private System.Windows.Forms.Panel pnOptions;
        private System.Windows.Forms.CheckBox cbIncludeQualityColumns;
        private System.Windows.Forms.GroupBox gbSorting;
        public System.Windows.Forms.Button btPreview;
        private System.Windows.Forms.CheckBox cbIncludePositionNameColumns;
        private System.Windows.Forms.CheckBox cbIncludeAnalysisVersionNumber;
        private System.Windows.Forms.CheckBox cbIncludeOriginalQualityColumns;
        private System.Windows.Forms.RadioButton rbSortedByColumn;
        private System.Windows.Forms.RadioButton rbSortedByRow;
        private System.Windows.Forms.CheckBox cbIncludeWellNoteColumn;
    }
}

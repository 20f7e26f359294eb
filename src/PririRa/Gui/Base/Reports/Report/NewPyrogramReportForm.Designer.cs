using System.Windows.Forms;

namespace PririRa.Gui.Base.Reports.Report
{
    public class NewPyrogramReportForm : BaseReportForm
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Button btCancel;
        protected System.Windows.Forms.Button btSave;
        protected System.Windows.Forms.Button btPreview;
        protected System.Windows.Forms.HelpProvider helpProvider1;

        protected PyrogramReportMainControl pyrogramReportMainControl;
        protected System.Windows.Forms.GroupBox grbOptions;
        protected PyrogramReportPapersizeControl pyrogramReportPapersizeControl;
        protected PyrogramReportHighlightControl pyrogramReportHighlightControl;

        public NewPyrogramReportForm() : base()
        {
            InitializeComponent();
        }

        public override bool SelectedWells
        {
            get { return pyrogramReportMainControl.SelectedWells; }
        }

        public override bool PreviewButtonVisible
        {
            get { return btPreview.Visible; }
            set { btPreview.Visible = value; }
        }

        public int Rows
        {
            get { return pyrogramReportMainControl.Rows; }
        }

        public int Columns
        {
            get { return pyrogramReportMainControl.Columns; }
        }

        public bool Landscape
        {
            get { return pyrogramReportMainControl.Landscape; }
        }

        public bool Highlight
        {
            get { return pyrogramReportHighlightControl.Highlight; }
        }

        public string HighlightText
        {
            get { return pyrogramReportHighlightControl.HighlightText; }
            set { pyrogramReportHighlightControl.HighlightText = value; }
        }

        public bool HighlightTextCheck
        {
            get { return pyrogramReportHighlightControl.HighlightTextCheck; }
            set { pyrogramReportHighlightControl.HighlightTextCheck = value; }
        }

        public bool SortByRow
        {
            get { return pyrogramReportMainControl.SortByRow; }
        }

        public iTextSharp.text.Rectangle PageSize
        {
            get { return pyrogramReportPapersizeControl.PageSize(pyrogramReportMainControl.Landscape); }
        }

        private void btPreview_Click(object sender, System.EventArgs e)
        {
            FirePreview();
        }

        /// <summary>
        /// Sets the selection on wells which is reloading from the project file.
        /// </summary>
        /// <param name="selected">if set to <c>true</c> if well is selected.</param>
        public virtual void SelectedWellsCheckedChanged(bool selected)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPyrogramReportForm));
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.btPreview = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pyrogramReportMainControl = new PyrogramReportMainControl();
            this.grbOptions = new System.Windows.Forms.GroupBox();
            this.pyrogramReportHighlightControl = new PyrogramReportHighlightControl();
            this.pyrogramReportPapersizeControl = new PyrogramReportPapersizeControl();
            this.grbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(281, 382);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btSave.Location = new System.Drawing.Point(200, 382);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 6;
            this.btSave.Text = "";
            this.btSave.UseVisualStyleBackColor = true;
            // 
            // btPreview
            // 
            this.btPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btPreview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btPreview.Location = new System.Drawing.Point(119, 382);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new System.Drawing.Size(75, 23);
            this.btPreview.TabIndex = 5;
            this.btPreview.Text = "";
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "";
            // 
            // pyrogramReportMainControl
            // 
            this.pyrogramReportMainControl.Location = new System.Drawing.Point(2, -1);
            this.pyrogramReportMainControl.Name = "pyrogramReportMainControl";
            this.pyrogramReportMainControl.Size = new System.Drawing.Size(364, 283);
            this.pyrogramReportMainControl.TabIndex = 0;
            // 
            // grbOptions
            // 
            this.grbOptions.Controls.Add(this.pyrogramReportHighlightControl);
            this.grbOptions.Location = new System.Drawing.Point(12, 281);
            this.grbOptions.Name = "grbOptions";
            this.grbOptions.Size = new System.Drawing.Size(340, 51);
            this.grbOptions.TabIndex = 3;
            this.grbOptions.TabStop = false;
            this.grbOptions.Text = "";
            // 
            // pyrogramReportHighlightControl
            // 
            this.pyrogramReportHighlightControl.HighlightText = "";
            this.pyrogramReportHighlightControl.HighlightTextCheck = true;
            this.pyrogramReportHighlightControl.Location = new System.Drawing.Point(9, 14);
            this.pyrogramReportHighlightControl.Name = "pyrogramReportHighlightControl";
            this.pyrogramReportHighlightControl.Size = new System.Drawing.Size(158, 30);
            this.pyrogramReportHighlightControl.TabIndex = 0;
            // 
            // pyrogramReportPapersizeControl
            // 
            this.pyrogramReportPapersizeControl.BackColor = System.Drawing.Color.Transparent;
            this.pyrogramReportPapersizeControl.Location = new System.Drawing.Point(22, 333);
            this.pyrogramReportPapersizeControl.Name = "pyrogramReportPapersizeControl";
            this.pyrogramReportPapersizeControl.Size = new System.Drawing.Size(344, 35);
            this.pyrogramReportPapersizeControl.TabIndex = 4;
            // 
            // NewPyrogramReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(368, 418);
            this.Controls.Add(this.pyrogramReportPapersizeControl);
            this.Controls.Add(this.grbOptions);
            this.Controls.Add(this.pyrogramReportMainControl);
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.helpProvider1.SetHelpKeyword(this, "");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewPyrogramReportForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "";
            this.grbOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

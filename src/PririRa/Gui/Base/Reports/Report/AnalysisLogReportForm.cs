/*
 * Builds a small dialog for the analysis log report with Preview, Save and Cancel in one row. Save
 * and Cancel close the dialog through their DialogResult, and Enter and Escape trigger them.
 * Preview leaves the dialog open and calls FirePreview on the base form. PreviewButtonVisible lets
 * the caller hide that button.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Base.Reports.Report
{
    /// <summary>
    /// The analysis log report has no options: OK, Cancel and Preview.
    /// </summary>
    public class AnalysisLogReportForm : BaseReportForm
    {
        protected Button btSave;
        protected Button btCancel;
        protected Button btPreview;

        public AnalysisLogReportForm()
        {
            this.btSave = new Button();
            this.btCancel = new Button();
            this.btPreview = new Button();
            // Layout is held while the buttons are sized, placed and added. ResumeLayout(false)
            // then releases it without forcing an immediate layout pass.
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(260, 48);
            this.btPreview.Text = "Preview";
            this.btPreview.Location = new System.Drawing.Point(8, 12);
            this.btPreview.Click += new EventHandler(this.btPreview_Click);
            this.btSave.Text = "Save";
            // A DialogResult on the button makes a click close the modal dialog with OK, with no
            // Click handler needed.
            this.btSave.DialogResult = DialogResult.OK;
            this.btSave.Location = new System.Drawing.Point(96, 12);
            this.btCancel.Text = "Cancel";
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(177, 12);
            this.AcceptButton = this.btSave;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btCancel);
            this.Name = "AnalysisLogReportForm";
            this.ResumeLayout(false);
        }

        public override bool PreviewButtonVisible
        {
            get { return this.btPreview.Visible; }
            set { this.btPreview.Visible = value; }
        }

        private void btPreview_Click(object sender, EventArgs e)
        {
            FirePreview();
        }
    }
}

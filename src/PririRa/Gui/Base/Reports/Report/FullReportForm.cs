/*
 * Builds the full report's options dialog: a FullReportControl holding the well choice above a row
 * of Preview, Save and Cancel. Save and Cancel end the modal dialog through their DialogResult and
 * are bound to Enter and Escape. Preview keeps the dialog open and calls FirePreview.
 * SelectedWells reads the choice from the embedded control, so callers read it after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Base.Reports.Report
{
    /// <summary>
    /// Options of a full (PDF) report: all or selected wells, with Preview, Save and Cancel.
    /// </summary>
    public class FullReportForm : BaseReportForm
    {
        protected FullReportControl fullReportControl1;
        protected Button btPreview;
        protected Button btSave;
        protected Button btCancel;
        protected HelpProvider helpProvider1 = new HelpProvider();

        public FullReportForm()
        {
            this.fullReportControl1 = new FullReportControl();
            this.btPreview = new Button();
            this.btSave = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.fullReportControl1.Location = new System.Drawing.Point(12, 12);
            this.fullReportControl1.Size = new System.Drawing.Size(297, 98);
            this.btPreview.Text = "Preview";
            this.btPreview.Location = new System.Drawing.Point(48, 120);
            // Preview has no DialogResult, so a click raises the preview and the dialog stays open
            // for Save or Cancel.
            this.btPreview.Click += new EventHandler(this.btPreview_Click);
            this.btSave.Text = "Save";
            this.btSave.DialogResult = DialogResult.OK;
            this.btSave.Location = new System.Drawing.Point(129, 120);
            this.btCancel.Text = "Cancel";
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(210, 120);
            this.ClientSize = new System.Drawing.Size(300, 155);
            this.AcceptButton = this.btSave;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.fullReportControl1);
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btCancel);
            this.Name = "FullReportForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The value comes straight from the embedded control each time it is read.
        /// </summary>
        public override bool SelectedWells
        {
            get { return this.fullReportControl1.SelectedWells; }
            // The setter does nothing, so assigning SelectedWells leaves the control's choice
            // unchanged.
            set { }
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

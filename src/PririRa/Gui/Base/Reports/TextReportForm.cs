/*
 * Builds the results report dialog around a TextReportControl, with Preview at the left and OK and
 * Cancel at the right under it. The form's size is worked out from the control's size.
 * SelectedWells and Settings pass through to the control's settings. Preview keeps the dialog open
 * and calls FirePreview, while OK and Cancel close it through DialogResult.
 */
using System;
using System.Windows.Forms;
using PririRa.Gui.Base.Print;

namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Options of a results report (the TextReportControl) with OK, Cancel and Preview.
    /// </summary>
    public class TextReportForm : BaseReportForm
    {
        private TextReportControl textReportControl;
        private Button btOK;
        private Button btCancel;
        private Button btPreview;

        public TextReportForm()
        {
            this.textReportControl = new TextReportControl();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.btPreview = new Button();
            this.SuspendLayout();
            this.textReportControl.Location = new System.Drawing.Point(8, 8);
            this.btOK.Text = "OK";
            this.btOK.DialogResult = DialogResult.OK;
            this.btCancel.Text = "Cancel";
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btPreview.Text = "Preview";
            this.btPreview.Click += new EventHandler(this.btPreview_Click);
            // The form is sized around the control as built: 8 pixels on each side and 48 below
            // its height for the button row. A 300 x 200 control gives a 316 x 248 client area.
            this.ClientSize = new System.Drawing.Size(this.textReportControl.Width + 16, this.textReportControl.Height + 48);
            int y = this.textReportControl.Bottom + 12;
            this.btPreview.Location = new System.Drawing.Point(8, y);
            // Both buttons are placed from the right edge. With the default 75-pixel button width,
            // Cancel ends 8 pixels from the edge and OK stands 6 pixels left of Cancel.
            this.btCancel.Location = new System.Drawing.Point(this.ClientSize.Width - 83, y);
            this.btOK.Location = new System.Drawing.Point(this.ClientSize.Width - 164, y);
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.textReportControl);
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "TextReportForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This returns the control's live settings object, so later reads reflect any further
        /// edits.
        /// </summary>
        public IReportSettings Settings
        {
            get { return this.textReportControl.Settings; }
        }

        public override bool SelectedWells
        {
            // The value inverts the control's AllWells flag. The setter is empty, so the choice
            // can only be made in the control.
            get { return !this.textReportControl.Settings.AllWells; }
            set { }
        }

        public override bool PreviewButtonVisible
        {
            get { return this.btPreview.Visible; }
            set { this.btPreview.Visible = value; }
        }

        public void HideOrginalQualityColumn()
        {
            this.textReportControl.HideOrginalQualityColumn();
        }

        private void btPreview_Click(object sender, EventArgs e)
        {
            FirePreview();
        }
    }
}

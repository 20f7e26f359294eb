/*
 * A report options dialog built on NewPyrogramReportForm that adds a raw versus compensated
 * pyrogram choice and keeps the highlight control enabled only when analyzed wells exist in the
 * current scope. The constructor stores two analysis flags that stay fixed for the dialog's life.
 * The raw radio button, the compensated radio button and the selected-wells override all switch
 * the highlight control using those flags.
 */
using System;
using System.Windows.Forms;

#region Using directives

using Sellezo.PyroSmart.Gui.Base.Reports.Report;

#endregion

namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    public partial class SQAPyrogramReportForm : NewPyrogramReportForm
    {
        
        /// <summary>
        /// Set once by the constructor; they say whether any well, or any selected well, has
        /// analysis results to highlight.
        /// </summary>
        private bool AnyWellAnalyzed = false;
        private bool AnySelectedWellAnalyzed = false;

        public SQAPyrogramReportForm(bool AnyWellAnalyzed, bool AnySelectedWellAnalyzed)
        {

            InitializeComponent();

            this.AnyWellAnalyzed = AnyWellAnalyzed;
            this.AnySelectedWellAnalyzed = AnySelectedWellAnalyzed;

            // The starting state uses the all-wells flag; SelectedWellsCheckedChanged switches to
            // the selected-wells flag when it is called.
            pyrogramReportHighlightControl.Enabled = AnyWellAnalyzed;
        }

        public bool RawPyrogramSelected
        {
            get { return this.rbRawPyrogram.Checked; }
        }

        private void rbCompPyrogram_CheckedChanged(object sender, EventArgs e)
        {
            // Compensated output turns highlighting off and also clears its checkbox, so a hidden
            // checked state is not carried into the report.
            this.pyrogramReportHighlightControl.HighlightTextCheck = false;
            this.pyrogramReportHighlightControl.Enabled = false;
        }

        private void rbRawPyrogram_CheckedChanged(object sender, EventArgs e)
        {
            this.pyrogramReportHighlightControl.HighlightTextCheck = false;

            // Re-enables highlighting only when the well scope currently chosen in the main
            // control has analyzed wells.
            if (this.pyrogramReportMainControl.SelectedWells)
                this.pyrogramReportHighlightControl.Enabled = AnySelectedWellAnalyzed;
            else
                this.pyrogramReportHighlightControl.Enabled = AnyWellAnalyzed;
        }

        /// <summary>
        /// Sets the enabled state from the flag for the new scope, the same way the raw branch
        /// does; it does not read the radio buttons.
        /// </summary>
        public override void SelectedWellsCheckedChanged(bool selectedWells)
        {
            if (selectedWells)
                this.pyrogramReportHighlightControl.Enabled = AnySelectedWellAnalyzed;
            else
                this.pyrogramReportHighlightControl.Enabled = AnyWellAnalyzed;
        }

    }
}

using System.Windows.Forms;
using PririRa.Gui.Base.Reports.Report;

namespace PririRa.Gui.SQA.Reports
{
    /// <summary>
    /// This form gives a preview of the to be printed content and offers all available
    /// options for the pyrogram report.
    /// </summary>
    public partial class SQAPyrogramReportForm : NewPyrogramReportForm
    {
        /// <summary>
        /// some flags if wells analyzed and/or selected
        /// </summary>
        private readonly bool m_anyWellAnalyzed;

        /// <summary>
        /// some flags if wells analyzed and/or selected
        /// </summary>
        private readonly bool m_anySelectedWellAnalyzed;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="AnyWellAnalyzed">If any well is analyzed.</param>
        /// <param name="AnySelectedWellAnalyzed">If any selected well is analyzed.</param>
        public SQAPyrogramReportForm(bool AnyWellAnalyzed, bool AnySelectedWellAnalyzed)
        {
            // The highlight control and the polished option start enabled only when at least one
            // well is analyzed; the selected-wells case is applied later through
            // SelectedWellsCheckedChanged.
            InitializeComponent();

            m_anyWellAnalyzed = AnyWellAnalyzed;
            m_anySelectedWellAnalyzed = AnySelectedWellAnalyzed;

            pyrogramReportHighlightControl.Enabled = AnyWellAnalyzed;
            rbCompPyrogram.Enabled = AnyWellAnalyzed;
        }

        /// <summary>
        /// Returns true if unpolished pyrogram is selected.
        /// </summary>
        public bool RawPyrogramSelected
        {
            get
            {
                return rbRawPyrogram.Checked;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbCompPyrogram control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbCompPyrogram_CheckedChanged(object sender, System.EventArgs e)
        {
            // Highlighting is reset and disabled whenever the polished option changes, so a
            // highlight choice never carries over between the two graph kinds.
            pyrogramReportHighlightControl.HighlightTextCheck = false;
            pyrogramReportHighlightControl.Enabled = false;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rbRawPyrogram control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rbRawPyrogram_CheckedChanged(object sender, System.EventArgs e)
        {
            // The highlight check is cleared first so that a stale choice is dropped even when the
            // control stays enabled.
            pyrogramReportHighlightControl.HighlightTextCheck = false;
            // The enable state follows the same rule as SelectedWellsCheckedChanged: a
            // selected-wells report needs an analyzed selected well, otherwise any analyzed well.
            if (pyrogramReportMainControl.SelectedWells)
                pyrogramReportHighlightControl.Enabled = m_anySelectedWellAnalyzed;
            else
                pyrogramReportHighlightControl.Enabled = m_anyWellAnalyzed;
        }

        /// <summary>
        /// Overridable. Called if the well selection changed.
        /// </summary>
        /// <param name="selectedWells"><c>true</c> if wells are selected.</param>
        public override void SelectedWellsCheckedChanged( bool selectedWells )
        {
            if (selectedWells)
            {
                // Highlighting is possible only for the unpolished graph and only when an analyzed
                // well is within the selection.
                pyrogramReportHighlightControl.Enabled = rbRawPyrogram.Checked && m_anySelectedWellAnalyzed;
                rbCompPyrogram.Enabled = m_anySelectedWellAnalyzed;
                // With no analyzed well in the selection, the polished option is disabled, so the
                // raw option is checked to keep a valid choice.
                if (!m_anySelectedWellAnalyzed)
                    rbRawPyrogram.Checked = true;
            }
            else
            {
                pyrogramReportHighlightControl.Enabled = rbRawPyrogram.Checked && m_anyWellAnalyzed;
                rbCompPyrogram.Enabled = m_anyWellAnalyzed;
            }
        }

    }
}

using System;
using System.Windows.Forms;


namespace Sellezo.PyroSmart.Gui.Base.Print
{
	/// <summary>
	/// User control with the options for generating a text report.
	/// </summary>
    public partial class TextReportControl : UserControl, IReportView
    {
        #region IReportView Members

        public delegate void ComandDelegate(IReportSettings settings);
        public event ComandDelegate OnSaveReport;

        /// <summary>
        /// Initialize this control.
        /// </summary>
        public TextReportControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Sets whether the well note column is included.
        /// </summary>
        public bool IncludeWellNoteColumn
        {
            set { this.cbIncludeWellNoteColumn.Checked = value; }
        }

        /// <summary>
        /// Sets whether the warning columns are included.
        /// </summary>
        public bool IncludeWarningColumns
        {
            set { this.cbIncludeWarningColumns.Checked = value; }
        }

        /// <summary>
        /// Hide the option for the quality column showing the unedited original quality score.
        /// </summary>
        public void HideOrginalQualityColumn()
        {
            cbEditedQuality.Visible = false;
        }

        /// <summary>
        /// Get an object with the settings specified for the current report.
        /// </summary>
        public IReportSettings Settings
        {
            get
            {
                // A new object is built on each read, so changing it never touches the controls.
                TextReportSettings settings = new TextReportSettings();

                settings.AllWells = rbAllWells.Checked;
                // These columns and layout values are fixed rather than user options.
                settings.IncludeAssayNameColumn = true;
                settings.IncludeSampleIDColumn = true;
                settings.IncludeWellNoteColumn = cbIncludeWellNoteColumn.Checked;
                settings.IncludeWarningColumns = cbIncludeWarningColumns.Checked;
                settings.IncludePositionNameColumns = cbPosNames.Checked;
                settings.IncludeQualityColumns = cbQuality.Checked;
                // Hiding this box leaves its Checked state alone, so the setting still follows it;
                // it starts unchecked.
                settings.IncludeOriginalQualityColumns = cbEditedQuality.Checked;
                settings.IncludeAnalysisVersionNumber = cbVersionNumber.Checked;
                settings.Landscape = false;
                settings.UseAdditionalPositionHeader = true;
                settings.UseCompleteHeaderNames = false;

                // False when rbColumn is chosen, since the two share one group.
                settings.SortedByRows = rbRow.Checked;

                return settings;
            }
        }

        #endregion


        private void btSave_Click(object sender, EventArgs e)
        {
            // With no subscriber, Save does nothing.
            if (OnSaveReport != null) {
                OnSaveReport(Settings);
            }
        }

        private void btOptions_Click(object sender, System.EventArgs e)
        {
            // Flips between the two arrow images, 0 and 1: Math.Abs(0 - 1) = 1 and Math.Abs(1 - 1)
            // = 0, so ImageIndex must start at one of them.
            btOptions.ImageIndex = Math.Abs(btOptions.ImageIndex - 1);

            this.pOptionsPanel.Visible = !this.pOptionsPanel.Visible;
        }

    }
}

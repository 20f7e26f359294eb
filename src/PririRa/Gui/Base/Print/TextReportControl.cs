/*
 * Turns the user's checkbox and radio-button choices into report settings and passes them to
 * OnSaveReport subscribers when Save is clicked, while the Options button shows or hides the
 * column options. Callers may preset two checkboxes or hide the original-quality option before
 * use.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Base.Print
{
	public partial class TextReportControl : UserControl, IReportView
	{

		public delegate void ComandDelegate(IReportSettings settings);
		public event ComandDelegate OnSaveReport;

		public TextReportControl()
		{
			InitializeComponent();
		}

        public bool IncludeWellNoteColumn
        {
            set { cbIncludeWellNoteColumn.Checked= value; }
        }

		public bool IncludeWarningColumns
		{
			set { cbIncludeWarningColumns.Checked = (value); }
		}

		public void HideOrginalQualityColumn()
		{
			cbIncludeOriginalQualityColumns.Visible = false;
		}

		public IReportSettings Settings
		{
			get
			{
                // A new object is built on each read; assay-name and sample-ID columns and the
                // layout flags are fixed, and only the control choices vary.
                TextReportSettings settings = new TextReportSettings();
				settings.AllWells = rbAllWells.Checked;
				settings.IncludeAssayNameColumn = true;
				settings.IncludeSampleIDColumn = true;
                settings.IncludeWellNoteColumn = cbIncludeWellNoteColumn.Checked;
                settings.IncludeWarningColumns = cbIncludeWarningColumns.Checked;
				settings.IncludePositionNameColumns = cbIncludePositionNameColumns.Checked;
				settings.IncludeQualityColumns = cbIncludeQualityColumns.Checked;
				settings.IncludeOriginalQualityColumns = cbIncludeOriginalQualityColumns.Checked;
				settings.IncludeAnalysisVersionNumber = cbIncludeAnalysisVersionNumber.Checked;
				settings.Landscape = false;
				settings.UseAdditionalPositionHeader = true;
				settings.UseCompleteHeaderNames = false;
				settings.SortedByRows = rbSortedByRow.Checked;
				
				return settings;
			}
		}

		private void btSave_Click(object sender, EventArgs e)
		{
			// Without subscribers, Save does nothing.
			if (OnSaveReport != null)
				OnSaveReport(this.Settings);
		}

		private void btOptions_Click(object sender, EventArgs e)
		{
			// Swaps image index 0 and 1 (|0-1| = 1, |1-1| = 0), keeping the icon in step with the
			// panel toggle.
			this.btOptions.ImageIndex = Math.Abs(this.btOptions.ImageIndex-1);
			this.pnOptions.Visible = !this.pnOptions.Visible;
		}
	}
}

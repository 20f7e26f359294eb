/*
 * A user control that collects three statistics report choices: selected wells or all wells, entry
 * only or entry with sample id, and which of three quality classes to include. The designer part's
 * InitializeComponent builds the controls and sets the defaults: all wells, entry only and passed
 * quality. The click handlers and the properties keep each pair of radio buttons opposite.
 * QualitiesToincludeInReport converts the three check boxes to and from a flag set.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Report settings to be used here:
    /// Selected or all wells, entry only or entry & sample id, qualities to include
    /// </summary>
	public partial class StatisticsReportControl : UserControl
	{
        #region Constructor
		/// <summary>
		/// InitializeComponent must run before any property is used, because every property reads
		/// or writes the controls it creates.
		/// </summary>
		public StatisticsReportControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Clicking either wells button checks it and unchecks its partner, the same state the
		/// SelectedWells setter produces.
		/// </summary>
		private void rbSelectedWells_Click(object sender, EventArgs e)
		{
			rbSelectedWells.Checked = true;
            rbAllWells.Checked = false;
		}

		private void rbAllWells_Click(object sender, EventArgs e)
		{
			rbSelectedWells.Checked = false;
			rbAllWells.Checked = true;
		}

		private void rbEntryOnly_Click(object sender, EventArgs e)
		{
			rbEntryOnly.Checked = true;
			rbEntryAndSampleId.Checked = false;
		}

		private void rbEntryAndSampleId_Click(object sender, EventArgs e)
		{
            rbEntryOnly.Checked = false;
			rbEntryAndSampleId.Checked = true;
		}

        #region Public properties
        /// <summary>
        /// Gets/sets the button status for "Selected Wells".
        /// </summary>
        public bool SelectedWells
        {
            get { return rbSelectedWells.Checked; }
            set 
            { 
                // Setting false checks All Wells, so this single bool decides between the two
                // choices.
                rbSelectedWells.Checked = value;
                rbAllWells.Checked = !value;
            }
        }

        /// <summary>
        /// Gets/sets the button status for "Entry Only".
        /// </summary>
        public bool EntryOnly
        {
            get { return rbEntryOnly.Checked; }
            set 
            { 
                rbEntryOnly.Checked = value;
                rbEntryAndSampleId.Checked = !value;
            }
        }

        /// <summary>
        /// Gets/sets the Check button stats for the three choices.
        /// </summary>
        public QualitiesToIncludeInReportFlag QualitiesToincludeInReport
        {
            get
            {
                // Starts from None and ORs in one flag for each ticked box; for example, Passed
                // and Failed ticked gives Passed | Failed, and nothing ticked gives None.
                QualitiesToIncludeInReportFlag tIncludes = 
                    QualitiesToIncludeInReportFlag.None;

                if (chkQPassed.Checked)
                {
                    tIncludes |= QualitiesToIncludeInReportFlag.Passed;
                }
                if (chkQCheck.Checked)
                {
                    tIncludes |= QualitiesToIncludeInReportFlag.Check;
                }
                if (chkQFailed.Checked)
                {
                    tIncludes |= QualitiesToIncludeInReportFlag.Failed;
                }
				
				return tIncludes;
            }
            set
            {
                // Clears all three boxes first so that any box whose flag is missing from the
                // value ends up unticked; a value of None clears all three.
                chkQPassed.Checked = false;
                chkQCheck.Checked = false;
                chkQFailed.Checked = false;
                if ((value & QualitiesToIncludeInReportFlag.Passed) == 
                    QualitiesToIncludeInReportFlag.Passed) 
                {
                    chkQPassed.Checked = true;
                }
                if ((value & QualitiesToIncludeInReportFlag.Check) == 
                    QualitiesToIncludeInReportFlag.Check) 
                {
                    chkQCheck.Checked = true;
                }
                if ((value & QualitiesToIncludeInReportFlag.Failed) == 
                    QualitiesToIncludeInReportFlag.Failed) 
                {
                    chkQFailed.Checked = true;
                }
            }
        }
        #endregion
	}
}

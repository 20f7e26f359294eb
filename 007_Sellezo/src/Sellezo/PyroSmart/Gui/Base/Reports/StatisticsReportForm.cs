/*
 * Report options live on the embedded StatisticsReportControl, and the form's properties read and
 * write that control directly, so the form keeps no option state of its own. Save and Cancel close
 * the dialog with OK or Cancel, while Preview raises a preview request and leaves the form open.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Sellezo.PyroSmart.Gui.Base.Reports
{
	public partial class StatisticsReportForm : BaseReportForm
	{
		private System.ComponentModel.IContainer components;

		#region Constructors
		/// <summary>
		/// Initiates the instance.
		/// </summary>
		public StatisticsReportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // This must follow InitializeComponent, which creates the control and sets this flag
            // to true.
            this.statisticsReportControl1.SelectedWells = false;
		}
		#endregion

		#region Properties


        public override bool SelectedWells 
        {
            get { return statisticsReportControl1.SelectedWells; }
            set { statisticsReportControl1.SelectedWells = value; }
        }

        public bool AssaySetupOnly 
        {
            get { return statisticsReportControl1.EntryOnly; }
            set { statisticsReportControl1.EntryOnly = value; }
        }

        public QualitiesToIncludeInReportFlag QualitiesToincludeInReportFlag
        {
            get { return statisticsReportControl1.QualitiesToincludeInReport; }
            set { statisticsReportControl1.QualitiesToincludeInReport = value; }
        }
        #endregion

        #region Private Methods
		private void StatisticsReportForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Opens the topic whose ID is this form's help keyword, within the help provider's
			// namespace.
			Help.ShowHelp(this,helpProvider1.HelpNamespace,HelpNavigator.TopicId,helpProvider1.GetHelpKeyword(this));	
		}

		#endregion

        /// <summary>
        /// Preview has no DialogResult, so clicking it does not close the dialog.
        /// </summary>
        private void btPreview_Click(object sender, EventArgs e)
        {
            FirePreview();
        }
	}
}

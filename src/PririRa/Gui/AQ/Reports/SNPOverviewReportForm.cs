/*
 * Dialog that starts the SNP overview report, with a preview button and a selected-wells option
 * exposed to the report engine.
 */
using System;
using System.Windows.Forms;
using PririRa.Gui.Base.Reports;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;

namespace PririRa.Gui.AQ.Reports
{
    public partial class SNPOverviewReportForm : BaseReportForm
    {

        public SNPOverviewReportForm()
            : base()
        {
            InitializeComponent();

            Text = "SNP Overview Report";
        }

        private void btPreview_Click(object sender, EventArgs e)
        {
            FirePreview();
        }

        /// <summary>
        /// Passes on the wells control's choice, which the report uses to filter wells.
        /// </summary>
        public override bool SelectedWells
        {
            get
            {
                return wellsReportControl.SelectedWells;
            }
        }
    }
}

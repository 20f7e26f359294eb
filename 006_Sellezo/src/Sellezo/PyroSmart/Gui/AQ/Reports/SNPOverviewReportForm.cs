using System;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;

namespace Sellezo.PyroSmart.Gui.AQ.Reports
{
    public partial class SNPOverviewReportForm : BaseReportForm
    {

        public SNPOverviewReportForm()
            : base()
        {
            InitializeComponent();

            Text = "SNP Overview Report";
        }

        /// <summary>
        /// Preview has no DialogResult, so the dialog stays open. Save and Cancel close it.
        /// </summary>
        private void btPreview_Click(object sender, EventArgs e)
        {
            FirePreview();
        }

        public override bool SelectedWells
        {
            get
            {
                return wellsReportControl.SelectedWells;
            }
        }
    }
}

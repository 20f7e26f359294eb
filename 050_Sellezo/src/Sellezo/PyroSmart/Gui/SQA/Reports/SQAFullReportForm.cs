using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Base.Reports.Report;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    public partial class SQAFullReportForm : FullReportForm
    {
        public SQAFullReportForm()
        {
            InitializeComponent();
        }

        public bool RawPyrogramSelected
        {
            get
            {
                // The designer checks raw by default, so false means compensated was chosen.
                return rbRawPyrogram.Checked;
            }
        }
    }
}

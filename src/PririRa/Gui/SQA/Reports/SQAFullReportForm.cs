/*
 * Report form that adds a choice between raw and compensated pyrogram, with raw checked by default
 * in the designer.
 */
using System.Windows.Forms;
using PririRa.Gui.Base.Reports.Report;
using PririRa.Utils;

namespace PririRa.Gui.SQA.Reports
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
                return rbRawPyrogram.Checked;
            }
        }
    }
}

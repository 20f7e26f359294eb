using System.Drawing.Printing;
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// A print document that lets the user pick and set up the printer before it prints (a print
    /// preview renders without asking).
    /// </summary>
    public class PrintDocumentWithPrinterSetup : PrintDocument
    {
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPrinter)
            {
                using (PrintDialog printDialog = new PrintDialog())
                {
                    printDialog.Document = this;
                    printDialog.UseEXDialog = true;
                    if (printDialog.ShowDialog() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            base.OnBeginPrint(e);
        }
    }
}

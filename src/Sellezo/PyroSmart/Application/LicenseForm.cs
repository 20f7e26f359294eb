using System;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Application
{
    /// <summary>
    /// The licence window LicenceCheck shows when no valid license.dat is found. No licence can be
    /// entered here: it refuses, closing with DialogResult.Abort.
    /// </summary>
    public class LicenseForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DialogResult = DialogResult.Abort;
        }
    }
}

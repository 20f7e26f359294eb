/*
 * Wraps enlarge, refine and reset-scaling image buttons in a panel and exposes them through
 * read-only properties, so callers can attach their own click handlers.
 */
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
	public partial class UpDownButtons : System.Windows.Forms.UserControl
	{
        public UpDownButtons()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the top button, whose tooltip reads "Vergroessern".
        /// </summary>
        public System.Windows.Forms.Button ButtonUpSize
        {
            get { return this.buttonUp; }
        }

        public System.Windows.Forms.Button ButtonDownSize
        {
            get { return this.buttonDown; }
        }

        public System.Windows.Forms.Button ButtonScaleBack
        {
            get { return this.buttonDScaleBack; }
        }
	}
}

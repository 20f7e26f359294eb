using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls
{
    /// <summary>
    /// A titled frame around a web browser that shows an HTML text (well and run information).
    /// </summary>
    public class FrameBrowser : UserControl
    {
        private readonly Label title;
        private readonly WebBrowser webBrowser;

        public FrameBrowser()
        {
            this.webBrowser = new WebBrowser();
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.title = new Label();
            this.title.Dock = DockStyle.Top;
            this.title.Height = 20;
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.title);
        }

        public string TitleText
        {
            get { return this.title.Text; }
            set { this.title.Text = value; }
        }

        public Font TitleFont
        {
            get { return this.title.Font; }
            set { this.title.Font = value; }
        }

        public string DocumentText
        {
            get { return this.webBrowser.DocumentText; }
            set { this.webBrowser.DocumentText = value; }
        }

        public WebBrowser WebBrowser
        {
            get { return this.webBrowser; }
        }
    }
}

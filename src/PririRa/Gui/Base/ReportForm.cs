/*
 * Shows one window in one of two ways: an HTML string in a docked WebBrowser, or the text of the
 * .rpt files in a folder in a read-only box, with an optional zoomed picture on the right.
 * SetHelpKeyword attaches a help keyword to the form through its own HelpProvider.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Shows a report: an HTML page (run information), or the report files (*.rpt) a run setup
    /// wrote into a folder beside a picture of the cartridge.
    /// </summary>
    public class ReportForm : Form
    {
        private readonly HelpProvider helpProvider = new HelpProvider();

        public ReportForm(string title, string width, string html)
        {
            Text = title;
            int formWidth;
            // A width that does not parse as an integer, such as null, empty or "80%", falls back
            // to 800. The height is always 600, so "1024" gives 1024 x 600.
            ClientSize = new Size(int.TryParse(width, out formWidth) ? formWidth : 800, 600);
            WebBrowser browser = new WebBrowser();
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            browser.DocumentText = html;
        }

        public ReportForm(string title, string folder, Bitmap image)
        {
            Text = title;
            ClientSize = new Size(800, 600);
            TextBox report = new TextBox();
            report.Multiline = true;
            report.ReadOnly = true;
            report.ScrollBars = ScrollBars.Both;
            report.Dock = DockStyle.Fill;
            // The files are appended back to back with no separator, in the order
            // Directory.GetFiles returns them. An empty folder leaves the box empty, and a missing
            // folder throws.
            foreach (string file in Directory.GetFiles(folder, "*.rpt"))
            {
                report.AppendText(File.ReadAllText(file));
            }
            Controls.Add(report);
            if (image != null)
            {
                PictureBox picture = new PictureBox();
                picture.Image = image;
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                // The picture is added after the fill-docked box, so it is docked first and the
                // text takes the width left beside its 250-pixel strip.
                picture.Dock = DockStyle.Right;
                picture.Width = 250;
                Controls.Add(picture);
            }
        }

        public void SetHelpKeyword(string keyword)
        {
            helpProvider.SetHelpKeyword(this, keyword);
        }
    }
}

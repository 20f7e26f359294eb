/*
 * Builds one HTML string from three lists matched by index and hands it to a browser control
 * filling a 600 by 400 dialog.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Shows analysis warnings as an HTML table: each warning with its description and solution.
    /// </summary>
    public class HtmlWarningsForm : Form
    {
        private WebBrowser webBrowser;

        public HtmlWarningsForm(List<string> warnings, List<string> descriptions, List<string> solutions)
        {
            StringBuilder html = new StringBuilder("<html><body><table border=\"1\" cellpadding=\"4\"><tr><th>Warning</th><th>Description</th><th>Solution</th></tr>");
            // The warnings list sets the row count. A missing description or solution gives an
            // empty cell, and extra entries are ignored; for example, 3 warnings with 2
            // descriptions leave the third row's description blank.
            for (int i = 0; i < warnings.Count; i++)
            {
                // Encoding makes characters such as < and & show as text instead of being read as
                // markup.
                html.Append("<tr><td>").Append(WebUtility.HtmlEncode(warnings[i]))
                    .Append("</td><td>").Append(i < descriptions.Count ? WebUtility.HtmlEncode(descriptions[i]) : string.Empty)
                    .Append("</td><td>").Append(i < solutions.Count ? WebUtility.HtmlEncode(solutions[i]) : string.Empty)
                    .Append("</td></tr>");
            }
            html.Append("</table></body></html>");

            this.webBrowser = new WebBrowser();
            this.webBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(this.webBrowser);
            this.Text = "Warnings";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.webBrowser.DocumentText = html.ToString();
        }
    }
}

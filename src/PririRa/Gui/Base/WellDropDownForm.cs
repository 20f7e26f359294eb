/*
 * Shows a borderless pop-up list of the general well options at a given screen position and size.
 * A click on an item raises ChangeWellItem with that item's text and its WellParamters value. Both
 * a click and a loss of focus close the form, so it behaves as a one-shot drop-down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static PririRa.Utils.WellOptions;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// The drop-down of a well drop-down list: the general well options (sample, assay, note);
    /// clicking one raises ChangeWellItem and closes the drop-down.
    /// </summary>
    public class WellDropDownForm : Form
    {
        public event ChangeWellItemEventHandler ChangeWellItem;

        private ListBox listOptions;
        /// <summary>
        /// These are parallel arrays: the list shows texts, and the clicked index picks the option
        /// at the same position. Both arrays must keep the same length and order.
        /// </summary>
        private static readonly WellParamters[] options = { WellParamters.Sample, WellParamters.Entry, WellParamters.Note, WellParamters.None };
        private static readonly string[] texts = { "Sample ID", "Assay", "Note", "None" };

        public WellDropDownForm(Point loc, Size size)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = loc;
            this.Size = size;
            this.listOptions = new ListBox();
            this.listOptions.Dock = DockStyle.Fill;
            this.listOptions.Items.AddRange(texts);
            this.listOptions.Click += new EventHandler(this.listOptions_Click);
            this.Controls.Add(this.listOptions);
            // Deactivate closes the form when focus moves elsewhere, so a click outside dismisses
            // it.
            this.Deactivate += new EventHandler(this.WellDropDownForm_Deactivate);
        }

        private void listOptions_Click(object sender, EventArgs e)
        {
            int index = this.listOptions.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected; then no event fires, but the form
            // still closes.
            if (index >= 0 && ChangeWellItem != null)
            {
                // The sender argument is passed as null; handlers receive only the text and the
                // option.
                ChangeWellItem(null, texts[index], options[index]);
            }
            Close();
        }

        private void WellDropDownForm_Deactivate(object sender, EventArgs e)
        {
            Close();
        }
    }
}

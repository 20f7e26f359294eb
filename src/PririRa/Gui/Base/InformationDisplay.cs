/*
 * Stacks a 40-pixel read-only note above an editable multiline note that fills the rest. Every
 * text change in the editable box is passed out through NoteChanged with the new text.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// The overview's notes box: the run's note (read only) above the editable analysis note.
    /// </summary>
    public class InformationDisplay : UserControl
    {
        public delegate void noteChangedDelegete(string note);
        public event noteChangedDelegete NoteChanged;

        private TextBox tbReadOnlyNote;
        private TextBox tbNote;

        public InformationDisplay()
        {
            this.tbNote = new TextBox();
            this.tbNote.Multiline = true;
            this.tbNote.ScrollBars = ScrollBars.Vertical;
            this.tbNote.Dock = DockStyle.Fill;
            this.tbNote.TextChanged += new EventHandler(this.tbNote_TextChanged);
            this.tbReadOnlyNote = new TextBox();
            this.tbReadOnlyNote.Multiline = true;
            this.tbReadOnlyNote.ReadOnly = true;
            this.tbReadOnlyNote.Dock = DockStyle.Top;
            this.tbReadOnlyNote.Height = 40;
            // The add order sets the docking: the box added last is docked first, so the read-only
            // note takes the top 40 pixels before tbNote fills the remainder.
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbReadOnlyNote);
        }

        /// <summary>
        /// Gives callers the box itself, for example to wire further events.
        /// </summary>
        public TextBox TBNote
        {
            get { return this.tbNote; }
        }

        public string Note
        {
            get { return this.tbNote.Text; }
            // Setting Note also raises NoteChanged through the TextChanged handler; setting
            // ReadOnlyNote does not.
            set { this.tbNote.Text = value; }
        }

        public string ReadOnlyNote
        {
            get { return this.tbReadOnlyNote.Text; }
            set { this.tbReadOnlyNote.Text = value; }
        }

        private void tbNote_TextChanged(object sender, EventArgs e)
        {
            if (NoteChanged != null)
                NoteChanged(this.tbNote.Text);
        }
    }
}

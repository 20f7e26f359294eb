/*
 * Holds a single-line PyroTextBox docked at the top of a 30-pixel-high control and draws a black
 * triangle in the strip below it, pointing up at the character at the caret index. The inner box's
 * text, selection and leave events are raised again as this control's own events, with this
 * control as sender. Two switches can mute them. Every selection change copies the box's
 * SelectionStart into the caret index and repaints. Setting CaretIndex goes the other way: it
 * moves the box's selection start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// A sequence text box that marks the caret position with a small triangle under the text, so
    /// the position stays visible when the box has no focus.
    /// </summary>
    public class MarkCaretTextBox : UserControl
    {
        public event EventHandler TextChangedEvent;
        public event EventHandler SelectionChangedEvent;
        public event EventHandler CaretIndexChangedEvent;
        public event EventHandler LeaveEvent;

        protected PyroTextBox pyroTextBox1;
        /// <summary>
        /// Gates the text, selection and caret events. LeaveEvent is not affected by either switch.
        /// </summary>
        private bool _eventsOn = true;
        /// <summary>
        /// A second gate for TextChangedEvent alone; it fires only when this and _eventsOn are both
        /// true.
        /// </summary>
        private bool _textChangedOn = true;
        private bool _showMarker = true;
        /// <summary>
        /// Kept apart from SelectionStart so that a change can be detected. It is also the index
        /// the marker is drawn at.
        /// </summary>
        private int _caretIndex;

        public MarkCaretTextBox()
        {
            pyroTextBox1 = new PyroTextBox();
            pyroTextBox1.Multiline = false;
            pyroTextBox1.Dock = DockStyle.Top;
            // Takes 20 of the control's 30 pixels. The marker, drawn from Bottom+1 to Bottom+7,
            // fits in the rest.
            pyroTextBox1.Height = 20;
            pyroTextBox1.TextChanged += new EventHandler(pyroTextBox1_TextChanged);
            pyroTextBox1.SelectionChanged += new EventHandler(pyroTextBox1_SelectionChanged);
            pyroTextBox1.Leave += new EventHandler(pyroTextBox1_Leave);
            Controls.Add(pyroTextBox1);
            Height = 30;
        }

        /// <summary>The text box itself.</summary>
        public PyroTextBox TextBox
        {
            get { return pyroTextBox1; }
        }

        public bool ReadOnly
        {
            get { return pyroTextBox1.ReadOnly; }
            set { pyroTextBox1.ReadOnly = value; }
        }

        public int MaxLength
        {
            get { return pyroTextBox1.MaxLength; }
            set { pyroTextBox1.MaxLength = value; }
        }

        public bool ShowMarker
        {
            get { return _showMarker; }
            set { _showMarker = value; Invalidate(); }
        }

        /// <summary>The marked text index; setting it moves the caret there.</summary>
        public int CaretIndex
        {
            get { return _caretIndex; }
            set
            {
                // Clamped to 0..TextLength: with 5 characters, 9 becomes 5 and -2 becomes 0.
                _caretIndex = Math.Max(0, Math.Min(value, pyroTextBox1.TextLength));
                // If the box reports this as a selection change, UpdateCaretPosition finds the
                // index unchanged and raises no caret event.
                pyroTextBox1.SelectionStart = _caretIndex;
                Invalidate();
            }
        }

        /// <summary>Turns the text, selection and caret events on or off.</summary>
        public void TurnOnEventHandler(bool on)
        {
            _eventsOn = on;
        }

        /// <summary>Turns the text changed event alone on or off.</summary>
        public void TurnOnTextChangedEventHandler(bool on)
        {
            _textChangedOn = on;
        }

        /// <summary>Takes the caret index from the text box's selection start.</summary>
        public void UpdateCaretPosition()
        {
            int index = pyroTextBox1.SelectionStart;
            // Only a real change repaints and raises CaretIndexChangedEvent.
            if (index != _caretIndex)
            {
                _caretIndex = index;
                Invalidate();
                // Muted by TurnOnEventHandler(false), but the stored index and the marker still
                // follow the selection.
                if (_eventsOn && CaretIndexChangedEvent != null)
                    CaretIndexChangedEvent(this, EventArgs.Empty);
            }
        }

        private void pyroTextBox1_Leave(object sender, EventArgs e)
        {
            // Passed on regardless of the event switches.
            if (LeaveEvent != null)
                LeaveEvent(this, e);
        }

        private void pyroTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (_eventsOn && _textChangedOn && TextChangedEvent != null)
                TextChangedEvent(this, e);
        }

        private void pyroTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            if (_eventsOn && SelectionChangedEvent != null)
                SelectionChangedEvent(this, e);
            // Runs even while events are off, so the marker keeps up with the caret.
            UpdateCaretPosition();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_showMarker)
            {
                // GetPositionFromCharIndex gives a point inside the box, so the box's Left is
                // added to get this control's coordinates.
                int x = pyroTextBox1.Left + pyroTextBox1.GetPositionFromCharIndex(_caretIndex).X;
                int y = pyroTextBox1.Bottom + 1;
                // Tip at (x, y), base 8 pixels wide and 6 pixels lower, so the triangle points up
                // at the character.
                e.Graphics.FillPolygon(Brushes.Black, new Point[] { new Point(x, y), new Point(x - 4, y + 6), new Point(x + 4, y + 6) });
            }
        }
    }
}

using System;

namespace PririRa.Gui.Utils.CustomGUIEventArgs
{
    /// <summary>
    /// Text pasted into a text box: where it went, what it replaced and the text itself.
    /// </summary>
    public class PasteTextEventArgs : EventArgs
    {
        public PasteTextEventArgs(int selectionStart, int selectionLength, string textToPaste)
        {
            SelectionStart = selectionStart;
            SelectionLength = selectionLength;
            TextToPaste = textToPaste;
        }

        public int SelectionStart { get; private set; }

        public int SelectionLength { get; private set; }

        public string TextToPaste { get; private set; }
    }
}

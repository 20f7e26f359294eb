using System;

namespace PririRa.Gui.Utils.CustomGUIEventArgs
{
    /// <summary>
    /// A check box button changed: its state and the text index it marks.
    /// </summary>
    public class CheckBoxButtonEventArgs : EventArgs
    {
        public CheckBoxButtonEventArgs(bool isChecked, int indexPosition)
        {
            Checked = isChecked;
            IndexPosition = indexPosition;
        }

        public bool Checked { get; private set; }

        public int IndexPosition { get; private set; }
    }
}

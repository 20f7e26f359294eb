using System;

namespace PririRa.Gui.SQA.UserControls.PyroPlot
{
    /// <summary>
    /// Custom Class to handle Base Marking Events.
    /// This class contains the class level members that are transfered from Pyrogram control events.
    /// </summary>
    public class BaseMarkedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Starts empty rather than null, so handlers and the control can add to it directly.
        /// </summary>
        private System.Collections.Generic.List<int> _markedBases = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Gets or sets the marked bases list.
        /// </summary>
        public System.Collections.Generic.List<int> MarkedBasesList
        {
            // When raised by the pyrogram control, these are display-order indices minus 2.
            get { return _markedBases; }
            set { _markedBases = value; }
        }
        
        /// <summary>
        /// Gets or sets the object peakheight.
        /// </summary>
        public int PeakHeight
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the associated base.
        /// </summary>
        public char Base
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the new classification array.
        /// </summary>
        public int[] NewClassificationArr
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets if new base.
        /// </summary>
        public bool NewBase
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Mark key button pressed
        /// </summary>

        public MarkKey MarkedKey
        {
            // none after a chart click, left or right after an arrow key move.
            get;
            set;
        }
    }

    /// <summary>
    /// Event handler for base mark event
    /// </summary>
    public delegate void markingEventHandler(object sender, BaseMarkedEventArgs e);
}

using System;

namespace PririRa.Gui.UserControls
{
    /// <summary>
    /// Event handler for WarningInfoEvents
    /// </summary>
    /// <param name="sender">Object which raised the event</param>
    /// <param name="e">Event arguments</param>
    public delegate void WarningInfoEvent(object sender, EventArgs e);
}

using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.AQ.UserControls.PyroPlot
{
    /// <summary>
    /// The AQ pyrogram: the plain pyrogram control, which already draws the variable regions,
    /// reference peaks, overlaid histogram and the AQ results the controller loads into it.
    /// </summary>
    public class AQPyrogramControl : PyrogramControl
    {
    }
}

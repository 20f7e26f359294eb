using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.GT.UserControls.PyroPlot
{
    /// <summary>
    /// The GT pyrogram: the plain pyrogram control, which already draws the variable regions,
    /// reference peaks, overlaid histogram and the genotype results the controller loads into it.
    /// </summary>
    public class GTPyrogramControl : PyrogramControl
    {
    }
}

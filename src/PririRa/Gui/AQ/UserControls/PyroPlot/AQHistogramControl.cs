using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.AQ.UserControls.PyroPlot
{
    /// <summary>
    /// The AQ histogram of the entry and setup views: the plain histogram control, with reference
    /// peaks and non-specific signal subtraction.
    /// </summary>
    public class AQHistogramControl : HistogramControl
    {
    }
}

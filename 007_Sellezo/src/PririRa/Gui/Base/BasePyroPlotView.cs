using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Base of the pyrogram and histogram views: holds the plot control the view draws in.
    /// </summary>
    public class BasePyroPlotView : ComponentInterface
    {
        protected PyroPlotControl pyroPlot;

        public override PyroPlotControl PyroPlot
        {
            get { return this.pyroPlot; }
        }
    }
}

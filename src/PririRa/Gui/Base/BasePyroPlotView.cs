using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Base of the pyrogram and histogram views: holds the plot control the view draws in.
    /// </summary>
    public class BasePyroPlotView : ComponentInterface
    {
        protected PyroPlotControl pyroPlot;

        /// <summary>
        /// The view's plot; a view whose subclass sets none (the empty placeholder view) gets an
        /// empty plot on first use.
        /// </summary>
        public override PyroPlotControl PyroPlot
        {
            get
            {
                if (this.pyroPlot == null)
                {
                    this.pyroPlot = new PyroPlotControl();
                    this.pyroPlot.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.Controls.Add(this.pyroPlot);
                }
                return this.pyroPlot;
            }
        }
    }
}

using System.Windows.Forms;
using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// A lower plot view or a decorator around one: the members the overviews call on either.
    /// </summary>
    public class ComponentInterface : UserControl
    {
        public virtual PyroPlotControl PyroPlot
        {
            get { return null; }
        }

        public virtual bool Locked { get; set; }

        public virtual bool ZoomOutMenuItemEnable { get; set; }

        public virtual void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
        }

        public virtual void Redraw()
        {
        }

        public virtual void ZoomOutToStart()
        {
        }
    }
}

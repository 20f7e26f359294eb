/*
 * A plot view that is given a well and an analysis controller, and can redraw its plot.
 */
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

namespace Sellezo.PyroSmart.Gui.Base
{
    public interface IBasePyroPlotView
    {
        void Redraw();
        void SetController(int wellNr, AnalysisPolymorphismController analysisController);
        PyroPlotControl PyroPlot { get; }
    }
}

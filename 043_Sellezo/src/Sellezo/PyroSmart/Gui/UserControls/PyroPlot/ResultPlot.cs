/*
 * HeaderPlot subclass with no added behaviour; its constructor passes dispIdx unchanged to the
 * base.
 */
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroPlot
{
    public class ResultPlot : HeaderPlot
    {
        public ResultPlot(int dispIdx) : base(dispIdx)
        {}
    }
}

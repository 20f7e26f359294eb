/*
 * The members a plot controller needs in order to fill one well's plot and report its change
 * state.
 */
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

namespace Sellezo.PyroSmart.Gui.Base
{
    interface IBasePyroPlotController
    {
        bool Dirty { get; }
        bool Edited { get; }
        void TransferWellDataToPlot(PyroPlotControl pyroPlot);
        int WellNr { get; }
    }
}

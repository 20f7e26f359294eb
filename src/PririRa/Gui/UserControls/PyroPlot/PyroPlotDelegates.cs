/*
 * Declares the callback signatures for plot events; each passes a single payload, such as an axis,
 * a selection rectangle, a per-peak flag array or a dispensation index, except zoomDelegate, which
 * adds a sender.
 */
using PririRa.Gui.UserControls.PyroChartControl;
using System.Drawing;
using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.UserControls.PyroPlot
{
    public delegate void SignalSubstractionDelegate(float[] nonSpecificSignalSubstraction);
    public delegate void DispensationDelegate(int dispIdx);
    public delegate void axisDelegate(Axis axis);
    public delegate void referencePeaksDelegate(bool[] referencePeaks);
    public delegate void selectionDelegate(Rectangle selection);
    public delegate void zoomDelegate(object obj, StretchF visibleStretch);
}

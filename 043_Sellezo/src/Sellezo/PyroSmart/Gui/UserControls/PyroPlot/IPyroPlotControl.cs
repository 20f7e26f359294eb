/*
 * Defines what a pyro plot control must offer: axis, border and selection-plot settings, zoom and
 * selection switches, change events, and output of the chart as a bitmap, a byte array or a
 * clipboard copy.
 */
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using System.Drawing;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroPlot
{
    public interface IPyroPlotControl
    {
        int AutoScaleEnd { get; set; }
        int AutoScaleStart { get; set; }
        PyroChartControl.Border ChartBorder { get; set; }
        void Clear();
        void CopyToClipboard();
        bool EnableSelection { get; set; }
        bool EnableZoom { get; set; }
        PyroChartControl.Border FocusBorder { get; set; }
        bool IsZoomed();
        Color ReferenceMarkColor { get; set; }
        event referencePeaksDelegate ReferencePeaksChanged;
        byte[] Save(Rectangle rect);
        Bitmap DrawToBitmap(Rectangle rect);
        /// <summary>
        /// SelectionChanged and SelectionComplete share selectionDelegate, so one handler taking
        /// the selection rectangle can subscribe to both.
        /// </summary>
        event selectionDelegate SelectionChanged;
        event selectionDelegate SelectionComplete;
        /// <summary>
        /// Both axis events use axisDelegate, so handlers receive the Axis object as their
        /// argument.
        /// </summary>
        event axisDelegate XAxisScaleChanged;
        event axisDelegate YAxisScaleChanged;
        event zoomDelegate ZoomChanged;
        PyroChartControl.BackgroundPlot SelectionPlot { get; set; }
        PyroChartControl.DispensationAxis XAxis { get; set; }
        PyroChartControl.Axis YAxis { get; set; }
        void ZoomOut();
        void ZoomOutToStart();
        void ReDraw();
    }
}

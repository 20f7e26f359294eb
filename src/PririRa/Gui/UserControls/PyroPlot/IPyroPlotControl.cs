using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PyroPlot {
	/// <summary>
	/// Contract for a chart control that plots sequencing results. Callers work through this
	/// interface for borders, zooming, range selection, axis scaling, reference mark colour, image
	/// export and clipboard copy, and subscribe to its events rather than polling the control for
	/// selection, zoom, axis scale or reference peak changes.
	/// </summary>
	public interface IPyroPlotControl {
		#region Properties


		/// <summary>
		/// Border style of the chart control
		/// </summary>
		PririRa.Gui.UserControls.PyroChartControl.Border ChartBorder { get; set; }

		/// <summary>
		/// Border style of the focused chart control
		/// </summary>
		PririRa.Gui.UserControls.PyroChartControl.Border FocusBorder { get; set; }

		/// <summary>
		/// Enables the selection of a data range.
		/// </summary>
		bool EnableSelection { get; set; }

		/// <summary>
		/// Enables zooming.
		/// </summary>
		/// <seealso cref="ZoomOut()"/>
		/// <seealso cref="ZoomOutToStart()"/>
		/// <seealso cref="ZoomChanged"/>
		bool EnableZoom { get; set; }

		/// <summary>
		/// Controls the color of the reference marks
		/// </summary>
		System.Drawing.Color ReferenceMarkColor { get; set; }

		// axes related
		int AutoScaleStart { get; set; }
		/// <summary>
		/// Read together with AutoScaleStart as the other end of the same axis range; both are
		/// plain integers, so the interface itself does not require any ordering between the two
		/// values.
		/// </summary>
		int AutoScaleEnd { get; set; }

		/// <summary>
		/// Gets or sets the selection background plot.
		/// </summary>
		PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot SelectionPlot { get; set; }

		/// <summary>
		/// Gets or sets the instance of the x axis.
		/// </summary>
		PririRa.Gui.UserControls.PyroChartControl.DispensationAxis XAxis { get; set; }

		/// <summary>
		/// Gets or sets the instance of the y axis.
		/// </summary>
		PririRa.Gui.UserControls.PyroChartControl.Axis YAxis { get; set; }

		/// <summary>
		/// Zooms out.
		/// </summary>
		/// <seealso cref="ZoomOutToStart()"/>
		/// <seealso cref="EnableZoom"/>
		/// <seealso cref="ZoomChanged"/>
		void ZoomOut();

		/// <summary>
		/// Zooms out to the original crop region. That is the same region the graph was drawn at.
		/// </summary>
		/// <seealso cref="ZoomOut()"/>
		/// <seealso cref="EnableZoom"/>
		/// <seealso cref="ZoomChanged"/>
		void ZoomOutToStart();


		#endregion

		#region Members

		/// <summary>
		/// Saves the given region of the plot to a byte array.
		/// </summary>
		/// <param name="rect">Region of the plot to save.</param>
		byte[] Save(Rectangle rect);

		/// <summary>
		/// Draws the given region of the plot to a bitmap.
		/// </summary>
		/// <param name="rect">Region of the plot to draw.</param>
		Bitmap DrawToBitmap(Rectangle rect);

		/// <summary>
		/// Copies this instance of the bitmap onto the system <see cref="System.Windows.Forms.Clipboard"/>
		/// </summary>
		void CopyToClipboard();

		/// <summary>
		/// Clear our the control and all of its children
		/// </summary>
		void Clear();

		/// <summary>
		/// status if the current plot is at the defined start point defined
		/// </summary>
		bool IsZoomed();

		/// <summary>
		/// force a redraw of the plot
		/// </summary>
		void ReDraw();

		#endregion

		#region Events

		/// <summary>
		/// Raised when range is selected via the mouse. x1, x2
		/// </summary>
		event selectionDelegate SelectionChanged;

		/// <summary>
		/// Raised when range selection is completed
		/// </summary>
		event selectionDelegate SelectionComplete;

		/// <summary>
		/// Raised when the Y axis scale is changed. Scale min, Scale max
		/// </summary>
		event axisDelegate YAxisScaleChanged;

		/// <summary>
		/// Raised when the X axis scale is changed. Scale min, Scale max
		/// </summary>
		event axisDelegate XAxisScaleChanged;

		/// <summary>
		/// Raised when the chart is zoomed.
		/// </summary>
		event zoomDelegate ZoomChanged;

		/// <summary>
		/// Raised when the reference peaks change, so listeners can refresh anything that depends
		/// on them; the arguments passed are defined by referencePeaksDelegate.
		/// </summary>
		event referencePeaksDelegate ReferencePeaksChanged;

		#endregion

	}
}

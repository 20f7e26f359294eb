using System.Drawing;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Interface for all objects that can be drawn on a PyroChart.
    /// </summary>
    public interface IDrawable
    {
        /// <summary>
        /// Draws this instance.
        /// </summary>
        /// <param name="g">The graphics device.</param>
        /// <param name="x_axis">Horizontal axis.</param>
        /// <param name="y_axis">Vertical axis.</param>
        void Draw(Graphics g, Axis x_axis, Axis y_axis);
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Contract for a chart element that can be hovered or highlighted. It has no axis parameters,
    /// so the bounding rectangle and both draw methods work in the element's own stored pixel
    /// coordinates.
    /// </summary>
    public interface ISelectable
    {
        /// <summary>
        /// Gets or sets the tool tip text.
        /// </summary>
        /// <value>
        /// The tool tip text.
        /// </value>
        string ToolTipText { get; set; }

        /// <summary>
        /// Gets or sets the mouse over cursor.
        /// </summary>
        /// <value>
        /// The mouse over cursor.
        /// </value>
        Cursor MouseOverCursor { get; set; }

        /// <summary>
        /// Gets the area bounding this instance.
        /// </summary>
        Rectangle GetBoundingRectangle();

        
        /// <summary>
        /// Draws this instance while it is highlighted.
        /// </summary>
        /// <param name="g">Device to draw on.</param>
        void DrawHighlighted(Graphics g);

        /// <summary>
        /// Draws this instance while it is not highlighted.
        /// </summary>
        /// <param name="g">Device to draw on.</param>
        void DrawNormal(Graphics g);
    }
}

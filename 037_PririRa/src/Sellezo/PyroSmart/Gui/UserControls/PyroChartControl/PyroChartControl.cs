/*
 * Declares the drawing contract for chart elements that render against an x and a y axis, plus
 * enums naming three horizontal alignments and four label positions.
 */
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmartUtils;
using PyroSmart;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroChartControl
{
    /// <summary>
    ///  Simple graph control strip
    /// </summary>
    public interface IDrawable
    {
        void Draw(Graphics g, Axis x_axis, Axis y_axis);
    }

    public enum Alignment
    {
        Left,
        Middle,
        Right
    }

    public enum LabelPosition
    {
        Above,
        Below,
        Left,
        Right
    }
}

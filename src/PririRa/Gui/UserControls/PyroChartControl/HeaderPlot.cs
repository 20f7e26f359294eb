using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// A label drawn in a box at the top of a plot, above the x position it belongs to; it can be
    /// clicked (ISelectable) and shows its tool tip.
    /// </summary>
    public class HeaderPlot : IDrawable, ISelectable
    {
        private readonly int _headerIndex;
        private Rectangle _bounds = Rectangle.Empty;
        private string _toolTipText = string.Empty;
        private Cursor _mouseOverCursor = Cursors.Default;

        public HeaderPlot(int headerIndex)
        {
            _headerIndex = headerIndex;
            Font = SystemFonts.DefaultFont;
            Label = string.Empty;
            BackGroundColor = Color.White;
        }

        public int HeaderIndex
        {
            get { return _headerIndex; }
        }

        public Font Font { get; set; }

        /// <summary>Position on the x axis, in world units.</summary>
        public float Position { get; set; }

        public string Label { get; set; }

        public Color BackGroundColor { get; set; }

        public bool DrawFrame { get; set; }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; }
        }

        public Cursor MouseOverCursor
        {
            get { return _mouseOverCursor; }
            set { _mouseOverCursor = value; }
        }

        /// <summary>The box the label takes at the top of the axes' area.</summary>
        public Rectangle GetBoundingRectangle(Graphics g, Axis xAxis, Axis yAxis)
        {
            Size size = Size.Ceiling(g.MeasureString(Label, Font));
            int x = xAxis.WorldToPixel(Position);
            int top = yAxis.WorldToPixel(yAxis.WorldMax);
            return new Rectangle(x - size.Width / 2, top, size.Width + 2, size.Height + 2);
        }

        /// <summary>The box the label needs at the top of rect.</summary>
        public Rectangle GetHeaderRectangle(Graphics g, Rectangle rect, Axis xAxis, Axis yAxis)
        {
            Size size = Size.Ceiling(g.MeasureString(Label, Font));
            int x = xAxis.WorldToPixel(Position);
            return new Rectangle(x - size.Width / 2, rect.Y, size.Width + 2, size.Height + 2);
        }

        public void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            _bounds = GetBoundingRectangle(g, x_axis, y_axis);
            DrawNormal(g);
        }

        public Rectangle GetBoundingRectangle()
        {
            return _bounds;
        }

        public void DrawNormal(Graphics g)
        {
            using (SolidBrush back = new SolidBrush(BackGroundColor))
            {
                g.FillRectangle(back, _bounds);
            }
            g.DrawString(Label, Font, Brushes.Black, _bounds.X + 1, _bounds.Y + 1);
            if (DrawFrame)
            {
                g.DrawRectangle(Pens.Black, _bounds);
            }
        }

        public void DrawHighlighted(Graphics g)
        {
            DrawNormal(g);
            g.DrawRectangle(Pens.Blue, _bounds);
        }
    }
}

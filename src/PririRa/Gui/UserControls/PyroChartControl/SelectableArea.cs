using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// A rectangle in a plot that shows a tool tip and a cursor when the mouse is over it.
    /// </summary>
    public class SelectableArea : ISelectable
    {
        protected Rectangle _rectangle;
        protected string _toolTipText = string.Empty;
        protected Cursor _mouseOverCursor = Cursors.Default;

        public SelectableArea(int x, int y, int width, int height)
        {
            _rectangle = new Rectangle(x, y, width, height);
        }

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

        public Rectangle GetBoundingRectangle()
        {
            return _rectangle;
        }

        public virtual void DrawHighlighted(Graphics g)
        {
        }

        public virtual void DrawNormal(Graphics g)
        {
        }
    }
}

/*
 * Draws a plate-setup well cell with a chamfered outline and, when highlighted, an inner highlight
 * rectangle. Create acts as a factory, so one instance can produce further cells of this type for
 * a parent and well number. DrawForeground paints the base content first, then the 1-pixel outline
 * built by GetBorder, then the highlight rectangle if Highlighted is set. The border color lives
 * in a static field, so it is shared by every BorderedCell.
 */
using System.Drawing;
using PririRa.Interfaces;
using System.Drawing.Drawing2D;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
    public class BorderedCell : Cell
    {
        public BorderedCell()
        {
        }

        public BorderedCell(PlateSetupControl parent, int well_number)
            : base(parent, well_number)
        {
        }

        /// <summary>
        /// Returns a fresh BorderedCell for the given parent and well number, so a parameterless
        /// instance can serve as the maker of cells of this type.
        /// </summary>
        public override ICell Create(PlateSetupControl parent, int well_number)
        {
            return new BorderedCell(parent, well_number);
        }

        protected override void DrawForeground(Graphics g)
        {
            // Base content is painted first so that the border and highlight lines land on top of
            // it.
            base.DrawForeground(g);

            DrawBorder(g, 1.0f);

            if (Highlighted)
            {
                DrawHighlightBorder(g);
            }
        }
       
        bool _show_selection_border;

        public bool ShowSelectionBorder
        {
            get { return _show_selection_border; }
            set { _show_selection_border = value; }
        }

        /// <summary>
        /// Reads and writes a static field, so setting it on one cell changes the border color of
        /// every BorderedCell.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return _border_corner_color;
            }
            set
            {
                _border_corner_color = value;
            }
        }

        
        protected void DrawBorder(Graphics g, float width)
        {
            GraphicsPath obj_border_path = GetBorder();
            DrawBorder(g, obj_border_path, width);
        }

        /// <summary>
        /// Enabled cells get a solid pen; disabled cells get a 50 percent hatch that mixes the
        /// border color with BackColor, which dims the outline.
        /// </summary>
        protected void DrawBorder(Graphics g, GraphicsPath borderPath, float width)
        {
            Pen pen = null;

            if (Enabled)
            {
                pen = new Pen(new SolidBrush(_border_corner_color), width);
            }
            else
            {
                pen = new Pen(new HatchBrush(HatchStyle.Percent50, _border_corner_color, BackColor), width);
            }

            g.DrawPath(pen, borderPath);
        }

        /// <summary>
        /// Builds the outline from line segments that cut each corner by 2 pixels; for a rect with
        /// Left 0 and Right 20, the top edge runs from x=2 to x=18.
        /// </summary>
        protected GraphicsPath GetBorder()
        {
            int border_corner = 2;

            GraphicsPath borderPath = new GraphicsPath();

            borderPath.StartFigure();

            borderPath.AddLine(ClientRect.Left + border_corner, ClientRect.Top, ClientRect.Right - border_corner, ClientRect.Top);
            borderPath.AddLine(ClientRect.Right - border_corner, ClientRect.Top, ClientRect.Right, ClientRect.Top + border_corner);
            borderPath.AddLine(ClientRect.Right, ClientRect.Top + border_corner, ClientRect.Right, ClientRect.Bottom - border_corner);
            borderPath.AddLine(ClientRect.Right, ClientRect.Bottom - border_corner, ClientRect.Right - border_corner, ClientRect.Bottom);
            borderPath.AddLine(ClientRect.Left + border_corner, ClientRect.Bottom, ClientRect.Left, ClientRect.Bottom - border_corner);
            borderPath.AddLine(ClientRect.Left, ClientRect.Bottom - border_corner, ClientRect.Left + border_corner, ClientRect.Bottom);
            borderPath.AddLine(ClientRect.Left, ClientRect.Bottom - border_corner, ClientRect.Left, ClientRect.Top + border_corner);
            borderPath.AddLine(ClientRect.Left, ClientRect.Top + border_corner, ClientRect.Left + border_corner, ClientRect.Top);

            borderPath.CloseFigure();
            return borderPath;
        }

        protected void DrawHighlightBorder(Graphics g)
        {
            int left = ClientRect.Left;
            // The rectangle is inset by 2 and shrunk by 3; for a 20x20 client rect at the origin,
            // it is drawn at (2,2) with size 17x17 and a 2-pixel pen.
            Rectangle rect = new Rectangle(left + 2, ClientRect.Top + 2, ClientRect.Width - 3, ClientRect.Height - 3);
            g.DrawRectangle(new Pen(HighlightColor, 2.0f), rect);
        }

        protected void DrawActiveBorder(Graphics g)
        {
            int left = ClientRect.Left;
            // Uses the same geometry as the highlight rectangle, but draws in ActiveColor.
            Rectangle rect = new Rectangle(left + 2, ClientRect.Top + 2, ClientRect.Width - 3, ClientRect.Height - 3);
            g.DrawRectangle(new Pen(ActiveColor, 2.0f), rect);
        }
        /// <summary>
        /// Default border color, given as opaque RGB components.
        /// </summary>
        private static Color _border_corner_color = Color.FromArgb((int)(((byte)(39))), (int)(((byte)(77))), (int)(((byte)(133))));
    }
}

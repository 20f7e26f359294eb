/*
 * Draws one step of a workflow strip into a given rectangle as a filled outline. The outline is a
 * body with an optional notched left edge and an optional pointed right end, filled with a
 * gradient and overlaid with centered text. All appearance comes from settable properties. Each
 * Draw call works out the groove, body and arrow rectangles from them and builds one closed
 * GraphicsPath, so nothing is cached between calls.
 */
namespace PririRa.Gui.UserControls
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using PririRa.Utils;

    public class WorkFlowElement
    {
        /// <summary>
        /// Width in pixels of the pointed right end. At the default of 0, the tip lies on the
        /// body's right edge and the element draws as a plain block.
        /// </summary>
        private int _arrowSize = 0;
        /// <summary>
        /// Width in pixels of the left notch; it is 0 by default.
        /// </summary>
        private int _grooveSize = 0;
        private bool _leftGroove = true;
        private bool _rightArrow = true;
        private Color _startColor = Color.White;
        private Color _endColor = Colors.RalsatraBlue;
        private Color _textColor = Colors.RalsatraBlue;
        private bool _enabled = true;

        private string _text = string.Empty;
        private Font _font;
        /// <summary>
        /// One format per element. The constructor sets it to center text both ways and to trim at
        /// word boundaries.
        /// </summary>
        private StringFormat _drawFormat = new StringFormat();

        public WorkFlowElement()
        {
            _drawFormat.Alignment = StringAlignment.Center;
            _drawFormat.LineAlignment = StringAlignment.Center;
            _drawFormat.Trimming = StringTrimming.Word;
        }

        public WorkFlowElement(string text, bool leftGroove, bool rigthArrow) : this()
        {
            _text = text;
            _leftGroove = leftGroove;
            _rightArrow = rigthArrow;
        }

        public bool LeftGroove
        {
            get { return _leftGroove; }
            set { _leftGroove = value; }
        }

        public bool RightArrow
        {
            get { return _rightArrow; }
            set { _rightArrow = value; }
        }

        public int ArrowSize
        {
            get { return _arrowSize; }
            set { _arrowSize = value; }
        }

        public int GrooveSize
        {
            get { return _grooveSize; }
            set { _grooveSize = value; }
        }

        public Color StartColor
        {
            get { return _startColor; }
            set { _startColor = value; }
        }

        public Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }


        /// <summary>
        /// Splits the width left to right into groove, body and arrow. Example: rect 100 wide with
        /// GrooveSize 8 and ArrowSize 10 gives groove 0–8, body 8–90 and arrow 90–100 from
        /// rect.Left. Without a groove the body starts at rect.Left and absorbs those 8 pixels;
        /// without an arrow it absorbs the arrow's 10.
        /// </summary>
        public void Draw(Graphics g, Rectangle rect) 
        {
            var path = new GraphicsPath();

            // diameter is 0, so d3 is 0 and every corner offset below collapses. Corners come out
            // sharp, and the tip and notch each meet at a single point.
            var diameter = 0;
            var d3 = (int) (diameter*0.5);

            var shapeWidth = rect.Width - _arrowSize - _grooveSize;
            Rectangle grooveRect;
            Rectangle shapeRect;
            if (_leftGroove)
            {
                grooveRect = new Rectangle(rect.Left, rect.Top, _grooveSize, rect.Height);
                shapeRect = new Rectangle(grooveRect.Right, rect.Top, shapeWidth, rect.Height);
            }
            else
            {
                grooveRect = new Rectangle(rect.Left, rect.Top, 0, rect.Height);
                shapeRect = new Rectangle(rect.Left, rect.Top, shapeWidth + _grooveSize, rect.Height);
            }

            Rectangle arrowRect;
            if (_rightArrow)
            {
                arrowRect = new Rectangle(shapeRect.Right, rect.Top, _arrowSize, rect.Height);
            }
            else
            {
                arrowRect = new Rectangle(shapeRect.Right, rect.Top, 0, rect.Height);
                shapeRect.Width += _arrowSize;
            }

            // mid is the vertical middle of rect, offset by rect.Top, so the tip and notch sit
            // halfway down the rectangle.
            var mid = rect.Top + rect.Height/2;
            // The outline runs clockwise from the top-left: the top edge, then the right side or
            // the arrow tip at mid, then the bottom edge, then up the left side or through the
            // notch.
            path.AddLine(shapeRect.Left + diameter, shapeRect.Top,
                shapeRect.Right - diameter, shapeRect.Top);

            if (!_rightArrow)
            {
                path.AddLine(shapeRect.Right, shapeRect.Top + diameter, shapeRect.Right, shapeRect.Bottom - diameter - 1);
            }
            else
            {
                // The tip sits at (arrowRect.Right, mid). Subtracting 1 from bottom coordinates
                // keeps the outline inside the rectangle's last pixel row.
                path.AddLine(arrowRect.Left, arrowRect.Top, arrowRect.Right - d3, mid - d3);
                path.AddLine(arrowRect.Right - d3, mid + d3, arrowRect.Left, arrowRect.Bottom - 1);
            }
            
            path.AddLine(shapeRect.Right - diameter, shapeRect.Bottom - 1,
                shapeRect.Left + diameter, rect.Bottom - 1);

            if (_leftGroove)
            {               
                // The notch mirrors the tip. It runs from the bottom-left corner in to
                // (grooveRect.Right, mid) and back out to the top-left, so its point touches the
                // body's left edge.
                path.AddLine(grooveRect.Right, grooveRect.Bottom - 1,
                grooveRect.Left + diameter, grooveRect.Bottom - 1);

                path.AddLine(grooveRect.Left + diameter, grooveRect.Bottom - diameter - 1, 
                    grooveRect.Right - d3, mid + d3);

                path.AddLine(grooveRect.Right - d3, mid - d3,
                    grooveRect.Left + diameter, grooveRect.Top + diameter);

                path.AddLine(grooveRect.Left + diameter, grooveRect.Top,
                    grooveRect.Right, grooveRect.Top);
            }
            else
            {
                path.AddLine(shapeRect.Left, shapeRect.Bottom - diameter - 1,
                    shapeRect.Left, shapeRect.Top + diameter);
            }

            // Closes the figure back to the start of the top edge.
            path.CloseFigure();

            // An angle of 1 degree gives a near-horizontal gradient across the whole rect, from
            // StartColor to EndColor.
            var brush = new LinearGradientBrush(rect, _startColor, _endColor, 1f);
            g.FillPath(brush, path);

            // Text is drawn only when a Font is set. Its box covers the body plus half the arrow,
            // so centering leans toward the tip, and disabled elements use LightGray instead of
            // TextColor.
            if (_font != null)
            {
                RectangleF fillRect = new RectangleF(shapeRect.X, shapeRect.Y, shapeRect.Width + arrowRect.Width * 0.5f, shapeRect.Height);
                if (_enabled)
                    g.DrawString(_text, _font, new SolidBrush(_textColor), fillRect, _drawFormat);
                else
                    g.DrawString(_text, _font, new SolidBrush(Color.LightGray), fillRect, _drawFormat);
            }
        }
    }
}

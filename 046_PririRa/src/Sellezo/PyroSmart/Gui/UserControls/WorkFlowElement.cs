/*
 * Draws one step of a chevron sequence: a gradient-filled shape that can have a notch cut into its
 * left edge and an arrow point on its right. A notched element can therefore sit against the arrow
 * of the element before it. The properties only hold appearance values. Draw builds a new path
 * inside the given rectangle on every call. ArrowSize and GrooveSize start at zero, so the notch
 * and point have no width until they are set. Text is drawn only once a Font is assigned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.UserControls
{
    /// <summary>
    /// This class is used when constructing a Setup Wizzard as this case.
    /// Each element is a step in the Wizzard
    /// </summary>
    public class WorkFlowElement
    {
        private bool _leftGroove = true;
        private bool _rightArrow = true;
        private int _arrowSize;
        private int _grooveSize;
        private Color _startColor = Color.White;
        private Color _endColor = Colors.SellezoBlue; 
        private string _text = String.Empty;
        private Font _font;
        private StringFormat _drawFormat = new StringFormat();
        private bool _enabled = true;
        private Color _textColor = Colors.SellezoBlue;

        /// <summary>
        /// Both constructors end up here, because the text constructor chains to this one. Text is
        /// centred both ways and trimmed at word boundaries.
        /// </summary>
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
        /// Method to draw the element in a provided area.
        /// </summary>
        /// <param name="g">Graphics to draw on.</param>
        /// <param name="rect">Rectangle to draw the element in.</param>
        public void Draw(Graphics g, Rectangle rect)
        {
            GraphicsPath gPath = new GraphicsPath();

            //Shortened Left and Right egdes.
            int lrEdgeSpan = 0;// Helps to slant the polygon at the start and end.
            // With the span at zero, centerOfElement is also 0. Every slant term drops out, so the
            // edges are vertical and the arrow tip and the notch are single points at middleY.
            int centerOfElement = (int)(lrEdgeSpan * .5);

            //Element pluss space for arrow and groove.
            int elementWidth = rect.Width - _arrowSize - _grooveSize;

            Rectangle grooveRect;
            Rectangle elementRect;

            if (_leftGroove == true)
            {
                grooveRect = new Rectangle(rect.Left, rect.Top, _grooveSize, rect.Height);
                elementRect = new Rectangle(grooveRect.Right, rect.Top, elementWidth, rect.Height);
            }
            else
            {
                grooveRect = new Rectangle(rect.Left, rect.Top, 0, rect.Height);
                // Without a groove, the body starts at rect.Left and takes over the groove width:
                // 180 px in the example.
                elementRect = new Rectangle(rect.Left, rect.Top, elementWidth + _grooveSize, rect.Height);
            }

            Rectangle arrowRect;

            if (_rightArrow == true)
            {
                arrowRect = new Rectangle(elementRect.Right, rect.Top, _arrowSize, rect.Height);
            }
            else
            {
                arrowRect = new Rectangle(elementRect.Right, rect.Top, 0, rect.Height);
                // Without an arrow, the body widens by the arrow size and covers the whole rect:
                // 200 px in the example.
                elementRect.Width += _arrowSize;
            }

            // Measured from rect.Top, so the arrow tip and groove notch sit at the
            // vertical middle of rect.
            int middleY = rect.Top + (int)(rect.Height / 2);

            //Element
            gPath.AddLine(elementRect.Left + lrEdgeSpan, elementRect.Top, elementRect.Right - lrEdgeSpan, elementRect.Top);
            // Right arrow
            if (!_rightArrow)
            {
                gPath.AddLine(elementRect.Right, elementRect.Top + lrEdgeSpan, elementRect.Right, elementRect.Bottom - lrEdgeSpan - 1); 
            }
            else
            {
                // The two segments run from the arrow region's top-left to the tip at its right
                // edge and mid height, then back to its bottom-left.
                gPath.AddLine(arrowRect.Left, arrowRect.Top, arrowRect.Right - centerOfElement, middleY - centerOfElement);
                gPath.AddLine(arrowRect.Right - centerOfElement, middleY + centerOfElement, arrowRect.Left, arrowRect.Bottom - 1);
            }
            // The bottom edge runs right to left. rect.Bottom equals elementRect.Bottom because
            // both have the same top and height.
            gPath.AddLine(elementRect.Right - lrEdgeSpan, elementRect.Bottom - 1, elementRect.Left + lrEdgeSpan, rect.Bottom - 1);

            //Left groove
            if (_leftGroove)
            {
                // The groove runs inward along the bottom to a V whose point is at the groove's
                // right edge and mid height. It then goes back out to the top-left and along the
                // top. With a 10 px groove the point is at rect.Left + 10.
                gPath.AddLine(grooveRect.Right, grooveRect.Bottom - 1, grooveRect.Left + lrEdgeSpan, grooveRect.Bottom - 1);
                gPath.AddLine(grooveRect.Left + lrEdgeSpan, grooveRect.Bottom - lrEdgeSpan - 1, grooveRect.Right - centerOfElement, middleY + centerOfElement);
                gPath.AddLine(grooveRect.Right - centerOfElement, middleY - centerOfElement, grooveRect.Left + lrEdgeSpan, grooveRect.Top + lrEdgeSpan);
                gPath.AddLine(grooveRect.Left + lrEdgeSpan, grooveRect.Top, grooveRect.Right, grooveRect.Top);
            }
            else
            {
                gPath.AddLine(elementRect.Left, elementRect.Bottom - lrEdgeSpan - 1, elementRect.Left, elementRect.Top + lrEdgeSpan);
            }
            // Closing the figure joins the last point back to the top-left start of the body.
            gPath.CloseFigure();

            // The gradient covers the whole rect at a 1-degree angle, so the colour changes almost
            // purely from left to right.
            LinearGradientBrush lgb = new LinearGradientBrush(rect, _startColor, _endColor, 1.0f);

            g.FillPath(lgb, gPath);

            if (_font != null)
            {
                // The text area extends half way into the arrow, which moves the centred text
                // toward the tip. Without an arrow, arrowRect has zero width, so nothing is added.
                RectangleF textRect = new RectangleF(elementRect.X, elementRect.Y, elementRect.Width + arrowRect.Width * 0.5f, elementRect.Height);
                if (_enabled)
                {
                    g.DrawString(_text, _font, new SolidBrush(_textColor), textRect, _drawFormat);
                }
                else
                {
                    // A disabled element keeps its fill colours and only draws its text in light
                    // gray.
                    g.DrawString(_text, _font, new SolidBrush(Color.LightGray), textRect, _drawFormat);
                }
            }
        }
    }
}

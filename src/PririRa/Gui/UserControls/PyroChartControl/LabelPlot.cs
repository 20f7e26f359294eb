using System.Drawing;

using System.ComponentModel;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Class <c>LabelPlot</c> represents one positioned label in the PyroChart.
    /// </summary>
    public class LabelPlot : IDrawable
    {
        #region Private Members

        /// <summary>
        /// Holds the label of the <c>LabelPlot</c>.
        /// </summary>
        private string _label = string.Empty;

        /// <summary>
        /// Holds the <c>Font</c> to be used for the <c>LabelPlot</c>.
        /// </summary>
        private Font _font = new Font("Arial", 8);

        /// <summary>
        /// Holds the text <c>Color</c> of the <c>LabelPlot</c>.
        /// </summary>
        private Color _textColor = Color.Black;

        /// <summary>
        /// Holds the background <c>Color</c> of the <c>LabelPlot</c>.
        /// </summary>
        private Color _backGroundColor = Color.Beige;

        /// <summary>
        /// Holds the position of the <c>LabelPlot</c> as a <c>PointF</c>.
        /// </summary>
        private PointF _position = new PointF();

        /// <summary>
        /// Holds the position of where to align the text from de reference point.
        /// </summary>
        private LabelPosition _labelTextPosition;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <c>LabelPlot</c> class.
        /// </summary>
        public LabelPlot()
        {
        }

        #endregion

        #region Draw Method

        /// <summary>
        /// Renders the <c>LabelPlot</c> in the PyroChart.
        /// </summary>
        /// <param name="g">The <c>Graphics</c> object used for rendering.</param>
        public void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            Brush textBrush = new SolidBrush(_textColor);
            Brush backBrush = new SolidBrush(_backGroundColor);
            // The position is in world units and is mapped through both axes.
            Point loc = new Point(x_axis.WorldToPixel(_position.X),
                y_axis.WorldToPixel(_position.Y));

            // The size is measured with the Font property, and the text is drawn with the same
            // field.
            SizeF size = g.MeasureString(this._label, Font);
            RectangleF drect;

            // The text box is placed relative to the anchor point. For example, with Above and a
            // 40x12 text, the box spans from x-20 to x+20 and from y-12 to y.
            switch (_labelTextPosition)
            {
                case LabelPosition.Above:
                    drect = new RectangleF(loc.X - size.Width / 2, loc.Y - size.Height, size.Width, size.Height);
                    break;
                case LabelPosition.Below:
                    drect = new RectangleF(loc.X - size.Width / 2, loc.Y, size.Width, size.Height);
                    break;
                case LabelPosition.Left:
                    drect = new RectangleF(loc.X - size.Width, loc.Y - size.Height / 2, size.Width, size.Height);
                    break;
                case LabelPosition.Right:
                    drect = new RectangleF(loc.X, loc.Y - size.Height / 2, size.Width, size.Height);
                    break;
                default:
                    // With an unrecognised position the box has zero size at the origin, so only
                    // the text is drawn, at (0, 0).
                    drect = new RectangleF();
                    break;
            }

            PointF[] corners = new PointF[4];
            corners[0] = new PointF(drect.X, drect.Y);
            corners[1] = new PointF(drect.X + drect.Width, drect.Y);
            corners[2] = new PointF(drect.X + drect.Width, drect.Y + drect.Height);
            corners[3] = new PointF(drect.X, drect.Y + drect.Height);

            g.FillPolygon(backBrush, corners);
            g.DrawString(this._label, this._font, textBrush, new PointF(drect.X, drect.Y));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the label text of the <c>LabelPlot</c>.
        /// </summary>
        public string Label { get { return _label; } set { _label = value; } }

        /// <summary>
        /// Gets or sets the <c>Font</c> to be used for the <c>LabelPlot</c>.
        /// </summary>
        [Browsable(false)]
        public Font Font { get { return _font; } set { _font = value; } }

        /// <summary>
        /// Gets or sets the text <c>Color</c> for the <c>LabelPlot</c>.
        /// </summary>
        public Color TextColor { get { return _textColor; } set { _textColor = value; } }

        /// <summary>
        /// Gets or sets the background <c>Color</c> for the <c>LabelPlot</c>.
        /// </summary>
        public Color BackGroundColor { get { return _backGroundColor; } set { _backGroundColor = value; } }

        /// <summary>
        /// Gets or set the position of the text in respect to the value
        /// </summary>
        public LabelPosition LabelTextPosition
        {
            get { return _labelTextPosition; }
            set { _labelTextPosition = value; }
        }


        /// <summary>
        /// Gets or sets the position of the <c>LabelPlot</c>.
        /// </summary>
        [Browsable(false)]
        public PointF Position { get { return _position; } set { _position = value; } }

        #endregion

    }
}

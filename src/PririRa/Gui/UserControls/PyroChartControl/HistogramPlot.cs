using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

using PririRa.Exceptions;
using PririRa.Gui.UserControls.PyroChartControl.Properties;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Class <c>HistogramPlot</c> represents a plot as a series of bars
    /// each centered around a corresponding value.
    /// </summary>
    [TypeConverter(typeof(HistogramPlotTypeConverter))]
    public class HistogramPlot : DataPlot, ISelectableProvider
    {
        /// <summary>
        /// Holds the sizes and locations of every bar in the histogram.
        /// </summary>
        protected List<Rectangle> _histogramBars = new List<Rectangle>();

        /// <summary>
        /// Stored here, but GetSelectables never uses it.
        /// </summary>
        protected bool[] _selectableDispensations;
        protected bool _enableSelectableDispensations = false;

        protected float _width;

        protected bool _filled = true;

        /// <summary>
        /// Holds the captop color of the plots.
        /// </summary>
        private Color _capColor = Color.Black;
        private Alignment _barAlignment = Alignment.Middle;
        protected List<float> _startPositions = new List<float>();
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <c>HistogramPlot</c> class.
        /// </summary>
        public HistogramPlot()
        {
        }

        #endregion

        #region Draw Method

        /// <summary>
        /// Renders the histogram plot in the PyroChart by accepting
        /// <c>Axis</c> parameters for both the x- and y-axis.
        /// </summary>
        /// <param name="g">The <c>Graphics</c> object used for rendering.</param>
        /// <param name="x_axis">x-axis for the plot.</param>
        /// <param name="y_axis">y-axis for the plot.</param>
        public override void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            // The rectangle to clip to
            Rectangle clip_rect = new Rectangle(
                x_axis._begin,
                y_axis._end,
                x_axis._end - x_axis._begin,
                y_axis._begin - y_axis._end
                );

            // Save old g.Clip
            Region oldClip = g.Clip;

            g.Clip = new Region(clip_rect);

            Brush brush;
            if (Transparent)
            {
                brush = new HatchBrush(HatchStyle, this._color, Color.Transparent);
            }
            else
            {
                brush = new SolidBrush(this._color);
            }
            Pen pen = new Pen(brush, 1);

            Pen capPen = new Pen(_capColor, 1);

            _histogramBars.Clear();
            // No bars are drawn when the width is zero or negative. HistogramBars is still
            // cleared.
            if (_width > 0 && _intensities != null && _timeStamp != null && _intensities.Count == _timeStamp.Count && _timeStamp.Count > 0)
            {
                Rectangle r;

                Point leftPoint;
                Point rightPoint;
                Point basePoint;

                float widthLeft;
                float widthRight;
                GetWidth(out widthLeft, out widthRight);

                // The bar's half-widths are turned into pixel offsets by mapping them relative to
                // world 0, which assumes the x mapping is linear.
                int leftDiff = x_axis.WorldToPixel(widthLeft) - x_axis.WorldToPixel((float)0.0);
                int rightDiff = x_axis.WorldToPixel(widthRight) - x_axis.WorldToPixel((float)0.0);

                for (int index = 0; index < _timeStamp.Count; index++)
                {
                    leftPoint = new Point(x_axis.WorldToPixel(_timeStamp[index]) - leftDiff, y_axis.WorldToPixel( _intensities[index]));
                    rightPoint = new Point(x_axis.WorldToPixel(_timeStamp[index]) + rightDiff, y_axis.WorldToPixel(_intensities[index]));
                    // Each bar starts at its start position when one exists; otherwise it starts
                    // at the y-axis minimum.
                    if (_startPositions != null && index < _startPositions.Count)
                    {
                        basePoint = new Point(x_axis.WorldToPixel(_timeStamp[index]) + rightDiff, y_axis.WorldToPixel(_startPositions[index]));
                    }
                    else
                    {
                        basePoint = new Point(x_axis.WorldToPixel(_timeStamp[index]) + rightDiff, y_axis.WorldToPixel(y_axis.MinValue));
                    }

                    // Perform this check to determine begin and end
                    if (leftPoint.X < clip_rect.Right && rightPoint.X > clip_rect.Left) 
                    {
                        // Moves the point X-coordinate within the bounds of the left and right of the view port.
                        leftPoint.X = (leftPoint.X < clip_rect.Left) ? clip_rect.Left : leftPoint.X;
                        rightPoint.X = (rightPoint.X > clip_rect.Right) ? clip_rect.Right : rightPoint.X;

                        // The height is the distance from the base to the value. A value below its
                        // base gives a negative height, and that bar does not render.
                        r = new Rectangle(leftPoint.X, leftPoint.Y, rightPoint.X - leftPoint.X, basePoint.Y - rightPoint.Y);

                        // Histogram bar is filled only if this is enabled
                        if (_filled)
                        {
                            g.FillRectangle(brush, r);
                        }

                        g.DrawRectangle(pen, r);
                    }
                    else
                    {
                        // An empty rectangle keeps HistogramBars aligned one-to-one with the data
                        // indices.
                        r = Rectangle.Empty;
                    }

                    _histogramBars.Add(r);
                }
            }

            // Reset g.Clip
            g.Clip = oldClip;
        }

        /// <summary>
        /// Splits Width according to the alignment. For example, with Middle and Width 0.8, each
        /// side gets 0.4; with Left the whole 0.8 goes to the left and 0 to the right.
        /// </summary>
        protected void GetWidth(out float leftWidth, out float rightWidth)
        {
            switch(_barAlignment)
            {
                case Alignment.Left:
                    leftWidth = _width;
                    rightWidth = 0;
                    break;
                case Alignment.Right:
                    leftWidth = 0;
                    rightWidth = _width;
                    break;
                default:
                    leftWidth = _width * 0.5f;
                    rightWidth = _width * 0.5f;
                    break;
            }
        }

        /// <summary>
        /// Clamps a point into the rectangle on both axes.
        /// </summary>
        public static Point AdjustPoint(Point p, Rectangle rect)
        {
            p.X = (p.X < rect.Left) ? rect.Left : p.X;
            p.X = (p.X > rect.Right) ? rect.Right : p.X;
            p.Y = (p.Y < rect.Top) ? rect.Top : p.Y;
            p.Y = (p.Y > rect.Bottom) ? rect.Bottom : p.Y;
            return p;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <c>HatchStyle</c> to be used if the property
        /// <c>Transparent</c> is set to <c>True</c>.
        /// </summary>
        public HatchStyle HatchStyle { get; set; }

        /// <summary>
        /// Gets or sets if the background plot is transperant.
        /// If <c>True</c> the background plot is transparent, and the <c>HatchStyle</c> is used.
        /// If <c>False</c> the background plot will be filled with the Color in property <c>Color</c>.
        /// </summary>
        public bool Transparent { get; set; }

        /// <summary>
        /// Gets or sets the width of each histogram.
        /// </summary>
        [DefaultValue(0.5)]
        public float Width { get { return this._width; } set { this._width = value; } }

        [Browsable(false)]
        public float LeftWidth
        {
            get
            {
                float leftWidth, rightWidth;
                GetWidth(out leftWidth, out rightWidth);
                return leftWidth;
            }
        }

        [Browsable(false)]
        public float RightWidth
        {
            get
            {
                float leftWidth, rightWidth;
                GetWidth(out leftWidth, out rightWidth);
                return rightWidth;
            }
        }

        public Alignment BarAlignment
        {
            get { return _barAlignment; }
            set { _barAlignment = value; }
        }

        /// <summary>
        /// Gets or sets the cap color of each histogram.
        /// </summary>
        public Color CapColor
        {
            get { return this._capColor; }
            set { this._capColor = value; }
        }

        /// <summary>
        /// Gets or sets whether each histogram should be partly or completely filled.
        /// </summary>
        public bool Filled
        {
            get { return this._filled; }
            set { this._filled = value; }
        }

        #region ISelectableProvider Properties
        /// <summary>
        /// Gets or sets which dispensations are selectable.
        /// </summary>
        [Browsable(false)]
        public bool[] SelectableDispensations
        {
            get { return _selectableDispensations; }
            set { _selectableDispensations = value; }
        }

        /// <summary>
        /// Gets the <c>Rectangle</c>:es of every bar of the plot.
        /// </summary>
        [Browsable(false)]
        public List<Rectangle> HistogramBars { get { return _histogramBars; } }

        [Browsable(false)]
        public List<float> StartPositions
        {
            get { return _startPositions; }
        }

        public bool EnableSelectableDispensations
        {
            get { return _enableSelectableDispensations; }
            set { _enableSelectableDispensations = value; }
        } 
        #endregion

        /// <summary>
        /// All three lists must be non-null and the same length. A length mismatch reuses the
        /// two-list error message.
        /// </summary>
        public void SetValues(List<float> timeStamps, List<float> intensities, List<float> startPositions)
        {
            if (timeStamps == null || intensities == null || startPositions == null )
                throw new PyroChartException(ExceptionMessages.TimstampsIntensitiesAndStartPositionsAreNull);

            if (timeStamps.Count != intensities.Count || timeStamps.Count != startPositions.Count )
                throw new PyroChartException(ExceptionMessages.TimestampsAndIntensitiesLengthDiffer);

            this._timeStamp = timeStamps;
            this._intensities = intensities;
            this._startPositions = startPositions;
        }

        #endregion

        #region ISelectableProvider Members

        /// <summary>
        /// Returns an empty list; the histogram bars are not selectable.
        /// </summary>
        public List<ISelectable> GetSelectables()
        {
            List<ISelectable> selectables = new List<ISelectable>();
            
            return selectables;
        }

        #endregion
    }

    class HistogramPlotTypeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                ConstructorInfo ci = typeof(HistogramPlot).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}

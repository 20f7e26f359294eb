/*
 * Draws a histogram in which each timestamp carries a lower and an upper intensity: a bar rises to
 * the lower value, and a bracket with a double-headed arrow reaches up to the upper value.
 * SetValues stores the timestamps with the pairs and rebuilds the inherited flat _intensities
 * list, and SetIntensityPair edits one entry in both lists. Draw reads these lists, clips to the
 * axis rectangle and records one hit rectangle per entry in _histogramBars. The type converter
 * gives the designer a constructor call and turns a plot into text and back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using PririRa.Exceptions;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using PririRa.Utils;
using System.Text.RegularExpressions;
using PririRa.Gui.UserControls.PyroChartControl.Properties;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// The RangeHistogramPlot is a special form of the HistogramPlot, it contains a paired intensity for
    /// each timestamp.
    /// The rangeColor field specifies the color of the an arrow that connects both both intensity values.
    /// This type of plot is used to indicate more than one value for each peak
    /// </summary>
    [TypeConverterAttribute(typeof(RangeHistogramPlotTypeConverter))]
    public class RangeHistogramPlot : HistogramPlot
    {
        /// <summary>
        /// Parallel to _timeStamp: entry i holds the lower (Value1) and upper (Value2) intensity
        /// for timestamp i. Draw skips all bars unless both lists have the same, nonzero count.
        /// </summary>
        protected List<ValuePair<float, float>> _intensityPairs;

        /// <summary>
        /// Color of the range indicator
        /// </summary>
        private Color _rangeColor;
        /// <summary>
        /// Setting only stores the color; it shows at the next Draw call.
        /// </summary>
        public Color RangeColor
        {
            get
            {
                return _rangeColor;
            }
            set
            {
                _rangeColor = value;
            }
        }

        private int _rangleIndicatorWidth;
        /// <summary>
        /// Full width in pixels of each arrowhead. DrawArrow centres it on the bar and clamps it
        /// one pixel inside the bar's sides.
        /// </summary>
        public int RangleIndicatorWidth
        {
            get
            {
                return _rangleIndicatorWidth;
            }
            set
            {
                _rangleIndicatorWidth = value;
            }
        }

        /// <summary>
        /// Height of the range indicator headt
        /// </summary>
        private int _rangleIndicatorHeight;
        /// <summary>
        /// Largest height in pixels of each arrowhead. DrawArrow lowers it to half the gap between
        /// the two levels.
        /// </summary>
        public int RangleIndicatorHeight
        {
            get
            {
                return _rangleIndicatorHeight;
            }
            set
            {
                _rangleIndicatorHeight = value;
            }
        }

        /// <summary>
        /// Constructor of the RangeHistogramPlot
        /// </summary>
        public RangeHistogramPlot() {
            // Defaults are black arrows 10 pixels wide and at most 5 pixels high.
            _rangeColor = Color.Black;
            _rangleIndicatorWidth = 10;
            _rangleIndicatorHeight = 5;
        }

        public override void Draw(Graphics g, Axis x_axis, Axis y_axis) {
            Brush barBrush = new SolidBrush(_color);
            Brush rangeBrush = new SolidBrush(_rangeColor);
            // The plot area runs from the x axis begin to its end and from the y axis end (top)
            // down to its begin (bottom) in pixels.
            Rectangle plotRectangle = new System.Drawing.Rectangle(x_axis._begin, y_axis._end,
                x_axis._end - x_axis._begin, y_axis._begin - y_axis._end);
            // The caller's clip is kept and restored at the end, so bars and arrows outside the
            // axes are cut off without changing later drawing.
            Region oldClippingRegion = g.Clip;
            g.Clip = new Region(plotRectangle);

            // Hit rectangles are rebuilt on every draw, so they always match the last drawn
            // geometry.
            _histogramBars.Clear();
            if (_width > 0.0f && _intensityPairs != null && _timeStamp != null && _intensityPairs.Count == _timeStamp.Count && _timeStamp.Count > 0)
            {
                float min, max;
                GetWidth(out min, out max);
                Point lowerTopLeft, lowerTopRight, lowerBottomRight, upperMiddle, upperTopLeft, upperTopRight;
                Rectangle barRectangle;
                // GetWidth gives how far the bar reaches left (min) and right (max) of the
                // timestamp in world units. Each offset is turned into pixels relative to world
                // zero, so it is a length and not a position.
                int minWidth = x_axis.WorldToPixel(min) - x_axis.WorldToPixel(0.0f);
                int maxWidth = x_axis.WorldToPixel(max) - x_axis.WorldToPixel(0.0f);
                for (int i = 0; i < _timeStamp.Count; i++)
                {
                    lowerTopLeft = new Point(x_axis.WorldToPixel(_timeStamp[i]) - minWidth,
                        y_axis.WorldToPixel(_intensityPairs[i].Value1));
                    lowerBottomRight = new Point(x_axis.WorldToPixel(_timeStamp[i]) + maxWidth,
                        y_axis.WorldToPixel(y_axis.MinValue));
                    // The bar spans from x - minWidth to x + maxWidth, so its centre lies at x +
                    // (maxWidth - minWidth) / 2. For example, with minWidth 3 and maxWidth 5 the
                    // centre is at x + 1.
                    upperMiddle = new Point(x_axis.WorldToPixel(_timeStamp[i]) + (int)Math.Round((maxWidth - minWidth) * 0.5),
                        y_axis.WorldToPixel(_intensityPairs[i].Value2));
                    upperTopLeft = new Point(lowerTopLeft.X, upperMiddle.Y);
                    upperTopRight = new Point(lowerBottomRight.X, upperMiddle.Y);
                    lowerTopRight = new Point(lowerBottomRight.X, lowerTopLeft.Y);
                    Point lowerBottomLeft = new Point(lowerTopLeft.X, lowerBottomRight.Y);
                    int rectLeft = lowerTopLeft.X;
                    int rectTop = lowerTopLeft.Y;
                    int rectWidth = lowerBottomRight.X - lowerTopLeft.X;
                    int rectHeight = lowerBottomRight.Y - lowerTopLeft.Y;
                    // Bars 3 or 4 pixels wide are narrowed to 60 percent and kept centred. Width 3
                    // becomes 2 at the same left edge, and width 4 becomes 2 shifted right by 1.
                    // Only the filled bar shrinks: the bracket and the hit rectangle keep the full
                    // width.
                    if (rectWidth > 2 && rectWidth < 5)
                    {
                        int newRectWidth = (int)Math.Round(rectWidth * 0.6, MidpointRounding.AwayFromZero);
                        rectLeft = rectLeft + ((rectWidth - newRectWidth) / 2);
                        rectWidth = newRectWidth;
                    }
                    barRectangle = new Rectangle(rectLeft, rectTop, rectWidth, rectHeight);
                    DrawBar(g, barBrush, barRectangle);
                    DrawRange(g, rangeBrush, lowerTopLeft, lowerTopRight, lowerBottomRight, upperMiddle, upperTopLeft, upperTopRight);
                    // The hit rectangle covers the full bar width from the upper level down to the
                    // y axis minimum.
                    _histogramBars.Add(new Rectangle(upperTopLeft.X, upperTopLeft.Y, upperTopRight.X - upperTopLeft.X, lowerBottomLeft.Y - upperTopLeft.Y));
                }
            }
            g.Clip = oldClippingRegion;
        }

        /// <summary>
        /// Draws the column (bar) of the histogram
        /// </summary>
        /// <param name="g"></param>
        /// <param name="barBrush"></param>
        /// <param name="barRectangle"></param>
        private void DrawBar(Graphics g, Brush barBrush, Rectangle barRectangle) {
            Pen barPen = new Pen(barBrush, 1);
            g.DrawRectangle(barPen, barRectangle);
            if (_filled)
            {
                g.FillRectangle(barBrush, barRectangle);
            }
        }

        /// <summary>
        /// Draws the range (curve) between the two intensity values
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rangeBrush"></param>
        /// <param name="lowerTopLeft"></param>
        /// <param name="lowerTopRight"></param>
        /// <param name="lowerBottomRight"></param>
        /// <param name="upperMiddle"></param>
        /// <param name="upperTopLeft"></param>
        /// <param name="upperTopRight"></param>
        private void DrawRange(Graphics g, Brush rangeBrush, Point lowerTopLeft, Point lowerTopRight,
            Point lowerBottomRight, Point upperMiddle, Point upperTopLeft, Point upperTopRight) {
            // Pixel y grows downward, so the bracket is drawn only when the upper value lies above
            // the bar top on screen. Otherwise nothing is drawn for the range.
            if (upperTopLeft.Y < lowerTopLeft.Y)
            {
                Pen rangePen = new Pen(rangeBrush, 1);
                // The left and right sides start one pixel above the bar top, and together with
                // the top line they form a bracket over the bar.
                g.DrawLine(rangePen, lowerTopLeft.X, lowerTopLeft.Y - 1, upperTopLeft.X, upperTopLeft.Y);
                g.DrawLine(rangePen, upperTopLeft, upperTopRight);
                g.DrawLine(rangePen, upperTopRight.X, upperTopRight.Y, lowerTopRight.X, lowerTopRight.Y);
                if (upperMiddle.Y < lowerTopLeft.Y)
                {
                    DrawArrow(g, rangeBrush, lowerTopLeft, lowerBottomRight, upperMiddle);
                }
            }
        }

        /// <summary>
        /// Draws the arrow at the peak between the two lines of the range
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rangeBrush"></param>
        /// <param name="lowerTopLeft"></param>
        /// <param name="lowerBottomRight"></param>
        /// <param name="upperMiddle"></param>
        private void DrawArrow(Graphics g, Brush rangeBrush, Point lowerTopLeft, Point lowerBottomRight, Point upperMiddle) {
            Pen rangePen = new Pen(rangeBrush, 1);
            Point[] upperPoints = new Point[3];
            Point[] lowerPoints = new Point[3];
            // Arrowhead base ends are clamped one pixel inside the bar. For example, with width
            // 10, centre 50 and bar edges at 47 and 53, x1 = max(45, 48) = 48 and x2 = min(55, 52)
            // = 52.
            int x1 = (int)Math.Round(
                    Math.Max((double)upperMiddle.X - (double)(_rangleIndicatorWidth * 0.5), (double)(lowerTopLeft.X + 1)));
            int x2 = (int)Math.Round(
                    Math.Min(upperMiddle.X + (_rangleIndicatorWidth * 0.5), (double)(lowerBottomRight.X - 1)));
            // The head height is limited to half the gap, so the two heads never overlap. For
            // example, a gap of 6 pixels gives min(3, 5) = 3.
            int ys = (int)Math.Round(
                Math.Min((lowerTopLeft.Y - upperMiddle.Y) * 0.5, (double)_rangleIndicatorHeight));

            // The upper head points up with its tip one pixel below the upper line. The lower head
            // points down with its tip one pixel above the bar top.
            upperPoints[0] = new Point(upperMiddle.X, upperMiddle.Y + 1);
            upperPoints[1] = new Point(x2, upperMiddle.Y + ys);
            upperPoints[2] = new Point(x1, upperMiddle.Y + ys);

            g.DrawPolygon(rangePen, upperPoints);

            lowerPoints[0] = new Point(upperMiddle.X, (lowerTopLeft.Y - 1));
            lowerPoints[1] = new Point(x2, (lowerTopLeft.Y - ys));
            lowerPoints[2] = new Point(x1, (lowerTopLeft.Y - ys));

            g.DrawPolygon(rangePen, lowerPoints);

            if (_filled)
            {
                g.FillPolygon(rangeBrush, upperPoints);
                g.FillPolygon(rangeBrush, lowerPoints);
            }
            // The shaft joins the bases of the two heads along the centre x.
            g.DrawLine(rangePen, upperPoints[0].X, upperPoints[1].Y, lowerPoints[0].X, lowerPoints[1].Y);
        }

        /// <summary>
        /// Hidden from the property grid. It returns the stored list itself, so changes made
        /// through it also affect later drawing.
        /// </summary>
        [Browsable(false)]
        public List<ValuePair<float, float>> IntensityPairs
        {
            get
            {
                return _intensityPairs;
            }
        }

        /// <summary>
        /// Does nothing when either list is unset, and throws for an index outside the pairs. The
        /// pair is changed in place and mirrored into the flat list at 2*idx and 2*idx+1: index 3
        /// writes positions 6 and 7. It does not redraw.
        /// </summary>
        public void SetIntensityPair(int idx, float value1, float value2)
        {
            if (_intensityPairs != null && _intensities != null)
            {
                if (idx >= 0 && idx < _intensityPairs.Count)
                {
                    _intensityPairs[idx].Value1 = value1;
                    _intensityPairs[idx].Value2 = value2;
                    if ((idx * 2 + 1) < _intensities.Count)
                    {
                        _intensities[idx * 2] = value1;
                        _intensities[idx * 2 + 1] = value2;
                    }
                }
                else
                {
                    throw new PyroChartException(ExceptionMessages.IndexOutOfRangeInSetIntensityPair);
                }
            }
        }

        /// <summary>
        /// Both lists are kept by reference, not copied. The flat list holds lower and upper values
        /// in turn, so pairs (1,4), (2,6) give [1, 4, 2, 6].
        /// </summary>
        public void SetValues(List<float> timeStamps, List<ValuePair<float, float>> intensities)
        {
            if (timeStamps.Count != intensities.Count)
            {
                throw new PyroChartException(ExceptionMessages.TimestampsAndIntensitiesLengthDiffer);
            }
            _intensityPairs = intensities;
            _timeStamp = timeStamps;
            //create the intensities list
            if (intensities != null)
            {
                _intensities = new List<float>();
                foreach (ValuePair<float, float> valuePair in intensities)
                {
                    _intensities.Add(valuePair.Value1);
                    _intensities.Add(valuePair.Value2);
                }
            }
        }
    }

    /// <summary>
    /// TypeConverter for RangeHistogramPlot class.
    /// Used for serializing Chart objects
    /// </summary>
    class RangeHistogramPlotTypeConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returning true for InstanceDescriptor lets the designer write the plot as a call to the
        /// parameterless constructor.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) {
            if (destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            //always call base type.
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                                    object value, Type destType) {
            // Entries are written as "(t, lower: a, upper: b)" separated by ", ". A plot with no
            // values gives an empty string.
            if (destType == typeof(String) && value is RangeHistogramPlot)
            {
                StringBuilder strToReturn = new StringBuilder();
                RangeHistogramPlot arhp = (RangeHistogramPlot)value;
                if (arhp.NrOfValues > 0)
                {
                    for (int i = 0; i < (arhp.NrOfValues - 1); i++)
                    {
                        strToReturn.Append("(" + arhp.TimeStamps[i].ToString(CultureInfo.InvariantCulture) + ", lower: " + arhp.IntensityPairs[i].Value1.ToString(CultureInfo.InvariantCulture) + ", upper: " + arhp.IntensityPairs[i].Value2.ToString(CultureInfo.InvariantCulture) + "), ");
                    }
                    // The last entry is written like the others, without the trailing separator.
                    strToReturn.Append("(" + arhp.TimeStamps[arhp.NrOfValues - 1].ToString(CultureInfo.InvariantCulture) + ", lower: " + arhp.IntensityPairs[arhp.NrOfValues - 1].Value1.ToString(CultureInfo.InvariantCulture) + ", upper: " + arhp.IntensityPairs[arhp.NrOfValues - 1].Value2.ToString(CultureInfo.InvariantCulture) + ")");
                }
                return strToReturn.ToString();
            }
            if (destType == typeof(InstanceDescriptor))
            {
                System.Reflection.ConstructorInfo ci = typeof(RangeHistogramPlot).GetConstructor(Type.EmptyTypes);
                // The last argument false marks the descriptor as incomplete, so the designer also
                // writes the plot's properties after the constructor call.
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Strings are accepted here so that the text written by ConvertTo can be read back in.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }


        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is String)
            {
                List<float> timeStamps = new List<float>();
                List<ValuePair<float, float>> intensityPairs = new List<ValuePair<float, float>>();
                // The pattern is matched after every space and apostrophe has been removed, so it
                // contains no spaces. The comma after each entry is optional, so the last entry
                // also matches.
                String timeStampPatternWithoutApostrophes = @"\((?<TimeStamp>[^,]*),lower:(?<LowerIntensity>-?[\d]+(\.[\d]+)?),upper:(?<UpperIntensity>-?[\d]+(\.[\d]+)?)\),?";
                String s = (String)value;
                // Apostrophes and spaces are removed before matching, so "(1.5, lower: 2, upper:
                // 3.25)" becomes "(1.5,lower:2,upper:3.25)" and yields timestamp 1.5 with pair (2,
                // 3.25).
                s = s.Replace("'","");
                s = s.Replace(" ", "");
                // Text of one character or less is passed to the base converter.
                if (s.Length > 1)
                {
                    // Lower and upper values must be plain decimals with an optional minus sign.
                    // The timestamp group takes any text up to the comma, and float.Parse throws
                    // if that text is not a number. Unmatched text is skipped, so a string with no
                    // entries yields an empty plot.
                    Regex regex = new Regex(timeStampPatternWithoutApostrophes);
                    MatchCollection matches = regex.Matches(s);
                    foreach (Match match in matches)
                    {
                        // Numbers are written and read with the invariant culture, so the text
                        // round-trips whatever the current culture is.
                        timeStamps.Add(float.Parse(match.Groups["TimeStamp"].Value.ToString(), CultureInfo.InvariantCulture));
                        intensityPairs.Add(new ValuePair<float, float>(float.Parse(match.Groups["LowerIntensity"].Value.ToString(), CultureInfo.InvariantCulture), float.Parse(match.Groups["UpperIntensity"].Value.ToString(), CultureInfo.InvariantCulture)));
                    }
                    // A new plot gets the parsed values through SetValues, so its flat intensity
                    // list is built as well.
                    RangeHistogramPlot rhp = new RangeHistogramPlot();
                    rhp.SetValues(timeStamps, intensityPairs);
                    return rhp;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}

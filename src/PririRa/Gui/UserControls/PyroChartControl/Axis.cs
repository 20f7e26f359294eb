/*
 * Maps data values to pixel positions along one edge of a chart rectangle, picks a rounded tick
 * spacing for a data range, and draws the axis line with tick marks and numeric labels.
 * GetStartPoint and GetEndPoint set the pixel span `_begin`/`_end` as a side effect. So
 * SetPosition or a RecalculateAxis overload taking a rectangle must run before WorldToPixel,
 * PixelToWorld or any drawing gives meaningful positions. RecalculateAxis then sets TickSize,
 * MinValue and MaxValue, which the mapping and the label loops read. Most property setters repaint
 * the parent control when one is attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Serializable so the axis can be deep-copied and stored; the type converter lets the forms
    /// designer show it as an expandable property and emit it as a constructor call.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(AxisTypeConverter))]

    public class Axis : ICloneable
    {


        /// <summary>
        /// Length in pixels of each tick mark; left-axis ticks extend right of the axis line and
        /// right-axis ticks extend left.
        /// </summary>
        protected const int _tick_line_length = 5;
        /// <summary>
        /// Subtracted from MinValue and MaxValue to get the label values, while each label is still
        /// positioned at its unshifted value. With an offset of 10 and MinValue 10, the label "0"
        /// sits where world value 10 maps.
        /// </summary>
        private float _scaleOffSet = 0.0F;

        /// <summary>
        /// Control repainted by the setters below when not null; excluded from serialization, so a
        /// serialized copy carries no parent.
        /// </summary>
        [NonSerialized()]
        private UserControl _parent;
        /// <summary>
        /// Raw data range last passed to RecalculateAxis.
        /// </summary>
        protected float _world_min;
        protected float _world_max;
        /// <summary>
        /// Rounded scale range that WorldToPixel, WorldToPixelF and PixelToWorld map onto the pixel
        /// span.
        /// </summary>
        protected float _min_value;
        protected float _max_value;
        /// <summary>
        /// Range used instead of the data range when `_fixed_scale` is true.
        /// </summary>
        private float _fixed_min_value;
        private float _fixed_max_value;
        protected bool _fixed_scale;
        /// <summary>
        /// Stays 0 until a recalculation runs, and while it is not positive no tick labels are
        /// measured or drawn.
        /// </summary>
        protected float _tick_size;

        /// <summary>
        /// Pixel coordinates of the axis ends along its own direction: X for top and bottom axes, Y
        /// for left and right. For left and right axes `_begin` is the rectangle bottom, so it is
        /// larger than `_end`.
        /// </summary>
        public int _begin;
        public Point _begin_point;
        public int _end;
        protected Point _end_point;
        /// <summary>
        /// Pixels trimmed from each end of the span before values are mapped, so MinValue and
        /// MaxValue land inside the axis line.
        /// </summary>
        private int _begin_margin;
        private int _end_margin;
        private Color _axis_color;
        private Color _font_color;
        private Font _axis_font;
        private AxisType _orientation;


        /// <summary>
        /// Selects which edge of the rectangle the axis sits on. The extra names are aliases with
        /// the same values, so a switch on Orientation handles them exactly like the edge they
        /// equal.
        /// </summary>
        public enum AxisType
        {
            left,
            right,
            top,
            bottom,
            // Other names callers use.
            X_Axis = bottom, Y_Axis = left, Bottom = bottom, Left = left, Horizontal = bottom, Vertical = left
        }

        /// <summary>
        /// Starts black with an 8.25 point font, a zero range and a zero tick size, so nothing is
        /// labelled until RecalculateAxis runs.
        /// </summary>
        public Axis()
        {
            _begin_point = new Point();
            _end_point = new Point();
            _axis_color = Color.Black;
            _font_color = Color.Black;
            _axis_font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Returns a copy with the given scale range; the clone is changed, not this axis.
        /// </summary>
        public virtual Axis GetAxis(float start, float end)
        {
            Axis axis = (Axis)this.Clone();
            axis.MinValue = start;
            axis.MaxValue = end;
            return axis;
        }

        /// <summary>
        /// WorldMin, WorldMax, MinValue, MaxValue, TickSize, Orientation, the margins, the font and
        /// the colors all follow one pattern: store the value, then repaint the parent if one is
        /// attached.
        /// </summary>
        [Browsable(false)]
        public float WorldMin
        {
            get
            {
                return _world_min;
            }
            set
            {
                _world_min = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        [Browsable(false)]
        public float WorldMax
        {
            get
            {
                return _world_max;
            }
            set
            {
                _world_max = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Lower end of the mapped scale; RecalculateAxis sets it to a multiple of TickSize.
        /// </summary>
        [Browsable(false)]
        public float MinValue
        {
            get
            {
                return _min_value;
            }
            set
            {
                _min_value = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        [Browsable(false)]
        public float MaxValue
        {
            get
            {
                return _max_value;
            }
            set
            {
                _max_value = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets sets the minimum value on this axis.  Only used if FixedScale is set to true.
        /// </summary>
        [Browsable(true)]
        public float FixedMinValue
        {
            get
            {
                return _fixed_min_value;
            }
            set
            {
                _fixed_min_value = value;
            }
        }

        /// <summary>
        /// Gets sets the maximum value on this axis.  Only used if FixedScale is set to true.
        /// </summary>
        [Browsable(true)]
        public float FixedMaxValue
        {
            get
            {
                return _fixed_max_value;
            }
            set
            {
                _fixed_max_value = value;
            }
        }

        /// <summary>
        /// Spacing between labelled ticks in data units; RecalculateAxis snaps it to a value from a
        /// fixed ladder.
        /// </summary>
        [Browsable(true)]
        public float TickSize
        {
            get
            {
                return _tick_size;
            }
            set
            {
                _tick_size = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Setting this does not repaint; it takes effect at the next draw.
        /// </summary>
        [Browsable(false)]
        public float ScaleOffSet
        {
            get
            {
                return _scaleOffSet;
            }
            set
            {
                _scaleOffSet = value;
            }
        }

        [Browsable(true)]
        public AxisType Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                _orientation = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Setting this does not repaint and changes no range; it is only read by the next
        /// recalculation.
        /// </summary>
        [Browsable(true)]
        public bool FixedScale
        {
            get
            {
                return _fixed_scale;
            }
            set
            {
                _fixed_scale = value;
            }
        }

        /// <summary>
        /// Changing a margin changes where every value maps, because the margins shrink the span in
        /// WorldToPixel.
        /// </summary>
        [Browsable(false)]
        public int BeginMargin
        {
            get
            {
                return _begin_margin;
            }
            set
            {
                _begin_margin = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        [Browsable(false)]
        public int EndMargin
        {
            get
            {
                return _end_margin;
            }
            set
            {
                _end_margin = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Linear map from a data value to a whole pixel. Example for a left axis with top 10,
        /// bottom 110, no margins and range 0 to 50: length = 10 - 110 = -100, factor = -2, so
        /// value 25 maps to 25 * -2 + 110 = 60.
        /// </summary>
        public int WorldToPixel(float real_world_value)
        {
            int pixel_value;

            // True for left and right axes. There the length is negative, so larger values map to
            // smaller Y, higher on screen.
            if (this._begin > this._end)
            {
                float ratio = this._max_value - this._min_value;
                float length = this._end + this._end_margin - (this._begin - this._begin_margin);
                float factor = 1;
                // An empty or inverted range keeps factor 1 instead of dividing by zero or
                // flipping the direction.
                if (ratio > 0)
                    factor = length / ratio;

                // Midpoints round away from zero, so 59.5 becomes 60 and -0.5 becomes -1.
                pixel_value = (int)Math.Round((real_world_value - this._min_value) * factor + (this._begin - this._begin_margin), MidpointRounding.AwayFromZero);
            }
            else
            {
                float ratio = this._max_value - this._min_value;
                float length = (this._end - this._end_margin) - (this._begin + this._begin_margin);
                float factor = 1;
                if (ratio > 0)
                    factor = length / ratio;
                int value = (int)Math.Round((real_world_value - this._min_value) * factor + (this._begin + this._begin_margin), MidpointRounding.AwayFromZero);

                pixel_value = value;
            }

            return pixel_value;
        }

        /// <summary>
        /// Same mapping as WorldToPixel but without rounding, for sub-pixel drawing.
        /// </summary>
        public float WorldToPixelF(float real_world_value)
        {
            float pixel_value;

            if (this._begin > this._end)
            {
                float ratio = this._max_value - this._min_value;
                float length = this._end + this._end_margin - (this._begin - this._begin_margin);
                float factor = 1;
                if (ratio > 0)
                    factor = length / ratio;

                pixel_value = (real_world_value - this._min_value) * factor + (this._begin - this._begin_margin);
            }
            else
            {
                float ratio = this._max_value - this._min_value;
                float length = (this._end - this._end_margin) - (this._begin + this._begin_margin);
                float factor = 1;
                if (ratio > 0)
                    factor = length / ratio;

                float value = (real_world_value - this._min_value) * factor + (this._begin + this._begin_margin);

                pixel_value = value;
            }

            return pixel_value;
        }

        /// <summary>
        /// Inverse of WorldToPixelF. With the example above, pixel 60 gives (60 - 110) * (50 /
        /// -100) + 0 = 25.
        /// </summary>
        public float PixelToWorld(int pixel_value)
        {
            float world_value;

            if (this._begin > this._end)
            {
                float ratio = this._max_value - this._min_value;
                float length = this._end + this._end_margin - (this._begin - this._begin_margin);
                float factor = ratio / length;

                world_value = (pixel_value - (this._begin - this._begin_margin)) * factor + this._min_value;
            }
            else
            {
                float ratio = this._max_value - this._min_value;
                float length = (this._end - this._end_margin) - (this._begin + this._begin_margin);
                float factor = ratio / length;

                float value = (pixel_value - (this._begin + this._begin_margin)) * factor + this._min_value;

                world_value = value;
            }

            return world_value;
        }

        public Font AxisFont
        {
            get
            {
                return _axis_font;
            }
            set
            {
                _axis_font = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        public Color FontColor
        {
            get
            {
                return _font_color;
            }
            set
            {
                _font_color = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        public Color AxisColor
        {
            get
            {
                return _axis_color;
            }
            set
            {
                _axis_color = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Besides the two end points, the helpers also store `_begin` and `_end`, which the
        /// mapping relies on.
        /// </summary>
        public void SetPosition(Rectangle rect)
        {
            this._begin_point = this.GetStartPoint(rect);
            this._end_point = this.GetEndPoint(rect);
        }



        /// <summary>
        /// WorldMax is set before WorldMin, and both before the tick size is derived from them.
        /// Each assignment goes through a property, so an attached parent repaints several times.
        /// </summary>
        public virtual void RecalculateAxis(float world_min, float world_max)
        {
            WorldMax = world_max;
            WorldMin = world_min;

            // Aims for roughly seven intervals over the data range, or over the fixed range when
            // FixedScale is on.
            if (!_fixed_scale) TickSize = (float)((WorldMax - WorldMin) / 7);
            else TickSize = (float)((FixedMaxValue - FixedMinValue) / 7);

            // Raises the raw spacing to the next ladder step. For example, 14.3 becomes 25, and
            // 1500 becomes ceiling(1.5) * 1000 = 2000. A value exactly on a boundary, such as 1, 5
            // or 10000, matches no branch and stays as it is. A zero or negative spacing, from an
            // empty or inverted range, becomes 0.2.
            if (TickSize < 0.2)
                TickSize = 0.2F;
            else if (TickSize > 0.2F && TickSize < 1)
                TickSize = 1;
            else if (TickSize > 1 && TickSize < 2)
                TickSize = 2;
            else if (TickSize > 2 && TickSize < 5)
                TickSize = 5;
            else if (TickSize > 5 && TickSize < 10)
                TickSize = 10;
            else if (TickSize > 10 && TickSize < 25)
                TickSize = 25;
            else if (TickSize > 25 && TickSize < 50)
                TickSize = 50;
            else if (TickSize > 50 && TickSize < 100)
                TickSize = 100;
            else if (TickSize > 100 && TickSize < 200)
                TickSize = 200;
            else if (TickSize > 200 && TickSize < 500)
                TickSize = 500;
            else if (TickSize > 500 && TickSize < 1000)
                TickSize = 1000;
            else if (TickSize > 1000 && TickSize < 10000)
                TickSize = (float)(Math.Ceiling(TickSize * 1e-3) * 1000);
            else if (TickSize > 10000)
                TickSize = (float)(Math.Ceiling(TickSize * 1e-4) * 10000);

            // Widens the range outward to whole multiples of TickSize. For data 0 to 100 with
            // TickSize 25, MaxValue = ceiling(4) * 25 = 100 and MinValue = floor(0) * 25 = 0,
            // while 3 to 98 also gives 0 to 100.
            if (!_fixed_scale)
            {
                MaxValue = (int)Math.Ceiling(world_max / TickSize) * TickSize;
                MinValue = (int)Math.Floor(world_min / TickSize) * TickSize;
            }
            else
            {
                MaxValue = (int)Math.Ceiling(FixedMaxValue / TickSize) * TickSize;
                MinValue = (int)Math.Floor(FixedMinValue / TickSize) * TickSize;
            }
        }

        /// <summary>
        /// Position is set first so `_begin` and `_end` are ready when the scale changes trigger
        /// repaints.
        /// </summary>
        public virtual void RecalculateAxis(float world_min, float world_max, Rectangle rect)
        {
            this._begin_point = this.GetStartPoint(rect);
            this._end_point = this.GetEndPoint(rect);
            RecalculateAxis(world_min, world_max);
        }

        /// <summary>
        /// Repeats the position and tick steps of RecalculateAxis but updates only MinValue;
        /// MaxValue keeps whatever it held before.
        /// </summary>
        public virtual void RecalculateYAxis(float world_min, float world_max, Rectangle rect)
        {
            this._begin_point = this.GetStartPoint(rect);
            this._end_point = this.GetEndPoint(rect);

            WorldMax = world_max;
            WorldMin = world_min;

            if (!_fixed_scale) TickSize = (float)((WorldMax - WorldMin) / 7);
            else TickSize = (float)((FixedMaxValue - FixedMinValue) / 7);

            if (TickSize < 0.2)
                TickSize = 0.2F;
            else if (TickSize > 0.2F && TickSize < 1)
                TickSize = 1;
            else if (TickSize > 1 && TickSize < 2)
                TickSize = 2;
            else if (TickSize > 2 && TickSize < 5)
                TickSize = 5;
            else if (TickSize > 5 && TickSize < 10)
                TickSize = 10;
            else if (TickSize > 10 && TickSize < 25)
                TickSize = 25;
            else if (TickSize > 25 && TickSize < 50)
                TickSize = 50;
            else if (TickSize > 50 && TickSize < 100)
                TickSize = 100;
            else if (TickSize > 100 && TickSize < 200)
                TickSize = 200;
            else if (TickSize > 200 && TickSize < 500)
                TickSize = 500;
            else if (TickSize > 500 && TickSize < 1000)
                TickSize = 1000;
            else if (TickSize > 1000 && TickSize < 10000)
                TickSize = (float)(Math.Ceiling(TickSize * 1e-3) * 1000);
            else if (TickSize > 10000)
                TickSize = (float)(Math.Ceiling(TickSize * 1e-4) * 10000);


            if (!_fixed_scale)
            {
                MinValue = (int)Math.Floor(world_min / TickSize) * TickSize;
            }
            else
            {
                MinValue = (int)Math.Floor(FixedMinValue / TickSize) * TickSize;
            }
        }

        
        /// <summary>
        /// Draws only when the start point is left of or level with the end point and not above it.
        /// This holds for every edge when the rectangle has non-negative width and height.
        /// </summary>
        public virtual void Draw(Graphics g)
        {
            if (this._begin_point.X <= this._end_point.X && this._begin_point.Y >= this._end_point.Y)
            {
                Pen p = new Pen(AxisColor, 1);

                g.DrawLine(p, this._begin_point, this._end_point);
                this.DrawScale(g);
            }
        }


        /// <summary>
        /// Returns the screen area the axis and its labels occupy next to the rectangle, or an
        /// empty rectangle when the input has no area.
        /// </summary>
        public virtual Rectangle GetAxisRectangle(Graphics g, Rectangle rect)
        {
            if (rect.Width > 0 && rect.Height > 0)
            {
                Point start_pt = this.GetStartPoint(rect);
                Point end_pt = this.GetEndPoint(rect);
                // Swapping the Y values makes the start point the top edge for left and right
                // axes; for top and bottom axes both Y values are equal, so nothing changes.
                int temp = start_pt.Y;
                start_pt.Y = end_pt.Y;
                end_pt.Y = temp;

                // Minimum label width in pixels, kept when TickSize is not positive.
                float width = 5;

                if (this.TickSize > 0)
                {
                    float max = this.MaxValue - this._scaleOffSet;
                    float min = this.MinValue - this._scaleOffSet;
                    float cur_tic;
                    // Measures the same label values the scale draws: non-negative ones from
                    // max(min, 0) upward, then negatives from -TickSize downward. The widest
                    // string sets the width.
                    for (cur_tic = Math.Max(min, 0); cur_tic <= max; cur_tic += this.TickSize)
                    {
                        SizeF sf = g.MeasureString(cur_tic.ToString(), AxisFont);
                        float curwidth = sf.Width;

                        if (curwidth > width)
                        {
                            width = curwidth;
                        }
                    }

                    for (cur_tic = -TickSize; cur_tic >= min; cur_tic -= this.TickSize)
                    {
                        SizeF sf = g.MeasureString(cur_tic.ToString(), AxisFont);
                        float curwidth = sf.Width;

                        if (curwidth > width)
                        {
                            width = curwidth;
                        }
                    }
                }

                int scaleWidth = (int)Math.Ceiling(width);
                // Label height is taken from a digit string, so it does not depend on the actual
                // values.
                SizeF s = g.MeasureString("123456789", AxisFont);
                int scaleHeight = (int)Math.Ceiling(s.Height);
                // Half a text line, so the rectangle of a vertical axis starts high enough to hold
                // the top label, which is centred on its tick.
                int workaround_value_for_ticks_on_y_axis =
                    (int)Math.Ceiling(g.MeasureString("-", AxisFont).Height * 0.5);

                // Top and bottom axes span the full width, one text line tall. Left and right axes
                // are one label wide and extend one text line past the rectangle height.
                switch (this.Orientation)
                {
                    case AxisType.bottom:
                        return new Rectangle(
                            start_pt.X,
                            start_pt.Y,
                            rect.Width,
                            scaleHeight);
                    case AxisType.top:
                        return new Rectangle(
                            start_pt.X,
                            start_pt.Y - scaleHeight,
                            rect.Width,
                            scaleHeight);
                    case AxisType.left:
                        return new Rectangle(
                            start_pt.X - scaleWidth,
                            start_pt.Y - workaround_value_for_ticks_on_y_axis,
                            scaleWidth,
                            rect.Height + scaleHeight);
                    case AxisType.right:
                        return new Rectangle(
                            start_pt.X,
                            start_pt.Y - workaround_value_for_ticks_on_y_axis,
                            scaleWidth,
                            rect.Height + scaleHeight);
                    default:
                        return new Rectangle();
                }
            }


            return new Rectangle();
        }

        /// <summary>
        /// Also stores `_begin`, the pixel coordinate where the axis starts: left edge for
        /// horizontal axes, bottom edge for vertical ones. Any other value returns the origin and
        /// leaves `_begin` unchanged.
        /// </summary>
        protected Point GetStartPoint(Rectangle rect)
        {
            switch (this.Orientation)
            {
                case AxisType.bottom:
                    this._begin = rect.Left;
                    return new Point(rect.Left, rect.Bottom);
                case AxisType.top:
                    this._begin = rect.Left;
                    return new Point(rect.Left, rect.Top);
                case AxisType.left:
                    this._begin = rect.Bottom;
                    return new Point(rect.Left, rect.Bottom);
                case AxisType.right:
                    this._begin = rect.Bottom;
                    return new Point(rect.Right, rect.Bottom);
                default:
                    return new Point();
            }
        }

        /// <summary>
        /// Also stores `_end`: right edge for horizontal axes, top edge for vertical ones.
        /// </summary>
        protected Point GetEndPoint(Rectangle rect)
        {
            switch (this.Orientation)
            {
                case AxisType.bottom:
                    this._end = rect.Right;
                    return new Point(rect.Right, rect.Bottom);
                case AxisType.top:
                    this._end = rect.Right;
                    return new Point(rect.Right, rect.Top);
                case AxisType.left:
                    this._end = rect.Top;
                    return new Point(rect.Left, rect.Top);
                case AxisType.right:
                    this._end = rect.Top;
                    return new Point(rect.Right, rect.Top);
                default:
                    return new Point();
            }
        }

        /// <summary>
        /// Dispatches on Orientation; values outside the four edges draw nothing.
        /// </summary>
        protected void DrawScale(Graphics g)
        {
            switch (this.Orientation)
            {
                default:
                    break;
                case AxisType.left:
                    this.DrawLeftScale(g);
                    break;
                case AxisType.right:
                    this.DrawRightScale(g);
                    break;
                case AxisType.top:
                    this.DrawTopScale(g);
                    break;
                case AxisType.bottom:
                    this.DrawBottomScale(g);
                    break;
            }
        }

        /// <summary>
        /// Draws ticks and right-aligned labels for a vertical axis on the left of the plot;
        /// nothing is drawn unless TickSize is greater than zero.
        /// </summary>
        private void DrawLeftScale(Graphics g)
        {
            Pen p = new Pen(this.AxisColor, 1);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;

            if (this.TickSize > 0)
            {
                float max = this.MaxValue - this._scaleOffSet;
                float min = this.MinValue - this._scaleOffSet;
                float start = Math.Max(min, 0);
                // Steps back to one tick below a multiple of TickSize, never below 0; ticks that
                // fall outside the axis are dropped later. With min 100 and TickSize 25, the start
                // is 100 - 25 - 0 = 75. With min 30, it is 30 - 25 - 5 = 0.
                start = Math.Max(start - this.TickSize - (start % this.TickSize), 0);
                float cur_tic;

                // Positive side
                for (cur_tic = start; cur_tic <= max; cur_tic += this.TickSize)
                {
                    int horPos = WorldToPixel(cur_tic + this._scaleOffSet);
                    int vertPos = this._begin_point.X;

                    // Draws only ticks between the axis bottom (`_begin`) and top (`_end`).
                    if (horPos <= this._begin && horPos >= this._end)
                    {
                        g.DrawLine(p, vertPos, horPos, vertPos + _tick_line_length, horPos);
                        // The rounded value is written back into the loop variable, so the next
                        // tick steps from the rounded value.
                        cur_tic = (float)Math.Round(cur_tic, 1);
                        string text = cur_tic.ToString();
                        // Far alignment makes the text end at the axis line. Subtracting half the
                        // font height centres it vertically on the tick; the halving is integer
                        // division.
                        g.DrawString(text, this.AxisFont,
                            new SolidBrush(this.FontColor), vertPos, horPos - this.AxisFont.Height / 2, format);
                    }
                }

                // Negative side
                for (cur_tic = -TickSize; cur_tic >= min; cur_tic -= this.TickSize)
                {
                    // Negative labels are stepped from -TickSize down to min, so this loop adds
                    // nothing when min is not below -TickSize.
                    int horPos = WorldToPixel(cur_tic + this._scaleOffSet);
                    int vertPos = this._begin_point.X;

                    if (horPos <= this._begin && horPos >= this._end)
                    {
                        g.DrawLine(p, vertPos, horPos, vertPos + _tick_line_length, horPos);
                        cur_tic = (float)Math.Round(cur_tic, 1);
                        string text = cur_tic.ToString();
                        g.DrawString(text, this.AxisFont,
                            new SolidBrush(this.FontColor), vertPos, horPos - this.AxisFont.Height / 2, format);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of DrawLeftScale: the ticks point left and the labels are left-aligned. Nothing is
        /// drawn unless TickSize &gt; 0.
        /// </summary>
        private void DrawRightScale(Graphics g)
        {
            Pen p = new Pen(this.AxisColor, 1);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;

            if (!(this.TickSize > 0))
                return;

            float max = this.MaxValue - this._scaleOffSet;
            float min = this.MinValue - this._scaleOffSet;
            float start = Math.Max(min, 0);
            // Same start rule as the left scale: one tick below a multiple of TickSize, clamped at
            // 0.
            start = Math.Max(start - this.TickSize - (start % this.TickSize), 0);
            float cur_tic;

            // Positive side
            for (cur_tic = start; cur_tic <= max; cur_tic += this.TickSize)
            {
                int horPos = WorldToPixel(cur_tic + this._scaleOffSet);
                int vertPos = this._begin_point.X;

                if (horPos <= this._begin && horPos >= this._end)
                {
                    // The tick extends left from the axis line, and Near alignment starts each
                    // label at the line.
                    g.DrawLine(p, vertPos, horPos, vertPos - _tick_line_length, horPos);
                    cur_tic = (float)Math.Round(cur_tic, 1);
                    string text = cur_tic.ToString();
                    g.DrawString(text, this.AxisFont,
                        new SolidBrush(this.FontColor), vertPos, horPos - this.AxisFont.Height / 2, format);
                }
            }

            // Negative side
            for (cur_tic = -TickSize; cur_tic >= min; cur_tic -= this.TickSize)
            {
                int horPos = WorldToPixel(cur_tic + this._scaleOffSet);
                int vertPos = this._begin_point.X;

                if (horPos <= this._begin && horPos >= this._end)
                {
                    g.DrawLine(p, vertPos, horPos, vertPos - _tick_line_length, horPos);
                    cur_tic = (float)Math.Round(cur_tic, 1);
                    string text = cur_tic.ToString();
                    g.DrawString(text, this.AxisFont,
                        new SolidBrush(this.FontColor), vertPos, horPos - this.AxisFont.Height / 2, format);
                }
            }
        }

        private void DrawTopScale(Graphics g)
        {
        }

        private void DrawBottomScale(Graphics g)
        {
        }


        /// <summary>
        /// Returns the copy built by ObjectCloner's CreateDeepCopy; GetAxis relies on it to get an
        /// independent axis.
        /// </summary>
        public virtual object Clone()
        {
            return ObjectCloner<Axis>.CreateDeepCopy(this);
        }



    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;

using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.Gui.UserControls.PyroChartControl.Properties;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Base class for plots and plot decorations resp. all visible map objects
    /// </summary>
    public class BasePlot
    {
        public BasePlot()
        {
            
        }
    }

    /// <summary>
    /// A plott symbol
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(ShapePlotPlotTypeConverter))]
    public class ShapePlot : BasePlot, IDrawable, ISelectable
    {
        #region Fields (6)

        /// <summary>
        /// The vertical pixel offset
        /// </summary>
        private int _yOffset;
        private int _xOffset = 0;

        private PointF _position;

        /// <summary>
        /// The shape which is drawn
        /// </summary>
        private BaseShape _shape;

        /// <summary>
        /// Text which should be displayed by the tool tip of plots </summary>
        private String _toolTipText = String.Empty;

        /// <summary>
        ///  Flag indicates if shape should be filled with its color </summary>
        private bool _filled = true;

        protected System.Windows.Forms.Cursor _mouseOverCursor = System.Windows.Forms.Cursors.Cross;

        #endregion Fields 

        #region Constructors (3)

        public ShapePlot()
            : base()
        {
            
        }

        /// <summary>
        /// The simple c'tor using a shape
        /// </summary>
        /// <param name="shape">
        /// The shape.
        /// </param>
        public ShapePlot(BaseShape shape)
            : base()
        {
            _shape = shape;
        }

        /// <summary>
        /// Initializes a new instance of the Plot class with a position
        /// </summary>
        /// <param name="position">
        /// The position.
        /// </param>
        public ShapePlot(BaseShape shape, PointF position)
            : this(shape)
        {
            _position = position;
        }

        #endregion Constructors 

        #region Methods (8)

        /// <summary>
        /// Draws the plot to the specified graphics
        /// </summary>
        /// <param name="g">
        /// The g.
        /// </param>
        /// <param name="x_axis">
        /// The x_axis.
        /// </param>
        /// <param name="y_axis">
        /// The y_axis.
        /// </param>
        public void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            // The clip area spans the x axis from _begin to _end and the y axis from its top pixel
            // (_end) down to its bottom pixel (_begin). Its height is negative unless the y axis
            // is vertical with _begin below _end.
            Rectangle rect = new Rectangle(x_axis._begin, y_axis._end, x_axis._end - x_axis._begin, y_axis._begin - y_axis._end);
            if (rect.Height >= 0)
            {                
                // Offsets are in pixels and are added after mapping, so they shift the symbol on
                // screen without changing the world position used by Equals.
                Point pt = new Point(x_axis.WorldToPixel(_position.X) + XOffset, y_axis.WorldToPixel(_position.Y) + _yOffset);

                // Rectangle.Contains leaves out the right and bottom edges, so a point that lands
                // exactly on x_axis._end or on y_axis._begin is not drawn.
                if (rect.Contains(pt))
                {
                    // The shape keeps the pixel position of the last draw that passed the clip
                    // test. GetBoundingRectangle, DrawNormal and DrawHighlighted all use that
                    // position, so hit testing only follows the plot after Draw has run. Before
                    // any draw the position is (0,0).
                    _shape.Position = pt;
                    _shape.Filled = _filled;
                    _shape.Draw(g);
                }
            }
        }

        public Rectangle GetBoundingRectangle()
        {
            if (_shape != null)
            {
                return _shape.BoundingRectangle;
            }
            else
            {
                return new Rectangle();
            }            
        }

        public void DrawHighlighted(Graphics g)
        {
            if (_shape != null)
            {
                // Drawn from a clone so the enlarged size never reaches the stored shape. Size + 4
                // adds about 2 pixels on each side.
                BaseShape selectedShape = (BaseShape)_shape.Clone();
                selectedShape.Size = _shape.Size + 4;
                selectedShape.Draw(g);
            }
        }

        public void DrawNormal(Graphics g)
        {
            if (_shape != null)
            {
                _shape.Draw(g);
            }
        }   

        #endregion Methods 

        #region Properties (9)

        /// <summary>
        /// Text for tool tip provider interface </summary>
        public String ToolTipText
        {
            get 
            {
                return _toolTipText;
            }
            set 
            {
                _toolTipText = value;
            }
        }

        public Cursor MouseOverCursor
        {
            get
            {
                return _mouseOverCursor;
            }
            set
            {
                _mouseOverCursor = value;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Only the world position is compared, so plots of different shape, color or offset at the
        /// same point are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ShapePlot && ((ShapePlot)obj)._position.Equals(_position))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the yoffset
        /// </summary>
        public int YOffset
        {
            get { return _yOffset; }
            set { _yOffset = value; }
        }

        public int XOffset
        {
            get { return _xOffset; }
            set { _xOffset = value; }
        }

        /// <summary>
        /// Gets or sets the color
        /// </summary>
        public System.Drawing.Color Color
        {
            get { return _shape.Color; }
            set { _shape.Color = value; }
        }

        /// <summary>
        /// Gets or sets the position
        /// </summary>
        public PointF Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public bool Filled
        {
            get { return _filled; }
            set { _filled = value; }
        }

        #endregion Properties 

        /// <summary>
        /// A diamond
        /// </summary>
        public class Diamond : BaseShape
        {
            #region Constructors (3)

            /// <summary>
            /// A default c'tor
            /// </summary>
            public Diamond()
                : base()
            {
            }

            /// <summary>
            /// Whith a given size
            /// </summary>
            /// <param name="size">
            /// The size.
            /// </param>
            public Diamond(int size)
                : base(size)
            {
            }

            /// <summary>
            /// With a given size and color
            /// </summary>
            /// <param name="size">
            /// The size.
            /// </param>
            /// <param name="color">
            /// The color.
            /// </param>
            public Diamond(int size, Color color)
                : base(size, color)
            {
            }

            #endregion Constructors 

            #region Methods (2)

            /// <summary>
            /// Draws the shape to a device context
            /// </summary>
            /// <param name="g">
            /// The g.
            /// </param>
            public override void Draw(System.Drawing.Graphics g)
            {
                SolidBrush brush = new SolidBrush(_color);                
                Pen pen = new Pen(brush);

                // Math.Round rounds halves to even: size 5 gives mid 2, size 7 gives mid 4.
                int mid = (int)(Math.Round(_size * 0.5));                

                Point[] pt = new Point[4];
                // Corners in order top, right, bottom, left, used by the edge drawing below.
                pt[0] = new Point(_position.X, _position.Y - mid);
                pt[1] = new Point(_position.X + mid, _position.Y);
                pt[2] = new Point(_position.X, _position.Y + mid);
                pt[3] = new Point(_position.X - mid, _position.Y);

                double fact = 0.5;

                Pen brightPen = new Pen(Colors.GetBrightColor(_color, fact));
                Pen darkPen = new Pen(Colors.GetDarkColor(_color, fact));

                if (_filled)
                {
                    g.FillPolygon(brush, pt);
                }
                else
                {                    
                    // The outline is drawn one pixel inside each corner so that the shaded edges
                    // drawn next do not cover it.
                    g.DrawLine(pen, pt[0].X, pt[0].Y + 1, pt[1].X - 1, pt[1].Y);
                    g.DrawLine(pen, pt[1].X - 1, pt[1].Y, pt[2].X, pt[2].Y - 1);
                    g.DrawLine(pen, pt[2].X, pt[2].Y - 1, pt[3].X + 1, pt[3].Y);
                    g.DrawLine(pen, pt[3].X + 1, pt[3].Y, pt[0].X, pt[0].Y + 1);
                }

                // The three lower and right edges use the dark pen and the upper left edge the
                // bright pen, whether filled or not.
                g.DrawLine(darkPen, pt[0], pt[1]);
                g.DrawLine(darkPen, pt[1], pt[2]);
                g.DrawLine(darkPen, pt[2], pt[3]);
                g.DrawLine(brightPen, pt[3], pt[0]);
            }

            public override object Clone()
            {
                // Copies position and fill as well, so the clone draws where the original last
                // drew.
                ShapePlot.Diamond clonedObject = new ShapePlot.Diamond(_size, _color);
                clonedObject._position = _position;
                clonedObject._filled = _filled;
                return clonedObject;
            }
            #endregion Methods 
        }
    }



    /// <summary>
    /// Base class for shapes shown on plots
    /// </summary>
    public abstract class BaseShape : BasePlot, ICloneable
    {
        #region Fields (3)

        protected Point _position;

        protected int _size;

        protected System.Drawing.Color _color;

        public abstract void Draw(System.Drawing.Graphics g);      
        public abstract object Clone();

        protected bool _filled = true;
        #endregion Fields


        #region Constructors (3)

        public BaseShape()
            : base()
        {
        }

        /// <summary>
        /// A simple c'tor with size
        /// </summary>
        /// <param name="size">
        /// The size.
        /// </param>
        public BaseShape(int size)
            : base()
        {
            _size = size;
        }

        /// <summary>
        /// A simple c'tor with size and color
        /// </summary>
        /// <param name="size">
        /// The size.
        /// </param>
        /// <param name="color">
        /// The color.
        /// </param>
        public BaseShape(int size, Color color)
            : base()
        {
            _size = size;
            _color = color;
        }

        #endregion Constructors 

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        public int Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        public Point Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        public bool Filled
        {
            get
            {
                return _filled;
            }
            set
            {
                _filled = value;
            }
        }

        public Rectangle BoundingRectangle
        {
            get
            {
                // Example: size 5 at x 10 gives mid 2 and covers x 8..12. Size 6 gives mid 3 and
                // covers 7..12.
                int mid = (int)(Math.Round(_size * 0.5));
                return new Rectangle(_position.X - mid, _position.Y - mid, _size, _size);
            }
        }
    }

    /// <summary>
    /// Type converter used for rendering related object to code at runtime
    /// </summary>
    class ShapePlotPlotTypeConverter : ExpandableObjectConverter
    {
        #region Methods (2)

        public override bool CanConvertTo(ITypeDescriptorContext context,
            Type destType)
        {
            // only use the cast to convert ot the instance descriptor
            if (destType == typeof(InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value, Type destType)
        {
            // isComplete false tells the designer serializer that the constructor call does not
            // hold the whole state, so properties are written separately.
            if (destType == typeof(InstanceDescriptor))
            {
                // Use the default constructor for the canvas
                ConstructorInfo ci = typeof(ShapePlot).GetConstructor(
                    System.Type.EmptyTypes);
                // Create the code constructor from the constructor
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        #endregion Methods 
    }

#if GUI_DUPLICATE_COPY // one copy built: Axis, AxisTypeConverter, PlotSurface and Dispensation stand in PririRa/Gui/UserControls/PyroChartControl
    /// <summary>
    /// Base class for axis definition
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(AxisTypeConverter))]
    public class Axis : ICloneable
    {
        #region Nested Types (1)

        public enum AxisType
        {
            left,
            right,
            top,
            bottom            
        }

        #endregion Nested Types 

        #region Fields (21)

        public Point _begin_point = new Point(0);
        protected Point _end_point = new Point(0);
        protected const int _tick_line_length = 5;
        private Color _axis_color = System.Drawing.Color.Black;
        private Color _font_color = System.Drawing.Color.Black;
        private float _scaleOffSet;
        /// <summary>
        /// The parent control is left out of serialization. Refresh only happens while it is set.
        /// </summary>
        [NonSerialized()]
        private UserControl _parent;
        /// <summary>
        /// Raw data range. The mapping and the scale use _min_value/_max_value, the range snapped
        /// to whole ticks.
        /// </summary>
        protected float _world_min;
        protected float _world_max;
        protected float _min_value;
        protected float _max_value;
        private float _fixed_min_value;
        private float _fixed_max_value;
        protected bool _fixed_scale;
        protected float _tick_size;
        private Font _axis_font = new Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// Pixel ends along the axis, written as a side effect of GetStartPoint/GetEndPoint. They
        /// are X for top/bottom axes and Y for left/right axes. All mapping and tick clipping reads
        /// these fields, so SetPosition or RecalculateAxis must run first.
        /// </summary>
        public int _begin;
        public int _end;
        private int _begin_margin;
        private int _end_margin;
        private AxisType _orientation;
        #endregion Fields 

        #region Constructors (1)

        public Axis()
            : base()
        {
        }

        #endregion Constructors 

        #region Methods (14)

        /// <summary>
        /// The copy's setters refresh its own parent, if any, and not this axis.
        /// </summary>
        public virtual Axis GetAxis(float start, float end)
        {
            Axis axis = (Axis)Clone();
            axis.MinValue = start;
            axis.MaxValue = end;

            return axis;
        }

        #endregion Methods 

        #region Properties (21)

        [Browsable(false)]
        public float WorldMin
        {
            get { return _world_min; }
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
            get { return _world_max; }
            set 
            { 
                _world_max = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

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
        /// Offset subtracted from the values shown on the scale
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
        /// Changing FixedScale, FixedMinValue or FixedMaxValue does not refresh. It takes effect at
        /// the next RecalculateAxis.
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
        /// Translates the given value to a corresponding value in pixel space.
        /// </summary>
        /// <param name="real_world_value">
        /// The world value.
        /// </param>
        /// <returns>
        /// The corresponding pixel position
        /// </returns>
        public int WorldToPixel(float real_world_value)
        {
            // Vertical axes (left/right) get _begin = rect.Bottom and _end = rect.Top, so _begin >
            // _end. Margins then move the origin up and the far end down, and the span comes out
            // negative so that larger values rise on screen. Example: _begin 300, _end 100, both
            // margins 10, range 0..50: origin 290, span 110 - 290 = -180, factor -3.6, value 25 ->
            // pixel 200.
            if (_begin > _end)
            {
                float ymax = _max_value - _min_value;                
                float pxmax = (float)(_end + _end_margin) - (float)(_begin - _begin_margin);
                float factor = 0; 
                
                // If the range is empty or inverted (MaxValue <= MinValue), the factor stays 0 and
                // every value maps onto the origin pixel.
                if (ymax > 0)
                {
                    factor = pxmax / ymax;
                }

                int px = (int)(Math.Round((((real_world_value - _min_value) * factor) + (_begin - _begin_margin))));
               
                return px;
            }
            else
            {
                // Horizontal axes run left to right with the margins taken inward from both ends.
                // Example: _begin 50, _end 450, no margins, range 0..200: factor 2, value 30 ->
                // pixel 110.
                float ymax = _max_value - _min_value;
                float pxmax = (float)(_end - _end_margin) - (float)(_begin + _begin_margin);
                float factor = 0;

                if (ymax > 0)
                {
                    factor = pxmax / ymax;
                }

                int px = (int)(Math.Round((((real_world_value - _min_value) * factor) + (_begin + _begin_margin))));

                return px;
            }
        }

        /// <summary>
        /// Same as WorldToPixel function, but returns a float for higher precise pixels.
        /// This is used for curve plots where the device context fills the rectangle
        /// starting at the rectangle's top left most pixel.        
        /// </summary>        
        public float WorldToPixelF(float real_world_value)
        {
            if (_begin > _end)
            {
                float ymax = _max_value - _min_value;
                float pxmax = (float)(_end + _end_margin) - (float)(_begin - _begin_margin);
                float factor = 0;

                if (ymax > 0)
                {
                    factor = pxmax / ymax;
                }

                float px = ((real_world_value - _min_value) * factor) + (_begin - _begin_margin);

                return px;
            }
            else
            {
                float ymax = _max_value - _min_value;
                float pxmax = (float)(_end - _end_margin) - (float)(_begin + _begin_margin);
                float factor = 0;

                if (ymax > 0)
                {
                    factor = pxmax / ymax;
                }

                float px = ((real_world_value - _min_value) * factor) + (_begin + _begin_margin);

                return px;
            }
        }

        /// <summary>
        /// Translates the given pixel position to a real world value
        /// </summary>        
        /// <returns>
        /// The corresponding real world value
        /// </returns>
        public float PixelToWorld(int pixel_value)
        {
            // Inverse of WorldToPixelF with the same origin and span. In the vertical example
            // above, pixel 200 gives (200 - 290) * (50 / -180) = 25.
            if (_begin > _end)
            {
                float ymax = _max_value - _min_value;                
                float pxmax = (float)(_end + _end_margin) - (float)(_begin - _begin_margin);
                // A zero pixel span makes this float division give infinity or NaN; float division
                // does not throw.
                float factor = ymax / pxmax;

                float yVal = (((float)pixel_value - ((float)_begin - (float)_begin_margin)) * factor) + (float)_min_value;

                return yVal;
            }
            else
            {
                float ymax = _max_value - _min_value;
                float pxmax = (float)(_end - _end_margin) - (float)(_begin + _begin_margin);
                float factor = ymax / pxmax;

                float yVal = (((float)pixel_value - ((float)_begin + (float)_begin_margin)) * factor) + (float)_min_value;

                return yVal;
            }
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
        /// Set's the axis bounding rectangle
        /// </summary>
        public void SetPosition(Rectangle rect)
        {
            _begin_point = GetStartPoint(rect);
            _end_point = GetEndPoint(rect);
            
        }

        /// <summary>
        /// Sets the pixel ends, the raw world range, the step and the snapped MinValue/MaxValue, in
        /// that order. The step has to be final before snapping. Each setter that has a parent
        /// calls Refresh.
        /// </summary>
        public virtual void RecalculateAxis(float world_min, float world_max, Rectangle rect)
        {
            _begin_point = GetStartPoint(rect);
            _end_point = GetEndPoint(rect);
            
            WorldMax = world_max;
            WorldMin = world_min;
            
            // The raw step aims at about seven intervals over the data range, or over the fixed
            // range when FixedScale is set.
            if(!_fixed_scale)
                TickSize = (float)((WorldMax - WorldMin) / 7.0f);
            else
                TickSize = (float)((FixedMaxValue - FixedMinValue) / 7.0f);

            // make some pretty fixed ticksizes
            if (TickSize < 0.2)
            {
                // Raw steps are rounded up to 0.2, 1, 2, 5, 10, 25, 50, 100, 200, 500 or 1000. The
                // comparisons are strict, so a raw step that is exactly one of these values is
                // kept. A zero or negative raw step (max <= min) ends up as 0.2.
                TickSize = 0.2f;
            }
            else if (TickSize > 0.2f && TickSize < 1.0f)
            {
                TickSize = 1.0f;
            }
            else if (TickSize > 1.0f && TickSize < 2.0f)
            {
                TickSize = 2.0f;
            }
            else if (TickSize > 2.0f && TickSize < 5.0f)
            {
                TickSize = 5.0f;
            }
            else if (TickSize > 5.0f && TickSize < 10.0f)
            {
                TickSize = 10.0f;
            }
            else if (TickSize > 10.0f && TickSize < 25.0f)
            {
                TickSize = 25.0f;
            }
            else if (TickSize > 25.0f && TickSize < 50.0f)
            {
                TickSize = 50.0f;
            }
            else if (TickSize > 50.0f && TickSize < 100.0f)
            {
                TickSize = 100.0f;
            }
            else if (TickSize > 100.0f && TickSize < 200.0f)
            {
                TickSize = 200.0f;
            }
            else if (TickSize > 200.0f && TickSize < 500.0f)
            {
                TickSize = 500.0f;
            }
            else if (TickSize > 500.0f && TickSize < 1000.0f)
            {
                TickSize = 1000.0f;
            }
            else if (TickSize > 1000.0f && TickSize < 10000.0f)
            {
                // Above 1000 the step is rounded up to the next thousand, e.g. 1430 -> 2000. Above
                // 10000 it is rounded up to the next ten thousand. Exactly 10000 is kept.
                TickSize = (float)((Math.Ceiling(TickSize * 0.001)) * 1000.0);
            }
            else if (TickSize > 10000.0f)
            {
                TickSize = (float)((Math.Ceiling(TickSize * 0.0001)) * 10000.0);
            }

            // Bounds are widened outward to whole multiples of the step, so the first and last
            // ticks sit on the axis ends. Example: data -3..47 gives step 50/7 = 7.14 -> 10,
            // MaxValue 50, MinValue -10.
            if(!_fixed_scale)
            {
                MaxValue = (int)(Math.Ceiling(world_max / TickSize)) * TickSize;
                MinValue = (int)(Math.Floor(world_min / TickSize)) * TickSize;
            }
            else
            {
                MaxValue = (int)(Math.Ceiling(FixedMaxValue / TickSize)) * TickSize;
                MinValue = (int)(Math.Floor(FixedMinValue / TickSize)) * TickSize;
            }
        }

        public virtual void Draw(Graphics g)
        {
            // For a rectangle with negative width or height, neither the axis nor its scale is
            // drawn.
            if (_begin_point.X <= _end_point.X &&
                _begin_point.Y >= _end_point.Y)
            {
                Pen pen = new Pen(AxisColor, 1);

                g.DrawLine(pen, _begin_point, _end_point);

                DrawScale(g);
            }
        }

        public virtual Rectangle GetAxisRectangle(Graphics g, Rectangle rect)
        {
            if (rect.Width > 0 && rect.Height > 0)
            {
                Point begin = GetStartPoint(rect);
                Point end = GetEndPoint(rect);

                // After the swap, begin.Y is the top pixel for left/right axes. Top and bottom
                // axes have equal Ys, so they are unchanged.
                int tmp = begin.Y;
                begin.Y = end.Y;
                end.Y = tmp;

                float max = 5.0f;

                // Label widths are measured over the same tick sequence as the scale. A positive
                // step is required or the loops would not end. The width stays at least 5 pixels
                // when no label is wider.
                if (TickSize > 0)
                {
                    float ymax = MaxValue - _scaleOffSet;
                    float ymin = MinValue - _scaleOffSet;

                    for (float tick = ((ymin > 0) ? (ymin) : 0); tick <= ymax; tick += TickSize)
                    {
                        SizeF stringSize = g.MeasureString(tick.ToString(), AxisFont);
                        float stringWidthTemp = stringSize.Width;

                        if (stringWidthTemp > max)
                        {
                            max = stringWidthTemp;
                        }
                    }

                    for (float tick = -TickSize; tick >= ymin; tick -= TickSize)
                    {
                        SizeF stringSize = g.MeasureString(tick.ToString(), AxisFont);
                        float stringWidthTemp = stringSize.Width;

                        if (stringWidthTemp > max)
                        {
                            max = stringWidthTemp;
                        }
                    }
                }

                int tmpMax = (int)Math.Ceiling(max);
                SizeF stringTemp = g.MeasureString("1", AxisFont);
                int workHeight = (int)Math.Ceiling(stringTemp.Height); 

                // Left/right rectangles start half a text line above the axis top and add one text
                // line of height, so labels centered on the end ticks fit.
                int workY = (int)Math.Ceiling(g.MeasureString("1", AxisFont).Height * .5);

                switch (Orientation)
                {
                    case AxisType.bottom:
                        return new Rectangle(begin.X, begin.Y, rect.Width, workHeight);
                    case AxisType.top:
                        return new Rectangle(begin.X, begin.Y - workHeight, rect.Width, workHeight);
                    case AxisType.left:
                        return new Rectangle(begin.X - tmpMax, begin.Y - workY, tmpMax, rect.Height + workHeight);
                    case AxisType.right:
                        return new Rectangle(begin.X, begin.Y - workY, tmpMax, rect.Height + workHeight);
                    default:
                        return new Rectangle();                
                }
            }
            else
            {
                return new Rectangle();
            }
        }

        /// <summary>
        /// Also writes _begin; the switch covers the same orientations as GetEndPoint, which writes
        /// _end. For an unknown orientation, (0,0) is returned and the fields are left as they
        /// were.
        /// </summary>
        protected Point GetStartPoint(Rectangle rect)
        {
            switch (Orientation)
            {
                case AxisType.bottom:
                    _begin = rect.Left;
                    return new Point(rect.Left, rect.Bottom);
                case AxisType.top:
                    _begin = rect.Left;
                    return new Point(rect.Left, rect.Top);
                case AxisType.left:
                    _begin = rect.Bottom;
                    return new Point(rect.Left, rect.Bottom);
                case AxisType.right:
                    _begin = rect.Bottom;
                    return new Point(rect.Right, rect.Bottom);
                default:
                    return new Point(0);
            }
        }

        protected Point GetEndPoint(Rectangle rect)
        {
            switch (Orientation)
            {
                case AxisType.bottom:
                    _end = rect.Right;
                    return new Point(rect.Right, rect.Bottom);
                case AxisType.top:
                    _end = rect.Right;
                    return new Point(rect.Right, rect.Top);
                case AxisType.left:
                    _end = rect.Top;
                    return new Point(rect.Left, rect.Top);
                case AxisType.right:
                    _end = rect.Top;
                    return new Point(rect.Right, rect.Top);
                default:
                    return new Point(0);
            }
        }

        protected void DrawScale(Graphics g)
        {
            switch (Orientation)
            {
                case AxisType.left:
                    DrawLeftScale(g);
                    return;
                case AxisType.right:
                    DrawRightScale(g);
                    return;
                case AxisType.top:
                    DrawTopScale(g);
                    return;
                case AxisType.bottom:
                    DrawBottomScale(g);
                    return;
                default:
                    return;
            }
        }

        private void DrawLeftScale(Graphics g)
        {
            Pen axis_pen = new Pen(AxisColor, 1);
                     
            System.Drawing.StringFormat stf = new System.Drawing.StringFormat();
            stf.Alignment = System.Drawing.StringAlignment.Far;

            // A zero or negative step would never end the tick loops.
            if (TickSize <= 0.0f)
            {
                return;
            }

            float ymax = MaxValue - _scaleOffSet;
            float ymin = MinValue - _scaleOffSet;
            
            // Start one step below the largest tick multiple at or under the positive minimum,
            // clamped at 0. Example: minimum 12, step 5 gives 12 - 5 - 2 = 5. That tick falls
            // below the axis and is skipped by the pixel check.
            float posMin = Math.Max(ymin, 0);
            float posMay = Math.Max((posMin - TickSize) - (posMin % TickSize), 0);

            for (float i = posMay; i <= ymax; i = i + TickSize)
            {
                // Labels show the value minus ScaleOffSet, but the pixel position uses the real
                // world value.
                int realValue = WorldToPixel(i + _scaleOffSet);
                int begin_point_x = this._begin_point.X;

                // Only ticks inside the vertical pixel extent are drawn (bottom >= y >= top). This
                // test assumes a left or right axis.
                if (realValue <= this._begin && realValue >= this._end)
                {
                    g.DrawLine(axis_pen, begin_point_x, realValue, begin_point_x + _tick_line_length, realValue);

                    // Writing the rounded value back into the loop variable clears float drift
                    // from repeated addition at each drawn tick, so 0.2 steps print as 0.6 and not
                    // 0.6000001. Labels show at most one decimal.
                    i = (float)Math.Round(i, 1);
                    string output = i.ToString();
                    
                    // Far alignment ends the label at the axis x. Shifting up by half the font
                    // height centers it on the tick.
                    g.DrawString(output, this.AxisFont, new SolidBrush(FontColor), begin_point_x, realValue - this.AxisFont.Height/2, stf);
                }
            }

            // Negative ticks start at -TickSize so that 0, already drawn by the first loop, is not
            // drawn twice.
            for (float i = -TickSize; i >= ymin; i = i - TickSize)
            {
                int realValue = WorldToPixel(i + _scaleOffSet);
                int begin_point_x = this._begin_point.X;

                if (realValue <= this._begin && realValue >= this._end)
                {
                    g.DrawLine(axis_pen, begin_point_x, realValue, begin_point_x + _tick_line_length, realValue);

                    i = (float)Math.Round(i, 1);
                    string output = i.ToString();
                    
                    g.DrawString(output, this.AxisFont, new SolidBrush(FontColor), begin_point_x, realValue - this.AxisFont.Height / 2, stf);
                }
            }
        }

        private void DrawRightScale(Graphics g)
        {
            Pen axis_pen = new Pen(AxisColor, 1);

            System.Drawing.StringFormat stf = new System.Drawing.StringFormat();
            stf.Alignment = System.Drawing.StringAlignment.Near;

            if (TickSize <= 0.0f)
            {
                return;
            }

            float ymax = MaxValue - _scaleOffSet;
            float ymin = MinValue - _scaleOffSet;
            
            float posMin = Math.Max(ymin, 0);
            float posMay = Math.Max((posMin - TickSize) - (posMin % TickSize), 0);

            for (float i = posMay; i <= ymax; i = i + TickSize)
            {
                int realValue = WorldToPixel(i + _scaleOffSet);
                int begin_point_x = this._begin_point.X;

                if (realValue <= this._begin && realValue >= this._end)
                {
                    // On a right axis the tick points left into the plot, and Near alignment
                    // starts the label at the axis x.
                    g.DrawLine(axis_pen, begin_point_x, realValue, begin_point_x - _tick_line_length, realValue);

                    i = (float)Math.Round(i, 1);
                    string output = i.ToString();
                    
                    g.DrawString(output, this.AxisFont, new SolidBrush(FontColor), begin_point_x, realValue - this.AxisFont.Height / 2, stf);
                }
            }

            for (float i = -TickSize; i >= ymin; i = i - TickSize)
            {
                int realValue = WorldToPixel(i + _scaleOffSet);
                int begin_point_x = this._begin_point.X;

                if (realValue <= this._begin && realValue >= this._end)
                {
                    g.DrawLine(axis_pen, begin_point_x, realValue, begin_point_x - _tick_line_length, realValue);

                    i = (float)Math.Round(i, 1);
                    string output = i.ToString();
                    
                    g.DrawString(output, this.AxisFont, new SolidBrush(FontColor), begin_point_x, realValue - this.AxisFont.Height / 2, stf);
                }
            }
        }

        private void DrawTopScale(Graphics g)
        {   

        }

        private void DrawBottomScale(Graphics g)
        {
                    
        }

        #endregion Methods


        public virtual object Clone()
        {
            return ObjectCloner<Axis>.CreateDeepCopy(this);
        }
    }

    /// <summary>
    /// Type converter used for rendering related object to code at runtime
    /// </summary>
    class AxisTypeConverter : ExpandableObjectConverter
    {
        #region Methods (2)

        public override bool CanConvertTo(ITypeDescriptorContext context,
            Type destType)
        {
            // only use the cast to convert ot the instance descriptor
            if (destType == typeof(InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                // Use the default constructor for the canvas
                ConstructorInfo ci = typeof(Axis).GetConstructor(
                    System.Type.EmptyTypes);
                // Create the code constructor from the constructor
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        #endregion Methods 
    }

    public class PlotSurface
    {
        #region Fields (2)

        /// <summary>
        /// Holds any object. Draw uses only IDrawable items and hit testing only ISelectable and
        /// ISelectableProvider items.
        /// </summary>
        private List<object> _surfaceObjects = new List<object>();

        #endregion Fields 
        #region Constructors (1)

        public PlotSurface()
        {
        }

        #endregion Constructors 
        #region Methods (4)

        public void Add(object obj)
        {
            _surfaceObjects.Add(obj);
        }

        public void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            // Both axes are checked before anything is drawn.
            if (x_axis == null)
            {
                throw new PyroChartException(ExceptionMessages.NoXAxis);
            }

            if (y_axis == null)
            {
                throw new PyroChartException(ExceptionMessages.NoYAxis);
            }

            foreach (Object obj in _surfaceObjects)
            {
                if (obj is IDrawable)
                {
                    ((IDrawable)obj).Draw(g, x_axis, y_axis);
                }
            }

            // Axes are drawn after all plots so their lines and labels stay on top.
            x_axis.Draw(g);
            y_axis.Draw(g);            
        }

        /// <summary>
        /// Returns every hit in insertion order; the list is empty when nothing is under the point.
        /// </summary>
        public List<ISelectable> GetSelectables(Point location)
        {
            List<ISelectable> selectableSurfaceObjects = new List<ISelectable>();

            foreach (Object obj in _surfaceObjects)
            {
                if (obj is ISelectable)
                {
                    Rectangle givenRect = ((ISelectable)obj).GetBoundingRectangle();

                    if (givenRect.Contains(location))
                    {
                        selectableSurfaceObjects.Add((ISelectable)obj);
                    }
                }

                // Not an else. An object that is both selectable and a provider can add itself and
                // its children.
                if (obj is ISelectableProvider)
                {
                    List<ISelectable> selectables = ((ISelectableProvider)obj).GetSelectables();

                    foreach (ISelectable selectable in selectables)
                    {
                        if (selectable.GetBoundingRectangle().Contains(location))
                        {
                            selectableSurfaceObjects.Add(selectable);
                        }
                    }
                }
            }

            return selectableSurfaceObjects;
        }
        #endregion Methods 
    }

    [Serializable()]
    public class Dispensation
    {
        #region Fields (5)

        /// <summary>
        /// The nucleotide
        /// </summary>
        protected char _nucleotide;

        protected Color _color;

        protected Font _font;

        protected SizeF _size;

        protected int _dispIdx;

        protected Point _position = new Point();

        protected Color _backColor = Color.White;

        #endregion Fields 
                
        #region Constructors (1)

        public Dispensation(char nucleotide, int dispIdx, Point position, Color color, Font font)
        {
            this._nucleotide = nucleotide;
            this._position = position;
            this._color = color;
            this._font = font;
            _dispIdx = dispIdx;
        }

        #endregion Constructors 
        #region Methods (3)

        /// <summary>
        /// Only nucleotide and position are compared; index and colors are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Dispensation)
            {
                if (((Dispensation)obj).Nucleotide.Equals(_nucleotide))
                {
                    if (((Dispensation)obj).Position.Equals(_position))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public void Draw(Graphics g)
        {
            StringFormat stf = new StringFormat();
            // With a point location, Center alignment centers the letter horizontally on the
            // position's X.
            stf.Alignment = StringAlignment.Center;
            g.DrawString(_nucleotide.ToString(), 
                                _font, 
                                new SolidBrush(_backColor), 
                                _position, stf);

            // Size is only set here, so it holds the measurement from the last draw and stays
            // empty before the first one.
            _size = g.MeasureString(_nucleotide.ToString(), _font);
            
            g.DrawString(_nucleotide.ToString(), 
                            _font, 
                            new SolidBrush(_color), 
                            _position, stf);

        }

        #endregion Methods 
        #region Properties (5)

        public int DispensationIndex
        {
            get { return _dispIdx; }
            set { _dispIdx = value; }
        }

        /// <summary>
        /// Gets or sets the nucleotide
        /// </summary>
        public char Nucleotide
        {
            get { return _nucleotide; }
            set { _nucleotide = value; }
        }

        /// <summary>
        /// Gets or sets the position
        /// </summary>
        public System.Drawing.Point Position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// Gets or sets the size
        /// </summary>
        public System.Drawing.SizeF Size
        {
            get { return _size; }
            set { _size = value; }
        }

        #endregion Properties 
    }
#endif
}

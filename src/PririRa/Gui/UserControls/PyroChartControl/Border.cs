using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using PririRa.Gui.UserControls.PyroChartControl;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// A border area can be used as a layer behind the overall PyroChart to show a colored region with 
    /// settable boundaries. Different Border instances can be added to a PyroChart to the layering using
    /// the PyroChart's AddBorder method.
    /// </summary>
    [TypeConverterAttribute(typeof(BorderTypeConverter))]
    public class Border
    {
        /// <summary>
        /// When no parent is set, property changes only store the value and never trigger a
        /// repaint.
        /// </summary>
        private UserControl _parent = null;

        private int _topMargin;
        private int _bottomMargin;
        private int _leftMargin;
        private int _rightMargin;
        private Boolean _visible;

        private bool _fillBorder;
        /// <summary>
        /// Indicates whether the border must be filled with the BorderColor or not.
        /// If true the area is filled with BorderColor, if false the border is only drawn,
        /// using BorderColor, but the area is transparent.
        /// </summary>
        public bool FillBorder
        {
            get
            {
                return _fillBorder;
            }
            set
            {
                _fillBorder = value;
            }
        }

        private Color _borderColor;
        /// <summary>
        /// Determines the color used to draw the border area. Of parameter FillBorder is set to false,
        /// it determines the color of the border but not of the area behind.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                // Every setter except FillBorder refreshes the parent at once, so a change shows
                // without an explicit redraw; FillBorder only takes effect on the next paint.
                _borderColor = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Indicates the margin of the border  (in pixels) from the top of the control in which this border belongs.
        /// </summary>
        public int TopMargin
        {
            get
            {
                return _topMargin;
            }
            set
            {
                _topMargin = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Indicates the margin of the border (in pixels) from the bottom of the control in which this border belongs.
        /// </summary>
        public int BottomMargin
        {
            get
            {
                return _bottomMargin;
            }
            set
            {
                _bottomMargin = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Indicates the margin of the border (in pixels) from the left of the control in which this border belongs.
        /// </summary>
        public int LeftMargin
        {
            get
            {
                return _leftMargin;
            }
            set
            {
                _leftMargin = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Indicates the margin of the border (in pixels) from the right of the control in which this border belongs.
        /// </summary>
        public int RightMargin
        {
            get
            {
                return _rightMargin;
            }
            set
            {
                _rightMargin = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Constructor of the Border class.
        /// </summary>
        public Border() {}

        /// <summary>
        /// Sets the parent of the Border instance. This is the PyroChart user control to which this
        /// Border instance is added using its AddBorder method.
        /// </summary>
        /// <param name="parent">The PyroChart user control to which this border instance is added.
        /// </param>
        public void SetParent(UserControl parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Indicates whether the border region should be drawn or not.
        /// If Visible is false, the region is not shown. If Visible is true,
        /// the region is shown.
        /// </summary>
        public Boolean Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
                if (_parent != null)
                {
                    _parent.Refresh();
                }
            }
        }

        /// <summary>
        /// Method to draw the Border layer.
        /// </summary>
        /// <param name="g">Graphics object to draw the border</param>
        /// <param name="rect">Rectangle in which to draw the border. Its sides are reduced by the margins
        /// defined in this border instance.</param>
        public void Draw(Graphics g, Rectangle rect)
        {
            if (Visible)
            {
                Brush brush = new SolidBrush(BorderColor);

                if (_fillBorder)
                {
                    // The four bands are drawn from the origin using only rect's width and height,
                    // not its position, so they assume rect starts at 0,0. The bottom and right
                    // bands start one pixel further in (Height - BottomMargin + 1), so the last
                    // row or column of each band falls outside rect's height or width.
                    g.FillRectangle(brush, 0, 0, rect.Width, TopMargin);
                    g.FillRectangle(brush, 0, 0, LeftMargin, rect.Height);
                    g.FillRectangle(brush, 0, rect.Height - BottomMargin + 1, rect.Width, BottomMargin);
                    g.FillRectangle(brush, rect.Width - RightMargin + 1, 0, RightMargin, rect.Height);
                }

                // The outline is drawn with the same colour whether or not the bands are filled.
                Pen pen = new Pen(brush);
                g.DrawRectangle(pen, rect);
            }
        }
    }

    /// <summary>
    /// TypeConverter for Border class.
    /// Used for serializing PyroChart objects
    /// </summary>
    internal class BorderTypeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            //always call base type.
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                                    object value, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                // The designer serializes a border as a call to the parameterless constructor; the
                // property values are left to ordinary property serialization.
                System.Reflection.ConstructorInfo ci = typeof(Border).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}

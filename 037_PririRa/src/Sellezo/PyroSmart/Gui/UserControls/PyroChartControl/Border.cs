/*
 * Holds the four margin widths, the colour and the visibility of a chart frame, and draws the
 * frame onto a Graphics. Once SetParent has been called, setting a margin, BorderColor or Visible
 * refreshes that UserControl so the change shows at once. FillBorder changes nothing until the
 * next repaint. BorderTypeConverter lets designer code recreate the object through its
 * parameterless constructor and then set its properties.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

using System.Drawing;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroChartControl
{
    [TypeConverter(typeof(BorderTypeConverter))]
    public class Border
    {
        /// <summary>
        /// Stays null until SetParent is called, and the setters skip the refresh while it is null.
        /// </summary>
        private UserControl _parent = null;

        private int _top_margin = 0;
        private int _bottom_margin = 0;
        private int _left_margin = 0;
        private int _right_margin = 0;
        private bool _border_visible = false;
        private Color _border_color;
        private bool _fillBorder = false;

        public Border()
        {
        }

        public void SetParent(UserControl parent)
        {
            _parent = parent;
        }

        public int TopMargin
        {
            get { return _top_margin; }
            set { _top_margin = value; if (_parent != null) { _parent.Refresh(); } }
        }

        public int BottomMargin
        {
            get { return _bottom_margin; }
            set { _bottom_margin = value; if (_parent != null) { _parent.Refresh(); } }
        }

        public int LeftMargin
        {
            get { return _left_margin; }
            set { _left_margin = value; if (_parent != null) { _parent.Refresh(); } }
        }

        public int RightMargin
        {
            get { return _right_margin; }
            set { _right_margin = value; if (_parent != null) { _parent.Refresh(); } }
        }

        public Color BorderColor
        {
            get { return _border_color; }
            set { _border_color = value; if (_parent != null) { _parent.Refresh(); } }
        }

        public bool Visible
        {
            get { return _border_visible; }
            set { _border_visible = value; if (_parent != null) { _parent.Refresh(); } }
        }

        public bool FillBorder
        {
            get { return _fillBorder; }
            // This setter does not refresh the parent, unlike the other setters.
            set { _fillBorder = value; }
        }

        public void Draw(Graphics g, Rectangle rect)
        {
            if (Visible)
            {
                Brush brush = new SolidBrush(BorderColor);
                if (_fillBorder)
                {
                    // The strips are placed from the Graphics origin and not from rect.Location.
                    // For example, with a width of 200 and RightMargin 10, the right strip starts
                    // at 200 - 10 + 1 = 191 and is 10 wide.
                    g.FillRectangle(brush, 0, 0, rect.Width, TopMargin);
                    g.FillRectangle(brush, 0, 0, LeftMargin, rect.Height);
                    g.FillRectangle(brush, 0, rect.Height - BottomMargin + 1, rect.Width, BottomMargin);
                    g.FillRectangle(brush, rect.Width - RightMargin + 1, 0, RightMargin, rect.Height);
                }

                // The outline uses the same colour as the strips and is drawn whether or not
                // FillBorder is set.
                Pen pen = new Pen(brush);
                g.DrawRectangle(pen, rect);
            }
        }

    } // Class Border

    class BorderTypeConverter : ExpandableObjectConverter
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
                ConstructorInfo ci = typeof(Border).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}

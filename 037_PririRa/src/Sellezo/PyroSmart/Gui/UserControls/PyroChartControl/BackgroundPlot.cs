using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Class <c>BackgroundPlot</c> is the base class of any background plot,
    /// i.e., plots that are rendered independent of any x or y axes, and beneath any
    /// x or y axes.
    /// </summary>
    [TypeConverter(typeof(BackgroundPlotTypeConverter))]
    public class BackgroundPlot : IDrawable
    {
        #region Private Members
        
        bool _transparent = false;

        /// <summary>
        /// Determines the fill <c>Color</c> of the background plot.
        /// </summary>
        Color _color = Color.Transparent;

        List<StretchF> _stretches = new List<StretchF>();

        /// <summary>
        /// Determines the <c>HatchStyle</c> to be used if <c>Transparent</c>
        /// is <c>True</c>.
        /// </summary>
        HatchStyle _hatchStyle = HatchStyle.Percent50;
        
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <c>BackgroundPlot</c> class.
        /// </summary>
        public BackgroundPlot()
        {
        }
        #endregion

        #region Draw Method

        /// <summary>
        /// Draws a <c>Stretch</c> in the chart.
        /// </summary>
        public virtual void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            // Fills each stretch across the full y range of the y axis. The clip is inflated by
            // one pixel so the edges of the fill are not cut off.
            if (this._stretches != null)
            {
                // A small rectangle outside the bounds to clip
                Rectangle clip_rect = new Rectangle(
                    x_axis._begin,
                    y_axis._end,
                    x_axis._end - x_axis._begin,
                    y_axis._begin - y_axis._end
                    );
                clip_rect.Inflate(1, 1);

                // Save old g.Clip
                Region oldClip = g.Clip;

                g.Clip = new Region(clip_rect);

                // The fill brush
                using (Brush brush = CreateBrush())
                {
                    foreach (StretchF stretch in this._stretches)
                    {
                        // Stretches of zero or negative length are skipped.
                        if (stretch.Length > 0)
                        {
                            int x1 = x_axis.WorldToPixel(stretch.Start); // Start of stretch in the x-axis
                            int x2 = x_axis.WorldToPixel(stretch.End);  // End of stretch in the x-axis

                            int y1 = y_axis.WorldToPixel(y_axis.MaxValue); // Upper level in the y-axis
                            int y2 = y_axis.WorldToPixel(y_axis.MinValue); // Lower level in the y-axis
                            // Only stretches that overlap the clip horizontally are drawn, and
                            // they are clamped to it.
                            if (x1 < clip_rect.Right && x2 > clip_rect.Left)
                            {
                                x1 = (x1 < clip_rect.Left) ? clip_rect.Left : x1;
                                x2 = (x2 > clip_rect.Right) ? clip_rect.Right : x2;

                                g.FillRectangle(brush, x1, y1, x2 - x1, y2 - y1);
                            }
                        }
                    }
                } // using brush

                // Reset g.Clip
                g.Clip = oldClip;

            } // if plot has a list of stretches
        }

        private Brush CreateBrush()
        {
            Brush brush;
            // In transparent mode the hatch draws Color over a transparent background, so the
            // plots beneath stay visible.
            if (_transparent)
            {
                brush = new HatchBrush(_hatchStyle, _color, Color.Transparent);
            }
            else
            {
                brush = new SolidBrush(_color);
            }
            return brush;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the fill <c>Color</c> of the background plot.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Gets or sets the <c>HatchStyle</c> to be used if the property
        /// <c>Transparent</c> is set to <c>True</c>.
        /// </summary>
        public HatchStyle HatchStyle
        {
            get { return _hatchStyle; }
            set { _hatchStyle = value; }
        }

        /// <summary>
        /// Gets or sets if the background plot is transperant.
        /// If <c>True</c> the background plot is transparent, and the <c>HatchStyle</c> is used.
        /// If <c>False</c> the background plot will be filled with the Color in property <c>Color</c>.
        /// </summary>
        public bool Transparent
        {
            get { return _transparent; }
            set { _transparent = value; }
        }        

        /// <summary>
        /// Gets the list of start and lengths of the <c>Stretch</c>:es.
        /// </summary>
        [Browsable(false)]
        public List<StretchF> Stretches
        {
            get { return _stretches; }
        }

        #endregion
    }

    /// <summary>
    /// Lets the designer serialize the background plot as a call to the parameterless constructor.
    /// </summary>
    class BackgroundPlotTypeConverter : ExpandableObjectConverter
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
                ConstructorInfo ci = typeof(BackgroundPlot).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}

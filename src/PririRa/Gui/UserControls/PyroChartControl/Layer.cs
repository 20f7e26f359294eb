/*
 * Two plot layers drawn against a pair of axes by converting world coordinates to pixels.
 * BackgroundPlot fills vertical bands, one per stretch in Stretches, over the full visible height
 * of the y axis, clipped to the axis area and optionally hatched. PolygonPlot fills a single
 * polygon built from world points. Each type has a type converter that tells designer
 * serialization to rebuild it through its parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PririRa.Gui;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;


namespace PririRa.Gui.UserControls.PyroChartControl
{
	[TypeConverter(typeof(BackgroundPlotTypeConverter))]
	public class BackgroundPlot : IDrawable
	{
		/// <summary>
		/// When true, bands are filled with a hatch of the colour over a transparent background
		/// instead of a solid fill.
		/// </summary>
		private Boolean m_transparent;
		private Color m_color;
		/// <summary>
		/// Band x-ranges in world units; the list itself cannot be replaced and is edited through
		/// Stretches.
		/// </summary>
		private List<StretchF> m_axParts; 
		private System.Drawing.Drawing2D.HatchStyle m_hatchStyle;

        public BackgroundPlot()
        {
            m_color = Color.Transparent;
            m_axParts = new List<StretchF>();
            m_hatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
        }

		public virtual void Draw(System.Drawing.Graphics g, Axis x_axis, Axis y_axis)
		{
			if (m_axParts != null)
			{
				// calc the clipping rectangle
				Rectangle clipRect = new Rectangle(x_axis._begin, y_axis._end, x_axis._end - x_axis._begin, y_axis._begin - y_axis._end);
				clipRect.Inflate(1, 1);
				// save the old one
				Region restoreRegion = g.Clip;
				g.Clip = new Region(clipRect);

				using (Brush brush = this.CreateBrush())
				{
					foreach (StretchF sFrame in m_axParts)
					{
						// Bands of zero or negative length are skipped.
						if (sFrame.Length > 0.0f)
						{
							int sPixel = x_axis.WorldToPixel(sFrame.Start);
							int ePixel = x_axis.WorldToPixel(sFrame.End);

							// MaxValue maps to the top pixel and MinValue to the bottom, so each
							// band spans the whole visible y range.
							int minHeightPixel = y_axis.WorldToPixel(y_axis.MaxValue);
							int maxHeightPixel = y_axis.WorldToPixel(y_axis.MinValue);

							// Bands only partly inside are clamped, e.g. clip 50..300 and band
							// pixels 20..80 draw from 50 to 80; bands fully outside are skipped.
							if (sPixel < clipRect.Right && ePixel > clipRect.Left)
							{
								sPixel = sPixel < clipRect.Left ? clipRect.Left : sPixel;
								ePixel = ePixel > clipRect.Right ? clipRect.Right : ePixel;
								g.FillRectangle(brush, sPixel, minHeightPixel, ePixel - sPixel, maxHeightPixel - minHeightPixel);
							}
						}
					}
				}

				// restore the old one.
				g.Clip = restoreRegion;
			}
		}

		/// <summary>
		/// Returns a new brush that the caller must dispose, as Draw does with using.
		/// </summary>
		private Brush CreateBrush()
		{
			Brush brush;

			if (m_transparent)
				brush = new System.Drawing.Drawing2D.HatchBrush(this.m_hatchStyle, this.m_color, Color.Transparent);
			else
				brush = new System.Drawing.SolidBrush(this.m_color);

			return brush;
		}


		public Color Color
		{
			get { return m_color; }
			set { m_color = value; }
		}

		public System.Drawing.Drawing2D.HatchStyle HatchStyle
		{
			get { return m_hatchStyle; }
			set { m_hatchStyle = value; }
		}

		public Boolean Transparent
		{
			get { return m_transparent; }
			set { m_transparent = value; }
		}

		[Browsable(false)]
		public List<StretchF> Stretches
		{
			get { return m_axParts; }
		}

	}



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
				System.Reflection.ConstructorInfo ci = typeof(BackgroundPlot).GetConstructor(new Type[] { }); // no-param constructor
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destType);
		}
	}







	[TypeConverter(typeof(PolygonPlotTypeConverter))]
	public class PolygonPlot : BasePlot, IDrawable
	{
		private List<PointF> m_polygon;
		private Color m_color;


		public PolygonPlot()
		{
			
			m_polygon = new List<PointF>();
			m_color = Color.Black;
		}

		public void Draw(System.Drawing.Graphics g, Axis x_axis, Axis y_axis)
		{
			// calc the clipping rectangle
			Rectangle clipRect = new Rectangle(x_axis._begin, y_axis._end, x_axis._end - x_axis._begin, y_axis._begin - y_axis._end);

			// Drawing is skipped when the y axis pixel span is negative.
			if (clipRect.Height >= 0)
			{
				Brush brush = new System.Drawing.SolidBrush(m_color);
				Pen p = new Pen(brush, 1);

				System.Drawing.Point[] points = new System.Drawing.Point[m_polygon.Count];
				int index = 0;

				foreach (PointF point in m_polygon)
				{
					// Each world point is converted to integer pixels on the respective axis
					// before filling.
					points[index] = new System.Drawing.Point(x_axis.WorldToPixel(point.X), y_axis.WorldToPixel(point.Y));
					index++;
				}

				g.FillPolygon(brush, points);
			}
		}

		public Color Color
		{
			get { return m_color; }
			set { m_color = value; }
		}

		[Browsable(false)]
		public List<PointF> Polygon
		{
			get { return m_polygon; }
			set { m_polygon = value; }
		}
	}





	/// <summary>
	/// Same pattern as the other converters: designer code recreates the plot with the
	/// parameterless constructor and then sets its properties.
	/// </summary>
	class PolygonPlotTypeConverter : ExpandableObjectConverter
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
				System.Reflection.ConstructorInfo ci = typeof(PolygonPlot).GetConstructor(new Type[] { }); // no-param constructor
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destType);
		}
	}


}

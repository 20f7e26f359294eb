/*
 * Draws a horizontal chart axis whose ticks sit at the world positions in DispMoments, with one
 * reagent character per tick and a running count label every DispensationCountInterval counted
 * reagents. Setting DispMoments resets the world range to run from 0 to the last moment. Each Draw
 * call rebuilds the list of drawn Dispensation objects, and GetSelectables reads that list, so
 * selection only reflects the most recent Draw. GetAxis hands out deep copies with a new visible
 * range, and the type converter makes designer code recreate the axis through its parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using PririRa.Utils;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using PririRa.Gui;


namespace PririRa.Gui.UserControls.PyroChartControl
{
	[Serializable]
	[TypeConverter(typeof(DispensationAxisTypeConverter))]
	public class DispensationAxis : Axis, ISelectableProvider
	{
		/// <summary>
		/// Per-index flags read during Draw: a true entry makes that index draw as a
		/// SelectableDispensation, and indices past the array's end are not looked up.
		/// </summary>
		protected bool[] _selectableDispensations;

		
		
		/// <summary>
		/// GetSelectables returns an empty list unless this is true and the flag array is set.
		/// </summary>
		protected bool _enableSelectableDispensations;



		/// <summary>
		/// Dispensations created by the last Draw, holding only those whose tick was visible and
		/// that had a reagent character; the list is cleared at the start of each Draw.
		/// </summary>
		protected List<Dispensation> _dispensations;


		/// <summary>
		/// Colour overrides keyed by dispensation index; Draw falls back to AxisColor for indices
		/// without an entry.
		/// </summary>
		protected Dictionary<int, Color> _dispensationColors;


		/// <summary>
		/// Font overrides keyed by dispensation index; Draw falls back to AxisFont for indices
		/// without an entry.
		/// </summary>
		private Dictionary<int, Font> _dispensationFonts;



		/// <summary>
		/// Draw takes a modulo by this value, so it must not be zero; the default of 5 labels every
		/// fifth counted reagent.
		/// </summary>
		protected int _dispensationCountInterval;




		/// <summary>
		/// Pixel gap between the reagent row and the number row, also added to the reserved axis
		/// height.
		/// </summary>
		protected int _lineSpacing;
		
		
		/// <summary>
		/// Decides whether GetAxisRectangle reserves two text rows or one.
		/// </summary>
		protected bool _showDispensationNumber;




		/// <summary>
		/// World x position of each dispensation in order; the last entry becomes WorldMax.
		/// </summary>
		protected List<float> m_dispMoments;

		/// <summary>
		/// Reagent character per dispensation index, parallel to the moments; 'E' and 'S' entries
		/// are not counted in the numbering.
		/// </summary>
		protected List<char> m_reagents;


		public DispensationAxis() : base()
		{
			_dispensations = new List<Dispensation>();
			_dispensationColors = new Dictionary<int, Color>();
			_dispensationFonts = new Dictionary<int, Font>();
			_dispensationCountInterval = 5;
			_lineSpacing = 2;
			_showDispensationNumber = true;

			Orientation = AxisType.bottom;
			
			BeginMargin = 0;
			EndMargin = 0;
		}

        /// <summary>
        /// Returns a deep copy limited to start..end, leaving this axis's own range unchanged.
        /// </summary>
        public override Axis GetAxis(float start, float end)
		{
			DispensationAxis clone = (DispensationAxis)this.Clone();
			clone.MinValue = start;
			clone.MaxValue = end;
   			return clone;
		}


		[Browsable(false)]
		public bool[] SelectableDispensations
		{
			get { return _selectableDispensations; }
			set { _selectableDispensations = value; }
		}

		public bool EnableSelectableDispensations
		{
			get { return _enableSelectableDispensations; }
			set { _enableSelectableDispensations = value; }
		}

		[Browsable(true)]
		public bool ShowDispensationNumber
		{
			get { return _showDispensationNumber; }
			set { _showDispensationNumber = value; }
		}


		[Browsable(false)]
		public List<float> DispMoments
		{
			get { return m_dispMoments; }
			// Replacing the moments recalculates the world range; setting Reagents does not.
			set
			{
				m_dispMoments = value;
				CalculateWorldMinMax();
			}
		}

		[Browsable(false)]
		public List<char> Reagents
		{
			get { return m_reagents; }
			set { m_reagents = value; }
		}

		[Browsable(false)]
		public int DispensationCountInterval
		{
			get { return _dispensationCountInterval; }
			set { _dispensationCountInterval = value; }
		}


		/// <summary>
		/// Height comes from measuring "MMM" in AxisFont: with a text height of 13 and spacing 2,
		/// numbers on give ceil(13*2+2) = 28 pixels, off gives 13. Left or right orientation, or an
		/// empty rect, yields an empty rectangle.
		/// </summary>
		public override Rectangle GetAxisRectangle(Graphics g, Rectangle rect)
		{
			if (rect.Width > 0 && rect.Height > 0)
			{
				Point point = GetStartPoint(rect);
				
				GetEndPoint(rect);

				int height = 0;

				if (this._showDispensationNumber)
				{
					// calculate axis height needed for displaying dispensation numbers
					SizeF size = g.MeasureString("MMM", this.AxisFont);
					height = (int)Math.Ceiling((double)(size.Height * 2 + _lineSpacing));
				}
				else
				{
					height = (int)Math.Ceiling((double)g.MeasureString("MMM", this.AxisFont).Height);
				}

				if (this.Orientation == AxisType.bottom)
					return new Rectangle(point.X, point.Y, rect.Width, height);
				else if (this.Orientation == AxisType.top)
					return new Rectangle(point.X, point.Y - height, rect.Width, height);
			}

			return new Rectangle();
		}


		/// <summary>
		/// Adds or replaces the colour for an index; it applies from the next Draw.
		/// </summary>
		public void SetDispensationColor(Color color,int dispIdx)
		{
			if (_dispensationColors != null)
			{
				if (_dispensationColors.ContainsKey(dispIdx))
					_dispensationColors[dispIdx] = color;
				else
					_dispensationColors.Add(dispIdx, color);
			}
		}


		public void SetDispensationFont(Font font, int dispIdx)
		{
			if (_dispensationFonts != null)
			{
				if (_dispensationFonts.ContainsKey(dispIdx))
					_dispensationFonts[dispIdx] = font;
				else
					_dispensationFonts.Add(dispIdx, font);
			}
		}

		/// <summary>
		/// Returns a stretch starting at the index's moment whose length is the gap between the
		/// first two moments, e.g. moments 0, 10, 20 and index 2 give start 20, length 10; null
		/// when there are fewer than two moments or the index is past the end.
		/// </summary>
		public StretchF GetStartCoordinate(int index)
		{
			StretchF startCoord = null;
			
			if (m_dispMoments != null && m_dispMoments.Count > 1 && m_dispMoments.Count > index)
			{
				startCoord = new StretchF(m_dispMoments[index], m_dispMoments[1] - m_dispMoments[0]);
			}

			return startCoord;
		}


		public override void Draw(Graphics g)
		{
			// Nothing is drawn, and the previous dispensation list is kept, when the end point
			// lies left of the begin point.
			if (_begin_point.X <= _end_point.X)
			{
				_dispensations.Clear();

				//measure text height
				float fontHeight = g.MeasureString("0", this.AxisFont).Height;
				Pen arrowPen = new Pen(this.AxisColor, 1);

                var string_format = new StringFormat();
                string_format.Alignment = StringAlignment.Center;

				//draw axis line
				g.DrawLine(arrowPen, _begin_point, _end_point);

				if (m_dispMoments != null)
				{
					if (this.Orientation == AxisType.bottom || this.Orientation == AxisType.top)
					{
						SolidBrush sb = new SolidBrush(this.FontColor);
						
						bool isSelectable = false;


						// Tick length in pixels: ticks run 5 pixels toward smaller Y on a bottom
						// axis and toward larger Y on a top axis.
						int multiplier = 5;

						if (this.Orientation == AxisType.bottom)
							multiplier = 5;
						else
							multiplier = -5;
						
						
						// Number row sits one text height plus the spacing below the axis line.
						float textYCoord = _begin_point.Y + fontHeight + _lineSpacing;

						int dispIndex = 0;
						int reagentCounter = 0;

						foreach (float dispMoment in m_dispMoments)
						{
							float dispMomentInWorld = dispMoment;

							int pixel = WorldToPixel(dispMomentInWorld);

							//draw dispensation line
							if (pixel >= _begin_point.X && pixel <= _end_point.X)
							{
								g.DrawLine(arrowPen, pixel, _begin_point.Y - multiplier, pixel, _begin_point.Y);


								//draw dispensation
								if (m_reagents != null && dispIndex < m_reagents.Count)
								{
									//get color
									Color dispensationColor;

									if (_dispensationColors != null && _dispensationColors.ContainsKey(dispIndex))
										dispensationColor = _dispensationColors[dispIndex];
									else
										dispensationColor = this.AxisColor;

									// get font
									Font dispensationFont;
									if (_dispensationFonts != null && _dispensationFonts.ContainsKey(dispIndex))
										dispensationFont = _dispensationFonts[dispIndex];
									else
										dispensationFont = this.AxisFont;

									//get selectable state
									if (_selectableDispensations != null && dispIndex < _selectableDispensations.Length)
										isSelectable = _selectableDispensations[dispIndex];


									Dispensation dispensation;
									if (isSelectable)
									{
										// create and draw dispensation character 
										dispensation = new SelectableDispensation(m_reagents[dispIndex], dispIndex, new Point(pixel, _begin_point.Y), dispensationColor, dispensationFont);
									}
									else
									{
										dispensation = new Dispensation(m_reagents[dispIndex], dispIndex, new Point(pixel, _begin_point.Y), dispensationColor, dispensationFont);
									}


									//draw into graphics
									dispensation.Draw(g);

									//add to dispensation list
									_dispensations.Add(dispensation);
								}


								// Labels show the counted reagent number, so with reagents "TACGT"
								// and interval 5 the label "5" appears under the fifth tick.
								if ((reagentCounter + 1) % _dispensationCountInterval == 0)
								{
									g.DrawString(((reagentCounter + 1).ToString()), this.AxisFont, sb, pixel, textYCoord, string_format);
								}
							}

							// if the reagent is no E or S increase counter
							if (m_reagents != null && dispIndex < m_reagents.Count
							    && m_reagents[dispIndex] != 'E'
							    && m_reagents[dispIndex] != 'S')
								reagentCounter++;

							dispIndex++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Lower bound is fixed at 0 rather than the first moment; an empty or null list leaves the
		/// range untouched.
		/// </summary>
		private void CalculateWorldMinMax()
		{
			if (m_dispMoments != null && m_dispMoments.Count > 0)
			{
				WorldMin = 0.0f;
				WorldMax = (float)m_dispMoments[m_dispMoments.Count - 1];
			}
		}


		public List<ISelectable> GetSelectables()
		{
			List<ISelectable> selectables = new List<ISelectable>();

			if (_dispensations != null && _selectableDispensations != null && _enableSelectableDispensations)
			{
				// Only dispensations drawn as SelectableDispensation by the last Draw are
				// returned.
				for (int i = 0; i < _dispensations.Count; i++)
				{
					Dispensation dispensation = _dispensations[i];
					SelectableDispensation selDispensation = dispensation as SelectableDispensation;
					if (selDispensation != null)
						selectables.Add(selDispensation);
				}
			}
			return selectables;
		}

		public override object Clone()
		{
			return ObjectCloner<DispensationAxis>.CreateDeepCopy(this);
		}
	}


	/// <summary>
	/// The InstanceDescriptor names the parameterless constructor with no arguments and is marked
	/// incomplete, so the designer serializer writes a plain constructor call and then sets
	/// properties separately.
	/// </summary>
	class DispensationAxisTypeConverter : ExpandableObjectConverter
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
				System.Reflection.ConstructorInfo ci = typeof(DispensationAxis).GetConstructor(new Type[] { }); // no-param constructor
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destType);
		}
	}
}

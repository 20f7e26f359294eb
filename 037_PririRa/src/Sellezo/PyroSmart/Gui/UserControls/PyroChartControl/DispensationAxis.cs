/*
 * Draws a bottom or top axis that marks each dispensation moment with a tick, draws the reagent
 * letter for that moment, and writes a running number under every Nth counted dispensation.
 * Setting DispMoments resets the world range to run from 0 to the last moment. Reagents, per-index
 * colours, per-index fonts and selectable flags are all looked up by position in that moment list.
 * Each Draw rebuilds the _dispensations list, and GetSelectables reads from it, so selectables
 * exist only after a draw.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroChartControl
{
    [Serializable]
    [TypeConverter(typeof(DispensationAxisTypeConverter))]
    public class DispensationAxis : Axis, ISelectableProvider
    {
        /// <summary>
        /// Indexed by moment position. A true entry makes Draw create a SelectableDispensation, and
        /// positions past the array's end are not selectable.
        /// </summary>
        protected bool[] _selectableDispensations;
        protected bool _enableSelectableDispensations = false;

        protected List<Dispensation> _dispensations = new List<Dispensation>();
        protected List<float> m_dispMoments;
        protected List<char> m_reagents;
        /// <summary>
        /// Keyed by moment position, not by reagent letter. Positions without an entry fall back to
        /// AxisColor or AxisFont in Draw.
        /// </summary>
        protected Dictionary<int, Color> _dispensationColors = new Dictionary<int, Color>();
        Dictionary<int, Font> _dispensationFonts = new Dictionary<int, Font>();
        /// <summary>
        /// Draw takes the counter modulo this value, so it must not be zero. With 5, the labels 5,
        /// 10, 15 and so on are written.
        /// </summary>
        protected int _dispensationCountInterval = 5;
        /// <summary>
        /// Pixels added between the character row and the number row, both in the height
        /// calculation and in Draw.
        /// </summary>
        protected int _lineSpacing = 2;
        protected bool _showDispensationNumber = true;

        public DispensationAxis()
        {
            Orientation = AxisType.bottom;
            BeginMargin = 0;
            EndMargin = 0;
        }

        /// <summary>
        /// Works on a clone, so this axis keeps its own MinValue and MaxValue.
        /// </summary>
        public override Axis GetAxis(float start, float end)
        {
            DispensationAxis a = this.Clone() as DispensationAxis;
            a.MinValue = start;
            a.MaxValue = end;
            return a;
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
            set
            {
                m_dispMoments = value;
                // The world range is only recomputed on assignment, so adding items to the same
                // list later leaves WorldMax unchanged.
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
        /// Reserves one text line, or two lines plus _lineSpacing when numbers are shown. For
        /// example, a font height of 13.6 gives ceil(13.6 * 2 + 2) = 30 pixels, or 14 without
        /// numbers. Left and right orientations, and a rect with no area, get an empty rectangle.
        /// </summary>
        public override Rectangle GetAxisRectangle(Graphics g, Rectangle rect)
        {
            if (rect.Width > 0 && rect.Height > 0)
            {
                Point start = GetStartPoint(rect);
                Point end = GetEndPoint(rect);

                int height;        // For the dispensations and tick characters

                if (_showDispensationNumber)
                {
                    SizeF str = g.MeasureString("1", this.AxisFont);
                    height = (int)Math.Ceiling(str.Height * 2 + _lineSpacing);
                }
                else
                {
                    height = (int)Math.Ceiling(g.MeasureString("1", this.AxisFont).Height);
                }

                int w = rect.Width;

                switch (Orientation)
                {
                    case AxisType.bottom:
                        return new Rectangle(start.X, start.Y, w, height);
                    case AxisType.top:
                        return new Rectangle(start.X, start.Y - height, w, height);
                }
            }

            return new Rectangle();
        }

        /// <summary>
        /// Overwrites an existing entry for the same index rather than adding a duplicate.
        /// </summary>
        public void SetDispensationColor(Color color, int dispIdx)
        {
            if (_dispensationColors != null)
            {
                if (_dispensationColors.ContainsKey(dispIdx))
                {
                    _dispensationColors[dispIdx] = color;
                }
                else
                {
                    _dispensationColors.Add(dispIdx, color);
                }
            }
        }

        public void SetDispensationFont(Font font, int dispIdx)
        {
            if (_dispensationFonts != null)
            {
                if (_dispensationFonts.ContainsKey(dispIdx))
                {
                    _dispensationFonts[dispIdx] = font;
                }
                else
                {
                    _dispensationFonts.Add(dispIdx, font);
                }
            }
        }

        /// <summary>
        /// The start is the moment at index, and the length is the gap between the first two
        /// moments. For example, moments 0, 2, 4 with index 1 give start 2 and length 2. The method
        /// returns null when there are fewer than two moments or index is past the end.
        /// </summary>
        public StretchF GetStartCoordinate(int index)
        {
            StretchF stretch = null;
            if (this.m_dispMoments != null && m_dispMoments.Count > 1 &&  this.m_dispMoments.Count > index)
            {
                stretch = new StretchF(this.m_dispMoments[index], this.m_dispMoments[1] - this.m_dispMoments[0]);
            }
            return stretch;
        }

        public override void Draw(Graphics g)
        {
            // When the begin point lies right of the end point, nothing is drawn and
            // _dispensations keeps what the previous draw left.
            if (_begin_point.X <= _end_point.X)
            {
                // Cleared first so GetSelectables reflects only the marks drawn in this call.
                _dispensations.Clear();

                float charHeight = g.MeasureString("X", this.AxisFont).Height;
                Pen pen = new Pen(this.AxisColor, 1);
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;

                g.DrawLine(pen, this._begin_point, this._end_point);

                if (this.m_dispMoments != null)
                {
                    if (Orientation == AxisType.bottom || Orientation == AxisType.top)
                    {
                        SolidBrush brush = new SolidBrush(this.FontColor);

                        bool selectable = false;

                        // For the bottom orientation the tick spans the 5 pixels above the axis
                        // line, and for the top orientation the 5 pixels below it.
                        int dispensationHeight = 5;
                        switch (Orientation)
                        {
                            case AxisType.bottom:
                                dispensationHeight = 5;
                                break;
                            case AxisType.top:
                                dispensationHeight = -5;
                                break;
                            default:
                                break;
                        }

                        // The number row sits one character height plus _lineSpacing below the
                        // axis line, for both orientations.
                        float yDispensation = _begin_point.Y + charHeight + _lineSpacing;
           
                        int reagentIdx = 0;

                        int dispensationCounter = 0;
                        foreach (float dispMoment in m_dispMoments)
                        {
                            float x = (float)dispMoment;

                            Point end = new Point(WorldToPixel(x), _begin_point.Y);

                            // Moments outside the pixel range are neither drawn nor recorded, but
                            // they still advance reagentIdx and the counter further down, so
                            // numbering stays consistent when scrolled.
                            if (end.X >= _begin_point.X && end.X <= _end_point.X)
                            {
                                g.DrawLine(pen, end.X, _begin_point.Y - dispensationHeight, end.X, _begin_point.Y);

                                // A letter and a Dispensation object exist only for positions that
                                // have a reagent. A position without one gets just a tick and
                                // possibly a number.
                                if (m_reagents != null && reagentIdx < m_reagents.Count)
                                {
                                    Color color;
                                    if (_dispensationColors != null && _dispensationColors.ContainsKey(reagentIdx))
                                    {
                                        color = _dispensationColors[reagentIdx];
                                    }
                                    else
                                    {
                                        color = AxisColor;
                                    }
                                    
                                    Font font;
                                    if (_dispensationFonts != null && _dispensationFonts.ContainsKey(reagentIdx))
                                    {
                                        font = _dispensationFonts[reagentIdx];
                                    }
                                    else
                                    {
                                        font = AxisFont;
                                    }
                                    selectable = false;
                                    if (_selectableDispensations != null && reagentIdx < _selectableDispensations.Length)
                                    {
                                        selectable = _selectableDispensations[reagentIdx];
                                    }

                                    Dispensation dispensation;
                                    if (selectable)
                                    {
                                        dispensation = new SelectableDispensation(
                                            m_reagents[reagentIdx],
                                            reagentIdx,
                                            new Point(end.X, _begin_point.Y),
                                            color,
                                            font);
                                    }
                                    else
                                    {
                                        dispensation = new Dispensation(
                                            m_reagents[reagentIdx],
                                            reagentIdx,
                                            new Point(end.X, _begin_point.Y),
                                            color,
                                            font
                                            );
                                    }
                                    dispensation.Draw(g);

                                    _dispensations.Add(dispensation);
                                }

                                // The label shows the count including this moment. With interval
                                // 5, a counter of 4 writes "5".
                                if ((dispensationCounter + 1) % _dispensationCountInterval == 0 )
                                {
                                    g.DrawString((dispensationCounter+1).ToString(), AxisFont, brush, end.X, yDispensation, stringFormat);
                                }
                            }

                            // Only count non e/s dispensations
                            if (m_reagents == null || reagentIdx >= m_reagents.Count ||
                                (m_reagents[reagentIdx] != 'E' && m_reagents[reagentIdx] != 'S'))
                            {
                                // Moments with reagent E or S do not advance the number, while
                                // moments without a reagent do. For reagents A, E, S, C, the A is
                                // counted 1 and the C is counted 2.
                                dispensationCounter++;
                            }
                            // Advances for every moment so that colour, font, flag and reagent
                            // lookups stay aligned with the moment list.
                            reagentIdx++;
                        }
                    }
                }
            }
        }

        private void CalculateWorldMinMax()
        {
            if (this.m_dispMoments != null && this.m_dispMoments.Count > 0)
            {
                this.WorldMin = 0;
                // Uses the last element as the maximum, not the largest one, and the minimum is
                // fixed at 0.
                this.WorldMax = this.m_dispMoments[this.m_dispMoments.Count - 1];
            }
        }

        #region ISelectableProvider Members

        public List<ISelectable> GetSelectables()
        {
            List<ISelectable> selectables = new List<ISelectable>();
            // Returns an empty list unless selection is enabled and a flag array is set. Only
            // entries that Draw created as SelectableDispensation are returned.
            if (_dispensations != null && _selectableDispensations != null && _enableSelectableDispensations)
            {
                for (int i = 0; i < _dispensations.Count; i++)
                {
                    ISelectable selectable = _dispensations[i] as SelectableDispensation;

                    if (selectable != null)
                    {
                        selectables.Add(selectable);
                    }
                }
            }

            return selectables;
        }
        #endregion

        public override object Clone()
        {
            // GetAxis casts this result with 'as' and then sets its range, so it must return a
            // DispensationAxis.
            return ObjectCloner<DispensationAxis>.CreateDeepCopy(this);
        }

    } // Class DispensationAxis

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
                // Designer code is written as a call to the parameterless constructor, with
                // properties serialised separately since the descriptor is marked incomplete.
                ConstructorInfo ci = typeof(DispensationAxis).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}

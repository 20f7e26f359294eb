/*
 * Shows one bar per dispensation of a theoretical histogram and lets the user edit a
 * per-dispensation non-specific signal over it. SetIntensities feeds bar positions, reagent
 * letters and low/high heights into the x axis and the range histogram plot.
 * SetNonSpecificSignalSubstraction, or a finished edit, rebuilds the subtraction and addition bar
 * plots and raises NonSpecificSignalSubstractionChanged. While drawing, AddPlotsAndAdjustAxises
 * fits the axes to the bar data and the margins, then adds the plots to the plot surface. Clicking
 * a bar, while modification is enabled and the control is not locked, opens a numeric box whose
 * value is stored when focus leaves it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.PyroPlot
{
    /// <summary>
    /// The plot control that shows a theoretical histogram, one bar (or range of bar heights) per
    /// dispensation; base of the AQ, GT and SQA histogram controls.
    /// </summary>
    public class HistogramControl : PyroPlotControl
    {
        /// <summary>
        /// Raised with the whole array after it is replaced or after one entry changes.
        /// </summary>
        public event SignalSubstractionDelegate NonSpecificSignalSubstractionChanged;

        protected RangeHistogramPlot _rangeHistogramPlot = new RangeHistogramPlot();
        /// <summary>Bars of the non-specific signal subtracted from (or added to) each dispensation.</summary>
        protected HistogramPlot _nonSpecificSignalSubstactionPlot = new HistogramPlot();
        /// <summary>
        /// Bars for negative entries, drawn with their magnitude; it takes the same colour as the
        /// subtraction plot.
        /// </summary>
        protected HistogramPlot _nonSpecificSignalAdditionPlot = new HistogramPlot();
        /// <summary>
        /// Indexed by dispensation; it may be shorter or longer than the bar list, and only the
        /// common part is plotted.
        /// </summary>
        protected float[] _nonSpecificSignalSubstraction;
        /// <summary>The caret: a triangle under the marked dispensation (none while its x is -1).</summary>
        protected TrianglePlot _CaretPosition = new TrianglePlot();
        /// <summary>The histogram's data as last set: bar positions and (low, high) heights.</summary>
        protected List<float> _timeStamps;
        protected List<ValuePair<float, float>> _intensityPairs;
        protected List<float> _minMaxIntensities;
        protected bool _enableModifyHistogram;
        /// <summary>The bar being edited, and the box its new height is typed in.</summary>
        protected HistogramModifierArea _activeHistogramModifierArea;
        /// <summary>
        /// Hidden child box that is moved over the clicked bar while an edit is open; its Visible
        /// flag marks an open edit.
        /// </summary>
        protected NumericUpDown tbEditPeakHeight;

        public HistogramControl()
        {
            // Two decimals and a range from the default minimum of 0 up to 100000; leaving the box
            // commits the edit.
            tbEditPeakHeight = new NumericUpDown();
            tbEditPeakHeight.Visible = false;
            tbEditPeakHeight.Width = 60;
            tbEditPeakHeight.DecimalPlaces = 2;
            tbEditPeakHeight.Maximum = 100000;
            tbEditPeakHeight.Leave += new EventHandler(tbEditPeakHeight_Leave);
            Controls.Add(tbEditPeakHeight);
            // The off-screen buffer is rebuilt to the client area on every resize.
            Resize += new EventHandler(HistogramControl_Resize);
        }

        private void HistogramControl_Resize(object sender, EventArgs e)
        {
            if (_double_buffer != null)
            {
                // The old buffer is disposed before a new one of the current client size replaces
                // it, and Refresh then redraws into it.
                _double_buffer.Dispose();
            }
            _double_buffer = new PririRa.Gui.Utils.DBGraphics(ClientRectangle.Width, ClientRectangle.Height);
            Refresh();
        }

        private void tbEditPeakHeight_Leave(object sender, EventArgs e)
        {
            // Leave can also come after a commit has already hidden the box; the visibility check
            // keeps that from committing a second time.
            if (tbEditPeakHeight.Visible)
                HandleLeaveEditPeakHeight();
        }

        public RangeHistogramPlot Histogram
        {
            get { return _rangeHistogramPlot; }
            set { _rangeHistogramPlot = value; }
        }

        /// <summary>Whether the user may change the histogram (peak heights, signal subtraction).</summary>
        public bool EnableModifyHistogram
        {
            get { return _enableModifyHistogram; }
            set { _enableModifyHistogram = value; }
        }

        /// <summary>Colour of the non-specific signal bars.</summary>
        public Color NonSpecificSignalColor
        {
            get { return _nonSpecificSignalSubstactionPlot.Color; }
            set { _nonSpecificSignalSubstactionPlot.Color = value; _nonSpecificSignalAdditionPlot.Color = value; }
        }

        /// <summary>Whether the caret (the marked dispensation) is drawn.</summary>
        public bool ShowCaret { get; set; } = true;

        /// <summary>
        /// One bar per dispensation: xValues are the bar positions, dispensationOrder gives the
        /// reagent under each bar and intensities the low and high height of each bar.
        /// </summary>
        public void SetIntensities(double[] xValues, string dispensationOrder, List<ValuePair<float, float>> intensities)
        {
            // The zoom stack is cleaned before the new data replaces the old.
            CleanZoomStack();
            List<float> timeStamps = new List<float>();
            foreach (double x in xValues)
                timeStamps.Add((float)x);
            // The x axis and _timeStamps share this one list object.
            XAxis.DispMoments = timeStamps;
            // One reagent letter per character, so "ACGT" labels the first four bars A, C, G and
            // T; its length is not checked against xValues.
            XAxis.Reagents = new List<char>(dispensationOrder.ToCharArray());
            _timeStamps = timeStamps;
            _intensityPairs = intensities;
            _rangeHistogramPlot.SetValues(timeStamps, intensities);
        }

        /// <summary>
        /// Makes the dispensations (axis letters and bars) selectable where both arrays allow it;
        /// a null array allows every dispensation.
        /// </summary>
        public void SetSelectableDispensations(bool[] selectable, bool[] alsoSelectable)
        {
            // When one array is null the other sets the length; when both are null nothing changes
            // and no Refresh happens.
            bool[] first = selectable ?? alsoSelectable;
            if (first == null)
                return;
            bool[] both = new bool[first.Length];
            for (int i = 0; i < both.Length; i++)
            {
                // An index past a non-null array's end counts as not selectable; selectable
                // {true,true,false} with alsoSelectable {true,false} gives {true,false,false}.
                both[i] = (selectable == null || (i < selectable.Length && selectable[i]))
                    && (alsoSelectable == null || (i < alsoSelectable.Length && alsoSelectable[i]));
            }
            // The axis and the bar plot get the same array object.
            XAxis.SelectableDispensations = both;
            _rangeHistogramPlot.SelectableDispensations = both;
            Refresh();
        }

        /// <summary>As above, with one bar height per dispensation.</summary>
        public void SetIntensities(double[] xValues, string dispensationOrder, float[] intensities)
        {
            // Each height becomes a pair with equal low and high, so 2.5 gives (2.5, 2.5) and the
            // bar has no range.
            List<ValuePair<float, float>> pairs = new List<ValuePair<float, float>>();
            foreach (float intensity in intensities)
                pairs.Add(new ValuePair<float, float>(intensity, intensity));
            SetIntensities(xValues, dispensationOrder, pairs);
        }

        public float[] GetNonSpecificSignalSubstraction()
        {
            return _nonSpecificSignalSubstraction;
        }

        /// <summary>The non-specific signal to subtract, per dispensation.</summary>
        public void SetNonSpecificSignalSubstraction(float[] nonSpecificSignalSubstraction)
        {
            // The array is kept by reference, so later writes by the caller and by
            // UpdateNonSpecificSignalSubstraction go to the same array; null empties both bar
            // plots.
            _nonSpecificSignalSubstraction = nonSpecificSignalSubstraction;
            UpdateHistogramValues();
            // Raised even when the new array is null.
            if (NonSpecificSignalSubstractionChanged != null)
                NonSpecificSignalSubstractionChanged(nonSpecificSignalSubstraction);
        }

        /// <summary>
        /// Rebuilds the subtraction bars (positive values) and addition bars (negative values) at
        /// the histogram's positions.
        /// </summary>
        protected virtual void UpdateHistogramValues()
        {
            List<float> timeStamps = new List<float>();
            List<float> subtraction = new List<float>();
            List<float> addition = new List<float>();
            if (_nonSpecificSignalSubstraction != null)
            {
                // Only indexes present in both the bar positions and the array are plotted;
                // TimeStamps must be non-null here.
                for (int i = 0; i < _rangeHistogramPlot.TimeStamps.Count && i < _nonSpecificSignalSubstraction.Length; i++)
                {
                    timeStamps.Add(_rangeHistogramPlot.TimeStamps[i]);
                    // A value splits by sign: 3 gives subtraction 3 and addition 0, and -2 gives
                    // subtraction 0 and addition 2.
                    subtraction.Add(Math.Max(0, _nonSpecificSignalSubstraction[i]));
                    addition.Add(Math.Max(0, -_nonSpecificSignalSubstraction[i]));
                }
            }
            _nonSpecificSignalSubstactionPlot.SetValues(timeStamps, subtraction);
            // A copy of the positions, so the two plots don't share one list.
            _nonSpecificSignalAdditionPlot.SetValues(new List<float>(timeStamps), addition);
        }

        /// <summary>
        /// Records the non-specific signal of one dispensation and tells the listeners.
        /// </summary>
        protected virtual void UpdateNonSpecificSignalSubstraction(float value, int dispensation)
        {
            // A missing array or an out-of-range dispensation is ignored, and no event is raised.
            if (_nonSpecificSignalSubstraction == null || dispensation < 0 || dispensation >= _nonSpecificSignalSubstraction.Length)
                return;
            // Writes into the array last passed in, which the caller may also hold.
            _nonSpecificSignalSubstraction[dispensation] = value;
            UpdateHistogramValues();
            if (NonSpecificSignalSubstractionChanged != null)
                NonSpecificSignalSubstractionChanged(_nonSpecificSignalSubstraction);
        }

        /// <summary>
        /// Called when editing a peak height ends: the typed value becomes the bar's non-specific
        /// signal and the edit box closes.
        /// </summary>
        protected virtual void HandleLeaveEditPeakHeight()
        {
            if (_activeHistogramModifierArea != null)
            {
                // The typed value replaces the dispensation's value outright; it is not added to
                // the old one.
                UpdateNonSpecificSignalSubstraction((float)tbEditPeakHeight.Value, _activeHistogramModifierArea.Dispensation);
            }
            // Closed whether or not a bar was active, so a later Leave finds the box hidden.
            _activeHistogramModifierArea = null;
            tbEditPeakHeight.Visible = false;
            Refresh();
        }

        /// <summary>Marks a dispensation (the one at the caret of the dispensation order text).</summary>
        public void SetCaretDispOrderindex(int dispensation)
        {
            // Indexes outside the bar list, or no data at all, set the caret x to -1.
            bool marked = _rangeHistogramPlot.TimeStamps != null && dispensation >= 0 && dispensation < _rangeHistogramPlot.TimeStamps.Count;
            _CaretPosition._floatPosition.X = marked ? _rangeHistogramPlot.TimeStamps[dispensation] : -1.0f;
            Refresh();
        }

        /// <summary>Finishes a peak height edit that is still open.</summary>
        public void HandleEditPeakHeightIfNeeded()
        {
            if (tbEditPeakHeight.Visible)
                HandleLeaveEditPeakHeight();
        }

        /// <summary>While the histogram may be modified, each bar is a selectable area.</summary>
        protected override List<ISelectable> GetSelectables(Point location)
        {
            // The base selectables come first; a null from the base becomes an empty list.
            List<ISelectable> selectables = base.GetSelectables(location) ?? new List<ISelectable>();
            // Bars are selectable only while modification is enabled and the control isn't Locked.
            if (_enableModifyHistogram && !Locked)
            {
                List<Rectangle> bars = _rangeHistogramPlot.HistogramBars;
                for (int i = 0; i < bars.Count; i++)
                {
                    // The bar's index in HistogramBars is taken as its dispensation; each bar that
                    // contains the point adds its own area.
                    if (bars[i].Contains(location))
                        selectables.Add(new HistogramModifierArea(i, bars[i]));
                }
            }
            return selectables;
        }

        /// <summary>A click on a bar opens the edit box over it.</summary>
        protected override void HandleSelectableClick(ISelectable selectable)
        {
            HistogramModifierArea area = selectable as HistogramModifierArea;
            if (_enableModifyHistogram && area != null)
            {
                _activeHistogramModifierArea = area;
                // Starts from the stored value of that dispensation, or from 0 when there is none.
                float current = _nonSpecificSignalSubstraction != null && area.Dispensation < _nonSpecificSignalSubstraction.Length ? _nonSpecificSignalSubstraction[area.Dispensation] : 0;
                // Clamped because setting Value outside Minimum..Maximum throws; 250000 shows as
                // 100000.
                tbEditPeakHeight.Value = Math.Max(tbEditPeakHeight.Minimum, Math.Min(tbEditPeakHeight.Maximum, (decimal)current));
                // Placed just above the bar, but never above the control's top edge.
                tbEditPeakHeight.Location = new Point(area.Area.X, Math.Max(0, area.Area.Y - tbEditPeakHeight.Height));
                tbEditPeakHeight.Visible = true;
                tbEditPeakHeight.Focus();
                // A bar click is handled here and is not passed on to the base.
                return;
            }
            base.HandleSelectableClick(selectable);
        }

        public override void Clear()
        {
            // The lists are cleared in place, so they are emptied for everything that holds them.
            if (_rangeHistogramPlot.TimeStamps != null)
                _rangeHistogramPlot.TimeStamps.Clear();
            if (_rangeHistogramPlot.Intensities != null)
                _rangeHistogramPlot.Intensities.Clear();
            if (_rangeHistogramPlot.IntensityPairs != null)
                _rangeHistogramPlot.IntensityPairs.Clear();
            base.Clear();
        }

        protected override bool CheckRange(StretchF stretch)
        {
            // True when at least one bar position lies inside the stretch, ends included;
            // TimeStamps must be non-null.
            foreach (float ts in _rangeHistogramPlot.TimeStamps)
            {
                if (ts >= stretch.Start && ts <= stretch.End)
                    return true;
            }
            return false;
        }

        protected override ValuePair<float, float> FindMinMaxYValue()
        {
            // A stretch wide enough to take in every finite bar position.
            return FindMinMaxYValue(new StretchF(float.MinValue / 2, float.MaxValue));
        }

        protected override ValuePair<float, float> FindMinMaxYValue(StretchF stretch)
        {
            // min starts at 0, so the range always includes the baseline. max starts at
            // float.MinValue, so with no bar in the stretch the result is (0, float.MinValue);
            // pairs (1,3) and (-0.5,2) give (-0.5, 3).
            float min = 0;
            float max = float.MinValue;
            for (int i = 0; i < _rangeHistogramPlot.TimeStamps.Count && i < _rangeHistogramPlot.IntensityPairs.Count; i++)
            {
                if (_rangeHistogramPlot.TimeStamps[i] >= stretch.Start && _rangeHistogramPlot.TimeStamps[i] <= stretch.End)
                {
                    ValuePair<float, float> pair = _rangeHistogramPlot.IntensityPairs[i];
                    max = Math.Max(max, Math.Max(pair.Value1, pair.Value2));
                    min = Math.Min(min, Math.Min(pair.Value1, pair.Value2));
                }
            }
            return new ValuePair<float, float>(min, max);
        }

        protected override ValuePair<DispensationAxis, Axis> AddPlotsAndAdjustAxises(Graphics g, Rectangle rect)
        {
            ValuePair<DispensationAxis, Axis> axises = new ValuePair<DispensationAxis, Axis>(null, null);
            // With no bars nothing is laid out, and a pair of null axes is returned.
            if (_rangeHistogramPlot.TimeStamps == null || _rangeHistogramPlot.TimeStamps.Count == 0)
                return axises;

            // The inner area: the chart and focus border margins are taken off each side.
            Rectangle plotRect = new Rectangle(rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin,
                rect.Top + ChartBorder.TopMargin + FocusBorder.TopMargin,
                rect.Width - (ChartBorder.LeftMargin + ChartBorder.RightMargin + FocusBorder.LeftMargin + FocusBorder.RightMargin),
                rect.Height - (ChartBorder.TopMargin + ChartBorder.BottomMargin + FocusBorder.TopMargin + FocusBorder.BottomMargin));

            List<float> heights = new List<float>();
            foreach (ValuePair<float, float> pair in _rangeHistogramPlot.IntensityPairs)
                heights.Add(Math.Max(pair.Value1, pair.Value2));
            // The extra points (0, 0) and (last position + 0.5, 0) make the axes reach from 0 to
            // half a unit past the last bar and include height 0; positions 1 to 10 give an x
            // range of at least 0 to 10.5.
            heights.Add(0);
            List<float> xValues = new List<float>(_rangeHistogramPlot.TimeStamps);
            xValues.Add(0);
            xValues.Add(_rangeHistogramPlot.TimeStamps[_rangeHistogramPlot.TimeStamps.Count - 1] + 0.5f);
            heights.Add(0);

            axises = GetAxises();
            // Fitted twice: the first fit gives the label rectangles, the plot area shrinks by
            // them, and the axes are fitted again to the smaller area.
            AdjustAxis(plotRect, xValues, heights, axises.Value1, axises.Value2);
            Rectangle xLabelRect = axises.Value1.GetAxisRectangle(g, plotRect);
            Rectangle yLabelRect = axises.Value2.GetAxisRectangle(g, plotRect);
            plotRect = AdjustRectangle(plotRect, yLabelRect, new Rectangle(plotRect.Right, plotRect.Y, 0, plotRect.Height), Rectangle.Empty, xLabelRect);
            AdjustAxis(plotRect, xValues, heights, axises.Value1, axises.Value2);

            // The x axis' pixel span is set to the final plot area.
            this.XAxis._begin = plotRect.X;
            this.XAxis._end = plotRect.X + plotRect.Width;
            AddPlotsToPlotSurface();
            return axises;
        }

        /// <summary>Plots are drawn in the order added: background, selection, grid, bars, subtraction bars, caret.</summary>
        protected virtual void AddPlotsToPlotSurface()
        {
            this._ps.Add(_variableRegionPlot);
            this._ps.Add(_selectionPlot);
            this._ps.Add(_grid);
            this._ps.Add(_rangeHistogramPlot);
            this._ps.Add(_nonSpecificSignalSubstactionPlot);
            this._ps.Add(_nonSpecificSignalAdditionPlot);
            // When ShowCaret is false the caret is not put on the surface at all.
            if (ShowCaret)
                this._ps.Add(_CaretPosition);
        }

        public override byte[] Save(Rectangle rect)
        {
            // Renders to a bitmap and returns it as PNG bytes; the bitmap and the stream are
            // disposed after the bytes are copied out.
            using (Bitmap plot = DrawToBitmap(rect))
            using (MemoryStream stream = new MemoryStream())
            {
                plot.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        public override Bitmap DrawToBitmap(Rectangle rect)
        {
            // The caller owns the returned bitmap and must dispose it; it is filled with the
            // control's back colour and drawn with anti-aliasing.
            Bitmap plot = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(plot))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(this.BackColor);
                this.Draw(g, rect);
            }
            return plot;
        }
    }
}

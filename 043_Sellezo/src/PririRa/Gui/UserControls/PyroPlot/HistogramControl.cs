using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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
        public event SignalSubstractionDelegate NonSpecificSignalSubstractionChanged;

        protected RangeHistogramPlot _rangeHistogramPlot = new RangeHistogramPlot();
        /// <summary>Bars of the non-specific signal subtracted from (or added to) each dispensation.</summary>
        protected HistogramPlot _nonSpecificSignalSubstactionPlot = new HistogramPlot();
        protected HistogramPlot _nonSpecificSignalAdditionPlot = new HistogramPlot();
        protected float[] _nonSpecificSignalSubstraction;
        /// <summary>The marked dispensation (-1: none).</summary>
        protected int _CaretPosition = -1;

        public RangeHistogramPlot Histogram
        {
            get { return _rangeHistogramPlot; }
            set { _rangeHistogramPlot = value; }
        }

        /// <summary>Whether the user may change the histogram (peak heights, signal subtraction).</summary>
        public bool EnableModifyHistogram { get; set; }

        /// <summary>Whether the caret (the marked dispensation) is drawn.</summary>
        public bool ShowCaret { get; set; }

        /// <summary>
        /// One bar per dispensation: xValues are the bar positions, dispensationOrder gives the
        /// reagent under each bar and intensities the low and high height of each bar.
        /// </summary>
        public void SetIntensities(double[] xValues, string dispensationOrder, List<ValuePair<float, float>> intensities)
        {
            CleanZoomStack();
            List<float> timeStamps = new List<float>();
            foreach (double x in xValues)
                timeStamps.Add((float)x);
            XAxis.DispMoments = timeStamps;
            XAxis.Reagents = new List<char>(dispensationOrder.ToCharArray());
            _rangeHistogramPlot.SetValues(timeStamps, intensities);
        }

        /// <summary>The non-specific signal to subtract, per dispensation.</summary>
        public void SetNonSpecificSignalSubstraction(float[] nonSpecificSignalSubstraction)
        {
            _nonSpecificSignalSubstraction = nonSpecificSignalSubstraction;
            UpdateHistogramValues();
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
                for (int i = 0; i < _rangeHistogramPlot.TimeStamps.Count && i < _nonSpecificSignalSubstraction.Length; i++)
                {
                    timeStamps.Add(_rangeHistogramPlot.TimeStamps[i]);
                    subtraction.Add(Math.Max(0, _nonSpecificSignalSubstraction[i]));
                    addition.Add(Math.Max(0, -_nonSpecificSignalSubstraction[i]));
                }
            }
            _nonSpecificSignalSubstactionPlot.SetValues(timeStamps, subtraction);
            _nonSpecificSignalAdditionPlot.SetValues(new List<float>(timeStamps), addition);
        }

        /// <summary>Called when editing a peak height ends; the histograms that edit heights override it.</summary>
        protected virtual void HandleLeaveEditPeakHeight()
        {
        }

        public override void Clear()
        {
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
            foreach (float ts in _rangeHistogramPlot.TimeStamps)
            {
                if (ts >= stretch.Start && ts <= stretch.End)
                    return true;
            }
            return false;
        }

        protected override ValuePair<float, float> FindMinMaxYValue()
        {
            return FindMinMaxYValue(new StretchF(float.MinValue / 2, float.MaxValue));
        }

        protected override ValuePair<float, float> FindMinMaxYValue(StretchF stretch)
        {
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
            if (_rangeHistogramPlot.TimeStamps == null || _rangeHistogramPlot.TimeStamps.Count == 0)
                return axises;

            Rectangle plotRect = new Rectangle(rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin,
                rect.Top + ChartBorder.TopMargin + FocusBorder.TopMargin,
                rect.Width - (ChartBorder.LeftMargin + ChartBorder.RightMargin + FocusBorder.LeftMargin + FocusBorder.RightMargin),
                rect.Height - (ChartBorder.TopMargin + ChartBorder.BottomMargin + FocusBorder.TopMargin + FocusBorder.BottomMargin));

            List<float> heights = new List<float>();
            foreach (ValuePair<float, float> pair in _rangeHistogramPlot.IntensityPairs)
                heights.Add(Math.Max(pair.Value1, pair.Value2));
            heights.Add(0);
            List<float> xValues = new List<float>(_rangeHistogramPlot.TimeStamps);
            xValues.Add(0);
            xValues.Add(_rangeHistogramPlot.TimeStamps[_rangeHistogramPlot.TimeStamps.Count - 1] + 0.5f);
            heights.Add(0);

            axises = GetAxises();
            AdjustAxis(plotRect, xValues, heights, axises.Value1, axises.Value2);
            Rectangle xLabelRect = axises.Value1.GetAxisRectangle(g, plotRect);
            Rectangle yLabelRect = axises.Value2.GetAxisRectangle(g, plotRect);
            plotRect = AdjustRectangle(plotRect, yLabelRect, new Rectangle(plotRect.Right, plotRect.Y, 0, plotRect.Height), Rectangle.Empty, xLabelRect);
            AdjustAxis(plotRect, xValues, heights, axises.Value1, axises.Value2);

            this.XAxis._begin = plotRect.X;
            this.XAxis._end = plotRect.X + plotRect.Width;
            AddPlotsToPlotSurface();
            return axises;
        }

        /// <summary>Plots are drawn in the order added: background, selection, grid, bars, subtraction bars.</summary>
        protected virtual void AddPlotsToPlotSurface()
        {
            this._ps.Add(_variableRegionPlot);
            this._ps.Add(_selectionPlot);
            this._ps.Add(_grid);
            this._ps.Add(_rangeHistogramPlot);
            this._ps.Add(_nonSpecificSignalSubstactionPlot);
            this._ps.Add(_nonSpecificSignalAdditionPlot);
        }

        public override byte[] Save(Rectangle rect)
        {
            using (Bitmap plot = DrawToBitmap(rect))
            using (MemoryStream stream = new MemoryStream())
            {
                plot.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        public override Bitmap DrawToBitmap(Rectangle rect)
        {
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

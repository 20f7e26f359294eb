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
        protected RangeHistogramPlot _histogram = new RangeHistogramPlot();
        protected float[] _nonSpecificSignalSubstraction;

        public RangeHistogramPlot Histogram
        {
            get { return _histogram; }
        }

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
            _histogram.SetValues(timeStamps, intensities);
        }

        /// <summary>The non-specific signal to subtract, per dispensation.</summary>
        public void SetNonSpecificSignalSubstraction(float[] nonSpecificSignalSubstraction)
        {
            _nonSpecificSignalSubstraction = nonSpecificSignalSubstraction;
        }

        public override void Clear()
        {
            if (_histogram.TimeStamps != null)
                _histogram.TimeStamps.Clear();
            if (_histogram.Intensities != null)
                _histogram.Intensities.Clear();
            if (_histogram.IntensityPairs != null)
                _histogram.IntensityPairs.Clear();
            base.Clear();
        }

        protected override bool CheckRange(StretchF stretch)
        {
            foreach (float ts in _histogram.TimeStamps)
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
            for (int i = 0; i < _histogram.TimeStamps.Count && i < _histogram.IntensityPairs.Count; i++)
            {
                if (_histogram.TimeStamps[i] >= stretch.Start && _histogram.TimeStamps[i] <= stretch.End)
                {
                    ValuePair<float, float> pair = _histogram.IntensityPairs[i];
                    max = Math.Max(max, Math.Max(pair.Value1, pair.Value2));
                    min = Math.Min(min, Math.Min(pair.Value1, pair.Value2));
                }
            }
            return new ValuePair<float, float>(min, max);
        }

        protected override ValuePair<DispensationAxis, Axis> AddPlotsAndAdjustAxises(Graphics g, Rectangle rect)
        {
            ValuePair<DispensationAxis, Axis> axises = new ValuePair<DispensationAxis, Axis>(null, null);
            if (_histogram.TimeStamps == null || _histogram.TimeStamps.Count == 0)
                return axises;

            Rectangle plotRect = new Rectangle(rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin,
                rect.Top + ChartBorder.TopMargin + FocusBorder.TopMargin,
                rect.Width - (ChartBorder.LeftMargin + ChartBorder.RightMargin + FocusBorder.LeftMargin + FocusBorder.RightMargin),
                rect.Height - (ChartBorder.TopMargin + ChartBorder.BottomMargin + FocusBorder.TopMargin + FocusBorder.BottomMargin));

            List<float> heights = new List<float>();
            foreach (ValuePair<float, float> pair in _histogram.IntensityPairs)
                heights.Add(Math.Max(pair.Value1, pair.Value2));
            heights.Add(0);
            List<float> xValues = new List<float>(_histogram.TimeStamps);
            xValues.Add(0);
            xValues.Add(_histogram.TimeStamps[_histogram.TimeStamps.Count - 1] + 0.5f);
            heights.Add(0);

            axises = GetAxises();
            AdjustAxis(plotRect, xValues, heights, axises.Value1, axises.Value2);
            Rectangle xLabelRect = axises.Value1.GetAxisRectangle(g, plotRect);
            Rectangle yLabelRect = axises.Value2.GetAxisRectangle(g, plotRect);
            plotRect = AdjustRectangle(plotRect, yLabelRect, new Rectangle(plotRect.Right, plotRect.Y, 0, plotRect.Height), Rectangle.Empty, xLabelRect);
            AdjustAxis(plotRect, xValues, heights, axises.Value1, axises.Value2);

            this.XAxis._begin = plotRect.X;
            this.XAxis._end = plotRect.X + plotRect.Width;
            this._ps.Add(_variableRegionPlot);
            this._ps.Add(_selectionPlot);
            this._ps.Add(_histogram);
            return axises;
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

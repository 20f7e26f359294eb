/*
 * Fills a histogram chart for one well from the data held by an entry controller.
 * TransferWellDataToPlot ignores any plot that is not a HistogramControl. LoadHistogram clears the
 * chart and calls LoadHistogramHelper, which sets x positions, regions, intensities, reference
 * peaks, allowed reference peaks, subclass data and non-specific signal subtraction, and then
 * redraws. If S2A or the dispensation order is empty, or any of these steps throws, the chart is
 * left cleared and redrawn.
 */
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;

namespace Sellezo.PyroSmart.Gui.Base
{
    public class BaseHistogramController : BasePyroPlotController, IBaseHistogramController
    {
        /// <summary>
        /// The constructor sets this field, and the public property cannot replace it, but
        /// subclasses can write to it directly because it is protected.
        /// </summary>
        protected IEntryController _entryController;

        public BaseHistogramController(int wellNr, IEntryController entryController) : base(wellNr)
        {
            _entryController = entryController;
        }

        public override void TransferWellDataToPlot(PyroPlotControl pyroPlot)
        {
            // For any other plot type, the as cast yields null and the call does nothing.
            var histogram = pyroPlot as HistogramControl;
            if (histogram != null)
            {
                LoadHistogram(histogram);
            }
        }

        public void LoadHistogram(HistogramControl histogram)
        {
            if (histogram != null)
            {
                histogram.Clear();
                LoadHistogramHelper(histogram, true);
            }
        }

        protected virtual void LoadHistogramHelper(HistogramControl histogram, bool highlight_variable_region)
        {
            // Both strings must be non-empty, otherwise the else branch shows an empty chart.
            if (!string.IsNullOrEmpty(_entryController.S2A) && !string.IsNullOrEmpty(_entryController.DispensationOrder))
            {
                try
                {
                    var theoretical = _entryController.GetTheoreticalPeakHeights();
                    double[] x_vals = new double[theoretical.Count];
                    for (int i = 0; i < x_vals.Length; i++)
                    {
                        // This centres each bar between two integer ticks: for example, three
                        // theoretical heights give x values of 0.5, 1.5 and 2.5.
                        x_vals[i] = i + 0.5;
                    }
                    histogram.Histogram.Width = 0.5f;
                    histogram.Clear();
                    histogram.SetRegions(_entryController.RegionTypes(), _entryController.WhatRegionIsTheDispensationPartOf());
                    histogram.SetIntensities(x_vals, _entryController.DispensationOrder, theoretical);
                    histogram.SetReferencePeaks(_entryController.ReferencePeaks);
                    histogram.SetAllowedReferencePeaks(_entryController.AllowedReferencePeaks());
                    // Subclasses add their own data here, after the reference peaks and before the
                    // subtraction values.
                    LoadApplicationSpecificData(histogram);
                    histogram.SetNonSpecificSignalSubstraction(ConvertArray.ToFloatArray(_entryController.NonSpecificSignalSubtraction));
                    histogram.Refresh();
                }
                catch
                {
                    // Clearing here drops anything added before the failure, so a half-filled
                    // chart is never shown.
                    histogram.Clear();
                    histogram.Refresh();
                }
            }
            else
            {
                histogram.Clear();
                histogram.Refresh();
            }
        }

        /// <summary>
        /// In the base class this hook adds nothing.
        /// </summary>
        protected virtual void LoadApplicationSpecificData(HistogramControl histogram)
        {
        }

        public IEntryController EntryController
        {
            get { return _entryController; }
            private set { _entryController = value; }
        }
    }
}

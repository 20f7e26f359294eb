/*
 * Base controllers that push one well's data into a pyro plot control. The abstract base holds the
 * well number plus dirty and edited flags that only subclasses can set. The histogram controller
 * reads theoretical peaks, regions, reference peaks and non-specific signal subtraction from its
 * entry controller and feeds them to a histogram control. Subclasses can add their own data
 * through a hook that runs before the final refresh. Missing input or any exception leaves the
 * histogram cleared and refreshed empty.
 */
namespace PririRa.Gui.Base
{
    public abstract class BasePyroPlotController: IBasePyroPlotController
    {
        protected readonly int _wellNr;
        protected bool _dirty = false;
        protected bool _edited = false;
        
        public abstract void TransferWellDataToPlot(PririRa.Gui.UserControls.PyroPlot.PyroPlotControl pyroPlot);

        public BasePyroPlotController(int wellNr)
        {
            _wellNr = wellNr;
        }

        /// <summary>
        /// The setter discards the value here; only an override gives it an effect.
        /// </summary>
        public virtual bool[] ReferencePeaks { set { } }
        public int WellNr { get { return _wellNr; } }

        public bool Dirty
        {
            get { return _dirty; }
            protected set { _dirty = value; }
        }

        public bool Edited
        {
            get { return _edited; }
            protected set { _edited = value; }
        }
    }

    public class BaseHistogramController : BasePyroPlotController, IBaseHistogramController
    {
        protected PririRa.Interfaces.IEntryController _entryController;

        public BaseHistogramController(int wellNr, PririRa.Interfaces.IEntryController entryController)
            : base(wellNr)
        {
            _entryController = entryController;
        }

        public override void TransferWellDataToPlot(PririRa.Gui.UserControls.PyroPlot.PyroPlotControl pyroPlot)
        {
            // Plots that are not histogram controls are skipped without any change.
            PririRa.Gui.UserControls.PyroPlot.HistogramControl histoGram = pyroPlot as PririRa.Gui.UserControls.PyroPlot.HistogramControl;
            if (histoGram != null)
            {
                LoadHistogram(histoGram);
            }
        }

        public void LoadHistogram(PririRa.Gui.UserControls.PyroPlot.HistogramControl histogram)
        {
            if (histogram != null)
            {
                histogram.Clear();
                LoadHistogramHelper(histogram, true);
            }
        }

        protected virtual void LoadHistogramHelper(PririRa.Gui.UserControls.PyroPlot.HistogramControl histogram, bool highlight_variable_region)
        {
            // S2A and DispensationOrder must both be non-empty; otherwise the plot is shown blank.
            if (!string.IsNullOrEmpty(_entryController.S2A) && !string.IsNullOrEmpty(_entryController.DispensationOrder))
            {
                try
                {
                    System.Collections.Generic.List<PririRa.Utils.ValuePair<float, float>> theoreticalPeaks = _entryController.GetTheoreticalPeakHeights();
                    double[] xValues = new double[theoreticalPeaks.Count];
                    for (int i = 0; i < xValues.Length; i++)
                    {
                        // Each peak is centred on a half-integer position, so three peaks give x =
                        // 0.5, 1.5 and 2.5.
                        xValues[i] = i + 0.5;
                    }

                    histogram.Histogram.Width = 0.5f;
                    // Clearing here as well means a direct call to this protected helper also
                    // starts from an empty plot.
                    histogram.Clear();
                    histogram.SetRegions(_entryController.RegionTypes(), _entryController.WhatRegionIsTheDispensationPartOf());
                    histogram.SetIntensities(xValues, _entryController.DispensationOrder, theoreticalPeaks);
                    histogram.SetReferencePeaks(_entryController.ReferencePeaks);
                    histogram.SetAllowedReferencePeaks(_entryController.AllowedReferencePeaks());

                    // The hook runs after peaks, regions and reference peaks are set and before
                    // subtraction and refresh.
                    LoadApplicationSpecificData(histogram);

                    histogram.SetNonSpecificSignalSubstraction(PririRa.Utils.ConvertArray.ToFloatArray(_entryController.NonSpecificSignalSubtraction));
                    histogram.Refresh();

                }
                catch
                {
                    // A failure at any step drops partly loaded data, so the plot shows nothing
                    // rather than a mix.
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

        protected virtual void LoadApplicationSpecificData(PririRa.Gui.UserControls.PyroPlot.HistogramControl histogram)
        {
        }

        public PririRa.Interfaces.IEntryController EntryController
        {
            get { return _entryController; }
            private set { _entryController = value; }
        }
    }
}

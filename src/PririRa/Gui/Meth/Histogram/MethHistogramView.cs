using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Gui.Meth.Properties;
using PririRa.Gui.Meth.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;

namespace PririRa.Gui.Meth.Histogram
{
    using Utils = PririRa.Utils;
    public partial class MethHistogramView : BaseHistogramView
    {
        public MethHistogramControl MethHistogram
        {
            get { return PyroPlot as MethHistogramControl; }
        }

        public MethHistogramView()
        {
            InitializeComponent();

            // Adding or removing a control writes the new flags straight to the entry controller
            // and raises OnDispOrderChanged.
            MethHistogramControl.BisulfiteControlAdded +=
                AddBisulfiteControlEventHandler;
            MethHistogramControl.BisulfiteControlRemoved +=
                RemoveBisulfiteControlEventHandler;

            // These colors overwrite the values InitializeComponent assigned, so they must stay
            // after that call.
            MethHistogramControl.BisulfiteMarkColor = Utils.Colors.RalsatraRed;
            MethHistogramControl.ReferenceMarkColor = Utils.Colors.RalsatraBlue;
            MethHistogramControl.Histogram.Color = Utils.Colors.HistogramColor;
            MethHistogramControl.BisulfiteRegionPlot.Color =
                Utils.Colors.BisulfiteControlPositionColor;
            MethHistogramControl.VariableRegionPlot.Color =
                Utils.Colors.VariablePositionColor;

            // The base view reads the plot through PyroPlot, and MethHistogram casts that value,
            // so the field must hold this control or MethHistogram returns null.
            pyroPlot = MethHistogramControl;
        }

        public override void SetController(int wellNr, 
            AnalysisPolymorphismController analysisController)
        {
            _controller = new MethHistogramController(
                wellNr, analysisController.GetWellSetupController(wellNr));
            // The histogram is loaded only after the new controller replaces the previous one.
            _controller.LoadHistogram(Histogram);
        }

        public override void SetController(IEntryController entryController)
        {
            // This overload has no well, so well number 0 is used.
            _controller = new MethHistogramController(
                0, entryController);
            _controller.LoadHistogram(Histogram);

            var methEntryController =
                entryController as MethEntryController;
            if (methEntryController != null)
            {
                // A non-empty sequence before bisulfite treatment switches the tool tips to the
                // control texts; otherwise the potential-control texts are used. If the entry
                // controller is not a MethEntryController, the texts set in InitializeComponent
                // stay.
                if (!string.IsNullOrEmpty(
                    methEntryController.SequenceBeforeBisulfiteTreatment))
                {
                    MethHistogramControl.BisulfiteControlToolTipText =
                        LocalizedUserMessages.RemoveBisulfiteControl;
                    MethHistogramControl.PossibleBisulfiteControlToolTipText =
                        LocalizedUserMessages.AddBisulfiteControl;
                }
                else
                {
                    MethHistogramControl.BisulfiteControlToolTipText =
                        LocalizedUserMessages.RemovePotentialBisulfiteControl;
                    MethHistogramControl.PossibleBisulfiteControlToolTipText =
                        LocalizedUserMessages.AddPotentialBisulfiteControl;
                }
                
            }
        }

        public void EnableSbbtSupport()
        {
            // With SBBT support, positions that could become controls get the enzyme region menu
            // instead of the potential bisulfite menu. DisableSbbtSupport restores it.
            MethHistogramControl.PossibleBisulfiteControlContextMenu =
                enzymeRegionContextMenu;
        }

        public void DisableSbbtSupport()
        {
            MethHistogramControl.PossibleBisulfiteControlContextMenu =
                potentialBisulfiteRegionContextMenu;
        }
        
        /// <summary>
        /// This event is fired if a dispensation has been selected or
        /// deselected.
        /// </summary>
        /// <param name="referencePeaks">Boolean array as long as the number
        /// of dispensations. Each dispensation is marked true which has been
        /// selected to be a reference.
        /// </param>
        protected void histogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            // The array is handed to the entry controller as received and has one flag per
            // dispensation.
            _controller.EntryController.ReferencePeaks = referencePeaks;
        }

        /// <summary>
        /// This event is fired if a dispensation has been marked as a bisulfite
        /// conversion efficiency control or if a control has been removed.
        /// </summary>
        /// <remarks>
        /// Even if the set of bisulfite conversion efficiency controls has not
        /// be changed (because an add dispensation acription was invalid 
        /// for example) this event will be fired.
        /// This needs to be done since the GUI could have not been refreshed
        /// for any reason.
        /// </remarks>
        /// <param name="bisulfiteTreatmentPeaks">Boolean array as long as the 
        /// number   of dispensations. Each dispensation is marked true which 
        /// has been   selected to be a marker for bisulfite conversion 
        /// efficiency.
        /// </param>
        protected void histogramControl1_BisulfitePeaksChanged(
            bool[] bisulfiteTreatmentPeaks)
        {
            // If the controller is not a MethHistogramController, the changed flags are dropped
            // and nothing is stored.
            var ctrl = _controller as MethHistogramController;
            if (ctrl != null)
            {
                ctrl.MethEntryController.BisulfiteTreatmentControls =
                    bisulfiteTreatmentPeaks;
            }
        }

        protected void histogramControl_NonSpecificSignalSubstractionChanged(
            float[] nonSpecificSignalSubstraction)
        {
            // The chart reports float values, but the entry controller stores decimals, so each
            // element is converted.
            _controller.EntryController.NonSpecificSignalSubtraction =
                Utils.ConvertArray.ToDecimalArray(nonSpecificSignalSubstraction);
        }
        
        public event ChangedDispOrderEventHandler OnDispOrderChanged;
    }
}

/*
 * Hosts an AQ pyrogram plot control in a view. The constructor colors the plot's series, hides the
 * histogram and reference-peak menu items, and hands the control to the base class through
 * pyroPlot. SetController creates the controller for one well, and that controller then loads the
 * pyrogram into this view. Reference-peak edits made in the plot go back to the controller, and
 * zoom changes switch the zoom-out menu item on or off.
 */
namespace PririRa.Gui.AQ.Pyrogram {
    using System.Drawing;

    public partial class AQPyrogramView : PririRa.Gui.Base.PolymorphismPyrogramView {
        private PririRa.Gui.AQ.UserControls.PyroPlot.AQPyrogramControl aqPyrogramControl1;

        public AQPyrogramView() {
            this.InitializeComponent();
            this.aqPyrogramControl1.ReferenceMarkColor = PririRa.Utils.Colors.RalsatraBlue;
            this.aqPyrogramControl1.Pyrogram.Color = PririRa.Utils.Colors.PyrogramColor;
            this.aqPyrogramControl1.VariableRegionPlot.Color = PririRa.Utils.Colors.VariablePositionColor;
            this.aqPyrogramControl1.Histogram.Color = PririRa.Utils.Colors.OverlaidHistogramColor;
            this.showHistogramToolStripMenuItem.Visible = false;
            this.showReferencePeaksToolStripMenuItem.Visible = false;
            this.pyroPlot = aqPyrogramControl1;
        }

        public override void SetController(int wellNr, PririRa.Gui.Base.AnalysisPolymorphismController analysisController) {
            // The controller must be stored before LoadPyrogram is called, because the load is
            // made through it.
            base._controller = new AQPyrogramController(wellNr, analysisController);
            base._controller.LoadPyrogram(this);
        }

        // Properties
        public PririRa.Gui.AQ.UserControls.PyroPlot.AQPyrogramControl AQPyrogram {
            get {
                // The as cast yields null rather than throwing when PyroPlot is not an
                // AQPyrogramControl.
                return (((PririRa.Gui.Base.ComponentInterface)this).PyroPlot as PririRa.Gui.AQ.UserControls.PyroPlot.AQPyrogramControl);
            }
        }

        // Methods
        protected override void pyrogramControl1_ReferencePeaksChanged(bool[] referencePeaks) {
            // Peaks are stored first so that UpdateControlState sees the new selection.
            base.Controller.ReferencePeaks = referencePeaks;
            base.UpdateControlState();
        }

        private void aqPyrogramControl1_ZoomChanged(object obj, StretchF visibleStretch) {
            // Zoom-out is enabled only while the plot reports that it is zoomed.
            if (this.AQPyrogram.IsZoomed()) {
                this.zoomOutToolStripMenuItem.Enabled = true;
            } else {
                this.zoomOutToolStripMenuItem.Enabled = false;
            }
        }
    }
}

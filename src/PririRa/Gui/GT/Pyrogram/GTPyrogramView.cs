/*
 * Sets up a genotype pyrogram view. The constructor builds the designer controls and colours the
 * GT pyrogram control's reference marks, pyrogram, variable region plot and overlaid histogram. It
 * then shows the histogram and reference-peak menu items and stores the control in the base
 * class's pyroPlot field. SetController creates a GTPyrogramController and has it load the
 * pyrogram into this view. Reference-peak changes from the control go to the controller, and zoom
 * changes toggle the zoom-out menu item.
 */
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Gui.GT.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Utils;

namespace PririRa.Gui.GT.Pyrogram
{
    /// <summary>
    /// Class GTPyrogramView.
    /// </summary>
    public partial class GTPyrogramView : PolymorphismPyrogramView
    {
        private GTPyrogramControl gtPyrogramControl1;

        /// <summary>
        /// Initializes a new instance of the <see cref="GTPyrogramView"/> class.
        /// </summary>
        public GTPyrogramView()
        {
            InitializeComponent();

            gtPyrogramControl1.ReferenceMarkColor = Colors.RalsatraBlue;
            gtPyrogramControl1.Pyrogram.Color = Colors.PyrogramColor;

            gtPyrogramControl1.VariableRegionPlot.Color = Colors.VariablePositionColor;
            gtPyrogramControl1.Histogram.Color = Colors.OverlaidHistogramColor;

            showHistogramToolStripMenuItem.Visible = true;
            showReferencePeaksToolStripMenuItem.Visible = true;

            pyroPlot = gtPyrogramControl1;
        }

        /// <summary>
        /// Sets the controller.
        /// </summary>
        /// <param name="wellNr">Well nr.</param>
        /// <param name="analysisController">Analysis controller.</param>
        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            _controller = new GTPyrogramController(wellNr, analysisController);
            // Loading goes through the controller just created, so it must follow the assignment
            // of _controller.
            _controller.LoadPyrogram(this);
        }

        /// <summary>
        /// Gets the GT pyrogram.
        /// </summary>
        /// <value>The GT pyrogram.</value>
        public GTPyrogramControl GTPyrogram
        {
            // The as cast yields null rather than throwing if PyroPlot holds another control type.
            get { return PyroPlot as GTPyrogramControl; }
        }

        #region other Handle events and methods

        protected override void pyrogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            // The controller is updated before UpdateControlState so the refreshed state reflects
            // the new reference peaks.
            Controller.ReferencePeaks = referencePeaks;
            UpdateControlState();
        }

        private void gtPyrogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
        {
            // Zoom-out is enabled only while the control reports a zoomed state, so it turns off
            // again once fully zoomed out.
            if (GTPyrogram.IsZoomed())
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
        }

        #endregion
    }
}

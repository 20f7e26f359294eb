/*
 * Shows an AQ pyrogram inside the shared polymorphism pyrogram view. The constructor colours the
 * AQ plot control, turns on the histogram and reference-peak menu items, and registers the control
 * as the view's plot. SetController creates an AQ pyrogram controller for a well and has it load
 * its pyrogram into this view. Reference-peak edits are passed to the controller, and zoom changes
 * toggle the zoom-out item.
 */
using System.Windows.Forms;

using Sellezo.PyroSmart.Gui.AQ.UserControls.PyroPlot;

using Sellezo.PyroSmart.Gui.Base;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Preferences;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;

namespace Sellezo.PyroSmart.Gui.AQ.Pyrogram
{
    public partial class AQPyrogramView : PolymorphismPyrogramView
    {
        private AQPyrogramControl aqPyrogramControl1;

        #region Constructors

        public AQPyrogramView()
        {
            InitializeComponent();

            aqPyrogramControl1.ReferenceMarkColor = Colors.SellezoBlue;

            aqPyrogramControl1.Pyrogram.Color = Colors.PyrogramColor;
            aqPyrogramControl1.VariableRegionPlot.Color = Colors.VariablePositionColor;
            aqPyrogramControl1.Histogram.Color = Colors.OverlaidHistogramColor;

            showHistogramToolStripMenuItem.Visible = true;
            showReferencePeaksToolStripMenuItem.Visible = true;

            // Registers the AQ control as the base view's plot, which the AQPyrogram property
            // reads back.
            pyroPlot = aqPyrogramControl1;
        }

        #endregion

        #region Public Methods

        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            Controller = new AQPyrogramController(wellNr, analysisController);
            Controller.LoadPyrogram(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// AQPyrogramControl
        /// </summary>
        public AQPyrogramControl AQPyrogram
        {
            // Yields null if the registered plot is not an AQPyrogramControl.
            get { return PyroPlot as AQPyrogramControl; }
        }

        #endregion

        #region Event Handling

        #region Reference Peaks

        /// <summary>
        /// The controller gets the new flags before the control state is refreshed.
        /// </summary>
        protected override void pyrogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            Controller.ReferencePeaks = referencePeaks;
            UpdateControlState();
        }

        #endregion

        /// <summary>
        /// Zoom out is enabled only while the plot is zoomed.
        /// </summary>
        private void aqPyrogramControl1_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            if (AQPyrogram.IsZoomed())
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

/*
 * Shows a methylation pyrogram plot that fills the view and connects it to a
 * MethPyrogramController for one well. It sets up the plot's colors and menu items, enables
 * zoom-out only while zoomed, and forwards the user's reference-peak and bisulfite-control choices
 * to the controller.
 */
using System.Windows.Forms;
using PririRa.Gui.Meth.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls;
using PririRa.Interfaces;
using PririRa.Utils;
using System.Drawing;

namespace PririRa.Gui.Meth.Pyrogram
{
	public partial class MethPyrogramView : PolymorphismPyrogramView
	{
		private MethPyrogramControl cpGPyrogramControl1;

		public MethPyrogramView() : base()
		{
			// The methylation pyrogram fills the view.
			cpGPyrogramControl1 = new MethPyrogramControl();
			cpGPyrogramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			Controls.Add(cpGPyrogramControl1);

			// Define appearance

			cpGPyrogramControl1.BisulfiteMarkColor = PririRa.Utils.Colors.RalsatraRed;
			cpGPyrogramControl1.ReferenceMarkColor = PririRa.Utils.Colors.RalsatraBlue;
            cpGPyrogramControl1.Pyrogram.Color = PririRa.Utils.Colors.PyrogramColor;
            cpGPyrogramControl1.BisulfiteRegionPlot.Color = PririRa.Utils.Colors.BisulfiteControlPositionColor;
            cpGPyrogramControl1.VariableRegionPlot.Color = PririRa.Utils.Colors.VariablePositionColor;

            cpGPyrogramControl1.Histogram.Color = PririRa.Utils.Colors.OverlaidHistogramColor;

			showHistogramToolStripMenuItem.Visible = true;
			showReferencePeaksToolStripMenuItem.Visible = true;

            // Assigning pyroPlot lets the base view and the MethPyrogram property work on this
            // control.
            pyroPlot = cpGPyrogramControl1;
		}

		public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
		{
			_controller = new MethPyrogramController(wellNr, analysisController);
			// Loading right after creation draws the well's data into this view.
			_controller.LoadPyrogram(this);
		} 

        public MethPyrogramControl MethPyrogram
        {
            get
            {
                return PyroPlot as MethPyrogramControl;
            }
        }

		public override bool HasAnalysisResults()
		{
			MethPyrogramController controller = Controller as MethPyrogramController;
			// Returns false for any other kind of controller or when the well has no result yet.
			if(controller != null && controller.MethWellAnalysisResult != null)
			{
				return true;
			}
			return false;
		}

		private void cpGPyrogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
		{
			if(MethPyrogram.IsZoomed())
			{
				zoomOutToolStripMenuItem.Enabled = true;
			}
			else
			{
				zoomOutToolStripMenuItem.Enabled = false;
			}
		}

		protected override void pyrogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
		{
			// The controller stages the flags and sets Dirty, and the control state is then
			// refreshed to show the pending change.
			Controller.ReferencePeaks = referencePeaks;
            this.UpdateControlState();
		}

		protected void pyrogramControl1_BisulfitePeaksChanged(bool[] bisulfiteTreatmentPeaks)
		{
			MethPyrogramController controller = Controller as MethPyrogramController;
			// Choices are ignored unless the controller is a MethPyrogramController.
			if (controller != null)
			{
				controller.BisulfiteTreatmentControls = bisulfiteTreatmentPeaks;
				this.UpdateControlState();
			}
		}
	} 
}

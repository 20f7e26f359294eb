/*
 * Specialises the polymorphism pyrogram view for CpG runs. The constructor colours the marks and
 * plots of its CpG pyrogram control, shows the histogram and reference-peak menu items, and hands
 * the control to the base class as pyroPlot. SetController then gives the view a CpG controller
 * for one well and loads the pyrogram through it. Later peak edits in the control are pushed into
 * that controller before the control state is refreshed, and zoom changes switch the zoom-out
 * item.
 */
using System.Windows.Forms;
using System.Drawing;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.CpG.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

namespace Sellezo.PyroSmart.Gui.CpG.Pyrogram
{
	/// <summary>
	/// Summary description for CpGPyrogramView.
	/// </summary>
	public partial class CpGPyrogramView : PolymorphismPyrogramView
	{
		#region	Private data
		CpGPyrogramControl cpGPyrogramControl1;
		#endregion

		public CpGPyrogramView() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.cpGPyrogramControl1.BisulfiteMarkColor = Colors.SellezoOrange;
			this.cpGPyrogramControl1.ReferenceMarkColor = Colors.SellezoBlue;
			this.cpGPyrogramControl1.Pyrogram.Color = Colors.PyrogramColor;
			this.cpGPyrogramControl1.BisulfiteRegionPlot.Color = Colors.BisulfiteControlPositionColor;
			this.cpGPyrogramControl1.VariableRegionPlot.Color = Colors.VariablePositionColor;
			this.cpGPyrogramControl1.Histogram.Color = Colors.OverlaidHistogramColor;

            this.showHistogramToolStripMenuItem.Visible = true;
			this.showReferencePeaksToolStripMenuItem.Visible = true;

			// The base view works through pyroPlot, so this assignment makes its plotting and menu
			// logic act on the CpG control.
			this.pyroPlot = this.cpGPyrogramControl1;
		}

		public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
		{
			// Each call replaces the controller, and LoadPyrogram runs only after that so the new
			// controller fills this view.
			this.Controller = new CpGPyrogramController(wellNr, analysisController);
			this.Controller.LoadPyrogram(this);
		}

		#region	Public properties
		public CpGPyrogramControl CpGPyrogram
		{
			get
			{
				// The as-cast gives null if PyroPlot is not a CpG control, and the zoom handler
				// calls this without a null check.
				return this.PyroPlot as CpGPyrogramControl;
			}
		}
		#endregion
		#region Base class overrides
		public override bool HasAnalysisResults()
		{
			// A controller of another type, or a CpG one without a well result yet, yields false.
			CpGPyrogramController d = this.Controller as CpGPyrogramController;
			if (d != null && d.CpGWellAnalysisResult != null)
			{
				return true;
			}
			return false;
		}
		#endregion

		private void cpGPyrogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
		{
            if (this.CpGPyrogram.IsZoomed())
			{
				this.zoomOutToolStripMenuItem.Enabled = true;
			}
			else
			{
				this.zoomOutToolStripMenuItem.Enabled = false;
			}
		}

		protected override void pyrogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
		{
			this.Controller.ReferencePeaks = referencePeaks;
            UpdateControlState();
		}

		protected void pyrogramControl1_BisulfitePeaksChanged(bool[] bisulfiteTreatmentPeaks)
		{
            // Bisulfite flags exist only on the CpG controller. With any other controller the
            // flags are dropped and the state is not refreshed.
            CpGPyrogramController controller = this.Controller as CpGPyrogramController;
            if (controller != null)
			{
				controller.BisulfiteTreatmentControls = bisulfiteTreatmentPeaks;
                UpdateControlState();
			}
		}
	}
}

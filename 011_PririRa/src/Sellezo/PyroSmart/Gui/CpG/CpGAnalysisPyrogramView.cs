/*
 * Shows a pyrogram view for CpG analysis: each plate cell gets its methylation colour from the
 * controller's latest result for that well, and both analyze commands run the high-resolution CpG
 * assay.
 */
using System.ComponentModel;
using System.Drawing;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls;
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;


namespace Sellezo.PyroSmart.Gui.CpG
{
	public class CpGAnalysisPyrogramView : AnalysisPyrogramView
	{

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpGAnalysisPyrogramView));
			this.SuspendLayout();
			// 
			// CpGAnalysisPyrogramView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.Name = "CpGAnalysisPyrogramView";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Yields null when the base controller is of another type.
		/// </summary>
		private CpGAnalysisController CpGAnalysisController
		{
			get
			{
				return _controller as CpGAnalysisController;
			}
		}

		protected override void UpdateMethylationColor(int idx)
		{
			// Only well indices below 24 are updated; any higher index is left unchanged.
			if (idx < 24)
			{
				// The cell is enabled even when it has no result yet.
				_plate_setup_control.EnableCell(idx, true);
				PlateSetupControl.Cell cell = _plate_setup_control.GetCell(idx);
				if (cell is PlateSetupControl.ColorWell)
				{
					PlateSetupControl.ColorWell c = (PlateSetupControl.ColorWell)cell;
					// A null result passes the cast and the cell is skipped.
					ICpGWellAnalysisResult r = (ICpGWellAnalysisResult)CpGAnalysisController.GetLatestAnalysisResult(idx);
					if (r != null)
					{
						MetyhlationLevelFlag ml = CpGAnalysisController.GetMethylationType(r);
						c.SetMethylation(ml);

						// Marks the cell when its result was edited.
						c.Edited = r.IsEdited();
					}
				}
			}
		}

		protected override void HandleAnalyzeAll()
		{
			// Runs the same high-resolution CpG analysis as the analyze-selected command, on every
			// well.
			_controller.AnalyzeAll(AssayTypeFlag.HIGH_RESOLUTION_CPG);
		}

		protected override void HandleAnalyzeSelected()
		{
			_controller.AnalyzeSelected(AssayTypeFlag.HIGH_RESOLUTION_CPG);
		}
	}

}

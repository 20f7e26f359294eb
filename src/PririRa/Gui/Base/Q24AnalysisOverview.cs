/*
 * Shows the analysis overview for a 24-well plate: a plate grid of AnalyzedWell cells, a panel of
 * three well option drop-downs, an upper pyrogram view and a lower view container. A change in any
 * drop-down copies the chosen parameters onto every analyzed well and repaints the plate.
 * SetController accepts only an AnalysisPolymorphismController and wires the plate to it. If no
 * cell is selected, it then selects the first enabled used well. When the lower container holds a
 * pyrogram and the upper view is linked, zoom and scroll changes are copied between the two
 * pyrograms. While a pyrogram is being synced, its own scroll handler is detached so the update
 * does not bounce back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Exceptions;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;
using static PririRa.Utils.WellOptions;

namespace PririRa.Gui.Base
{
	public class Q24AnalysisOverview : Q24BaseAnalysisOverview
	{
		private IContainer components = null;
		/// <summary>
		/// Option panel created in InitializeComponent; its three drop-down cells feed the three
		/// WellOptionChanged handlers.
		/// </summary>
		private BaseWellOptions oWellOption;
		/// <summary>
		/// Upper pyrogram, docked in splitContainer4.Panel1; its zoom and scroll events drive the
		/// lower view.
		/// </summary>
		private BasePyrogramView _pyrogramView;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
				components.Dispose();
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the overview for the 24-well plate; the handlers are attached after
		/// InitializeComponent, which creates the well option cells and the upper pyrogram view.
		/// </summary>
		public Q24AnalysisOverview()
		{
			InitializeComponent();
			oWellOption.wellDropDownListCell1.WellOptionChanged += wellDropDownListCell1_WellOptionChanged;
			oWellOption.wellDropDownListCell2.WellOptionChanged += wellDropDownListCell2_WellOptionChanged;
			oWellOption.wellDropDownListCell3.WellOptionChanged += wellDropDownListCell3_WellOptionChanged;
			// Empty is not Pyrogram mode, so the lower container gets a plain BasePyroPlotView and
			// the upper view's link control is hidden.
			SetPyroViewListContainer(PyroViewListContainerMode.Empty);
			// The plate creates its cells from this prototype; the overview reads them as AnalyzedWell.
			plateSetupControl.SetCellType(new AnalyzedWell());
			_pyrogramView.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
			_pyrogramView.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
		}

		/// <summary>
		/// Sets the first option on every AnalyzedWell and skips other cell types; errors are
		/// reported through HandledExceptionManager instead of escaping the event.
		/// </summary>
		private void wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
		{
			try
			{
				List<ICell> cells = plateSetupControl.Cells;
				foreach (ICell current in cells)
				{
					if (current is AnalyzedWell)
					{
						AnalyzedWell analyzedWell = (AnalyzedWell)current;
						analyzedWell.OptionFirstCell = wellOption;
					}
				}
				this.plateSetupControl.Refresh();
			}
			catch (Exception e)
			{
				HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, e, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same as the first handler, but for the second option.
		/// </summary>
		private void wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
		{
			try
			{
				List<ICell> cells = plateSetupControl.Cells;
				foreach (ICell current in cells)
				{
					if (current is AnalyzedWell)
					{
						AnalyzedWell analyzedWell = (AnalyzedWell)current;
						analyzedWell.OptionSecondCell = wellOption;
					}
				}
				this.plateSetupControl.Refresh();
			}
			catch (Exception e)
			{
				HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, e, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same as the first handler, but for the third option.
		/// </summary>
		private void wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
		{
			try
			{
				List<ICell> cells = plateSetupControl.Cells;
				foreach (ICell current in cells)
				{
					if (current is AnalyzedWell)
					{
						AnalyzedWell analyzedWell = (AnalyzedWell)current;
						analyzedWell.OptionThirdCell = wellOption;
					}
				}
				this.plateSetupControl.Refresh();
			}
			catch (Exception e)
			{
				HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, e, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Throws PyroSmartException for any other controller type. The plate controller is set
		/// before InitializePlateController and before the info text is built.
		/// </summary>
		public override void SetController(IAnalysisController controller)
		{
			if (!(controller is AnalysisPolymorphismController))
			{
				throw new PyroSmartException("");
			}
			analysisController = controller as AnalysisPolymorphismController;
			plateSetupControl.SetController(analysisController as IPlateControllerInterface);
			this.InitializePlateController();
			wellInfo1.DocumentText = analysisController.GenerateOverviewInfo(active_cell, false);
			List<ICell> list = plateSetupControl.GetSelectedCells();
			// Auto-selection happens only with an empty selection: the first cell in plate order
			// that is enabled and listed in the used wells wins. For example, with used wells {3,
			// 5} and cell 3 disabled, cell 5 is selected.
			if (list.Count == 0)
			{
				List<ICell> cells = plateSetupControl.Cells;
				foreach (ICell current in cells)
				{
					int[] usedWells = analysisController.GetUsedWells();
					if (current.Enabled && ArrayFunctions.IsMemberOfArray(usedWells, current.CellNumber))
					{
						HandleOnSelectedCellChanged(current.CellNumber);
						this.plateSetupControl.SelectCell(current);
						this.plateSetupControl.SetActiveCell(current.CellNumber);
						return;
					}
				}
			}
		}

		/// <summary>
		/// A negative number means no cell, so nothing is drawn; otherwise the old trace is cleared
		/// before the view is bound to the new cell.
		/// </summary>
		protected override void DrawPyrogram(int cell_number)
		{
			if (cell_number < 0)
			{
				return;
			}
			_pyrogramView.Pyrogram.Clear();
			this._pyrogramView.SetController(cell_number, this._controller);
			this._pyrogramView.Redraw();
		}

		/// <summary>
		/// Copies the lower pyrogram's zoom onto the upper one. The upper scroll handler is
		/// detached during sync and redraw, otherwise it would fire and push the same range back
		/// down. Nothing happens unless linking is on and the lower view is a pyrogram.
		/// </summary>
		protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
		{
			BasePyrogramView basePyrogramView = lowerPlot as BasePyrogramView;
			if (linkPyrogram && upperPyrogram != null && basePyrogramView != null)
			{
				upperPyrogram.Pyrogram.ScrollChanged -= new zoomDelegate(_pyrogram_view_ScrollChanged);
				PyrogramHistogramHelper.SyncPyrogramZoomLevels(basePyrogramView, upperPyrogram);
				upperPyrogram.Redraw();
				upperPyrogram.Pyrogram.ScrollChanged += new zoomDelegate(_pyrogram_view_ScrollChanged);
			}
		}

		/// <summary>
		/// Mirror of SetUpperZoomLevel: pushes the upper range down, detaching the lower scroll
		/// handler while the lower plot is synced and redrawn.
		/// </summary>
		protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
		{
			BasePyrogramView basePyrogramView = lowerPlot as BasePyrogramView;
			if (linkPyrogram && upperPyrogram != null && basePyrogramView != null)
			{
				basePyrogramView.Pyrogram.ScrollChanged -= new zoomDelegate(_listPyrogram_view_ScrollChanged);
				PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, basePyrogramView);
				this.RedrawLowerPlot();
				basePyrogramView.Pyrogram.ScrollChanged += new zoomDelegate(_listPyrogram_view_ScrollChanged);
			}
		}

		/// <summary>
		/// The upper view's zoom and scroll both push to the lower view; the lower view's events
		/// push up.
		/// </summary>
		protected virtual void _pyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
		{
			BasePyroPlotView basePyroPlotView = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
			this.SetLowerZoomLevel(this._pyrogramView, basePyroPlotView, this._pyrogramView.Linked, true);
		}

		protected virtual void _pyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
		{
			BasePyroPlotView basePyroPlotView = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
			this.SetLowerZoomLevel(this._pyrogramView, basePyroPlotView, this._pyrogramView.Linked, true);
		}

		protected virtual void _listPyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
		{
			BasePyroPlotView basePyroPlotView = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
			this.SetUpperZoomLevel(this._pyrogramView, basePyroPlotView, this._pyrogramView.Linked, true);
		}

		protected virtual void _listPyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
		{
			BasePyroPlotView basePyroPlotView = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
			this.SetUpperZoomLevel(this._pyrogramView, basePyroPlotView, this._pyrogramView.Linked, true);
		}

		/// <summary>
		/// Any mode other than Pyrogram gives a plain plot view and hides the upper link control.
		/// Pyrogram mode builds a fresh lower pyrogram whose events feed the upper view.
		/// </summary>
		protected override void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
		{
			PyroViewListContainerMode pyroViewListContainerMode2 = pyroViewListContainerMode;
			if (pyroViewListContainerMode2 != PyroViewListContainerMode.Pyrogram)
			{
				base.SetPyroView(new BasePyroPlotView());
				if (this._pyrogramView != null)
				{
					this._pyrogramView.LinkVisibleAndEnabled = false;
				}
			}
			else
			{
				BasePyrogramView basePyrogramView = new BasePyrogramView();
				basePyrogramView.Pyrogram.ZoomChanged += new zoomDelegate(_listPyrogram_view_ZoomChanged);
				basePyrogramView.Pyrogram.ScrollChanged += new zoomDelegate(_listPyrogram_view_ScrollChanged);
				basePyrogramView.LinkVisibleAndEnabled = false;
				base.SetPyroView(basePyrogramView);
			}
		}

		/// <summary>
		/// The open selection item is shown only while at least one plate cell is selected.
		/// </summary>
		protected override void contextMenuStripPlateNavigator_Opening(object sender, CancelEventArgs e)
		{
			if (this.plateSetupControl.GetSelectedCells().Count > 0)
			{
				this.openSelectionToolStripMenuItem.Visible = true;
			}
			else
			{
				this.openSelectionToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// Places the option panel and the upper pyrogram into the inherited split containers, with
		/// layout suspended until all sizes are set.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q24AnalysisOverview));
			this.oWellOption = new PririRa.Gui.Base.BaseWellOptions();
			this._pyrogramView = new PririRa.Gui.Base.BasePyrogramView();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			base.SuspendLayout();
			this.splitContainer2.Panel1.Controls.Add(this.oWellOption);
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, false);
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, false);
			this.helpProvider1.SetShowHelp(this.splitContainer2, false);
			this.splitContainer2.Size = new System.Drawing.Size(217, 550);
			this.splitContainer4.Panel1.Controls.Add(this._pyrogramView);
			this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, false);
			this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, false);
			this.helpProvider1.SetShowHelp(this.splitContainer4, false);
			this.imageListViewOptions.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListViewOptions.ImageStream");
			this.imageListViewOptions.Images.SetKeyName(0, "");
			this.imageListViewOptions.Images.SetKeyName(1, "WellsAreUsedOrnate.gif");
			this.imageListViewOptions.Images.SetKeyName(2, "");
			this.imageListViewOptions.Images.SetKeyName(3, "");
			this.imageListViewOptions.Images.SetKeyName(4, "");
			this.imageListViewOptions.Images.SetKeyName(5, "");
			this.imageListViewOptions.Images.SetKeyName(6, "");
			this.imageListViewOptions.Images.SetKeyName(7, "");
			this.imageListViewOptions.Images.SetKeyName(8, "");
			this.imageListViewOptions.Images.SetKeyName(9, "");
			this.imageListViewOptions.Images.SetKeyName(10, "");
			this.imageListViewOptions.Images.SetKeyName(11, "");
			this.imageListViewOptions.Images.SetKeyName(12, "DataPresentation.png");
			this.imageListViewOptions.Images.SetKeyName(13, "DesignPalette.png");
			this.imageListViewOptions.Images.SetKeyName(14, "");
			this.ButtonImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ButtonImageList.ImageStream");
			this.ButtonImageList.Images.SetKeyName(0, "ResetZoom.png");
			this.ButtonImageList.Images.SetKeyName(1, "ToolsPlateMarkGreen.png");
			this.oWellOption.BackgroundImage = (System.Drawing.Image)resources.GetObject("EBIAEBODPGLJKKFCIJKPGGCLIODFHMDFOCBA.BackgroundImage");
			this.oWellOption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.oWellOption.Location = new System.Drawing.Point(92, 3);
			this.oWellOption.MaximumSize = new System.Drawing.Size(118, 91);
			this.oWellOption.Name = "oWellOption";
			this.oWellOption.Size = new System.Drawing.Size(118, 91);
			this.oWellOption.TabIndex = 0;
			this._pyrogramView.AutoSize = true;
			this._pyrogramView.BackColor = System.Drawing.SystemColors.Window;
			this._pyrogramView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pyrogramView.Linked = false;
			this._pyrogramView.LinkVisibleAndEnabled = false;
			this._pyrogramView.Location = new System.Drawing.Point(0, 0);
			this._pyrogramView.Name = "_pyrogramView";
			this._pyrogramView.S2A = "";
			this._pyrogramView.Size = new System.Drawing.Size(525, 196);
			this._pyrogramView.TabIndex = 0;
			this._pyrogramView.Well = "";
			this._pyrogramView.ZoomOutMenuItemEnable = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.helpProvider1.SetHelpKeyword(this, "Reference/Analysis Results.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.helpProvider1.SetHelpString(this, "");
			base.Name = "Q24AnalysisOverview";
			this.helpProvider1.SetShowHelp(this, false);
			base.Controls.SetChildIndex(this.splitContainer1, 0);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel1.PerformLayout();
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel2.ResumeLayout(false);
			this.splitContainer5.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}

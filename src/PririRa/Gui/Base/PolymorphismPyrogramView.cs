/*
 * Provides a pyrogram view for polymorphism analyses and a decorator that forwards overview-view
 * calls to a wrapped instance. The view binds to one well's controller. Its context menu sets the
 * quality of the clicked polymorphisms to Passed, Check or Failed. For each polymorphism it logs
 * the old quality to the document's change log, edits it, then commits, reloads the results into
 * the Pyrogram control and raises the quality-changed event. Other menu items zoom, copy to the
 * clipboard and toggle histograms or reference peaks. Outside design mode the decorator forwards
 * each member to the wrapped object; in design mode its properties return placeholders instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;

using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.UserControls;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Interfaces;


namespace PririRa.Gui.Base
{
	public class PolymorphismPyrogramView : BasePyrogramView
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The three quality handlers read this menu's Tag to learn which polymorphisms to edit, so
		/// Tag must hold a ResultPlot when the menu is opened.
		/// </summary>
		protected System.Windows.Forms.ContextMenuStrip contextMenuStripEditQuality;
		protected System.Windows.Forms.ToolStripMenuItem passedToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem checkToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem failedToolStripMenuItem;

		public PolymorphismPyrogramView()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Replaces any previous controller with a new one for this well, then has it load its
		/// pyrogram into this view. The handlers below reach the analysis document through this
		/// controller.
		/// </summary>
		public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
		{
			_controller = new BasePyrogramController(wellNr, analysisController);
			_controller.LoadPyrogram(this);
			
		}
		/// <summary>
		/// Zoom-out is only disabled here, once the plot is no longer zoomed;
		/// pyrogramControl1_ZoomChanged is what enables it again.
		/// </summary>
		public override void Redraw()
		{
			UpdateControlState();
			Pyrogram.Refresh();

			if(!Pyrogram.IsZoomed() && zoomOutToolStripMenuItem.Enabled)
			{
				zoomOutToolStripMenuItem.Enabled = false;
			}
		}
		/// <summary>
		/// With the zoom stack emptied, zoom-out has nothing left to undo, so the menu item is
		/// turned off as well.
		/// </summary>
		public override void ZoomOutToStart()
		{
			Pyrogram.CleanZoomStack();
			zoomOutToolStripMenuItem.Enabled = false;

		}
		#region button handlers
		/// <summary>
		/// Runs the edit only when the run's plate format is 384 or 96 wells; any other format
		/// changes nothing. The two branches differ only in the format passed to WellName and in
		/// the change-log label, which is VariationTypeName for 384 wells and SequenceVariationName
		/// for 96.
		/// </summary>
		protected void passedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{					
				if(PlateFormats._384Wells == _controller.AnalysisController.RunDocument.PlateFormat)
				{
					List<int> temp = WhichPolymorphismsHasBeenEdited(sender, e);

					if (_controller != null)
					{
						foreach (int index in temp)
						{
							// The old quality is read before the edit so that the log records the
							// value being replaced.
							var polyOldQuality = _controller.GetPolymorphismQuality(index);
							// The log key is "S" plus the index, so index 2 gives "S2". The well
							// name comes from the plate navigator's active cell.
							_controller.AnalysisController.Document.AddChangeLogItem("S" + index, _controller.AnalysisController.Type+ " " + ApplicationInfo.VariationTypeName, polyOldQuality.ToString(), ApplicationInfo.QualityName, PlateFormat.WellName(PlateFormats._384Wells, _controller.AnalysisController.View.GetActiveCellFromPlateNavigator()), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));
							_controller.EditPolymorphismQuality(index, Quality.Passed);
						}
						// Commit runs once, after the loop, so all listed polymorphisms are stored
						// together. The reload then makes the plot show the new qualities before
						// listeners are told.
						_controller.Commit();
						_controller.ReloadAnalysisResults(Pyrogram);
						FireOnAnalysisQualityChanged();
					}
					// Runs even when _controller is null, so menu state is refreshed whether or
					// not any edit happened.
					UpdateControlState();
				}

				if (PlateFormats._96Wells == _controller.AnalysisController.RunDocument.PlateFormat)
				{
					List<int> temp = WhichPolymorphismsHasBeenEdited(sender, e);

					if (_controller != null)
					{
						foreach (int index in temp)
						{
							var polyOldQuality = _controller.GetPolymorphismQuality(index);
							_controller.AnalysisController.Document.AddChangeLogItem("S" + index, _controller.AnalysisController.Type+ " " + ApplicationInfo.SequenceVariationName, polyOldQuality.ToString(), ApplicationInfo.QualityName, PlateFormat.WellName(PlateFormats._96Wells, _controller.AnalysisController.View.GetActiveCellFromPlateNavigator()), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));
							_controller.EditPolymorphismQuality(index, Quality.Passed);
						}
						_controller.Commit();
						_controller.ReloadAnalysisResults(Pyrogram);
						FireOnAnalysisQualityChanged();
					}
					UpdateControlState();
				}

			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("PolymorphismPyrogramView::EditQuality_Passed", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as the Passed handler, but sets Quality.Check.
		/// </summary>
		protected void checkToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (PlateFormats._384Wells == _controller.AnalysisController.RunDocument.PlateFormat)
				{
					List<int> temp = WhichPolymorphismsHasBeenEdited(sender, e);
					
					if (_controller != null)
					{						
						foreach (int index in temp)
						{
							var polyOldQuality = _controller.GetPolymorphismQuality(index);		
							_controller.AnalysisController.Document.AddChangeLogItem("S" + index, _controller.AnalysisController.Type+ " " + ApplicationInfo.VariationTypeName, polyOldQuality.ToString(), ApplicationInfo.QualityName, PlateFormat.WellName(PlateFormats._384Wells, _controller.AnalysisController.View.GetActiveCellFromPlateNavigator()), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));
							_controller.EditPolymorphismQuality(index, Quality.Check);
						}
						_controller.Commit();
						_controller.ReloadAnalysisResults(Pyrogram);
						FireOnAnalysisQualityChanged();
					}
					UpdateControlState();
				}

				if (PlateFormats._96Wells == _controller.AnalysisController.RunDocument.PlateFormat)
				{
					List<int> temp = WhichPolymorphismsHasBeenEdited(sender, e);
					
					if (_controller != null)
					{						
						foreach (int index in temp)
						{
							var polyOldQuality = _controller.GetPolymorphismQuality(index);		
							_controller.AnalysisController.Document.AddChangeLogItem("S" + index, _controller.AnalysisController.Type+ " " + ApplicationInfo.SequenceVariationName, polyOldQuality.ToString(), ApplicationInfo.QualityName, PlateFormat.WellName(PlateFormats._96Wells, _controller.AnalysisController.View.GetActiveCellFromPlateNavigator()), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));
							_controller.EditPolymorphismQuality(index, Quality.Check);
						}
						_controller.Commit();
						_controller.ReloadAnalysisResults(Pyrogram);
						FireOnAnalysisQualityChanged();
					}
					UpdateControlState();
				}

			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("PolymorphismPyrogramView::EditQuality_Check", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as the Passed handler, but sets Quality.Failed and also repaints the Pyrogram
		/// at the end of each branch.
		/// </summary>
		protected void failedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (PlateFormats._384Wells == _controller.AnalysisController.RunDocument.PlateFormat)
				{
					List<int> temp = WhichPolymorphismsHasBeenEdited(sender, e);

					if (_controller != null)
					{
						foreach (int index in temp)
						{
							var polyOldQuality = _controller.GetPolymorphismQuality(index);		
							_controller.AnalysisController.Document.AddChangeLogItem("S" + index, _controller.AnalysisController.Type+ " " + ApplicationInfo.VariationTypeName, polyOldQuality.ToString(), ApplicationInfo.QualityName, PlateFormat.WellName(PlateFormats._384Wells, _controller.AnalysisController.View.GetActiveCellFromPlateNavigator()), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));
							_controller.EditPolymorphismQuality(index, Quality.Failed);
						}
						
						//##commit changes
						_controller.Commit();
						
						//##Reload results
						_controller.ReloadAnalysisResults(Pyrogram);
						
						FireOnAnalysisQualityChanged();
					}
					UpdateControlState();
					// Repaints the plot directly after the control state is updated.
					Pyrogram.Refresh();
				}

				if (PlateFormats._96Wells == _controller.AnalysisController.RunDocument.PlateFormat)
				{
					List<int> temp = WhichPolymorphismsHasBeenEdited(sender, e);
					
					if (_controller != null)
					{
						foreach (int index in temp)
						{
							var polyOldQuality = _controller.GetPolymorphismQuality(index);		
							_controller.AnalysisController.Document.AddChangeLogItem("S" + index, _controller.AnalysisController.Type+ " " + ApplicationInfo.SequenceVariationName, polyOldQuality.ToString(), ApplicationInfo.QualityName, PlateFormat.WellName(PlateFormats._96Wells, _controller.AnalysisController.View.GetActiveCellFromPlateNavigator()), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));
							_controller.EditPolymorphismQuality(index, Quality.Failed);
						}
						
						//##Commit Changes
						_controller.Commit();
						
						//##Reload Results
						_controller.ReloadAnalysisResults(Pyrogram);
						
						FireOnAnalysisQualityChanged();

					}
					UpdateControlState();
					Pyrogram.Refresh();
				}
				
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("PolymorphismPyrogramView::EditQuality_Failed", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// Gives the HeaderIndex of the ResultPlot held in the menu Tag, or 0 when Tag holds
		/// anything else.
		/// </summary>
		public int WhichPolymorphismhasBeenEdited(object sender, EventArgs e)
		{
			if (contextMenuStripEditQuality.Tag is PririRa.Gui.UserControls.PyroPlot.ResultPlot)
			{
				return ((PririRa.Gui.UserControls.PyroPlot.ResultPlot)(contextMenuStripEditQuality.Tag)).HeaderIndex;
			}
			return 0;
		}

		/// <summary>
		/// Gives the ResultPlot's PolymorphismIndexes list. If Tag is not a ResultPlot, the list is
		/// empty, and a handler then loops zero times but still commits, reloads and raises its
		/// event.
		/// </summary>
		public List<int> WhichPolymorphismsHasBeenEdited(object sender, EventArgs e)
		{
			if (contextMenuStripEditQuality.Tag is PririRa.Gui.UserControls.PyroPlot.ResultPlot)
			{
				return ((PririRa.Gui.UserControls.PyroPlot.ResultPlot)(contextMenuStripEditQuality.Tag)).PolymorphismIndexes;
			}
			return new List<int>();
		}		

		/// <summary>
		/// Any error from ZoomOut is caught and reported through HandledExceptionManager under the
		/// tag "ZoomOut".
		/// </summary>
		private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				//1:Zoom Out
				Pyrogram.ZoomOut();				
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("ZoomOut", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The well header is set as the title only while copying, so the clipboard image carries
		/// it. The title is then reset to empty, leaving the on-screen plot without one.
		/// </summary>
		private void copyAsImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (_controller != null)
				{
					Pyrogram.Title = _controller.GetWellAndS2AHeader();
					Pyrogram.CopyToClipboard();
					Pyrogram.Title = String.Empty;
				}
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("Copy PyroGram To Clipboard", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Copies the menu item's check state into the Pyrogram, then refreshes the whole view so
		/// the change is drawn.
		/// </summary>
		private void showHistogramToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Pyrogram.ShowHistograms = showHistogramToolStripMenuItem.Checked;
				
				//## Redraw
				Refresh();
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("CopyPyroGramToClipboard", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Works like the histogram toggle, but for reference peaks.
		/// </summary>
		private void showReferencePeaksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Pyrogram.ShowReferencePeaks = showReferencePeaksToolStripMenuItem.Checked;
				
				//## Redraw
				Refresh();
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("CopyPyroGramToClipboard", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			HandleCheckChanged();
		}
		
		/// <summary>
		/// The chain image at index 0 marks linked pyrograms and the one at index 1 marks unlinked
		/// ones. Both come from imageListChains, loaded in InitializeComponent.
		/// </summary>
		private void HandleCheckChanged()
		{
			if (cbLinkPyrograms.Checked)
			{
				cbLinkPyrograms.Image = imageListChains.Images[0];
			}
			else
			{
				cbLinkPyrograms.Image = imageListChains.Images[1];
			}
		}

		/// <summary>
		/// Keeps zoom-out enabled exactly while the Pyrogram reports that it is zoomed.
		/// </summary>
		private void pyrogramControl1_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
		{
			if (Pyrogram.IsZoomed())
			{
				zoomOutToolStripMenuItem.Enabled = true;
			}
			else
			{
				zoomOutToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// The controller reference is dropped only when disposing and components exists. The base
		/// class is disposed in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				_controller = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the edit-quality menu and wires each of its three items to its handler.
		/// imageList1 and imageListChains are not declared in this class; here they are only filled
		/// from the resources.
		/// </summary>
		protected void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolymorphismPyrogramView));
			contextMenuStripEditQuality = new ContextMenuStrip(components);
			passedToolStripMenuItem = new ToolStripMenuItem();
			checkToolStripMenuItem = new ToolStripMenuItem();
			failedToolStripMenuItem = new ToolStripMenuItem();
			contextMenuStripEditQuality.SuspendLayout();
			SuspendLayout();
			// 
			// imageList1
			// 
			imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			imageList1.Images.SetKeyName(0, "image0");
			// 
			// imageListChains
			// 
			imageListChains.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListChains.ImageStream")));
			imageListChains.Images.SetKeyName(0, "chain0");
			imageListChains.Images.SetKeyName(1, "chain1");
			imageListChains.Images.SetKeyName(2, "chain2");
			imageListChains.Images.SetKeyName(3, "chain3");
			imageListChains.Images.SetKeyName(4, "chain4");
			imageListChains.Images.SetKeyName(5, "chain5");
			// 
			// contextMenuStripEditQuality
			// 
			contextMenuStripEditQuality.Items.AddRange(new ToolStripItem[] {
				passedToolStripMenuItem,
				checkToolStripMenuItem,
				failedToolStripMenuItem});
			contextMenuStripEditQuality.Name = "contextMenuStripEditQuality";
			contextMenuStripEditQuality.Size = new Size(123, 70);
			// 
			// passedToolStripMenuItem
			// 
			passedToolStripMenuItem.Name = "passedToolStripMenuItem";
			passedToolStripMenuItem.Size = new Size(122, 22);
			passedToolStripMenuItem.Text = "Passed";
			passedToolStripMenuItem.Click += new EventHandler(passedToolStripMenuItem_Click);
			// 
			// checkToolStripMenuItem
			// 
			checkToolStripMenuItem.Name = "checkToolStripMenuItem";
			checkToolStripMenuItem.Size = new Size(122, 22);
			checkToolStripMenuItem.Text = "Check";
			checkToolStripMenuItem.Click += new EventHandler(checkToolStripMenuItem_Click);
			// 
			// failedToolStripMenuItem
			// 
			failedToolStripMenuItem.Name = "failedToolStripMenuItem";
			failedToolStripMenuItem.Size = new Size(122, 22);
			failedToolStripMenuItem.Text = "Failed";
			failedToolStripMenuItem.Click += new EventHandler(failedToolStripMenuItem_Click);
			// 
			// PolymorphismPyrogramView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			LinkVisibleAndEnabled = true;
			Name = "PolymorphismPyrogramView";
			contextMenuStripEditQuality.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}

	public class AbstractAnalysisOverViewGUIDecorator: BaseAnalysisOverViewInterface
	{
		/// <summary>
		/// Protected so that a subclass can assign it. The parameterless constructor leaves it
		/// null, yet every member outside design mode dereferences it.
		/// </summary>
		protected BaseAnalysisOverViewInterface concreteImplementation;

		public AbstractAnalysisOverViewGUIDecorator(BaseAnalysisOverViewInterface concrete)
		{
			concreteImplementation = concrete;
		}

		protected AbstractAnalysisOverViewGUIDecorator()
		{
		}
		
		[Browsable(false)]
		public override PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl PlateNavigator
		{
			get
			{
				// In design mode the getter returns a new empty PlateSetupControl and the setter
				// does nothing, so the wrapped object is never touched there.
				if (this.DesignMode) return new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
				return concreteImplementation.PlateNavigator;
			}
			set
			{
				if (this.DesignMode) return;
				concreteImplementation.PlateNavigator = value;
			}
		}
		
		[Browsable(false)]
		public override List<int> selected_cells
		{
			get
			{
				// In design mode this gives an empty list and ignores assignments.
				if (this.DesignMode) return new List<int>();
				return concreteImplementation.selected_cells;
			}
			set
			{
				if (this.DesignMode) return;
				concreteImplementation.selected_cells = value;
			}
		}
		
		[Browsable(false)]
		public override int active_cell
		{
			get
			{
				// In design mode this reads as 0 and ignores assignments.
				if (this.DesignMode) return 0;
				return concreteImplementation.active_cell;
			}
			set
			{
				if (this.DesignMode) return;
				concreteImplementation.active_cell = value;
			}
		}
		
		[Browsable(false)]
		public override AnalysisPolymorphismController analysisController
		{
			get
			{
				// In design mode this reads as null, so callers must allow for a null controller.
				if (this.DesignMode) return null;
				return concreteImplementation.analysisController;
			}
			set
			{
				if (this.DesignMode) return;
				concreteImplementation.analysisController = value;
			}
		}

		/// <summary>
		/// Reads the wrapped PlateNavigator property instead of calling the wrapped
		/// GetPlateNavigator, and has no design-mode check, unlike the property above.
		/// </summary>
		public override PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl GetPlateNavigator()
		{
			return concreteImplementation.PlateNavigator;
		}
		public override bool HasPlateNavigator()
		{
			return concreteImplementation.HasPlateNavigator();
		}
		public override void SetPlateNavigator(PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl ctrl)
		{
			concreteImplementation.SetPlateNavigator(ctrl);
		}
		
		public override void ApplyWellChangesWhenSaving()
		{
			concreteImplementation.ApplyWellChangesWhenSaving();
		}
		/// <summary>
		/// Passes both the event argument and the requested message box buttons through unchanged.
		/// </summary>
		public override void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton)
		{
			concreteImplementation.HandleApplyChanges(e, messageBoxButton);
		}
		public override void UpdateView()
		{
			concreteImplementation.UpdateView();
		}
		
		public override void SetController(IAnalysisController controler)
		{
			concreteImplementation.SetController(controler);
		}
		
		public override List<int>  GetSelectedCells()
		{
			return concreteImplementation.GetSelectedCells();
		}

		public override void ClearCellStatus(int cell)
		{
			concreteImplementation.ClearCellStatus(cell);
		}

		public override void UpdateCellStatus(int cell)
		{
			concreteImplementation.UpdateCellStatus(cell);
		}
		public override void SetActiveWell(int cell_number)
		{
			concreteImplementation.SetActiveWell(cell_number);
		}
		
		public override string GetInfomessage(int wellNr)
		{
			return concreteImplementation.GetInfomessage(wellNr);
		}

		/// <summary>
		/// Forwards the well number and the setupChanged flag as given.
		/// </summary>
		public override void UpdateWarningPanel(int wellNr, bool setupChanged)
		{
			concreteImplementation.UpdateWarningPanel(wellNr,setupChanged);
		}

		public override bool HasTheWellAnalysisSetupChanged(int wellNr)
		{
			return concreteImplementation.HasTheWellAnalysisSetupChanged(wellNr);
		}				

		/// <summary>
		/// Lets the wrapped implementation adjust the tool strip menu of the given pyrogram view.
		/// </summary>
		public override void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
		{
			concreteImplementation.UpdateToolStripMenuOfPyrogram(pyrogram);
		}
	}
}

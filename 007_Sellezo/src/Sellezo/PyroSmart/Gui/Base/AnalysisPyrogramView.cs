/*
 * Hosts a well-plate navigator beside three stacked pyrogram areas and an HTML well-information
 * panel, and keeps them in sync through an AnalysisPolymorphismController. Choosing a well on the
 * plate regenerates the overview HTML and shows that well's pyrogram in the upper area. Choosing a
 * well in a pyrogram area moves the plate selection. Any quality change in an area calls
 * UpdateView, which recolours every used well. SetController must run before UpdateView or
 * SetPlateNavigator, because both read the controller. The plate control can be handed between
 * views with GetPlateNavigator and SetPlateNavigator.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sellezo.PyroSmart.BusinessLayer;

using Sellezo.PyroSmart.Data.Domain;

using System.Collections.Generic;
using Sellezo.PyroSmart.Data.Domain.CpGModule;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;

using Sellezo.PyroSmart.BusinessLayer.Analysis;

using Sellezo.PyroSmart.Gui;
using Sellezo.PyroSmart.Gui.UserControls;
using Sellezo.PyroSmart.Gui.UserControls.CpG;


using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;

namespace Sellezo.PyroSmart.Gui.Base
{
	public class AnalysisPyrogramView : BaseAnalysisPyrogramViewInterface, IAnalysisView
	{
		/// <summary>
		/// Supplies used wells, analysis results, quality, overview HTML and plate id; it stays
		/// null until SetController is called and is cleared again in Dispose.
		/// </summary>
		protected AnalysisPolymorphismController _controller;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.SplitContainer splitContainerLeft;
		private System.Windows.Forms.SplitContainer splitContainerPlateNavigator;
		private System.Windows.Forms.Panel _panelPlateNavigator;
		private System.Windows.Forms.GroupBox grbOverview;
		protected Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup_control;
		private System.Windows.Forms.SplitContainer splitContainerPyrogramArea1;
		private System.Windows.Forms.SplitContainer splitContainerPyrogramArea2;
		private System.Windows.Forms.ContextMenuStrip cmPlateNavigator;
		private Sellezo.PyroSmart.Gui.UserControls.FrameBrowser _wbWellInfo;
		private PyrogramListContainer pyrogramListContainer1;
		private PyrogramListContainer pyrogramListContainer2;
		private PyrogramListContainer pyrogramListContainer3;
		private Label lblPlateId;
        private Label lblPlateIdValue;
		private HelpProvider helpProvider1;
		private Button btShowPyrogramInLowArea;
		private Button btShowPyrogramInMidArea;
		private ToolStripMenuItem showSelectedPyrogramsInMiddleAreaToolStripMenuItem;
		private ToolStripMenuItem showSelectedPyrogramsInLowerAreaToolStripMenuItem;

		public AnalysisPyrogramView() : base()
		{
			// Every cell starts disabled; only wells the controller reports as used are enabled
			// later, in UpdatePlateNavigator(int).
			InitializeComponent();
			this._plate_setup_control.SetCellType(new ColorWell());
			foreach (Cell cell in _plate_setup_control.Cells)
			{
				cell.Enabled = false;
			}
			this._plate_setup_control.ContextMenuStrip = cmPlateNavigator;
            this._plate_setup_control.OnSelectedCellChanged += new PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
		}

		/// <summary>
		/// Adopts a navigator control, possibly one taken from another view with GetPlateNavigator,
		/// and re-attaches this view's context menu and selection handler to it.
		/// </summary>
		public void SetPlateNavigator( PlateSetupControl ctrl )
		{
			this._panelPlateNavigator.Controls.Add( ctrl );
			this._plate_setup_control = ctrl;
			this._plate_setup_control.ContextMenuStrip = cmPlateNavigator;
            this._plate_setup_control.OnSelectedCellChanged += new PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
			int selected_cell = this._plate_setup_control.CurrentCell;

			//Select the first used well if non well is selected
			if (this._plate_setup_control.CurrentCell == -1)
			{
				int[] wells = _controller.GetUsedWells();
				if (wells.Length > 0)
				{
					selected_cell = wells[0];
				}
			}

			if (selected_cell != -1)
			{
				this._plateNavigator_OnSelectedCellChanged(selected_cell);
				this.pyrogramListContainer1.ShowPyrogram( this._controller, selected_cell );
			}

			this.UpdateView();
		}

		/// <summary>
		/// The search covers only direct children of the panel and matches by control Name, so an
		/// adopted navigator must keep the name "_plate_setup_control".
		/// </summary>
		public override bool HasPlateNavigator()
		{
			Control[] ctrls = this._panelPlateNavigator.Controls.Find( "_plate_setup_control", false );

			if ( ctrls.Length > 0 )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Detaches the menu and handler from the field's control before returning the panel's
		/// control, so the receiving view can attach its own; returns null when the navigator has
		/// already left this panel.
		/// </summary>
		public override PlateSetupControl GetPlateNavigator ()
		{
			//We may have changed the view and the plate navigator
			//is not there
			Control[] ctrls = this._panelPlateNavigator.Controls.Find( "_plate_setup_control", false );

			if ( ctrls.Length > 0 && ctrls[0] is PlateSetupControl )
			{
				this._plate_setup_control.ContextMenuStrip = null;
	            this._plate_setup_control.OnSelectedCellChanged -= new PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
	            return (PlateSetupControl) ctrls[0];
			}

			return null;
		}

		/// <summary>
		/// Also wired to OnAnalysisQualityChanged of all three pyrogram areas, so an edit in any
		/// area recolours the whole plate.
		/// </summary>
		public void UpdateView()
		{
			// Registers this view with the controller before anything else asks it for data.
			this._controller.View = this;

			if (this._plate_setup_control != null)
				this.UpdatePlateNavigator();
			
			if (this._plate_setup_control != null)
			{
				int selected_cell = this._plate_setup_control.CurrentCell;

				// With no selection, the first used well is selected and made active, and the
				// panel is repainted before the handler fills the overview. Otherwise only the
				// overview HTML is regenerated.
				if (selected_cell == -1)
				{
					int[] wells = _controller.GetUsedWells();
					if (wells.Length > 0)
					{
						_plate_setup_control.SelectCell(wells[0]);
						_plate_setup_control.SetActiveCell(wells[0]);
						
						//Force repaint
						this._panelPlateNavigator.Refresh();
						_plateNavigator_OnSelectedCellChanged(wells[0]);
						selected_cell = wells[0];
						
					}
				}
				else
				{
					_wbWellInfo.DocumentText = _controller.GenerateOverviewInfo(selected_cell);
				}
				
				// If there are no used wells, selected_cell is still -1 when it reaches the upper
				// area.
				this.pyrogramListContainer1.ShowPyrogram(this._controller, selected_cell);
			}

            this.pyrogramListContainer1.UpdateView();
            this.pyrogramListContainer2.UpdateView();
            this.pyrogramListContainer3.UpdateView();
			this.lblPlateIdValue.Text = _controller.GetPlateId ();

		}

		public void SetController(AnalysisPolymorphismController controller)
		{
			this._controller = controller;
		}

		/// <summary>
		/// Recolours each used well first and repaints the plate once at the end, not once per
		/// well.
		/// </summary>
		private void UpdatePlateNavigator()
		{
			// loop thru possible well on the plate (run and analysis wells)
			// get well result and display it on the well.
			foreach ( int idx in this._controller.GetUsedWells() )
			{
				this.UpdatePlateNavigator( idx );
			}
			
			//Force a repaint of the plate
			this._plate_setup_control.Refresh();
		}

		private void UpdatePlateNavigator( int idx )
		{
			// The designer sets the plate to 3 rows by 8 columns, i.e. cells 0 to 23, so indices
			// 24 and above are ignored.
			if ( idx < 24 )
			{
				this._plate_setup_control.EnableCell( idx, true );
				// The cast accepts a null result but throws for a result of any other type.
				// Quality is still requested for null, and the Edited flag falls back to false.
				ICpGWellAnalysisResult result = (ICpGWellAnalysisResult)this._controller.GetLatestAnalysisResult( idx );
				Quality q = this._controller.GetAnalysisQuality( result );
				Cell cell = this._plate_setup_control.GetCell( idx );
				if (cell is ColorWell)
				{
					ColorWell well = (ColorWell) cell;

					well.SetQuality(q);

					if (result != null)
					{
						well.Edited = result.IsEdited();
					}
					else
					{
						well.Edited = false;
					}
				}
			}
		}

		/// <summary>
		/// Derived views may override this; the base version only enables wells below index 24.
		/// </summary>
		protected virtual void UpdateMethylationColor ( int idx ) 
		{
			if ( idx < 24 )
			{
				this._plate_setup_control.EnableCell( idx, true );
				Cell cell = this._plate_setup_control.GetCell(idx);
				if (cell is ColorWell)
				{
					ColorWell well = (ColorWell) cell;
				}
			}
		}

		/// <summary>
		/// Spreads the enabled selected wells over the three areas by position. For example, two
		/// enabled wells send index 0 to the upper area and index 1 to the middle area, and the
		/// lower area is left as it was.
		/// </summary>
		private void toolStripMenuItemOpenSelection_Click(object sender, EventArgs e)
		{
			try
			{
				List<Cell> cells = this._plate_setup_control.GetSelectedCells();
				List<Cell> allowed_cells = new List<Cell> ();
				
				foreach (Cell cell in cells)
				{
					if (cell.Enabled)
					{
						allowed_cells.Add(cell);
					}
				}

				if (allowed_cells != null)
				{
					if (allowed_cells.Count >0)
					{
						this.pyrogramListContainer1.ShowPyrogram(this._controller, allowed_cells, 0);
					}
					if (allowed_cells.Count > 1)
					{
						this.pyrogramListContainer2.ShowPyrogram(this._controller, allowed_cells, 1);
					}
					if (allowed_cells.Count > 2)
					{
						this.pyrogramListContainer3.ShowPyrogram(this._controller, allowed_cells, 2);
					}
				}
			}
			
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("An unexpected error occured when opening wells.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}

		}

		private void _plateNavigator_OnSelectedCellChanged(int cell_number)
		{
			this.HandleSelectedCellChanged(cell_number);
		}

		/// <summary>
		/// Shared by the plate's selection event and SetPlateNavigator; always targets the upper
		/// pyrogram area.
		/// </summary>
		private void HandleSelectedCellChanged(int cell_number)
		{
			this._wbWellInfo.DocumentText = this._controller.GenerateOverviewInfo(cell_number);
            this.pyrogramListContainer1.ShowPyrogram(this._controller, cell_number);
		}

		#region Pyrogram list container events
		private void pyrogramListContainer_OnSelectedCellChanged(int cell_number)
		{
			try
			{
				// -1 from a pyrogram area is ignored, so the plate keeps its current selection.
				if (cell_number != -1)
				{
					_wbWellInfo.DocumentText = _controller.GenerateOverviewInfo(cell_number);
					this._plate_setup_control.SelectCell(cell_number);
					this._plate_setup_control.Refresh();
				}
			}

			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("An error occured when changing well.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		#endregion
		#region GUI Actions
		private void btAnalyzeAll_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.HandleAnalyzeAll();
			}
			catch (AnalysisException ex)
			{
				HandledExceptionManager.HandleException("An error occured when analyzing wells", ApplicationInfo.ProductName, ex, MessageBoxIcon.Warning, ErrorDialogButtons.OK);
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("An error occured when analyzing wells", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void btAnalyzeSelected_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.HandleAnalyzeSelected();
			}
			catch (AnalysisException ex)
			{
				HandledExceptionManager.HandleException("An error occured when analyzing well.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Warning, ErrorDialogButtons.OK);
			}

			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("An error occured when analyzing well.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The base versions throw; the click handlers catch that and report it as an error, so
		/// derived views supply the actual analysis.
		/// </summary>
		protected virtual void HandleAnalyzeAll()
		{
			throw new NotImplementedException("HandleAnalyzeAll not implemented.");
		}

		protected virtual void HandleAnalyzeSelected()
		{
			throw new NotImplementedException("HandleAnalyzeSelected not implemented.");
		}

		#endregion
		#region Utility functions

		/// <summary>
		/// Unlike the show-pyrogram handlers, disabled cells are included. Numbers come back in
		/// ascending order, e.g. a selection {7, 2} returns [2, 7].
		/// </summary>
		public List<int> GetSelectedCells()
		{
			List<Cell> cells = _plate_setup_control.GetSelectedCells();
			List<int> allowed_cells = new List<int> ();

			foreach (Cell cell in cells)
			{
				allowed_cells.Add(cell.CellNumber);
			}

			allowed_cells.Sort();
			return allowed_cells;
		}	

		public void ClearCellStatus( int cell )
		{
			// Cells that are not ColorWell are left unchanged.
			Cell c = _plate_setup_control.GetCell ( cell );
			if (c is ColorWell)
			{
				ColorWell w = (ColorWell) c;
				w.SetQuality ( Quality.NoInfo );
			}
		}

		/// <summary>
		/// Unlike UpdatePlateNavigator(int), this has no index bound, neither enables the cell nor
		/// sets Edited, and does not repaint, so the caller must refresh the plate.
		/// </summary>
		public void UpdateCellStatus( int idx )
		{
			ICpGWellAnalysisResult result = (ICpGWellAnalysisResult)this._controller.GetLatestAnalysisResult( idx );
			Quality q = this._controller.GetAnalysisQuality( result );
			Cell cell = this._plate_setup_control.GetCell( idx );
			if (cell is ColorWell)
			{
				ColorWell well = (ColorWell) cell;
				well.SetQuality(q);
			}
		}

		#endregion


		#region Public properties
		public override PlateSetupControl PlateNavigator
		{get{ return this._plate_setup_control;} }
		#endregion

		#region Color mode actions
		private void rbMethylation_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.InitQualityColor();
				this._plate_setup_control.Refresh();
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("An error occured when changing plate view.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same recolouring as UpdatePlateNavigator() but without the repaint, which
		/// rbMethylation_CheckedChanged performs itself.
		/// </summary>
		private void InitQualityColor()
		{
			foreach ( int idx in this._controller.GetUsedWells() )
			{
				this.UpdatePlateNavigator( idx );
			}
		}

		private void InitMethylationColor ()
		{
			foreach ( int idx in this._controller.GetUsedWells() )
			{
				this.UpdateMethylationColor( idx );
			}
		}

		#endregion

		private void btShowPyrogramInMidArea_Click(object sender, EventArgs e)
		{
			this.HandleShowSelectedPyrogramsInMidArea();
		}

		/// <summary>
		/// Only enabled selected wells are shown, ordered by CellOrderComparer and starting at
		/// index 0. An empty selection leaves the middle area unchanged.
		/// </summary>
		private void HandleShowSelectedPyrogramsInMidArea()
		{
			List<Cell> cells = this._plate_setup_control.GetSelectedCells();
			List<Cell> allowed_cells = new List<Cell> ();
			
			foreach (Cell cell in cells)
			{
				if (cell.Enabled)
				{
					allowed_cells.Add(cell);
				}
			}

			if (allowed_cells != null && allowed_cells.Count > 0)
			{
				allowed_cells.Sort(new CellOrderComparer());
				this.pyrogramListContainer2.ShowPyrogram(this._controller, allowed_cells, 0);
			}
		}

		private void btShowPyrogramInLowArea_Click(object sender, EventArgs e)
		{
			this.HandleShowSelectedPyrogramsInLowArea();
		}

		/// <summary>
		/// Same filtering and ordering as the middle-area handler, but the wells go to the lower
		/// area.
		/// </summary>
		private void HandleShowSelectedPyrogramsInLowArea()
		{
			List<Cell> cells = this._plate_setup_control.GetSelectedCells();
			List<Cell> allowed_cells = new List<Cell> ();
			
			foreach (Cell cell in cells)
			{
				if (cell.Enabled)
				{
					allowed_cells.Add(cell);
				}
			}
			if (allowed_cells != null && allowed_cells.Count > 0)
			{
				allowed_cells.Sort(new CellOrderComparer());
				this.pyrogramListContainer3.ShowPyrogram(this._controller, allowed_cells, 0);
			}
		}

		private void showSelectedPyrogramsInMiddleAreaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.HandleShowSelectedPyrogramsInMidArea();
		}

		private void showSelectedPyrogramsInLowerAreaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.HandleShowSelectedPyrogramsInLowArea();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				// A navigator handed to another view is no longer a child of the panel and already
				// lost this handler in GetPlateNavigator, so the handler is removed only while the
				// navigator is still here.
				if ( this.HasPlateNavigator() )
				{
					this._plate_setup_control.OnSelectedCellChanged -= new PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
				}
				
				this._controller = null;

				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(AnalysisPyrogramView));
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            this.splitContainerPlateNavigator = new System.Windows.Forms.SplitContainer();
            this.lblPlateIdValue = new System.Windows.Forms.Label();
            this.lblPlateId = new System.Windows.Forms.Label();
            this.grbOverview = new System.Windows.Forms.GroupBox();
            this.btShowPyrogramInLowArea = new System.Windows.Forms.Button();
            this.btShowPyrogramInMidArea = new System.Windows.Forms.Button();
            this._panelPlateNavigator = new System.Windows.Forms.Panel();
            this._plate_setup_control = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this._wbWellInfo = new Sellezo.PyroSmart.Gui.UserControls.FrameBrowser();
            this.splitContainerPyrogramArea1 = new System.Windows.Forms.SplitContainer();
            this.pyrogramListContainer1 = new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer();
            this.splitContainerPyrogramArea2 = new System.Windows.Forms.SplitContainer();
            this.pyrogramListContainer2 = new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer();
            this.pyrogramListContainer3 = new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer();
            this.cmPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showSelectedPyrogramsInMiddleAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSelectedPyrogramsInLowerAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            this.splitContainerPlateNavigator.Panel1.SuspendLayout();
            this.splitContainerPlateNavigator.Panel2.SuspendLayout();
            this.splitContainerPlateNavigator.SuspendLayout();
            this.grbOverview.SuspendLayout();
            this._panelPlateNavigator.SuspendLayout();
            this.splitContainerPyrogramArea1.Panel1.SuspendLayout();
            this.splitContainerPyrogramArea1.Panel2.SuspendLayout();
            this.splitContainerPyrogramArea1.SuspendLayout();
            this.splitContainerPyrogramArea2.Panel1.SuspendLayout();
            this.splitContainerPyrogramArea2.Panel2.SuspendLayout();
            this.splitContainerPyrogramArea2.SuspendLayout();
            this.cmPlateNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerLeft, "splitContainerLeft");
            this.splitContainerLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerLeft.Name = "splitContainerLeft";
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.splitContainerPlateNavigator);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.Controls.Add(this.splitContainerPyrogramArea1);
            // 
            // splitContainerPlateNavigator
            // 
            this.splitContainerPlateNavigator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerPlateNavigator, "splitContainerPlateNavigator");
            this.splitContainerPlateNavigator.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerPlateNavigator.Name = "splitContainerPlateNavigator";
            // 
            // splitContainerPlateNavigator.Panel1
            // 
            this.splitContainerPlateNavigator.Panel1.Controls.Add(this.lblPlateIdValue);
            this.splitContainerPlateNavigator.Panel1.Controls.Add(this.lblPlateId);
            this.splitContainerPlateNavigator.Panel1.Controls.Add(this.grbOverview);
            this.splitContainerPlateNavigator.Panel1.Controls.Add(this._panelPlateNavigator);
            // 
            // splitContainerPlateNavigator.Panel2
            // 
            this.splitContainerPlateNavigator.Panel2.Controls.Add(this._wbWellInfo);
            // 
            // lblPlateIdValue
            // 
            resources.ApplyResources(this.lblPlateIdValue, "lblPlateIdValue");
            this.lblPlateIdValue.Name = "lblPlateIdValue";
            this.lblPlateIdValue.UseMnemonic = false;
            // 
            // lblPlateId
            // 
            resources.ApplyResources(this.lblPlateId, "lblPlateId");
            this.lblPlateId.Name = "lblPlateId";
            // 
            // grbOverview
            // 
            this.grbOverview.Controls.Add(this.btShowPyrogramInLowArea);
            this.grbOverview.Controls.Add(this.btShowPyrogramInMidArea);
            resources.ApplyResources(this.grbOverview, "grbOverview");
            this.grbOverview.Name = "grbOverview";
            this.grbOverview.TabStop = false;
            // 
            // btShowPyrogramInLowArea
            // 
            resources.ApplyResources(this.btShowPyrogramInLowArea, "btShowPyrogramInLowArea");
            this.btShowPyrogramInLowArea.Name = "btShowPyrogramInLowArea";
            this.btShowPyrogramInLowArea.UseVisualStyleBackColor = true;
            this.btShowPyrogramInLowArea.Click += new System.EventHandler(this.btShowPyrogramInLowArea_Click);
            // 
            // btShowPyrogramInMidArea
            // 
            resources.ApplyResources(this.btShowPyrogramInMidArea, "btShowPyrogramInMidArea");
            this.btShowPyrogramInMidArea.Name = "btShowPyrogramInMidArea";
            this.btShowPyrogramInMidArea.UseVisualStyleBackColor = true;
            this.btShowPyrogramInMidArea.Click += new System.EventHandler(this.btShowPyrogramInMidArea_Click);
            // 
            // _panelPlateNavigator
            // 
            this._panelPlateNavigator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelPlateNavigator.Controls.Add(this._plate_setup_control);
            resources.ApplyResources(this._panelPlateNavigator, "_panelPlateNavigator");
            this._panelPlateNavigator.Name = "_panelPlateNavigator";
            // 
            // _plate_setup_control
            // 
            this._plate_setup_control.BackColor = global::Sellezo.PyroSmart.Gui.Resources.ColorSpace.ControlBackgroundColor;
            this._plate_setup_control.CellSpacing = 2;
            this._plate_setup_control.ColumnHeaderHeight = 15;
            this._plate_setup_control.Columns = 8;
            resources.ApplyResources(this._plate_setup_control, "_plate_setup_control");
            this._plate_setup_control.DragSelectionMode = false;
            this._plate_setup_control.MultiSelection = true;
            this._plate_setup_control.Name = "_plate_setup_control";
            this._plate_setup_control.RowHeaderWidth = 15;
            this._plate_setup_control.Rows = 3;
            this._plate_setup_control.SelectionWidth = 2;
            // 
            // _wbWellInfo
            // 
            resources.ApplyResources(this._wbWellInfo, "_wbWellInfo");
            this._wbWellInfo.DocumentText = resources.GetString("_wbWellInfo.DocumentText");
            this._wbWellInfo.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this._wbWellInfo.Name = "_wbWellInfo";
            this._wbWellInfo.TitleFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._wbWellInfo.TitleText = "Well Information";
            // 
            // splitContainerPyrogramArea1
            // 
            this.splitContainerPyrogramArea1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerPyrogramArea1, "splitContainerPyrogramArea1");
            this.splitContainerPyrogramArea1.Name = "splitContainerPyrogramArea1";
            // 
            // splitContainerPyrogramArea1.Panel1
            // 
            this.splitContainerPyrogramArea1.Panel1.Controls.Add(this.pyrogramListContainer1);
            // 
            // splitContainerPyrogramArea1.Panel2
            // 
            this.splitContainerPyrogramArea1.Panel2.Controls.Add(this.splitContainerPyrogramArea2);
            // 
            // pyrogramListContainer1
            // 
            this.pyrogramListContainer1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            resources.ApplyResources(this.pyrogramListContainer1, "pyrogramListContainer1");
            this.pyrogramListContainer1.Name = "pyrogramListContainer1";
            this.pyrogramListContainer1.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer.analysisQualityChangedDelegate(this.UpdateView);
            this.pyrogramListContainer1.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer.selectedCellChangedDelegate(this.pyrogramListContainer_OnSelectedCellChanged);
            // 
            // splitContainerPyrogramArea2
            // 
            this.splitContainerPyrogramArea2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerPyrogramArea2, "splitContainerPyrogramArea2");
            this.splitContainerPyrogramArea2.Name = "splitContainerPyrogramArea2";
            // 
            // splitContainerPyrogramArea2.Panel1
            // 
            this.splitContainerPyrogramArea2.Panel1.Controls.Add(this.pyrogramListContainer2);
            // 
            // splitContainerPyrogramArea2.Panel2
            // 
            this.splitContainerPyrogramArea2.Panel2.Controls.Add(this.pyrogramListContainer3);
            // 
            // pyrogramListContainer2
            // 
            this.pyrogramListContainer2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            resources.ApplyResources(this.pyrogramListContainer2, "pyrogramListContainer2");
            this.pyrogramListContainer2.Name = "pyrogramListContainer2";
            this.pyrogramListContainer2.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer.analysisQualityChangedDelegate(this.UpdateView);
            this.pyrogramListContainer2.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer.selectedCellChangedDelegate(this.pyrogramListContainer_OnSelectedCellChanged);
            // 
            // pyrogramListContainer3
            // 
            this.pyrogramListContainer3.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            resources.ApplyResources(this.pyrogramListContainer3, "pyrogramListContainer3");
            this.pyrogramListContainer3.Name = "pyrogramListContainer3";
            this.pyrogramListContainer3.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer.analysisQualityChangedDelegate(this.UpdateView);
            this.pyrogramListContainer3.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.Base.PyrogramListContainer.selectedCellChangedDelegate(this.pyrogramListContainer_OnSelectedCellChanged);
            // 
            // cmPlateNavigator
            // 
            this.cmPlateNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showSelectedPyrogramsInMiddleAreaToolStripMenuItem,
            this.showSelectedPyrogramsInLowerAreaToolStripMenuItem});
            this.cmPlateNavigator.Name = "cmPlateNavigator";
            resources.ApplyResources(this.cmPlateNavigator, "cmPlateNavigator");
            // 
            // showSelectedPyrogramsInMiddleAreaToolStripMenuItem
            // 
            this.showSelectedPyrogramsInMiddleAreaToolStripMenuItem.Name = "showSelectedPyrogramsInMiddleAreaToolStripMenuItem";
            resources.ApplyResources(this.showSelectedPyrogramsInMiddleAreaToolStripMenuItem, "showSelectedPyrogramsInMiddleAreaToolStripMenuItem");
            this.showSelectedPyrogramsInMiddleAreaToolStripMenuItem.Click += new System.EventHandler(this.showSelectedPyrogramsInMiddleAreaToolStripMenuItem_Click);
            // 
            // showSelectedPyrogramsInLowerAreaToolStripMenuItem
            // 
            this.showSelectedPyrogramsInLowerAreaToolStripMenuItem.Name = "showSelectedPyrogramsInLowerAreaToolStripMenuItem";
            resources.ApplyResources(this.showSelectedPyrogramsInLowerAreaToolStripMenuItem, "showSelectedPyrogramsInLowerAreaToolStripMenuItem");
            this.showSelectedPyrogramsInLowerAreaToolStripMenuItem.Click += new System.EventHandler(this.showSelectedPyrogramsInLowerAreaToolStripMenuItem_Click);
            // 
            // AnalysisPyrogramView
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerLeft);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "AnalysisPyrogramView";
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            this.splitContainerLeft.ResumeLayout(false);
            this.splitContainerPlateNavigator.Panel1.ResumeLayout(false);
            this.splitContainerPlateNavigator.Panel1.PerformLayout();
            this.splitContainerPlateNavigator.Panel2.ResumeLayout(false);
            this.splitContainerPlateNavigator.ResumeLayout(false);
            this.grbOverview.ResumeLayout(false);
            this._panelPlateNavigator.ResumeLayout(false);
            this.splitContainerPyrogramArea1.Panel1.ResumeLayout(false);
            this.splitContainerPyrogramArea1.Panel2.ResumeLayout(false);
            this.splitContainerPyrogramArea1.ResumeLayout(false);
            this.splitContainerPyrogramArea2.Panel1.ResumeLayout(false);
            this.splitContainerPyrogramArea2.Panel2.ResumeLayout(false);
            this.splitContainerPyrogramArea2.ResumeLayout(false);
            this.cmPlateNavigator.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}

/*
 * A Windows Forms overview view for a 12 by 8 plate of analyzed wells. It hands the wrapped
 * concrete overview to the base decorator and lays out a plate grid, an upper pyrogram, a
 * collapsible lower plot area, three well option pickers, a zoom control and an information panel.
 * SetController must run after construction: it stores the controller, marks the used wells and
 * selects the first used well. Choosing a new well redraws the upper pyrogram, the information
 * text and notes, and resets the lower plot. Zoom and scroll changes are copied between the upper
 * and lower pyrograms while the upper view's Linked flag is set.
 */
namespace PririRa.Gui.Base
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Printing;

	using PririRa.BusinessLayer.BusinessObjects;
	using PririRa.Analysis;
	using PririRa.Instrument;
	using PririRa.Utils;
	using PririRa.Interfaces;
	using static PririRa.Utils.WellOptions;

	using PririRa.Gui.UserControls;
	using PririRa.Gui.UserControls.PlateSetupControl;
	using PririRa.Gui.UserControls.PyroPlot;

	using PririRa.Gui.Utils;
	using PririRa.Gui.Base.Analysis_GUI;
	using PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC;
	using PririRa.Exceptions;

	/// <summary>
	/// Abstract overview view that use decorator pattern
	/// Contains common functionality
	/// </summary>
	public class Q96AnalysisOverview : AbstractAnalysisOverViewGUIDecorator
	{
		private System.ComponentModel.IContainer components;
		protected ToolTip toolTip1;
		protected HelpProvider helpProvider1;
		/// <summary>
		/// One-shot timer with a 500 ms interval, started by the constructor. Its tick handler
		/// stops it after a single refresh of the frame browser.
		/// </summary>
		private Timer UpdateFrameBrowser;
		private SplitContainer splitContainer2;
		/// <summary>
		/// Grid of AnalyzedWell cells; the constructor also assigns it to PlateNavigator, which the
		/// zoom control handlers act through.
		/// </summary>
		protected global::PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup_control;
		public ContextMenuStrip contextMenuStripPlateNavigator;
		private ToolStripMenuItem openSelectionToolStripMenuItem;
		private SplitContainer splitContainer5;
		protected ToolStripMenuItem copyToolStripMenuItem;
		protected ToolStripMenuItem printToolStripMenuItem;
		private FrameBrowser frameBrowser1;
		private SplitContainer splitContainer3;
		private BasePyrogramView basePyrogramView1;
		/// <summary>
		/// Control currently docked in splitContainer3.Panel2. SetPyroView replaces and disposes it
		/// whenever the lower area changes mode.
		/// </summary>
		protected PyroPlotViewDecorator pyroPlotViewDecorator1;
		private SplitContainer splitContainer1;
		private InformationDisplay informationDisplay;
		private BaseWellOptions baseWellOptions1;
		private SplitContainer splitContainer4;
		private ZoomControl zoomControl1;
		/// <summary>
		/// Inner list container of the lower area, created anew by each SetPyroView call. When the
		/// lower view is a pyrogram it sits inside a close decorator, so it can differ from
		/// pyroPlotViewDecorator1.
		/// </summary>
		protected PyroViewListContainer pyroViewListContainer1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem runInformationPlateToolStripMenuItem;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container, which holds the context menu, tooltip and
			// timer, is disposed here before the base class runs its own disposal.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q96AnalysisOverview));
			this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.UpdateFrameBrowser = new System.Windows.Forms.Timer(this.components);
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this._plate_setup_control = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.basePyrogramView1 = new PririRa.Gui.Base.BasePyrogramView();
			this.pyroPlotViewDecorator1 = new PririRa.Gui.Base.PyroPlotViewDecorator();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
			this.zoomControl1 = new PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC.ZoomControl();
			this.baseWellOptions1 = new PririRa.Gui.Base.BaseWellOptions();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.frameBrowser1 = new PririRa.Gui.UserControls.FrameBrowser();
			this.informationDisplay = new PririRa.Gui.Base.InformationDisplay();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.contextMenuStripPlateNavigator.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStripPlateNavigator
			// 
			this.contextMenuStripPlateNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSelectionToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator1,
            this.runInformationPlateToolStripMenuItem});
			this.contextMenuStripPlateNavigator.Name = "contextMenuStrip2";
			this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(181, 98);
			this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlateNavigator_Opening);
			// 
			// openSelectionToolStripMenuItem
			// 
			this.openSelectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSelectionToolStripMenuItem.Image")));
			this.openSelectionToolStripMenuItem.Name = "openSelectionToolStripMenuItem";
			this.openSelectionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.openSelectionToolStripMenuItem.Text = "Open in Lower Area";
			this.openSelectionToolStripMenuItem.Visible = false;
			this.openSelectionToolStripMenuItem.Click += new System.EventHandler(this.openSelectionToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
			this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.copyToolStripMenuItem.Text = "Copy as Image ";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click_1);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
			this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.printToolStripMenuItem.Text = "Print ";
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// runInformationPlateToolStripMenuItem
			// 
			this.runInformationPlateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationPlateToolStripMenuItem.Image")));
			this.runInformationPlateToolStripMenuItem.Name = "runInformationPlateToolStripMenuItem";
			this.runInformationPlateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.runInformationPlateToolStripMenuItem.Text = "Run Information";
			this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.runInformationPlateToolStripMenuItem_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
			// 
			// UpdateFrameBrowser
			// 
			this.UpdateFrameBrowser.Interval = 500;
			this.UpdateFrameBrowser.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
			// 
			// splitContainer2
			// 
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add( this._plate_setup_control );
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add( this.splitContainer3 );
			this.splitContainer2.Size = new System.Drawing.Size( 910, 818 );
			this.splitContainer2.SplitterDistance = 387;
			this.splitContainer2.TabIndex = 1;
			// 
			// _plate_setup_control
			// 
			this._plate_setup_control.BackColor = System.Drawing.SystemColors.Control;
			this._plate_setup_control.CellSpacing = 2;
			this._plate_setup_control.ColumnHeaderHeight = 20;
			this._plate_setup_control.Columns = 12;
			this._plate_setup_control.ContextMenuStrip = this.contextMenuStripPlateNavigator;
			this._plate_setup_control.Dock = System.Windows.Forms.DockStyle.Fill;
			this._plate_setup_control.DragSelectionMode = false;
			this._plate_setup_control.Location = new System.Drawing.Point( 0, 0 );
			this._plate_setup_control.MinimumSize = new System.Drawing.Size( 150, 75 );
			this._plate_setup_control.MultiSelection = true;
			this._plate_setup_control.Name = "_plate_setup_control";
			this._plate_setup_control.RowHeaderWidth = 20;
			this._plate_setup_control.Rows = 8;
			this._plate_setup_control.SelectionWidth = 4;
			this._plate_setup_control.Size = new System.Drawing.Size( 906, 383 );
			this._plate_setup_control.TabIndex = 1;
			this._plate_setup_control.ViewableColumns = 12;
			this._plate_setup_control.ViewableRows = 8;
			this._plate_setup_control.ZoomViewStartColumn = 0;
			this._plate_setup_control.ZoomViewStartRow = 0;
			this._plate_setup_control.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate( this.HandleOnSelectedCellChanged );
			// 
			// splitContainer3
			// 
			this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add( this.basePyrogramView1 );
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add( this.pyroPlotViewDecorator1 );
			this.splitContainer3.Panel2Collapsed = true;
			this.splitContainer3.Size = new System.Drawing.Size( 910, 427 );
			this.splitContainer3.SplitterDistance = 212;
			this.splitContainer3.TabIndex = 0;
			// 
			// basePyrogramView1
			// 
			this.basePyrogramView1.AutoSize = true;
			this.basePyrogramView1.BackColor = System.Drawing.SystemColors.Window;
			this.basePyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basePyrogramView1.Linked = false;
			this.basePyrogramView1.LinkEnabled = false;
			this.basePyrogramView1.Location = new System.Drawing.Point( 0, 0 );
			this.basePyrogramView1.Name = "basePyrogramView1";
			this.basePyrogramView1.S2A = "";
			this.basePyrogramView1.Size = new System.Drawing.Size( 906, 423 );
			this.basePyrogramView1.TabIndex = 0;
			this.basePyrogramView1.Well = "";
			// 
			// pyroPlotViewDecorator1
			// 
			this.pyroPlotViewDecorator1.BackColor = System.Drawing.SystemColors.Window;
			this.pyroPlotViewDecorator1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pyroPlotViewDecorator1.Location = new System.Drawing.Point( 0, 0 );
			this.pyroPlotViewDecorator1.Name = "pyroPlotViewDecorator1";
			this.pyroPlotViewDecorator1.Size = new System.Drawing.Size( 146, 42 );
			this.pyroPlotViewDecorator1.TabIndex = 1;
			this.pyroPlotViewDecorator1.TabStop = false;
			this.pyroPlotViewDecorator1.ViewComponent = null;
			// 
			// splitContainer5
			// 
			this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer5.IsSplitterFixed = true;
			this.splitContainer5.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer5.Panel1
			// 
			this.splitContainer5.Panel1.Controls.Add( this.zoomControl1 );
			this.splitContainer5.Panel1.Controls.Add( this.baseWellOptions1 );
			// 
			// splitContainer5.Panel2
			// 
			this.splitContainer5.Panel2.Controls.Add( this.splitContainer1 );
			this.splitContainer5.Size = new System.Drawing.Size( 240, 818 );
			this.splitContainer5.SplitterDistance = 100;
			this.splitContainer5.TabIndex = 1;
			// 
			// zoomControl1
			// 
			this.zoomControl1.Location = new System.Drawing.Point( 3, 9 );
			this.zoomControl1.Name = "zoomControl1";
			this.zoomControl1.Size = new System.Drawing.Size( 106, 78 );
			this.zoomControl1.TabIndex = 11;
			// 
			// baseWellOptions1
			// 
			this.baseWellOptions1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.baseWellOptions1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("baseWellOptions1.BackgroundImage")));
			this.baseWellOptions1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.baseWellOptions1.Location = new System.Drawing.Point( 115, 3 );
			this.baseWellOptions1.MaximumSize = new System.Drawing.Size( 118, 91 );
			this.baseWellOptions1.Name = "baseWellOptions1";
			this.baseWellOptions1.Size = new System.Drawing.Size( 118, 91 );
			this.baseWellOptions1.TabIndex = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add( this.frameBrowser1 );
			this.splitContainer1.Panel1MinSize = 95;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add( this.informationDisplay );
			this.splitContainer1.Size = new System.Drawing.Size( 240, 714 );
			this.splitContainer1.SplitterDistance = 555;
			this.splitContainer1.TabIndex = 3;
			// 
			// frameBrowser1
			// 
			this.frameBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.frameBrowser1.DocumentText = "";
			this.frameBrowser1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.frameBrowser1.ForeColor = System.Drawing.Color.White;
			this.frameBrowser1.Location = new System.Drawing.Point( 0, 0 );
			this.frameBrowser1.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
			this.frameBrowser1.Name = "frameBrowser1";
			this.frameBrowser1.Size = new System.Drawing.Size( 236, 551 );
			this.frameBrowser1.TabIndex = 0;
			this.frameBrowser1.Tag = "Well Information";
			this.frameBrowser1.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.frameBrowser1.TitleText = "Well Information";
			// 
			// informationDisplay
			// 
			this.informationDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.informationDisplay.Location = new System.Drawing.Point( 0, 0 );
			this.informationDisplay.MaximumSize = new System.Drawing.Size( 10000000, 150 );
			this.informationDisplay.Name = "informationDisplay";
			this.informationDisplay.Note = "";
			this.informationDisplay.ReadOnlyNote = "";
			this.informationDisplay.Size = new System.Drawing.Size( 236, 150 );
			this.informationDisplay.TabIndex = 2;
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer4.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer4.Name = "splitContainer4";
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add( this.splitContainer2 );
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add( this.splitContainer5 );
			this.splitContainer4.Size = new System.Drawing.Size( 1154, 818 );
			this.splitContainer4.SplitterDistance = 910;
			this.splitContainer4.TabIndex = 2;
			// 
			// Q96AnalysisOverview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.splitContainer4 );
			this.Name = "Q96AnalysisOverview";
			this.selected_cells = ( ( System.Collections.Generic.List<int> )( resources.GetObject( "$this.selected_cells" ) ) );
			this.Size = new System.Drawing.Size( 1154, 818 );
			this.contextMenuStripPlateNavigator.ResumeLayout( false );
			this.splitContainer2.Panel1.ResumeLayout( false );
			this.splitContainer2.Panel2.ResumeLayout( false );
			this.splitContainer2.ResumeLayout( false );
			this.splitContainer3.Panel1.ResumeLayout( false );
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout( false );
			this.splitContainer3.ResumeLayout( false );
			this.splitContainer5.Panel1.ResumeLayout( false );
			this.splitContainer5.Panel2.ResumeLayout( false );
			this.splitContainer5.ResumeLayout( false );
			this.splitContainer1.Panel1.ResumeLayout( false );
			this.splitContainer1.Panel2.ResumeLayout( false );
			this.splitContainer1.ResumeLayout( false );
			this.splitContainer4.Panel1.ResumeLayout( false );
			this.splitContainer4.Panel2.ResumeLayout( false );
			this.splitContainer4.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		/// <summary>
		/// The wrapped concrete overview goes to the base decorator; everything after
		/// InitializeComponent depends on the designer controls already existing.
		/// </summary>
		public Q96AnalysisOverview( BaseAnalysisOverViewInterface concrete )
			: base( concrete )
		{
			InitializeComponent();

			// Each of the three drop-downs drives a different option slot on every well (first,
			// second and third), through its own handler.
			this.baseWellOptions1.wellDropDownListCell1.WellOptionChanged += new PririRa.Gui.Base.WellOptionEventHandler( this.wellDropDownListCell1_WellOptionChanged );
			this.baseWellOptions1.wellDropDownListCell2.WellOptionChanged += new PririRa.Gui.Base.WellOptionEventHandler( this.wellDropDownListCell2_WellOptionChanged );
			this.baseWellOptions1.wellDropDownListCell3.WellOptionChanged += new PririRa.Gui.Base.WellOptionEventHandler( this.wellDropDownListCell3_WellOptionChanged );

			// The lower area starts out holding an empty plot view, so pyroViewListContainer1 is
			// non-null before any zoom or scroll event can arrive.
			SetPyroViewListContainer( PyroViewListContainerMode.Empty );
			// Setting AnalyzedWell as the cell type is what lets InitializePlateController cast
			// every cell to AnalyzedWell directly.
			this._plate_setup_control.SetCellType( new AnalyzedWell() );
			PlateNavigator = this._plate_setup_control;
			this.UpdateFrameBrowser.Start();

            //Add upper pyrogram updates
            this.basePyrogramView1.Pyrogram.ZoomChanged += new zoomDelegate(_pyrogram_view_ZoomChanged);
            // Zoom or scroll changes on the upper pyrogram are pushed to the lower view; linking
            // stays off until a selection is opened in the lower area.
            this.basePyrogramView1.Pyrogram.ScrollChanged += new zoomDelegate(_pyrogram_view_ScrollChanged);
            this.basePyrogramView1.LinkEnabled = false;

            // Zoom control buttons only move or resize the visible plate window, by way of
            // PlateNavigator.
            this.zoomControl1.ZoomModeEvent += zoomControl1_ZoomModeEvent;
            this.zoomControl1.ScrollDownEvent += zoomControl1_ScrollDownEvent;
            this.zoomControl1.ScrollUpEvent += zoomControl1_ScrollUpEvent;
            this.zoomControl1.ScrollLeftEvent += zoomControl1_ScrollLeftEvent;
            this.zoomControl1.ScrollRightEvent += zoomControl1_ScrollRightEvent;
            this.zoomControl1.MoveEvent += zoomControl1_MoveEvent;
		}

		/// <summary>
		/// Writes the chosen option into OptionFirstCell of every AnalyzedWell, then repaints the
		/// plate. Any exception is reported through HandledExceptionManager instead of propagating
		/// to the drop-down.
		/// </summary>
		private void wellDropDownListCell1_WellOptionChanged( WellParamters wellOption )
		{
			try
			{
				List<ICell> cells = this._plate_setup_control.Cells;

				foreach( Cell cell in cells )
				{
					if( cell is AnalyzedWell )
					{
						AnalyzedWell analyzedWell = ( AnalyzedWell )cell;
						analyzedWell.OptionFirstCell = wellOption;
					}
				}
				this._plate_setup_control.Refresh();
			}
			catch( Exception x )
			{
				HandledExceptionManager.HandleException( String.Empty, ApplicationInfo.ProductName, x, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Same as the first-cell handler but fills OptionSecondCell.
		/// </summary>
		private void wellDropDownListCell2_WellOptionChanged( WellParamters wellOption )
		{
			try
			{
				List<ICell> cells = this._plate_setup_control.Cells;

				foreach( Cell cell in cells )
				{
					if( cell is AnalyzedWell )
					{
						AnalyzedWell analyzedWell = ( AnalyzedWell )cell;
						analyzedWell.OptionSecondCell = wellOption;
					}
				}
				this._plate_setup_control.Refresh();
			}
			catch( Exception x )
			{
				HandledExceptionManager.HandleException( String.Empty, ApplicationInfo.ProductName, x, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Same as the first-cell handler but fills OptionThirdCell.
		/// </summary>
		private void wellDropDownListCell3_WellOptionChanged( WellParamters wellOption )
		{
			try
			{
				List<ICell> cells = this._plate_setup_control.Cells;

				foreach( Cell cell in cells )
				{
					if( cell is AnalyzedWell )
					{
						AnalyzedWell analyzedWell = ( AnalyzedWell )cell;
						analyzedWell.OptionThirdCell = wellOption;
					}
				}
				this._plate_setup_control.Refresh();
			}
			catch( Exception x )
			{
				HandledExceptionManager.HandleException( String.Empty, ApplicationInfo.ProductName, x, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Order matters: the controller is stored and passed to the plate and zoom control before
		/// InitializePlateController, which queries it for used wells and their texts.
		/// </summary>
		public override void SetController( IAnalysisController analysisController )
		{
			AnalysisPolymorphismController controller = analysisController as AnalysisPolymorphismController;
			this.analysisController = controller;
			this._plate_setup_control.SetController( controller );
            this.zoomControl1.SetController(controller);
			this.InitializePlateController();
			// Shows information for whatever cell is active before any automatic selection below
			// changes it.
			this.frameBrowser1.DocumentText = this.analysisController.GenerateOverviewInfo( this.active_cell, false );
            

			// select any used well
			List<ICell> selected_cells = this._plate_setup_control.GetSelectedCells();
			// Only when nothing is selected, this scans cells in plate order and picks the first
			// enabled one whose number the controller reports as used. It updates the views,
			// selects it and makes it active, then stops. For example, with used wells {3, 7},
			// cell 3 is chosen.
			if( selected_cells.Count == 0 )
			{
				List<ICell> cells = this._plate_setup_control.Cells;
				foreach( Cell cell in cells )
				{
					int[] wells = this.analysisController.GetUsedWells();
					if( cell.Enabled && ArrayFunctions.IsMemberOfArray( wells, cell.CellNumber ) )
					{
						HandleOnSelectedCellChanged( cell.CellNumber );
						this._plate_setup_control.SelectCell( cell );
						this._plate_setup_control.SetActiveCell( cell.CellNumber );
						return;
					}
				}
			}
		}

		/// <summary>
		/// Runs in two passes. First every cell is reset to the control colour with entry, note and
		/// sample hidden. Then each used well is shown, coloured, filled and enabled. Last, the
		/// current values of the three well options are reapplied to all cells.
		/// </summary>
		protected void InitializePlateController()
		{
			List<ICell> cells = this._plate_setup_control.Cells;

			//Set defaults
			foreach( Cell cell in cells )
			{
				cell.BackColor = SystemColors.Control;
				// Direct cast; it relies on the cell type set in the constructor, and a cell of
				// another type would throw InvalidCastException here.
				AnalyzedWell analyzed_well = ( AnalyzedWell )cell;
				analyzed_well.ShowEntry = false;
				analyzed_well.ShowNote = false;
				analyzed_well.ShowSample = false;
			}

			// Used wells are numbered from one, and GetCell is looked up with the same numbers.
			int[] used_cells = this.analysisController.GetUsedWells();  // cell number start with one
			foreach( int cell_number in used_cells )
			{ //Show entry, note and sample in used cells
				ICell cell = this._plate_setup_control.GetCell( cell_number );

				if( cell is AnalyzedWell )
				{
					AnalyzedWell analyzed_well = ( AnalyzedWell )cell;
					analyzed_well.ShowEntry = true;
					// Only the entry text is shown on used wells; note and sample are loaded but
					// stay hidden.
					analyzed_well.ShowNote = false;
					analyzed_well.ShowSample = false;
					analyzed_well.BackColor = Colors.DefaultWellColor;
				}

				String entry_id = this.analysisController.GetEntryID( cell_number );
				String sample_id = this.analysisController.GetSampleID( cell_number );
				String note = this.analysisController.GetWellNote( cell_number );
				// Methylation and the two arrays are passed as 0 and null because SetWellContents
				// copies only the three strings.
				SetWellContents( cell_number, entry_id, sample_id, note, 0, null, null );

				// Enabling marks the cell as usable; HandleOpenSelection and the auto-selection in
				// SetController skip cells that are not enabled.
				cell.Enabled = true;
				UpdateCellStatus( cell_number );
			}

			// Pushes the drop-downs' current options into the freshly reset cells. Each call also
			// repaints the plate.
			wellDropDownListCell3_WellOptionChanged( this.baseWellOptions1.wellDropDownListCell3.CurrentOption );
			wellDropDownListCell2_WellOptionChanged( this.baseWellOptions1.wellDropDownListCell2.CurrentOption );
			wellDropDownListCell1_WellOptionChanged( this.baseWellOptions1.wellDropDownListCell1.CurrentOption );

			this._plate_setup_control.Refresh();
		}
		
		/// <summary>
		/// Copies entry, sample and note into the well at well_nr. Any other cell type, including a
		/// null result from GetCell, ends in the else branch and throws PyroSmartException.
		/// </summary>
		public void SetWellContents( int well_nr, String entry_id, String sample_id, String note, decimal methylation, Quality[] qualities, MetyhlationLevelFlag[] metylations )
		{
			ICell cell = this._plate_setup_control.GetCell( well_nr );
			if( cell is AnalyzedWell )
			{
				AnalyzedWell analyzed_well = ( AnalyzedWell )cell;
				analyzed_well.Entry = entry_id;
				analyzed_well.Sample = sample_id;
				analyzed_well.Note = note;
			}
			else
			{
				throw new PyroSmartException( "Invalid cell type" );
			}
		}

		#region Selection and drawing of pyrograms
		/// <summary>
		/// Clicking the already active cell does nothing. For example, with active_cell 5,
		/// selecting 5 again skips the redraw.
		/// </summary>
		protected virtual void HandleOnSelectedCellChanged( int cell_number )
		{
			if( this.active_cell != cell_number )
			{
				UpdateControls( cell_number );
			}
		}

		/// <summary>
		/// Updates the pyrograms and framebrowser
		/// </summary>
		/// <param name="cell_number"></param>
		protected void UpdateControls( int cell_number )
		{
			if( this.analysisController != null )
			{
				this.active_cell = cell_number;

				DrawPyrogram( cell_number );
				this.frameBrowser1.DocumentText = this.analysisController.GenerateOverviewInfo( cell_number, false );
				// The read-only note comes from the run document, the editable one from the
				// analysis.
				this.informationDisplay.ReadOnlyNote = this.analysisController.RunDocument.Note;
				this.informationDisplay.Note = this.analysisController.AnalysisNote;

				UpdateLowerPyrogram( cell_number );
			}
		}
		#endregion

		/// <summary>
		/// "Open in Lower Area" is offered only while at least one plate cell is selected.
		/// </summary>
		private void contextMenuStripPlateNavigator_Opening( object sender, System.ComponentModel.CancelEventArgs e )
		{
			if( this._plate_setup_control.GetSelectedCells().Count > 0 )
			{
				// open in lower area
				this.openSelectionToolStripMenuItem.Visible = true;
			}
			else
			{
				//hide popup menu
				this.openSelectionToolStripMenuItem.Visible = false;
			}
		}

		private void openSelectionToolStripMenuItem_Click( object sender, EventArgs e )
		{
            // Linking is turned on so zoom and scroll changes start flowing between the upper and
            // lower pyrograms.
            this.basePyrogramView1.LinkEnabled = true;
			HandleOpenSelection();
		}

		/// <summary>
		/// Rebuilds the lower area as a pyrogram list holding only the enabled selected cells,
		/// sorted by CellOrderComparer, with the first one shown. If no enabled cell is selected,
		/// the lower area is left as an empty pyrogram container.
		/// </summary>
		protected virtual void HandleOpenSelection()
		{
			this.SetPyroViewListContainer( PyroViewListContainerMode.Pyrogram );

			List<ICell> cells = this._plate_setup_control.GetSelectedCells();
			List<ICell> enabled_cells = new List<ICell>();

			foreach( Cell cell in cells )
			{
				if( cell.Enabled )
				{
					enabled_cells.Add( cell );
				}
			}

			if( enabled_cells != null && enabled_cells.Count > 0 )
			{
				enabled_cells.Sort( new CellOrderComparer() );

				this.pyroViewListContainer1.ShowPyroView( this.analysisController, enabled_cells, 0 );
			}

			this.pyroPlotViewDecorator1.Refresh();
		}

		/// <summary>
		/// When the lower view is a pyrogram, its zoom resets to the start. The cell number is not
		/// read here and is there for overrides.
		/// </summary>
		protected virtual void UpdateLowerPyrogram( int cell_number )
		{
			if( ( this.pyroViewListContainer1 != null ) && ( this.pyroViewListContainer1.ViewComponent is BasePyrogramView ) )
			{
				this.pyroViewListContainer1.PyroPlot.ZoomOutToStart();
			}
		}

		protected void DrawPyrogram( int cell_number )
		{
			// A negative number means no active cell, so the upper pyrogram is left as it is.
			if( cell_number < 0 )
				return;

			// Clearing before rebinding keeps the previous well's trace from mixing with the new
			// one.
			this.basePyrogramView1.Pyrogram.Clear();
			this.basePyrogramView1.SetController( cell_number, this.analysisController );
			this.basePyrogramView1.Redraw();
		}

		#region Methods and event handlers for list of pyrograms

		/// <summary>
		/// Pyrogram mode builds a new pyrogram whose zoom and scroll feed the upper view. Any other
		/// mode, such as Empty, turns off upper linking and shows a plain plot view.
		/// </summary>
		protected virtual void SetPyroViewListContainer( PyroViewListContainerMode pyroViewListContainerMode )
		{
			switch( pyroViewListContainerMode )
			{
				case PyroViewListContainerMode.Pyrogram:
					BasePyrogramView basePyrogramView = new BasePyrogramView();
					basePyrogramView.Pyrogram.ZoomChanged += new zoomDelegate( _listPyrogram_view_ZoomChanged );
					basePyrogramView.Pyrogram.ScrollChanged += new zoomDelegate( _listPyrogram_view_ScrollChanged );
                    basePyrogramView.LinkEnabled = false;
					SetPyroView( basePyrogramView );
					break;
				default:
                    this.basePyrogramView1.LinkEnabled = false;
					SetPyroView( new BasePyroPlotView() );
					break;
			}
		}

		/// <summary>
		/// Always creates a fresh list container, so earlier containers and their handlers are
		/// dropped. Pyrogram views are wrapped in a decorator with a close button, while plain
		/// plots are shown as is.
		/// </summary>
		protected virtual void SetPyroView( BasePyroPlotView view )
		{
			// Create and add the lower pyrogram
			this.pyroViewListContainer1 = InitializePyroViewListContainer();
			pyroViewListContainer1.SetViewComponent( view );

			PyroPlotViewDecorator containerToBeShown;

			if( view is BasePyrogramView )
			{
				// pyroViewListContainer1 still points to the inner container, so the zoom handlers
				// reach the pyrogram and not the decorator.
				containerToBeShown = InitializePyroViewListContainerWithCloseButton( this.pyroViewListContainer1 );
			}
			else
			{
				containerToBeShown = this.pyroViewListContainer1;
			}

			if( this.pyroPlotViewDecorator1 != null )
			{
				// The old decorator is removed and disposed only after the new container exists.
				// pyroViewListContainer1 has already been reassigned, so it is not affected.
				this.splitContainer3.Panel2.Controls.Remove( this.pyroPlotViewDecorator1 );
				this.pyroPlotViewDecorator1.Dispose();
			}
			if( containerToBeShown != null )
			{
				this.pyroPlotViewDecorator1 = containerToBeShown;
				this.splitContainer3.Panel2.Controls.Add( this.pyroPlotViewDecorator1 );
				this.pyroPlotViewDecorator1.Dock = DockStyle.Fill;
				this.pyroPlotViewDecorator1.Refresh();
			}
		}

		/// <summary>
		/// Cell change events from the lower list are routed to the virtual handlers, where
		/// subclasses can react.
		/// </summary>
		private PyroViewListContainer InitializePyroViewListContainer()
		{
			PyroViewListContainer container = new PyroViewListContainer();
			container.OnSelectedCellChanged += pyroViewListContainer_OnSelectedCellChanged;
			container.OnSelectedCellChanging += pyroViewListContainer_OnSelectedCellChanging;
			return container;
		}

		/// <summary>
		/// Closing the decorated view leads to HandleCloseLowerView.
		/// </summary>
		private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton( ComponentInterface pyroViewListContainer )
		{
			CloseDecoratedPyroPlotView containerView = new CloseDecoratedPyroPlotView();
            
            containerView.SetViewComponent( pyroViewListContainer );
			containerView.ClosedViewComponent += new CloseDecoratedPyroPlotView.onCloseViewComponentDelegate( closeDecoratedPyroPlotView_ClosedViewComponent );
			return containerView;
		}

		private void closeDecoratedPyroPlotView_ClosedViewComponent()
		{
			HandleCloseLowerView();
		}

		/// <summary>
		/// Restores upper linking and swaps the lower area back to an empty plot view.
		/// </summary>
		protected virtual void HandleCloseLowerView()
		{
            //To get upper pyrogram updates when the menu closes
            this.basePyrogramView1.LinkEnabled = true;
			this.SetPyroViewListContainer( PyroViewListContainerMode.Empty );
		}

		/// <summary>
		/// Redraws the lower view only when it holds a component.
		/// </summary>
		protected void RedrawLowerPlot()
		{
			if( this.pyroViewListContainer1.ViewComponent != null )
			{
				this.pyroViewListContainer1.ViewComponent.Redraw();
			}
		}

		/// <summary>
		/// Copies the lower pyrogram's zoom to the upper one, and only when linking is requested
		/// and both plots are pyrograms; linkHistogram is not read. The upper ScrollChanged handler
		/// is detached during the sync and redraw. Otherwise a scroll raised there would call
		/// SetLowerZoomLevel and send the change back down.
		/// </summary>
		protected void SetUpperZoomLevel( BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram )
		{
			BasePyrogramView lowerPyrogram = lowerPlot as BasePyrogramView;
			if( linkPyrogram && upperPyrogram != null && lowerPyrogram != null )
			{
        upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
				PyrogramHistogramHelper.SyncPyrogramZoomLevels( lowerPyrogram, upperPyrogram );
				upperPyrogram.Redraw();
        upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
			}
		}

		/// <summary>
		/// Mirror of SetUpperZoomLevel: copies the upper zoom to the lower pyrogram. The lower
		/// ScrollChanged handler is detached meanwhile so it cannot call back into
		/// SetUpperZoomLevel.
		/// </summary>
		protected void SetLowerZoomLevel( BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram )
		{
			BasePyrogramView lowerPyrogram = lowerPlot as BasePyrogramView;
			if( linkPyrogram && upperPyrogram != null && lowerPyrogram != null )
			{
        lowerPyrogram.Pyrogram.ScrollChanged -= _listPyrogram_view_ScrollChanged;
				PyrogramHistogramHelper.SyncPyrogramZoomLevels( upperPyrogram, lowerPyrogram );
				RedrawLowerPlot();
        lowerPyrogram.Pyrogram.ScrollChanged += _listPyrogram_view_ScrollChanged;
			}
		}
		#endregion

		/// <summary>
		/// Fires once after 500 ms and refreshes the information text if the plate has cells and a
		/// well is active. The timer is then stopped whether or not the refresh ran.
		/// </summary>
		private void UpdateFrameBrowser_Tick( object sender, EventArgs e )
		{
			if( this._plate_setup_control.Cells.Count > 0 && this.active_cell >= 0 )
			{
				this.frameBrowser1.DocumentText = this.analysisController.GenerateOverviewInfo( this.active_cell, false );
			}

			this.UpdateFrameBrowser.Stop();
		}

		/// <summary>
		/// Empty hook for subclasses.
		/// </summary>
		protected virtual void HandleOnSelectedCellChangedInPyroList( int cell_number )
		{
		}

		/// <summary>
		/// Before the lower list switches wells, the upper zoom is pushed onto the lower view, if
		/// the upper pyrogram is linked.
		/// </summary>
		protected virtual void HandleOnSelectedCellChangingInPyroList( int cell_number )
		{
			BasePyroPlotView lowerContainer = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetLowerZoomLevel( this.basePyrogramView1, lowerContainer, this.basePyrogramView1.Linked, true );
		}

		/// <summary>
		/// Upper pyrogram selection changes. Redraw the lower pyrogram. Even if they are not linked
		/// because we need to update links under the mouse
		/// </summary>
		/// <param name="obj">StretchF , don't matter since this is only useful when the links is visible and the pyrogram is linked</param>
		protected virtual void _pyrogram_view_ZoomChanged( object obj, StretchF visibleStretch )
		{
			// If the lower view is a plain plot, the cast gives null and SetLowerZoomLevel does
			// nothing.
			BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel( this.basePyrogramView1, lowerPlot, this.basePyrogramView1.Linked, true );
		}
        
        /// <summary>
        /// Upper pyrogram selection changes. Redraw the lower pyrogram. Even if they are not linked
        /// because we need to update links under the mouse
        /// </summary>
        /// <param name="obj">StretchF , don't matter since this is only useful when the links is visible and the pyrogram is linked</param>
        protected virtual void _pyrogram_view_ScrollChanged( object obj, StretchF visibleStretch )
        {
            // Scroll follows the same path as zoom, so panning the upper pyrogram moves the lower
            // one when linked.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel( this.basePyrogramView1, lowerPlot, this.basePyrogramView1.Linked, true );
        }

		/// <summary>
		/// Lower pyrogram selection changes. Redraw the upper pyrogram. Even if they are not linked
		/// The pyrogram link visible in the display can have differnt intervalles.
		/// </summary>
		/// <param name="obj">StretchF, don't matter since this is only useful when the links is visible</param>
		protected virtual void _listPyrogram_view_ScrollChanged( object obj, StretchF visibleStretch )
		{
			// Null when the lower area holds a plain plot, in which case the upper view is left
			// unchanged.
			BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel( this.basePyrogramView1, lowerPlot, this.basePyrogramView1.Linked, true );
		}

		/// <summary>
		/// Lower pyrogram selection changes. Redraw the upper pyrogram. Even if they are not linked
		/// The pyrogram link visible in the display can have differnt intervalles.
		/// </summary>
		/// <param name="obj">StretchF, don't matter since this is only useful when the links is visible</param>
		protected virtual void _listPyrogram_view_ZoomChanged( object obj, StretchF visibleStretch )
		{
			// Zoom on the lower pyrogram is copied to the upper one under the same linking rule as
			// scroll.
			BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel( this.basePyrogramView1, lowerPlot, this.basePyrogramView1.Linked, true );
		}

		/// <summary>
		/// Relays the lower list's event to the overridable hook.
		/// </summary>
		private void pyroViewListContainer_OnSelectedCellChanged( int cell_number )
		{
			HandleOnSelectedCellChangedInPyroList( cell_number );
		}

		/// <summary>
		/// Relays the lower list's event to the overridable hook.
		/// </summary>
		private void pyroViewListContainer_OnSelectedCellChanging( int cell_number )
		{
			HandleOnSelectedCellChangingInPyroList( cell_number );
		}

		/// <summary>
		/// Errors while copying the plate image are shown to the user instead of being thrown.
		/// </summary>
		private void copyToolStripMenuItem_Click_1( object sender, EventArgs e )
		{
			try
			{
				this._plate_setup_control.CopyToClipboard();
			}
			catch( Exception x )
			{
				HandledExceptionManager.HandleException( "An error occured when copying plate setup.", ApplicationInfo.ProductName, x, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Shows a print preview of the plate. The inner catch handles InvalidPrinterException,
		/// raised when no printer is available, with a message box. Any other failure goes to the
		/// outer handler.
		/// </summary>
		private void printToolStripMenuItem_Click( object sender, EventArgs e )
		{
			try
			{
				// Setup document
				PrintDocumentWithPrinterSetup DocumentToShow = new PrintDocumentWithPrinterSetup();
				// Every page is rendered by OnPrintPlateSetup.
				DocumentToShow.PrintPage += new PrintPageEventHandler( this.OnPrintPlateSetup );

				//Setup dialog
				PrintPreviewDialog dlgToShow = new PrintPreviewDialog();
				dlgToShow.Document = DocumentToShow;
				try
				{
					dlgToShow.ShowDialog();
				}
				catch( InvalidPrinterException )
				{
					PyroSmartMessageBox.Show( "No printer is selected.", "Print Run Overview", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
			catch( Exception x )
			{
				HandledExceptionManager.HandleException( "An error occured when printing page.", ApplicationInfo.ProductName, x, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Draws the plate into the page's margin rectangle. HasMorePages is left false, so the
		/// output is a single page.
		/// </summary>
		private void OnPrintPlateSetup( object sender, PrintPageEventArgs ev )
		{
			Graphics g = ev.Graphics;
			Rectangle rect = ev.MarginBounds;
			// Draw operation
			this._plate_setup_control.Draw( g, rect );
		}

		/// <summary>
		/// Builds the run information report from the current controller.
		/// </summary>
		private void runInformationPlateToolStripMenuItem_Click( object sender, EventArgs e )
		{
			BaseAnalysisControl.GetRunInformationReport( this.analysisController );
		}

        /// <summary>
        /// Each arrow moves the visible plate window one step and repaints; the step size is
        /// decided by the navigator.
        /// </summary>
        private void zoomControl1_ScrollRightEvent()
        {
            PlateNavigator.MovePlateRight();
            PlateNavigator.Refresh();
        }

        private void zoomControl1_ScrollLeftEvent()
        {
            PlateNavigator.MovePlateLeft();
            PlateNavigator.Refresh();
        }

        private void zoomControl1_ScrollUpEvent()
        {
            
            PlateNavigator.MovePlateUp();
            PlateNavigator.Refresh();
        }

        private void zoomControl1_ScrollDownEvent()
        {

            PlateNavigator.MovePlateDown();
            PlateNavigator.Refresh();
        }

        /// <summary>
        /// Squares 0 to 3 map to the top-left, top-right, bottom-left and bottom-right corners. Any
        /// other value only repaints.
        /// </summary>
        private void zoomControl1_MoveEvent( int square )
        {
            switch( square )
            {
                case 0:
                    PlateNavigator.MovePlateTopLeft();
                    break;
                case 1:
                    PlateNavigator.MovePlateTopRight();
                    break;
                case 2:
                    PlateNavigator.MovePlateBottomLeft();
                    break;
                case 3:
                    PlateNavigator.MovePlateBottomRight();
                    break;
            }
            PlateNavigator.Refresh();
        }

        /// <summary>
        /// The ZoomIn argument is not read; the mode toggles on the current width. At 12 columns
        /// the window shrinks to 6 by 4, a quarter of the 96 wells, and the lower area opens.
        /// Otherwise the full 12 by 8 grid is restored, the zoom reset and the lower area
        /// collapsed.
        /// </summary>
        private void zoomControl1_ZoomModeEvent( bool ZoomIn )
        {
            if( PlateNavigator.ViewableColumns == 12 )
            {
                PlateNavigator.ViewableColumns = 6;
                PlateNavigator.ViewableRows = 4;
                splitContainer3.Panel2Collapsed = false;
            }
            else
            {
                PlateNavigator.ViewableColumns = 12;
                PlateNavigator.ViewableRows = 8;
                PlateNavigator.ResetZoom();
                splitContainer3.Panel2Collapsed = true;
            }
            PlateNavigator.Refresh();
        }
	}
}

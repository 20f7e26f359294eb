/*
 * Shows analysis results on a plate grid of wells (the designer sets 3 rows by 8 columns) and
 * keeps the detail panes in step with the well the user picks. SetController stores the analysis
 * controller, passes it to the plate control, resets and fills the cells from the controller's
 * used wells, recolours them, and selects a default well if nothing is selected. Selection changes
 * from the plate control or from SetActiveWell go through HandleOnSelectedCellChanged to
 * UpdateControls, which redraws the pyrogram, warning panel, info HTML, notes and lower views. The
 * state these methods share is _controller, _currentWellNr and _plate_setup_control. A context
 * menu on the grid offers analyze, open in lower area, copy, print and run information.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.Base
{
    using Utils = Sellezo.PyroSmart.Utils;
    using Exceptions = Sellezo.PyroSmart.Exceptions;
    using Bus = Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
    using Interface = Sellezo.PyroSmart.Interface;
    using WellOptions = Sellezo.PyroSmart.Utils.WellOptions;
    using Analysis = Sellezo.PyroSmart.BusinessLayer.Analysis;
    using Rep = Sellezo.PyroSmart.Analysis.ReportEngine;
    using UserControl = Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
    using CfrEsig = Sellezo.PyroSmart.Interface.CfrEsig;

   /// <summary>
   /// Derived views fill in DrawPyrogram and can replace the virtual initialisation, selection and
   /// context-menu handlers; the plate control and menu are built by InitializeComponent on top of
   /// the base layout.
   /// </summary>
   public class Q24BaseAnalysisOverview : NewBaseAnalysisOverView
   {
       #region Constructors
       
       public Q24BaseAnalysisOverview() : base()
        {
            // Creates the plate control and context menu and places the plate control into
            // splitContainer3.Panel1 of the base layout.
            InitializeComponent();
        }

       #endregion

       #region Properties

       public override List<int> selected_cells
       {
           get 
           {
               return null;
           }
           set 
           {
           }
       }

       /// <summary>
       /// Reads and writes the same field that GetPlateNavigator returns.
       /// </summary>
       public override UserControl.PlateSetupControl  PlateNavigator
       {
         get{return _plate_setup_control;}
          set{_plate_setup_control = value;}
       }

       /// <summary>
       /// Backed by _currentWellNr, which UpdateControls also writes and the timer tick reads;
       /// setting it here does not redraw anything.
       /// </summary>
       public override int  active_cell
       {
           get { return _currentWellNr; }
           set
           {
               _currentWellNr = value;
           }
       }

       /// <summary>
       /// Setting this only stores the controller; SetController is the path that also wires the
       /// plate control and fills the cells.
       /// </summary>
       public override AnalysisPolymorphismController  analysisController
       {
         get { return _controller; }
           set { _controller = value; }
       }
       
       #endregion

       #region "Public methods"
        
       public void UpdateAnalysisColorsAndMethylation()
       {
           // Only wells that have an analysis result are restatused; other cells keep whatever
           // InitializePlateController or ClearCellStatus gave them.
           List<int> used_wells = _controller.GetActiveWellsWithAnalysisResult();

           foreach (int well in used_wells)
           {
               UpdateCellStatus(well);
           }

           //Update information content
           int showing_cell;
           // A negative CurrentCell means no cell is current, so the first entry of Cells is
           // shown; this assumes Cells holds at least one cell.
           if (_plate_setup_control.CurrentCell < 0)
               showing_cell = _plate_setup_control.Cells[0].CellNumber;
           else
               showing_cell = _plate_setup_control.CurrentCell;

           UpdateWarningPanel(showing_cell, HasTheWellAnalysisSetupChanged(showing_cell));
           wellInfo1.DocumentText = _controller.GenerateOverviewInfo(showing_cell);
           
           // Repaints the grid once after all cells have been updated.
           _plate_setup_control.Refresh();
       }

       public void EnableWell(int idx, bool flag)
       {
           // No type check here; the call relies on GetCell returning a cell for idx.
           UserControl.Cell cell = this._plate_setup_control.GetCell(idx);
           cell.Enabled = flag;
       }

       public void SetWellQuality(int well, Utils.Quality quality)
       {
           UserControl.Cell cell = this._plate_setup_control.GetCell(well);

           // Cells that are not AnalyzedWell are skipped silently, whereas SetAnalysisQuality
           // throws for them.
           if (cell is UserControl.AnalyzedWell)
           {
               UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)cell;
               w.SetQualityColor(quality);
           }
       }


       #endregion    
       #region Overridden methods
       /// <summary>
       /// The order matters: InitializePlateController reads used wells from _controller, so the
       /// controller must be stored first, and colours are applied only after cells are reset.
       /// Example: with no selection and used wells {5, 2}, the loop walks Cells in their own order
       /// and picks whichever of 2 or 5 comes first and is enabled.
       /// </summary>
       public override void SetController(AnalysisPolymorphismController  controller)
       {
           this._controller = controller;
           _plate_setup_control.SetController(controller);
           InitializePlateController();

           UpdateAnalysisColorsAndMethylation();

           List<UserControl.Cell> selected_cells = _plate_setup_control.GetSelectedCells();

           //find selected cells
           //if empty then select first used cell
           if (selected_cells.Count == 0)
           {
               selected_cells = _plate_setup_control.Cells;
               int[] used_wells = _controller.GetUsedWells();

               foreach (UserControl.Cell cell in selected_cells)
               {
                   if (cell.Enabled && Utils.ArrayFunctions.IsMemberOfArray(used_wells, cell.CellNumber))
                   {
                       // HandleOnSelectedCellChanged runs before the cell is marked selected and
                       // active, and it does nothing if _currentWellNr already equals this well.
                       HandleOnSelectedCellChanged(cell.CellNumber);
                       this._plate_setup_control.SelectCell(cell);
                       this._plate_setup_control.SetActiveCell(cell.CellNumber);
                       break;
                   }
               }
           }
       }

       /// <summary>
       /// Throws PyroSmartException when the well is not an AnalyzedWell, unlike SetWellQuality.
       /// </summary>
       public void SetAnalysisQuality(int well_nr, Utils.Quality quality)
       {
           UserControl.Cell cell = _plate_setup_control.GetCell(well_nr);

           if (cell is UserControl.AnalyzedWell)
           {
               UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)cell;
               w.SetQualityColor(quality);
           }
           else
           {
               throw new Exceptions.PyroSmartException("Invalid cell type");
           }
       }

       /// <summary>
       /// Writes entry, sample and note onto the analyzed cell; a cell of any other type raises
       /// PyroSmartException.
       /// </summary>
       public  void SetWellContents(int well_nr, string entry_id, string sample_id, string note, decimal methylation,
           Utils.Quality[] qualities, Utils.MetyhlationLevelFlag[] metylations)
       {
           UserControl.Cell cell = _plate_setup_control.GetCell(well_nr);
           if (cell is UserControl.AnalyzedWell)
           {
               UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)cell;
               w.Entry = entry_id;
               w.Sample = sample_id;
               w.Note = note;
           }
           else
           {
               throw new Exceptions.PyroSmartException("Invalid cell type");
           }
       }

       /// <summary>
       /// Works in three passes: reset every cell to the control colour with all labels hidden,
       /// fill and enable each used well from the controller, then set the three option slots on
       /// every analyzed cell. The first pass casts directly, so every cell must be an AnalyzedWell
       /// or it throws InvalidCastException.
       /// </summary>
       protected virtual void InitializePlateController()
       {
           foreach (UserControl.Cell cell in this._plate_setup_control.Cells)
           {
               cell.BackColor = SystemColors.Control;

               UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)cell;
               w.ShowEntry = false;
               w.ShowNote = false;
               w.ShowSample = false;
           }

           int[] used_wells = this._controller.GetUsedWells();
           string entry_id;
           string sample_id;
           string note;

           foreach (int well_nr in used_wells)
           {
               UserControl.Cell cell = this._plate_setup_control.GetCell(well_nr);

               if (cell is UserControl.AnalyzedWell)
               {
                   UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)cell;
                   w.ShowEntry = true;
                   w.ShowNote = false;
                   w.ShowSample = false;
                   w.BackColor = Utils.Colors.DefaultWellColor;
                   w.BackColor = SystemColors.Control;
               }

               // Entry, sample and note are read per well from the controller, one call each.
               entry_id = _controller.GetEntryID(well_nr);
               sample_id = _controller.GetSampleID(well_nr);
               note = _controller.GetWellNote(well_nr);

               // Passes zero methylation and null quality and methylation arrays.
               SetWellContents(well_nr, entry_id,sample_id,note,new decimal(0),null,null);
              
               // Only used wells are enabled here; the reset pass leaves Enabled unchanged on all
               // other cells.
               cell.Enabled = true;

               UpdateCellStatus(well_nr);
           }

           foreach (UserControl.Cell cell in this._plate_setup_control.Cells)
           {
               if (cell is UserControl.AnalyzedWell)
               {
                   UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)cell;
                   // Applied to all analyzed cells, used or not, after the per-well pass.
                   w.OptionFirstCell = WellOptions.WellParamters.EXCLUDED;
                   w.OptionSecondCell = WellOptions.WellParamters.TA;
                   w.OptionThirdCell = WellOptions.WellParamters.QUALITY;
               }
           }

           this._plate_setup_control.Refresh();
       }


       /// <summary>
       /// Re-selecting the current well is a no-op, so clicking well 4 twice refreshes the panes
       /// only once.
       /// </summary>
       protected virtual void HandleOnSelectedCellChanged(int cell_number)
       {
           if (this._currentWellNr != cell_number)
           {
               UpdateControls(cell_number);
           }
       }

       /// <summary>
       /// Does nothing until a controller is set. _currentWellNr is updated first so that the timer
       /// tick and later calls see the new well.
       /// </summary>
       protected void UpdateControls(int cell_number)
       {
           if (_controller != null)
           {

               this._currentWellNr = cell_number;
               DrawPyrogram(cell_number);

               UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
               this.wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);

               // The run document's note is shown read-only while the analysis note is the
               // editable one.
               this.informationDisplay.ReadOnlyNote = _controller.RunDocument.Note;
               this.informationDisplay.Note = _controller.AnalysisNote;
               UpdateLowerPyrogram(cell_number);
               UpdateLowerHistogram(cell_number);
           }
       }

       /// <summary>
       /// Switches the lower area to pyrogram mode, keeps only enabled selected cells, sorts them
       /// with CellOrderComparer and shows them starting at index 0; the decorator is refreshed
       /// even when no cell qualified.
       /// </summary>
       protected virtual void HandleOpenSelection()
       {
           this.SetPyroViewListContainer(PyroViewListContainerMode.Pyrogram);
           List<UserControl.Cell> viewable_cells = new List<UserControl.Cell>();

           List<UserControl.Cell> cells = _plate_setup_control.GetSelectedCells();


           foreach (UserControl.Cell c in cells)
           {
               if (c.Enabled)
               {
                   viewable_cells.Add(c);
               }
           }
           if (viewable_cells != null && viewable_cells.Count > 0)
           {
               viewable_cells.Sort(new UserControl.CellOrderComparer());

               this.pyroViewListContainer1.ShowPyroView(_controller, viewable_cells, 0);
           }

           this.pyroPlotViewDecorator1.Refresh();
       }

       /// <summary>
       /// This method is to be overrided by the derived class
       /// </summary>
       /// <param name="cell_number"></param>
       protected virtual void DrawPyrogram(int cell_number)
       {
       }

       /// <summary>
       /// Returns enabled selected wells as ascending numbers; for example, a selection of wells 7,
       /// 5 and 2 where 5 is disabled gives [2, 7].
       /// </summary>
       public override List<int> GetSelectedCells()
       {
           List<UserControl.Cell> cells = _plate_setup_control.GetSelectedCells();
           List<int> result = new List<int>();
           foreach (UserControl.Cell cell in cells)
           {
               if (cell.Enabled)
               {
                   result.Add(cell.CellNumber);
               }

           }
           result.Sort();
           return result;

       }
       public override UserControl.PlateSetupControl GetPlateNavigator()
       {
           return this._plate_setup_control;
       }
       /// <summary>
       /// Always true, because this view owns its plate control.
       /// </summary>
       public override bool HasPlateNavigator()
       {
           return true;
       }
       public override void SetPlateNavigator(UserControl.PlateSetupControl ctrl)
       {

       }

       /// <summary>
       /// Registers this view with the controller before recolouring, then refreshes the detail
       /// panes for the active cell unless ActiveCell is -1, meaning none.
       /// </summary>
       public override void UpdateView()
       {
           this._controller.View = this;
           this.UpdateAnalysisColorsAndMethylation();

           if (this._plate_setup_control.ActiveCell != -1)
           {
               UpdateControls(this._plate_setup_control.ActiveCell);
           }
           this.pyroViewListContainer1.UpdateView();
       }

       /// <summary>
       /// Resets the well to the default colour and, for analyzed wells, switches off the gradient
       /// background.
       /// </summary>
       public override void ClearCellStatus(int cell)
       {
           UserControl.Cell c = _plate_setup_control.GetCell(cell);
           c.BackColor = Utils.Colors.DefaultWellColor;

           if (c is UserControl.AnalyzedWell)
           {
               UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)c;
               w.GradientBackground = false;
           }
       }

       public override void UpdateCellStatus(int well_nr)
       {
           // Skips the call when no controller is set or when well_nr is at or beyond the run's
           // well count.
           if (this._controller != null && well_nr < _controller.RunDocument.NrWells)
           {
               UserControl.Cell cell = _plate_setup_control.GetCell(well_nr);

               if (cell is UserControl.AnalyzedWell)
               {
                   UserControl.AnalyzedWell w = (UserControl.AnalyzedWell)cell;
               }
           }
       }
        
        #region Q24 context menu for plate setup control
        /// <summary>
        /// Event handler when copy is clicked on the context menu on the plate setup control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Errors are routed to HandledExceptionManager so a failed copy does not escape the
            // menu click.
            try
            {
                this._plate_setup_control.CopyToClipboard();
            }
            catch (Exception ex)
            {
                Exceptions.HandledExceptionManager.HandleException("An error occured when copying plate setup.", Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// On print plate setup 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            // Draws the whole plate inside the page margins; HasMorePages keeps its default false,
            // so the output is a single page.
            Graphics g = ev.Graphics;
            Rectangle pg = ev.MarginBounds;

            this._plate_setup_control.Draw(g, pg);
        }
        /// <summary>
        /// Event handler when print is clicked on the context menu on the plate setup control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview dialog drives printing, so OnPrintPlateSetup runs for each page the
                // preview or print requests.
                Utils.PrintDocumentWithPrinterSetup p = new Utils.PrintDocumentWithPrinterSetup();
                p.PrintPage += new PrintPageEventHandler(this.OnPrintPlateSetup);

                PrintPreviewDialog print_dlg = new PrintPreviewDialog();
                print_dlg.Document = p;

                try
                {
                    print_dlg.ShowDialog();
                }
                catch (InvalidPrinterException)
                {
                    // Only a missing or invalid printer gets this message; any other failure falls
                    // through to the outer handler.
                    Gui.Utils.PyroSmartMessageBox.Show("No printer is selected.", "Print Run Overview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                Exceptions.HandledExceptionManager.HandleException("An error occured when printing page.", Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }

        }


        #endregion

        #endregion

        #region "Event handlers"
        private void openSelectionToolStripMenuItem_Click(object sender, EventArgs e)
       {
           this.HandleOpenSelection();
       }

        private void plateSetupControl1_OnSelectedCellChanged(int cell_number)
        {
            try
            {
                // Wrapped so that an exception while refreshing the panes is reported instead of
                // propagating out of the plate control's event.
                HandleOnSelectedCellChanged(cell_number);
            }
            catch (Exception ex)
            {
                Exceptions.HandledExceptionManager.HandleException("An error occured when changing wells.", Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        public override void SetActiveWell(int cell_number)
        {
            // Follows the same path as a grid click, including the same-well check, but without
            // the exception wrapper.
            HandleOnSelectedCellChanged(cell_number);
        }
        protected virtual void contextMenuStripPlateNavigator_Opening(object sender, CancelEventArgs e)
        {
            // Counts all selected cells, including disabled ones, while HandleOpenSelection and
            // GetSelectedCells keep only enabled cells. Both items start hidden in
            // InitializeComponent.
            if (this._plate_setup_control.GetSelectedCells().Count > 0)
            {
                this.openSelectionToolStripMenuItem.Visible = true;
                this.analyzeSelectedToolStripMenuItem.Visible = true;                
            }
            else
            {
                this.openSelectionToolStripMenuItem.Visible = false;
                this.analyzeSelectedToolStripMenuItem.Visible = false;
            }

        }

        #region Q24 context menu event handlers

        private void runInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the run information report from the current controller through
            // BaseAnalysisControl.
            BaseAnalysisControl.GetRunInformationReport(_controller);
        }

       #endregion


        private void analyzeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // HandleAnalyzeSelected is not defined in this class.
            HandleAnalyzeSelected();
        }


        protected override void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            // Needs at least one cell and a controller before refreshing the warning panel and
            // info for _currentWellNr.
            if (this._plate_setup_control.Cells.Count > 0 && this._controller != null)
            {
                UpdateWarningPanel(_currentWellNr, HasTheWellAnalysisSetupChanged(this._currentWellNr));
                wellInfo1.DocumentText = this._controller.GenerateOverviewInfo(_currentWellNr);
            }

            // The timer is stopped after each tick, so every Start produces one refresh.
            this.UpdateFrameBrowser.Stop();

        }
        #endregion

        #region "Memeber variables"

        #region Components

       /// <summary>
       /// Attached to the plate control as its ContextMenuStrip; its Opening handler toggles the
       /// selection items.
       /// </summary>
       protected System.Windows.Forms.ContextMenuStrip contextMenuStripPlateNavigator;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ToolStripMenuItem analyzeSelectedToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem openSelectionToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStripMenuItem runInformationPlateToolStripMenuItem;
        /// <summary>
        /// The grid shared by every method here; it is created in InitializeComponent with
        /// multi-selection and drag selection enabled.
        /// </summary>
        protected UserControl.PlateSetupControl _plate_setup_control; 
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q24BaseAnalysisOverview));
            this._plate_setup_control = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.contextMenuStripPlateNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, false);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer2, false);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Size = new System.Drawing.Size(217, 550);
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this._plate_setup_control);
            // 
            // helpProvider1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, false);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer4, false);
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.Images.SetKeyName(0, "");
            this.imageListViewOptions.Images.SetKeyName(1, "");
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
            this.imageListViewOptions.Images.SetKeyName(12, "Analyze_All.bmp");
            this.imageListViewOptions.Images.SetKeyName(13, "Analyze_selected.bmp");
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.Images.SetKeyName(0, "Analyze.bmp");
            this.ButtonImageList.Images.SetKeyName(1, "Analyze2.bmp");
            // 
            // _plate_setup_control
            // 
            this._plate_setup_control.BackColor = System.Drawing.SystemColors.Control;
            this._plate_setup_control.CellSpacing = 2;
            this._plate_setup_control.ColumnHeaderHeight = 20;
            this._plate_setup_control.Columns = 8;
            this._plate_setup_control.ContextMenuStrip = this.contextMenuStripPlateNavigator;
            this._plate_setup_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this._plate_setup_control.DragSelectionMode = true;
            this._plate_setup_control.Location = new System.Drawing.Point(0, 0);
            this._plate_setup_control.MultiSelection = true;
            this._plate_setup_control.Name = "_plate_setup_control";
            this._plate_setup_control.RowHeaderWidth = 20;
            this._plate_setup_control.Rows = 3;
            this._plate_setup_control.SelectionWidth = 4;
            this._plate_setup_control.Size = new System.Drawing.Size(525, 164);
            this._plate_setup_control.TabIndex = 0;
            this._plate_setup_control.ViewableColumns = 8;
            this._plate_setup_control.ViewableRows = 3;
            this._plate_setup_control.ZoomViewStartColumn = 0;
            this._plate_setup_control.ZoomViewStartRow = 0;
            this._plate_setup_control.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.plateSetupControl1_OnSelectedCellChanged);
            // 
            // contextMenuStripPlateNavigator
            // 
            this.contextMenuStripPlateNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analyzeSelectedToolStripMenuItem,
            this.openSelectionToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.runInformationPlateToolStripMenuItem});
            this.contextMenuStripPlateNavigator.Name = "contextMenuStrip2";
            this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(181, 120);
            this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlateNavigator_Opening);
            // 
            // analyzeSelectedToolStripMenuItem
            // 
            this.analyzeSelectedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("analyzeSelectedToolStripMenuItem.Image")));
            this.analyzeSelectedToolStripMenuItem.Name = "analyzeSelectedToolStripMenuItem";
            this.analyzeSelectedToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.analyzeSelectedToolStripMenuItem.Text = "Analyze Selected";
            this.analyzeSelectedToolStripMenuItem.Visible = false;
            this.analyzeSelectedToolStripMenuItem.Click += new System.EventHandler(this.analyzeSelectedToolStripMenuItem_Click);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // runInformationPlateToolStripMenuItem
            // 
            this.runInformationPlateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationPlateToolStripMenuItem.Image")));
            this.runInformationPlateToolStripMenuItem.Name = "runInformationPlateToolStripMenuItem";
            this.runInformationPlateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.runInformationPlateToolStripMenuItem.Text = "Run Information";
            this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.runInformationToolStripMenuItem_Click);
            // 
            // Q24BaseAnalysisOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.helpProvider1.SetHelpKeyword(this, "1004");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q24");
            this.Name = "Q24BaseAnalysisOverview";
            this.helpProvider1.SetShowHelp(this, false);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

   

}

/*
 * Shows AQ analysis results for a run plate in a WinForms control that extends
 * BaseAnalysisOverView, pairing a plate of well cells with an upper pyrogram and an optional lower
 * plot. The constructor builds the layout and wires events: well option drop-downs, the two
 * analyze buttons, and the upper pyrogram's zoom, scroll, quality-change and parameter-change
 * events. Analysis runs through the shared _controller with AssayTypeFlag.Typing, after which
 * menus are refreshed and the current well's pyrogram is redrawn. InitializePlateController builds
 * the plate in layered passes, each pass overriding the one before, and UpdateCellStatus adds
 * quality colours and icons. Zoom and scroll stay in step between the upper pyrogram and the lower
 * view through SetUpperZoomLevel and SetLowerZoomLevel, which unhook the receiving view's handlers
 * while they sync.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using Sellezo.PyroSmart.Gui.AQ.Histogram;
using Sellezo.PyroSmart.Gui.AQ.Pyrogram;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.AQ.Properties;
using Sellezo.PyroSmart.Gui.UserControls.DynamicNavigationBar;
using Sellezo.PyroSmart.Utils;

#endregion

namespace Sellezo.PyroSmart.Gui.AQ
{
    public class AQAnalysisOverviewControl : BaseAnalysisOverView
    {
        /// <summary>
        /// Upper pyrogram for the selected well; the constructor also stores it in the base
        /// _pyrogramView field.
        /// </summary>
        private AQPyrogramView aqPyrogramView1;

        /// <summary>
        /// Component container created by InitializeComponent.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Button and option panel holding the analyze buttons and three well option drop-downs.
        /// </summary>
        private AQAnalysisButtons aqAnalysisButtons1;

        
        /// <summary>
        /// Constructor.
        /// </summary>
        public AQAnalysisOverviewControl()
            : base()
        {
            // Must run first, because every following line reaches into controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Each of the three drop-downs drives its own option slot (first, second, third) on
            // every analyzed well in the plate.
            aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell1.WellOptionChanged += new
                WellOptionEventHandler(wellDropDownListCell1_WellOptionChanged);
            aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell2.WellOptionChanged += new                
                WellOptionEventHandler(wellDropDownListCell2_WellOptionChanged);
            aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell3.WellOptionChanged += new                
                WellOptionEventHandler(wellDropDownListCell3_WellOptionChanged);

            // Both buttons run their analysis through the overridable HandleAnalyzeAll and
            // HandleAnalyzeSelected methods, wrapped with a wait cursor and error dialogs.
            aqAnalysisButtons1.btAnalyzeAll.Click += new EventHandler(btAnalyze_Click);
            aqAnalysisButtons1.btAnalyzeSelected.Click += new EventHandler(btAnalyzeSelected_Click);

            ((PyroPlotControl) aqPyrogramView1.AQPyrogram).ZoomChanged +=
                        _pyrogram_view_ZoomChanged;

            ((PyroPlotControl)aqPyrogramView1.AQPyrogram).ScrollChanged +=
                _pyrogram_view_ScrollChanged;
            
            // Linking starts off, and HandleOpenSelection turns it on only while a lower view is
            // open; HandleCloseLowerView turns it off again.
            aqPyrogramView1.LinkEnabled = false;

            // The base class uses _pyrogramView when it refreshes tool strip menus, for example in
            // HandleAnalyzeAll.
            _pyrogramView = aqPyrogramView1;

            // Makes every plate cell an AnalyzedPolyWell, which InitializePlateController depends
            // on when it casts each cell without checking.
            _plate_setup_control.SetCellType(new AnalyzedPolyWell());
            // Lets the plate ask whether pending changes should be applied, answered through
            // CheckIfApplyChanges.
            _plate_setup_control.CheckIfApplyChangesEvent += new ApplyChangesEventHandler(CheckIfApplyChanges);

            // Parameter edits in the upper pyrogram are checked by the base
            // CheckIfSetupParametersChanged.
            aqPyrogramView1.CheckIfParamertersChangedEvent +=
                new BasePyrogramView.CheckIfParamertersChangedHandler(base.CheckIfSetupParametersChanged);

        }

        /// <summary>
        /// Passes the request to the base HandleApplyChanges and offers Yes, No and Cancel, so the
        /// user can also abort the action that raised it.
        /// </summary>
        private void CheckIfApplyChanges(object sender, ApplyChangesEventArg e)
        {
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            this.HandleApplyChanges(e, buttons);
        }

        /// <summary>
        /// Writes the chosen option into the third option slot of every AnalyzedWell on the plate;
        /// other cell types are skipped.
        /// </summary>
        private void wellDropDownListCell3_WellOptionChanged(Sellezo.PyroSmart.Utils.WellOptions.WellParamters wellOption)
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;

                foreach (Cell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        
                        well.OptionThirdCell = wellOption;
                    }
                }

                // Repaints the plate so the changed option shows in every cell at once.
                _plate_setup_control.Refresh();
            }
            catch (Exception exp)
            {
                // Any failure is reported in a dialog rather than thrown back to the drop-down.
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, exp, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as the third-slot handler, but for the second option slot.
        /// </summary>
        private void wellDropDownListCell2_WellOptionChanged(Sellezo.PyroSmart.Utils.WellOptions.WellParamters wellOption)
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;

                foreach (Cell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionSecondCell = wellOption;
                    }
                }

                _plate_setup_control.Refresh();

            }
            catch (Exception exp)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, exp, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern again, for the first option slot; InitializePlateController calls all three
        /// handlers to reapply the current selections.
        /// </summary>
        private void wellDropDownListCell1_WellOptionChanged(Sellezo.PyroSmart.Utils.WellOptions.WellParamters wellOption)
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;
                foreach (Cell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionFirstCell = wellOption;
                    }
                }
               
                _plate_setup_control.Refresh();
            }
            catch (Exception exp) 
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, exp, MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AQAnalysisOverviewControl));
            this.aqAnalysisButtons1 = new AQAnalysisButtons();
            this.aqPyrogramView1 = new AQPyrogramView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.aqAnalysisButtons1);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            // 
            // splitContainer3.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            this.splitContainer4.Panel1.Controls.Add(this.aqPyrogramView1);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, ((bool)(resources.GetObject("splitContainer4.Panel1.ShowHelp"))));
            // 
            // splitContainer4.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, ((bool)(resources.GetObject("splitContainer4.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer4, ((bool)(resources.GetObject("splitContainer4.ShowHelp"))));

            this.wellInfo1.DocumentText = "<HTML></HTML>";
            this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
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
            this.ButtonImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.Images.SetKeyName(0, "Analyze.bmp");
            this.ButtonImageList.Images.SetKeyName(1, "Analyze2.bmp");
            // 
            // aqAnalysisButtons1
            // 
            resources.ApplyResources(this.aqAnalysisButtons1, "aqAnalysisButtons1");
            this.aqAnalysisButtons1.Name = "aqAnalysisButtons1";
            this.helpProvider1.SetShowHelp(this.aqAnalysisButtons1, ((bool)(resources.GetObject("aqAnalysisButtons1.ShowHelp"))));
            // 
            // aqPyrogramView1
            // 
            resources.ApplyResources(this.aqPyrogramView1, "aqPyrogramView1");
            this.aqPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.aqPyrogramView1.Linked = false;
            this.aqPyrogramView1.LinkEnabled = true;
            this.aqPyrogramView1.Name = "aqPyrogramView1";
            this.aqPyrogramView1.S2A = "";
            this.helpProvider1.SetShowHelp(this.aqPyrogramView1, ((bool)(resources.GetObject("aqPyrogramView1.ShowHelp"))));
            this.aqPyrogramView1.TabStop = false;
            this.aqPyrogramView1.Well = "";
            this.aqPyrogramView1.ZoomOutMenuItemEnable = true;
            this.aqPyrogramView1.OnAnalysisQualityChanged +=
                new BasePyrogramView.analysisQualityChangedDelegate(_aqPyrogram_view__OnAnalysisQualityChanged);
            // 
            // AQAnalysisOverviewControl
            // 
            resources.ApplyResources(this, "$this");
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "AQAnalysisOverviewControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);            
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Runs analysis on the selected wells with a wait cursor; the finally block restores the
        /// cursor even when analysis throws.
        /// </summary>
        void btAnalyzeSelected_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.HandleAnalyzeSelected();
            }
            catch (Exception exp)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenAnalyzingWell, ApplicationInfo.ProductName, exp, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs analysis on all wells; a false result means nothing could be analyzed and is shown
        /// as a message, not as an error.
        /// </summary>
        void btAnalyze_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (!this.HandleAnalyzeAll())
                    PyroSmartMessageBox.Show(Base.Properties.LocalizedUserMessages.NoAnalysisCanBeMade_VarPos);
            }
            catch (AnalysisException exp)
            {
                // AnalysisException is shown as a warning with only an OK button; the specific
                // catch must come before the general one, or it would never be reached.
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenAnalyzingWell, ApplicationInfo.ProductName, exp, MessageBoxIcon.Warning, ErrorDialogButtons.OK);
            }
            catch (Exception exp)
            {
                // Every other exception is shown as an error dialog.
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenAnalyzingWell, ApplicationInfo.ProductName, exp, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Analyzes every well as typing, refreshes the tool strip menu of the upper pyrogram and
        /// of a lower pyrogram if one is open, then redraws the current well.
        /// </summary>
        protected override bool HandleAnalyzeAll()
        {
            bool result = _controller.AnalyzeAll(AssayTypeFlag.Typing);
            base.UpdateToolStripMenuOfPyrogram(_pyrogramView);
            // The lower view may be a histogram or an empty plot, in which case the cast gives
            // null and only the upper menu is updated.
            BasePyrogramView pyrogramToReDraw = pyroViewListContainer1.ViewComponent as BasePyrogramView;

            if (pyrogramToReDraw != null)
                base.UpdateToolStripMenuOfPyrogram(pyrogramToReDraw);

            // A negative _currentWellNr, meaning no well is selected, makes DrawPyrogram return
            // without drawing.
            DrawPyrogram(_currentWellNr);
            
            // Returns the controller's result so btAnalyze_Click can tell when nothing was
            // analyzed.
            return result;
        }

        /// <summary>
        /// Same steps as HandleAnalyzeAll, but only the selected wells are analyzed.
        /// </summary>
        protected override bool HandleAnalyzeSelected()
        {
            bool result = _controller.AnalyzeSelected(AssayTypeFlag.Typing);
            base.UpdateToolStripMenuOfPyrogram(_pyrogramView);
            BasePyrogramView pyrogramToReDraw = pyroViewListContainer1.ViewComponent as BasePyrogramView;

            if (pyrogramToReDraw != null)
                base.UpdateToolStripMenuOfPyrogram(pyrogramToReDraw);
            
            DrawPyrogram(_currentWellNr);

            return result;
        }

        /// <summary>
        /// Rebinds the upper pyrogram to the given well and redraws it; a negative number means no
        /// well and leaves the view as it is.
        /// </summary>
        protected override void DrawPyrogram(int cell_number)
        {
            if (cell_number < 0)                
                return;            

            // Clears old traces before the controller is swapped, so data from the previous well
            // is not drawn again.
            aqPyrogramView1.AQPyrogram.Clear();
            aqPyrogramView1.SetController(cell_number, _controller);
            aqPyrogramView1.Redraw();             
        }

        /// <summary>
        /// Copies the lower plot's zoom and scroll to the upper pyrogram. Callers in this class
        /// always pass true for linkHistogram, so a lower histogram is followed whether or not
        /// Linked is set, while a lower pyrogram is followed only when Linked is true.
        /// </summary>
        protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            AQPyrogramView lowerPyrogram = lowerPlot as AQPyrogramView;

            // Case where the lower view is a pyrogram: the as-cast gives null for any other view
            // type.
            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {
                // Unhooks the upper scroll handler for the sync and hooks it back after, so the
                // scroll this causes does not call SetLowerZoomLevel and bounce back.
                upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(lowerPyrogram, upperPyrogram);
                upperPyrogram.Redraw();
                upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
            }

            AQHistogramView lowerHistogram = lowerPlot as AQHistogramView;

            // Case where the lower view is a histogram; both upper zoom and scroll handlers are
            // unhooked during the sync.
            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
                upperPyrogram.Pyrogram.ZoomChanged -= _pyrogram_view_ZoomChanged;
                // false selects the histogram-to-pyrogram direction, as opposed to the true passed
                // by SetLowerZoomLevel.
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, false,
                                                                        pyroViewListContainer1);
                upperPyrogram.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
                upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
            }
        }

        /// <summary>
        /// Reverse of SetUpperZoomLevel: pushes the upper pyrogram's zoom and scroll to the lower
        /// pyrogram or histogram, then redraws the lower plot.
        /// </summary>
        protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            AQPyrogramView lowerPyrogram = lowerPlot as AQPyrogramView;

            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {                
                // The lower pyrogram's scroll handler is unhooked so the sync does not call
                // SetUpperZoomLevel again.
                lowerPyrogram.Pyrogram.ScrollChanged -= _aqPyrogram_view_ScrollChanged;
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, lowerPyrogram);
                this.RedrawLowerPlot();
                lowerPyrogram.Pyrogram.ScrollChanged += _aqPyrogram_view_ScrollChanged;
            }

            AQHistogramView lowerHistogram = lowerPlot as AQHistogramView;

            // As in SetUpperZoomLevel, callers pass true here, so a histogram below always follows
            // the upper pyrogram.
            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                lowerHistogram.Histogram.ScrollChanged -= _aqHistogram_view_ScrollChanged;
                lowerHistogram.Histogram.ZoomChanged -= _aqHistogram_view_ZoomChanged;

                // true selects the pyrogram-to-histogram direction.
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, true,
                                                                        pyroViewListContainer1);
                this.RedrawLowerPlot();
                lowerHistogram.Histogram.ZoomChanged += _aqHistogram_view_ZoomChanged;
                lowerHistogram.Histogram.ScrollChanged += _aqHistogram_view_ScrollChanged;
            }
        }

        /// <summary>
        /// Builds the plate in passes. First every cell is reset to grey with no details shown,
        /// then used wells, wells with an analysis setup, and wells with a result are shown in
        /// turn. A well in several lists is set up once per list, and the last matching pass wins,
        /// for example turning its quality bar on.
        /// </summary>
        protected override void InitializePlateController()
        {
            foreach (Cell cell in _plate_setup_control.Cells)
            {
                cell.BackColor = System.Drawing.SystemColors.Control;
                // Unchecked cast, valid only because the constructor set the cell type to
                // AnalyzedPolyWell.
                AnalyzedPolyWell well = (AnalyzedPolyWell)cell;
                well.ShowEntry = false;
                well.ShowNote = false;
                well.ShowSample = false;
                well.ShowQualityBar = false;
            }

            // Used wells show their entry and get the default well colour.
            int[] usedcells = _controller.GetUsedWells();

            foreach (int index in usedcells)
            {
                Cell cell = _plate_setup_control.GetCell(index);
                if (cell is AnalyzedWell)
                {
                    AnalyzedPolyWell well = (AnalyzedPolyWell)cell;
                    well.ShowEntry = true;
                    well.ShowNote = false;
                    well.ShowSample = false;
                    well.ShowQualityBar = false;
                    well.BackColor = Colors.DefaultWellColor;
                }

                string entry_id = _controller.GetEntryID(index);
                string sample_id = _controller.GetSampleID(index);
                string note_id = _controller.GetWellNote(index);

                // The 0 and two nulls leave the remaining contents empty; only entry, sample and
                // note come from the controller.
                base.SetWellContents(index, entry_id, sample_id, note_id, 0, null, null);
                cell.Enabled = true;
            }

            // Wells with a setup show their entry but keep the colour set by the earlier passes.
            int[] analyzedcells = _controller.GetActiveWellsWithAnalysisSetup();

            foreach (int index in analyzedcells)
            {
                Cell cell = _plate_setup_control.GetCell(index);
                if (cell is AnalyzedWell)
                {
                    AnalyzedPolyWell well = (AnalyzedPolyWell)cell;
                    well.ShowEntry = true;
                    well.ShowNote = false;
                    well.ShowSample = false;
                    well.ShowQualityBar = false;
                }

                string entry_id = _controller.GetEntryID(index);
                string sample_id = _controller.GetSampleID(index);
                string note_id = _controller.GetWellNote(index);

                base.SetWellContents(index, entry_id, sample_id, note_id, 0, null, null);
                cell.Enabled = true;
            }

            // Wells with a result also show a quality bar, and UpdateCellStatus adds their colours
            // and icons.
            int[] active_polylist = _controller.GetActiveWellsWithAnalysisResult();

            foreach (int index in active_polylist)
            {
                Cell cell = _plate_setup_control.GetCell(index);
                if (cell is AnalyzedWell)
                {
                    AnalyzedPolyWell well = (AnalyzedPolyWell)cell;
                    well.ShowEntry = true;
                    well.ShowNote = false;
                    well.ShowSample = false;
                    well.ShowQualityBar = true;
                }

                string entry_id = _controller.GetEntryID(index);
                string sample_id = _controller.GetSampleID(index);
                string note_id = _controller.GetWellNote(index);

                base.SetWellContents(index, entry_id, sample_id, note_id, 0, null, null);
                cell.Enabled = true;

                this.UpdateCellStatus(index);                
            }

            // Reapplies the current drop-down selections to the freshly set-up cells, since the
            // cells do not pick them up on their own.
            wellDropDownListCell3_WellOptionChanged(aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell3.CurrentOption);
            wellDropDownListCell2_WellOptionChanged(aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell2.CurrentOption);
            wellDropDownListCell1_WellOptionChanged(aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell1.CurrentOption);
        }

        /// <summary>
        /// Defers to the AQ_1_0 Analysis check for this well in the run document, with its last
        /// argument set to false.
        /// </summary>
        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="well_nr"></param>
        public override void UpdateCellStatus(int well_nr)
        {
            // Well numbers at or past NrWells are ignored, so no quality or icons are set for
            // them.
            if (well_nr < _controller.RunDocument.NrWells)
            {
                //Add result icon
                IAQWellAnalysisResult well_analysis_result = (IAQWellAnalysisResult)_controller.GetLatestAnalysisResult(well_nr);

                // The bar field count comes from the controller's maximum, not from this well's
                // own polymorphism count.
                int max_nr_polys = _controller.MaxNrPolymorphisms();

                Quality analysis_quality = _controller.GetAnalysisQuality(well_analysis_result);

                // The quality is set before the cell type is checked, so it is applied even when
                // there is no result.
                base.SetWellQuality(well_nr, analysis_quality);

                Cell cell = _plate_setup_control.GetCell(well_nr);
                if (cell is AnalyzedWell)
                {
                    AnalyzedPolyWell well = (AnalyzedPolyWell)cell;
                    
                    // Clears earlier icons so repeated calls do not stack duplicates.
                    well.ClearImages();

                    // A locked assay gets a lock icon whether or not a result exists.
                    if (_controller.GetWellSetupController(well_nr).Locked)
                    {
                        well.AddImage(Base.Properties.Resources.Locked, "Assay is locked");
                    }

                    // Without a result only the lock icon is possible; colours and bars are left
                    // as they are.
                    if (well_analysis_result != null)
                    {
                        int[] usedSSIndexes = well_analysis_result.GetIndexesForPolymorphismsInDispensation();

                        // The info icon is added only when the controller returns a non-empty
                        // message for the dispensed polymorphism indexes.
                        String infoMessage = _controller.GetInfoMessages(usedSSIndexes, well_analysis_result);

                        if (!string.IsNullOrEmpty(infoMessage))
                        {
                            well.AddImage(Base.Properties.Resources.Information12x12, infoMessage);
                        }

                        // Edited result plus changed setup gives one warning with both texts;
                        // either case alone gets only its own text, and neither gives no warning.
                        if (well_analysis_result.IsEdited() && Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, well_nr, false))
                        {
                            well.AddImage(Base.Properties.Resources.Warning12x12,
                                                Base.Properties.Resources.AssayParametersEdited + System.Environment.NewLine + Base.Properties.Resources.QualityChanged);
                        }

                        else if (well_analysis_result.IsEdited())
                        {
                            well.AddImage(Base.Properties.Resources.Warning12x12,
                                            Base.Properties.Resources.QualityChanged);
                        }
                        else if (Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, well_nr, false))
                        {
                            well.AddImage(Base.Properties.Resources.Warning12x12,
                                            Base.Properties.Resources.AssayParametersEdited);
                        }

                        // Each dispensed polymorphism gets a quality colour, drawn as a gradient
                        // over the analyzed background.
                        well.QualityColors = well_analysis_result.GetQualityiesForAllDispensatedPolymorphisms();
                        well.GradientBackground = true;

                        well.BackColor = Colors.AnalyzedColor;

                        well.SetMaxNrBarFields(max_nr_polys);
                    }
                }
                
            }   
        }

        /// <summary>
        /// Creates the lower view for the chosen mode and hooks its zoom and scroll events into
        /// SetUpperZoomLevel; any other mode gets an empty BasePyroPlotView.
        /// </summary>
        protected override void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            switch (pyroViewListContainerMode)
            {
                case PyroViewListContainerMode.Histogram:
                    // The histogram can be selected and zoomed but not modified, and its reference
                    // peaks are off.
                    AQHistogramView histogram = new AQHistogramView();
                    histogram.ReferencePeaksEnabled = false;                    
                    histogram.Histogram.EnableModifyHistogram = false;
                    histogram.Histogram.EnableSelection = true;
                    histogram.Histogram.EnableZoom = true;
                    histogram.Histogram.ZoomChanged += _aqHistogram_view_ZoomChanged;
                    histogram.Histogram.ScrollChanged += _aqHistogram_view_ScrollChanged;

                    this.SetPyroView(histogram);
                    break;
                case PyroViewListContainerMode.Pyrogram:
                    AQPyrogramView pyrogram = new AQPyrogramView();
                    // Quality changes made in a lower pyrogram run the same refresh as changes in
                    // the upper one.
                    pyrogram.OnAnalysisQualityChanged += _aqPyrogram_view__OnAnalysisQualityChanged;
                    pyrogram.AQPyrogram.ZoomChanged += _aqPyrogram_view_ZoomChanged;

                    pyrogram.AQPyrogram.ScrollChanged += _aqPyrogram_view_ScrollChanged;
                    pyrogram.LinkEnabled = false;
                    this.SetPyroView(pyrogram);
                    break;
                default:
                    this.SetPyroView(new BasePyroPlotView());
                    break;
            }

        }

        /// <summary>
        /// Turns linking off and unlocks a lower pyrogram before the base class closes the view.
        /// </summary>
        protected override void HandleCloseLowerView()
        {
            aqPyrogramView1.LinkEnabled = false;

            AQPyrogramView pyroView = pyroViewListContainer1.ViewComponent as AQPyrogramView;

            if (pyroView != null)
            {
                pyroView.Locked = false;
                pyroView.Pyrogram.Locked = false;
            }

            base.HandleCloseLowerView();
        }

        /// <summary>
        /// Turns linking on before the base opens the lower view, then locks a lower pyrogram and
        /// refreshes its menu.
        /// </summary>
        protected override void HandleOpenSelection()
        {
            aqPyrogramView1.LinkEnabled = true;
            base.HandleOpenSelection();
            AQPyrogramView pyroView = pyroViewListContainer1.ViewComponent as AQPyrogramView;
            if (pyroView != null)
            {
                this.UpdateToolStripMenuOfPyrogram(pyroView);
                pyroView.Locked = true;
                pyroView.Pyrogram.Locked = true;
            }
        }

        /// <summary>
        /// An upper zoom change is pushed down to the lower view.
        /// </summary>
        protected virtual void _pyrogram_view_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            BasePyroPlotView lower = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(aqPyrogramView1, lower, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// An upper scroll change is pushed down to the lower view.
        /// </summary>
        protected virtual void _pyrogram_view_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            BasePyroPlotView lower = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(aqPyrogramView1, lower, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// A lower pyrogram scroll is pulled up into the upper pyrogram.
        /// </summary>
        protected virtual void _aqPyrogram_view_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            BasePyroPlotView upper = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(aqPyrogramView1, upper, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// A lower pyrogram zoom is pulled up into the upper pyrogram.
        /// </summary>
        protected virtual void _aqPyrogram_view_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            BasePyroPlotView upper = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(aqPyrogramView1, upper, aqPyrogramView1.Linked, true);                        
        }

        /// <summary>
        /// A lower histogram scroll is pulled up into the upper pyrogram.
        /// </summary>
        protected virtual void _aqHistogram_view_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            BasePyroPlotView upper = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(aqPyrogramView1, upper, aqPyrogramView1.Linked, true);                                    
        }

        /// <summary>
        /// A lower histogram zoom is pulled up into the upper pyrogram.
        /// </summary>
        protected virtual void _aqHistogram_view_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            BasePyroPlotView upper = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(aqPyrogramView1, upper, aqPyrogramView1.Linked, true);                
        }

        private void Pyrogram_OnAnalysisQualityChanged()
        {
        }

        /// <summary>
        /// Runs after an analysis quality change: it marks the controller dirty, then refreshes
        /// well info, the warning panel, the upper pyrogram and the cell icons; -1 means no current
        /// cell, and nothing is done.
        /// </summary>
        private void _aqPyrogram_view__OnAnalysisQualityChanged()
        {
            int cell_number = _plate_setup_control.CurrentCell;

            if (cell_number == -1)
                return;

            _controller.Dirty = true;

            //Update WellInfo
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);

            // The warning panel shows whether this well's analysis setup differs from its stored
            // result.
            this.UpdateWarningPanel(cell_number, this.HasTheWellAnalysisSetupChanged(cell_number));

            aqPyrogramView1.SetController(cell_number, _controller);
            aqPyrogramView1.Redraw();

            this.UpdateCellStatus(_plate_setup_control.CurrentCell);
            
            AQPyrogramView pyroView = pyroViewListContainer1.ViewComponent as AQPyrogramView;
            // A lower pyrogram reloads its results only when it shows the current well, so a
            // different well below is not touched.
            if (pyroView != null && pyroView.Controller.WellNr == _currentWellNr)
            {
                pyroView.Controller.ReloadAnalysisResults(pyroView.Pyrogram);
                this.GetLowerPlot().ReDraw();
            }

            // Repaints the plate so the updated cell status is visible.
            _plate_setup_control.Refresh();
        }

        /// <summary>
        /// After the base rebuilds the lower histogram, its zoom is aligned with the upper
        /// pyrogram.
        /// </summary>
        protected override void UpdateLowerHistogram(int cell_number)
        {
            base.UpdateLowerHistogram(cell_number);

            BasePyroPlotView upper = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetLowerZoomLevel(aqPyrogramView1, upper, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Aligns the lower view with the upper pyrogram, then locks or unlocks the upper pyrogram
        /// to match the well's setup controller.
        /// </summary>
        protected override void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
            BasePyroPlotView upper = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetLowerZoomLevel(aqPyrogramView1, upper, aqPyrogramView1.Linked, true);

            aqPyrogramView1.Locked = _controller.GetWellSetupController(cell_number).Locked;
            aqPyrogramView1.PyroPlot.Locked = _controller.GetWellSetupController(cell_number).Locked;
        }
        
    
    }
}

/*
 * Drives the SQA part of the Q24 analysis screen: a plate of wells, an upper pyrogram with a
 * base-called sequence strip above it, and a switchable lower view that can be a histogram or a
 * second pyrogram. The constructor wires the three views so a base marked in any one is marked in
 * the other two, and it ties the well-option dropdowns and the analyze buttons to handlers.
 * Selecting a well refreshes lock state, the upper pyrogram and the sequence strip from the latest
 * analysis result. Edits made in the sequence strip flow back through ApplyChanges into the result
 * stored in the run document. Zoom and scroll changes in either plot are mirrored onto the other;
 * during each sync the receiving handlers are briefly detached so the sync does not set off
 * another round.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using PririRa.Gui.Base;
using PririRa.Gui.SQA.Pyrogram;
using PririRa.Gui.SQA.Histogram;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.Gui.SQA.Analysis.PlateControl;
using PririRa.Exceptions;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Gui.Utils;
using PririRa.Gui.SQA.Properties;

using PririRa.Gui.Base.Properties;
using PririRa.Utils;
using PririRa.Interfaces;


namespace PririRa.Gui.SQA.AnalysisGui {

    // <summary>
    // Handles the part of the Q24 analysis view, where quality and bachecalled sequence are shown.
    // Delegate from the Q24AnalysisOverView.
    // </summary>
    internal class Q24SQAOverView : Base.Q24BaseAnalysisOverview {

        /// <summary>
        /// Hosts the three well-option dropdowns and the Analyze All and Analyze Selected buttons;
        /// the constructor subscribes to them.
        /// </summary>
        private SQAAnalysisButtons sqaAnalysisButtons1;
        /// <summary>
        /// Upper pane: the sequence strip sits in Panel1, whose height SetBaseCalledSeqPanelHeigt
        /// sets, and the upper pyrogram sits in Panel2.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer6;
        /// <summary>
        /// Holds the sequence strip in its auto-scrolling Panel1; Panel2 is collapsed whenever a
        /// sequence is shown.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer7;
        /// <summary>
        /// Strip that shows and edits the base-called sequence of the active well; its
        /// BasesChangedEvent triggers ApplyChanges.
        /// </summary>
        private PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel.BaseCalledSequencePanel baseCalledSequencePanel1;
        private PririRa.Gui.SQA.Pyrogram.SQAPyrogramView sqaPyrogramView1;
        /// <summary>
        /// Current histogram instance; SetPyroViewListContainer replaces it and moves the marking
        /// handlers to the new one.
        /// </summary>
        private PririRa.Gui.SQA.Histogram.SQAHistogramView sqaHistogramView1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Last horizontal scroll offset of the sequence strip host, saved on Scroll and Enter and
        /// reapplied on every Paint so the strip keeps its position when it is redrawn.
        /// </summary>
        private int basecalledSeqScrollBarPos;

        protected System.Windows.Forms.ToolTip toolTip2;
        protected System.Windows.Forms.ImageList imageList1;


        // <summary>
        // Constructor of the class.
        // </summary>
        public Q24SQAOverView() {
            // Fills the plate cells (wells with the information) and adds the
            // column/row index.
            InitializeComponent();

            // Initialize some attributes of the plate cells.
            plateSetupControl.SetCellType(new AnalyzedSQAWell());
            // Drag selection is turned off, so wells are picked one at a time.
            plateSetupControl.DragSelectionMode = false;

            // The plate control also serves as the base class's well navigator.
            PlateNavigator = plateSetupControl;

            //
            // Link the well quality dropdown lists to the wellOptionChanged event handlers
            //
            this.sqaAnalysisButtons1.sQAWellOptions1.wellDropDownListCell1.WellOptionChanged += new WellOptionEventHandler(wellDropDownListCell1_WellOptionChanged);
            // Each dropdown drives one of the three option slots drawn in every analyzed well.
            this.sqaAnalysisButtons1.sQAWellOptions1.wellDropDownListCell2.WellOptionChanged += new WellOptionEventHandler(wellDropDownListCell2_WellOptionChanged);
            this.sqaAnalysisButtons1.sQAWellOptions1.wellDropDownListCell3.WellOptionChanged += new WellOptionEventHandler(wellDropDownListCell3_WellOptionChanged);

            //
            // Connect the analyze buttons to the button click event handlers
            //
            this.sqaAnalysisButtons1.btAnalyzeAll.Click += new EventHandler(btAnalyzeAll_Click);
            // Both buttons report failure to the user with a message box; see the click handlers.
            this.sqaAnalysisButtons1.btAnalyzeSelected.Click += new EventHandler(btAnalyzeSelected_Click);

            // Starts the base class's frame browser updates.
            UpdateFrameBrowser.Start();

            ((PyroPlotControl)sqaPyrogramView1.Pyrogram).ZoomChanged += new zoomDelegate(_pyrogram_view_ZoomChanged);
            ((PyroPlotControl)sqaPyrogramView1.Pyrogram).ScrollChanged += new zoomDelegate(_pyrogram_view_ScrollChanged);
            // The open button stays hidden until a lower pyrogram view is opened;
            // HandleOpenSelection enables it.
            sqaPyrogramView1.LinkEnabled = false;  //Close the open button

            // A base marked in any of the three views (sequence strip, pyrogram, histogram) is
            // forwarded to the other two, so the same base is highlighted everywhere.
            baseCalledSequencePanel1.BaseMarkedInBaseCalledSeqEvent += new UserControls.PyroPlot.markingEventHandler(sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
            baseCalledSequencePanel1.BaseMarkedInBaseCalledSeqEvent += new UserControls.PyroPlot.markingEventHandler(sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
            sqaPyrogramView1.BaseMarkedInPyrogramEvent += new UserControls.PyroPlot.markingEventHandler(sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
            sqaPyrogramView1.BaseMarkedInPyrogramEvent += new UserControls.PyroPlot.markingEventHandler(baseCalledSequencePanel1.BaseMarkedInPyrogramOrHistogram);
            sqaHistogramView1.BaseMarkedInHistogramEvent += new UserControls.PyroPlot.markingEventHandler(baseCalledSequencePanel1.BaseMarkedInPyrogramOrHistogram);
            sqaHistogramView1.BaseMarkedInHistogramEvent += new UserControls.PyroPlot.markingEventHandler(sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
            
            // Edits in the sequence strip are saved at once through ApplyChanges.
            this.baseCalledSequencePanel1.BasesChangedEvent += new EventHandler(BasesChanged);
        }


        // <summary>
        // Executed when the SQAAnalysisController has been set.
        // </summary>
        protected override void InitializePlateController()
        {

            // Reset all the enabled wells in the plate
            foreach (PririRa.Gui.UserControls.PlateSetupControl.Cell cell in plateSetupControl.Cells) 
            {
                // All cells are first reset to a neutral, empty look; only the used wells are
                // switched back on below.
                cell.BackColor = SystemColors.Control;

                // The cast holds because the constructor set AnalyzedSQAWell as the plate's cell
                // type.
                AnalyzedSQAWell well = (AnalyzedSQAWell)cell;

                well.ShowEntry = false;
                well.ShowNote = false;
                well.ShowSample = false;
                well.ShowQualityBar = false;
            }

            // Enable the active wells in the plate
            int[] used_wells = _controller.GetUsedWells();
            // Each well the controller reports as used gets its entry ID shown, its IDs and note
            // filled in and its status icons and quality bars rebuilt by UpdateCellStatus.
            foreach (int well_nr in used_wells)
            {
                // The entry ID, sample ID and note are written for every used well, whether or not
                // the cell is an analyzed well.
                Cell currentCell = (Cell)plateSetupControl.GetCell(well_nr);
                if (currentCell is AnalyzedWell)
                {
                    AnalyzedSQAWell sqaWell = (AnalyzedSQAWell) currentCell;
                    sqaWell.ShowEntry = true;
                    sqaWell.ShowNote = false;
                    sqaWell.ShowSample = false;
                    sqaWell.ShowQualityBar = false;
                    sqaWell.BackColor = PririRa.Utils.Colors.DefaultWellColor;
                }

                string entry_id = _controller.GetEntryID(well_nr);
                string sample_id = _controller.GetSampleID(well_nr);
                string well_note = _controller.GetWellNote(well_nr);

                // The well contents are filled in with a zero and two nulls in the last three
                // arguments.
                SetWellContents(well_nr, entry_id, sample_id, well_note, 0, null, null);

                currentCell.Enabled = true;
                UpdateCellStatus(well_nr);

            }

            // Replays the current selection of every dropdown so newly enabled wells show the same
            // options as the dropdowns.
            wellDropDownListCell3_WellOptionChanged(sqaAnalysisButtons1.sQAWellOptions1.wellDropDownListCell3.CurrentOption);
            wellDropDownListCell2_WellOptionChanged(sqaAnalysisButtons1.sQAWellOptions1.wellDropDownListCell2.CurrentOption);
            wellDropDownListCell1_WellOptionChanged(sqaAnalysisButtons1.sQAWellOptions1.wellDropDownListCell1.CurrentOption);

        }


        // Callback function when one of the analyze buttons is clicked
        private void btAnalyzeSelected_Click(object sender, EventArgs e) { 
            // HandleAnalyzeSelected returns false when the analysis could not be run; only then is
            // the user told.
            if (!HandleAnalyzeSelected()) {
                PyroSmartMessageBox.Show(PririRa.Gui.SQA.Properties.LocalizedUserMessages.NoValidSetupToTransfer);
            }
        }

        private void btAnalyzeAll_Click(object sender, EventArgs e) { 
            if (!HandleAnalyzeAll())    {  
                PyroSmartMessageBox.Show(PririRa.Gui.Base.Properties.LocalizedUserMessages.NoAnalysisCanBeMade);
            }
        }



        // Callback called when the value in the first well option drop down list has been changed
        private void wellDropDownListCell1_WellOptionChanged(WellOptions.WellParamters wellOption) {
            // Every handler of this kind changes one option slot on every analyzed well and then
            // repaints the plate once; any exception is shown to the user rather than thrown back
            // to the dropdown.
            try
            {
                List<ICell> cells = plateSetupControl.Cells;
                foreach (Cell cell in cells) {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        // Non-analyzed cells are skipped, so their option slots stay unchanged.
                        well.OptionFirstCell = wellOption;
                    }
                }
                plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                // Tell the user, that something went horribly wrong.
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }


        // Callback called when the value in the second well option drop down list has been changed
        private void wellDropDownListCell2_WellOptionChanged(WellOptions.WellParamters wellOption) {
            try
            {
                List<ICell> cells = plateSetupControl.Cells;
                foreach (Cell cell in cells){
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionSecondCell = wellOption;
                    }
                }
                plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                // Tell the user, that something went horribly wrong.
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }


        // Callback called when the value in the third well option drop down list has been changed
        private void wellDropDownListCell3_WellOptionChanged(WellOptions.WellParamters wellOption) {
            try
            {
                List<ICell> cells = plateSetupControl.Cells;
                foreach (Cell cell in cells) {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionThirdCell = wellOption;
                    }
                }
                plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                // Tell the user, that something went horribly wrong.
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }




        /// <summary>
        /// Casts the base controller to the SQA controller; the result is null if the controller is
        /// of another type.
        /// </summary>
        private SQAAnalysisController SQAAnalysisController {
            get { return _controller as SQAAnalysisController; }
        }


        /// <summary>
        /// Creates the added view control - same enums as in thePyroViewListContainer
        /// </summary>
        protected override void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            // Builds a new lower view for the chosen mode and hands it to SetPyroView; the
            // histogram case also moves every marking subscription from the old histogram to the
            // new one.
            SQAPyrogramView pgv;
            SQAHistogramView hgv;
            switch (pyroViewListContainerMode)
            {
                case PyroViewListContainerMode.Histogram:
                    hgv = new SQAHistogramView(); 
                    hgv.ReferencePeaksEnabled = false;
                    hgv.Histogram.EnableModifyHistogram = true;
                    hgv.Histogram.EnableSelection = true;
                    hgv.Histogram.EnableZoom = true;
                    // The new histogram's zoom and scroll are subscribed so changes there resync
                    // the upper pyrogram.
                    hgv.Histogram.ZoomChanged += new zoomDelegate(_sqaHistogram_view_ZoomChanged);
                    hgv.Histogram.ScrollChanged += new zoomDelegate(_sqaHistogram_view_ScrollChanged);
                    // The outgoing histogram is unsubscribed from zoom, scroll and marking events
                    // before being replaced, so it no longer receives updates or marks. Removing a
                    // newly created delegate works because delegates with the same target and
                    // method compare equal.
                    if (this.sqaHistogramView1 != null)
                    {
                        this.sqaHistogramView1.Histogram.ZoomChanged -= new zoomDelegate(_sqaHistogram_view_ZoomChanged);
                        this.sqaHistogramView1.Histogram.ScrollChanged -= new zoomDelegate(_sqaHistogram_view_ScrollChanged);
                        if (baseCalledSequencePanel1 != null)
                        {
                            this.baseCalledSequencePanel1.BaseMarkedInBaseCalledSeqEvent -= new UserControls.PyroPlot.markingEventHandler(this.sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        }
                        if (sqaPyrogramView1 != null)
                        {
                            sqaPyrogramView1.BaseMarkedInPyrogramEvent -= new UserControls.PyroPlot.markingEventHandler(this.sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        }
                    }
                    // From here on the field refers to the new histogram, so the subscriptions
                    // below attach to it.
                    this.sqaHistogramView1 = hgv;

                    if (baseCalledSequencePanel1 != null && sqaPyrogramView1 != null
                        && sqaHistogramView1 != null)
                    {
                        // Each handler that may already be attached is removed before it is added
                        // again, so it is attached once and a marked base is handled once and not
                        // twice.
                        this.baseCalledSequencePanel1.BaseMarkedInBaseCalledSeqEvent -= new UserControls.PyroPlot.markingEventHandler(sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
                        this.baseCalledSequencePanel1.BaseMarkedInBaseCalledSeqEvent += new UserControls.PyroPlot.markingEventHandler(sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
                        this.baseCalledSequencePanel1.BaseMarkedInBaseCalledSeqEvent += new UserControls.PyroPlot.markingEventHandler(sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        sqaPyrogramView1.BaseMarkedInPyrogramEvent += new UserControls.PyroPlot.markingEventHandler(sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        sqaPyrogramView1.BaseMarkedInPyrogramEvent -= new UserControls.PyroPlot.markingEventHandler(baseCalledSequencePanel1.BaseMarkedInPyrogramOrHistogram);
                        sqaPyrogramView1.BaseMarkedInPyrogramEvent += new UserControls.PyroPlot.markingEventHandler(baseCalledSequencePanel1.BaseMarkedInPyrogramOrHistogram);
                        sqaHistogramView1.BaseMarkedInHistogramEvent += new UserControls.PyroPlot.markingEventHandler(baseCalledSequencePanel1.BaseMarkedInPyrogramOrHistogram);
                        sqaHistogramView1.BaseMarkedInHistogramEvent += new UserControls.PyroPlot.markingEventHandler(sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
                    }
                    
                    SetPyroView(hgv);
                    break;
                case PyroViewListContainerMode.Pyrogram:
                    // Showing a lower pyrogram always reopens the lower pane.
                    splitContainer4.Panel2Collapsed = false;
                    pgv = new SQAPyrogramView();
                    // The new lower pyrogram's zoom and scroll feed SetUpperZoomLevel through the
                    // _listPyrogram handlers.
                    pgv.Pyrogram.ZoomChanged += new zoomDelegate(_listPyrogram_view_ZoomChanged);
                    pgv.Pyrogram.ScrollChanged += new zoomDelegate(_listPyrogram_view_ScrollChanged);
                    pgv.LinkEnabled = false;  //Close the open button
                    SetPyroView(pgv);
                    break;
                default:
                    // Any other mode gets a plain plot view, and the upper pyrogram's open button
                    // is hidden.
                    splitContainer4.Panel2Collapsed = false;
                    sqaPyrogramView1.LinkEnabled = false;    //Close the open button
                    SetPyroView(new BasePyroPlotView());
                    break;
            }
        }

        
        // Visualize results: draw pyrogram.
        protected override void DrawPyrogram(int cell_number)
        {
            // if an invalid cell index has been selected then return
            if (cell_number < 0) return;

            // The plot is cleared first so data from the previous well does not stay visible if
            // the new well has none; the view is then bound to the well and redrawn.
            sqaPyrogramView1.Pyrogram.Clear();
            ((ComponentInterface)sqaPyrogramView1).SetController(cell_number, _controller);

            ((ComponentInterface)sqaPyrogramView1).Redraw();
        }


        
        // <summary>
        // Call this function when the zoom on the upper pyrogram changes
        // see SetLowerZoomLevel() for further explanation
        // </summary>
        protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram) {
        
            // The lower plot is either a pyrogram or a histogram, so at most one of the two blocks
            // below does anything.
            BasePyrogramView lowerPyrogram = lowerPlot as BasePyrogramView;

            // The upper pyrogram's scroll handler is detached while it is synced to the lower one,
            // so the sync does not call SetLowerZoomLevel and push the change back.
            if ((linkPyrogram) && (upperPyrogram != null) && (lowerPyrogram != null)) {
                upperPyrogram.Pyrogram.ScrollChanged -= new zoomDelegate(_pyrogram_view_ScrollChanged);
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(lowerPyrogram, upperPyrogram);
                ((ComponentInterface)upperPyrogram).Redraw();                
                upperPyrogram.Pyrogram.ScrollChanged += new zoomDelegate(_pyrogram_view_ScrollChanged);
            }

            SQAHistogramView lowerHistogram = lowerPlot as SQAHistogramView;

            // Both upper zoom and scroll handlers are detached during this sync; the helper gets
            // false here, while SetLowerZoomLevel passes true for the same call.
            if ((linkHistogram) && (upperPyrogram != null) && (lowerHistogram != null)) {
                upperPyrogram.Pyrogram.ScrollChanged -= new zoomDelegate(_pyrogram_view_ScrollChanged);
                upperPyrogram.Pyrogram.ZoomChanged -= new zoomDelegate(_pyrogram_view_ZoomChanged);
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, false, pyroViewListContainer1);
                upperPyrogram.Pyrogram.ZoomChanged += new zoomDelegate(_pyrogram_view_ZoomChanged);
                upperPyrogram.Pyrogram.ScrollChanged += new zoomDelegate(_pyrogram_view_ScrollChanged);
            }
        }


        // <summary>
        // Call this function when the zoom in the histogram changes
        // Set the histogram zoom level to the pyrogram level 
        // But if the pyrogram is not visible the pyrogram zoom level is right
        // </summary>
        protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram) {
             
            // The upper pyrogram's view is copied onto whichever lower plot is shown, mirroring
            // SetUpperZoomLevel.
            BasePyrogramView lowerPyrogram = lowerPlot as BasePyrogramView;

            if ((linkPyrogram) && (upperPyrogram != null) && (lowerPyrogram != null)) {
                // The lower pyrogram's scroll handler is detached during the sync, so its change
                // does not come back through SetUpperZoomLevel.
                lowerPyrogram.Pyrogram.ScrollChanged -= new zoomDelegate(_listPyrogram_view_ScrollChanged);
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, lowerPyrogram);
                // The lower plot is redrawn before the handler is reattached, so the redraw cannot
                // set off a resync either.
                RedrawLowerPlot();        
                lowerPyrogram.Pyrogram.ScrollChanged += new zoomDelegate(_listPyrogram_view_ScrollChanged);
            }

            SQAHistogramView lowerHistogram = lowerPlot as SQAHistogramView;

            if ((linkHistogram) && (upperPyrogram != null) && (lowerHistogram != null)) {
                // Temporally remove the event handler so it won't be called when the histogram levels is set to the
                // pyrogram zoom level

                lowerHistogram.Histogram.ScrollChanged -= new zoomDelegate(_sqaHistogram_view_ScrollChanged);
                lowerHistogram.Histogram.ZoomChanged -= new zoomDelegate(_sqaHistogram_view_ZoomChanged);
                // The helper gets true here, while SetUpperZoomLevel passes false.
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, true, pyroViewListContainer1);
                RedrawLowerPlot();                
                lowerHistogram.Histogram.ZoomChanged += new zoomDelegate(_sqaHistogram_view_ZoomChanged);
                lowerHistogram.Histogram.ScrollChanged += new zoomDelegate(_sqaHistogram_view_ScrollChanged);
            }
        }


        /// <summary>
        /// A zoom in the upper pyrogram pushes its range to the lower plot; the pyrogram link
        /// applies only when the upper view's Linked flag is set, while the histogram link is
        /// always on.
        /// </summary>
        protected virtual void  _pyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }

        // <summary>
        // This event handler is responsible for updating the histogram view, when zoom pyrogram changes
        // </summary>
        // <param name="obj"></param>
        // <param name="visibleStretch"></param>
        protected virtual void _pyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }

        // <summary>
        // This event handler is responsible for updating the upper pyrogram, when the lower pyrogram view scrolls
        // </summary>
        protected virtual void _listPyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel(sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }

        /// <summary>
        /// A zoom in the lower pyrogram is handled the same way as a scroll.
        /// </summary>
        protected virtual void _listPyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel(sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }


        // <summary>
        // This event handler is responsible for updating the pyrogram zoom view, when histogram changes
        // </summary>
        // <param name="obj"></param>
        // <param name="visibleStretch"></param>
        protected virtual void _sqaHistogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel(sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }

        /// <summary>
        /// A zoom in the histogram is handled the same way as a scroll.
        /// </summary>
        protected virtual void _sqaHistogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel(sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }


        // Analyze all the analyzable wells
        protected override bool HandleAnalyzeAll() {
            // Analyze all the wells that are default and same sample type so wells with user setup should be excluded
            bool result = _controller.AnalyzeAll(AssayTypeFlag.SQA);

            // Update the pyrogram view
            DrawPyrogram(_currentWellNr);
            // Both the upper pyrogram and, when shown, the lower pyrogram get their menus updated,
            // since either may belong to a well whose result just changed.
            UpdateToolStripMenuOfPyrogram(sqaPyrogramView1);

            // The cast yields null when the lower view is a histogram or a plain plot, and those
            // are skipped.
            SQAPyrogramView sqaPyroView = pyroViewListContainer1.ViewComponent as SQAPyrogramView;
            if (sqaPyroView != null) {
                UpdateToolStripMenuOfPyrogram(sqaPyroView);
            }

            // The controller's result is returned unchanged; the click handler shows a message
            // when it is false.
            return result;
        }

        /// <summary>
        /// Same steps as HandleAnalyzeAll, but only the selected wells are analyzed.
        /// </summary>
        protected override bool HandleAnalyzeSelected()
        { // Analyze the selected analyzable wells
            bool result = _controller.AnalyzeSelected(AssayTypeFlag.SQA);

            // Update the pyrogram view
            DrawPyrogram(_currentWellNr);
            UpdateToolStripMenuOfPyrogram(sqaPyrogramView1);

            SQAPyrogramView sqaPyroView = pyroViewListContainer1.ViewComponent as SQAPyrogramView;
            if (sqaPyroView != null) {
                UpdateToolStripMenuOfPyrogram(sqaPyroView);
            }

            // The controller's result is returned unchanged; the click handler shows a message
            // when it is false.
            return result;
        }

        
        /// <summary>
        /// Rebuilds one well's icons, quality bars and colour from its latest analysis result, and
        /// also loads that result into the sequence strip.
        /// </summary>
        public override void UpdateCellStatus(int well_nr) {

            // Well numbers at or beyond the run's well count are ignored.
            if (well_nr >= _controller.RunDocument.NrWells) {
                return;
            }
            
            // The latest result may be null when the well has not been analyzed yet; that case
            // falls to the else branch.
            SQAWellAnalysisResult wai = (SQAWellAnalysisResult)SQAAnalysisController.GetLatestAnalysisResult(well_nr);

            PririRa.Gui.UserControls.PlateSetupControl.Cell cell = (PririRa.Gui.UserControls.PlateSetupControl.Cell)plateSetupControl.GetCell(well_nr);
            
            if (cell is AnalyzedWell)
            {
                // The quality is first set to Good and the old icons are cleared; both are rebuilt
                // below or replaced with Unanalyzed.
                SetWellQuality(well_nr, Quality.Good);
                AnalyzedSQAWell sqaWell = (AnalyzedSQAWell)cell;
                sqaWell.ClearImages();

                // Icons are added in a fixed order: lock, then information, then warning.
                if (_controller.GetWellSetupController(well_nr).Locked)
                {
                    sqaWell.AddImage(Base.Properties.Resources.Locked, "Assay is locked");
                }

                if (wai != null)
                {
                    // An information icon is added only when the controller returns non-empty text
                    // for the result.
                    string info = SQAAnalysisController.GetInformation(wai);

                    if (!String.IsNullOrEmpty(info))
                    {
                        sqaWell.AddImage(Base.Properties.Resources.Information12x12, info);
                    }

                    // The warning icon appears when the result was edited by hand or the well's
                    // analysis setup no longer matches; its tooltip lists which of these applies.
                    if (wai.IsEdited() || HasTheWellAnalysisSetupChanged(well_nr))
                    {
                        string resultChangeMessage = GetTooltipMessage(well_nr, wai);
                        sqaWell.AddImage(Base.Properties.Resources.Warning12x12, resultChangeMessage);
                    }
                    // The passed, uncertain and failed base counts drive the well's quality bar.
                    sqaWell.SetPassedQualityBases(wai.GetCurrentPassedBasesFromQualityList());
                    sqaWell.SetCheckedQualityBases(wai.GetCurrentUncertainBasesFromQualityList());

                    IWellData wd = null;
                    if (SQAAnalysisController != null)
                    {
                        wd = SQAAnalysisController.RunDocument.GetWellData(well_nr);
                    }
                    // The strip is loaded with the dispensation order, the current and original
                    // sequence and classification, and the current quality; the index calculation
                    // must follow this load.
                    baseCalledSequencePanel1.CreateListOfNucleotides(wd.GetDispensationOrderWithoutES(), wai.GetCurrentBaseCalledSequence(), wai.GetOriginalBaseCalledSequence(), wai.GetCurrentClassification(), wai.GetOriginalClassification(), wai.GetCurrentQualityOfBaseCalledSequence());
                    baseCalledSequencePanel1.CalculateLastPassedCheckedFailedBaseIndex();

                    sqaWell.SetFailedQualityBases(wai.GetCurrentFailedBasesFromQualityList());
                    sqaWell.SetOverallQuality(wai.GetOverallQuality());

                    // The same quality-control window size goes to both the strip and the well
                    // bar.
                    SQAWellAnalysisSetup waiSetup = (SQAWellAnalysisSetup) wai.GetSetup();
                    baseCalledSequencePanel1.QualityWindow = waiSetup.QualityControlWindow;
                    sqaWell.SetQualityWindowSize(waiSetup.QualityControlWindow);
                    sqaWell.Edited = wai.IsEdited();
                    sqaWell.GradientBackground = true;
                    sqaWell.BackColor = PririRa.Utils.Colors.AnalyzedColor;
                    // The bar field count is the plate-wide longest base-called sequence, not this
                    // well's own length.
                    sqaWell.SetMaxNrBarFields(SQAAnalysisController.GetPlateMaxBaseCalledSequenceLength());
                }
                else
                {
                    SetWellQuality(well_nr, Quality.Unanalyzed);
                }
            }
        }

        /// <summary>
        /// Builds a tooltip with one line for each kind of change, in the order: setup edited,
        /// quality changed, base-called sequence changed. When none applies, message stays null.
        /// </summary>
        private string GetTooltipMessage(int wellNr, ISQAWellAnalysisResult result)
        {
            string message = null;
            if (HasTheWellAnalysisSetupChanged(wellNr))
            {
                message = Base.Properties.Resources.AssayParametersEdited + Environment.NewLine;
            }

            if (result.IsQualityChanged())
            {
                message = message + Base.Properties.Resources.QualityChanged + Environment.NewLine;
            }

            if (result.IsBaseCalledSeqChanged())
            {
                message = message + Base.Properties.Resources.BaseCalledSequnceChanged + Environment.NewLine;
            }

            // Characters are trimmed from the end only when the text is longer than two
            // characters.
            if (message != null && message.Length > 2)
            {
                message = message.Remove(message.Length - 3);
            }
            return message;
        }


        //
        // Update the view according to the current status of the analysis controller.
        //
        public override void UpdateView() {
            //Ensures that when you select another assay then the dropdown menu there are
            //shown with sqa options
            analysisController.View = this;

            UpdateAnalysisColorsAndMethylation();

            // ActiveCell is -1 when no well is selected; then only the lower view and histogram
            // are refreshed.
            if (plateSetupControl.ActiveCell != -1) {
                UpdateControls( plateSetupControl.ActiveCell);
                ShowBaseCalledSequancePanel(plateSetupControl.ActiveCell);
            }
            pyroViewListContainer1.UpdateView();
            // Refreshing the lower view also resyncs it to the upper pyrogram through
            // SetLowerZoomLevel.
            UpdateLowerHistogram(plateSetupControl.ActiveCell);
        }

        /// <summary>
        /// Zooms the lower plot fully out, redraws it, then refreshes the lower histogram and
        /// resyncs it to the upper pyrogram.
        /// </summary>
        public override void SetRightAxis() {
            pyroViewListContainer1.ViewComponent.PyroPlot.ZoomOutToStart();
            RedrawLowerPlot();
            UpdateLowerHistogram(plateSetupControl.CurrentCell);
        }


        /// <summary>
        /// After the base class refreshes the lower plot, it is snapped back to the upper
        /// pyrogram's zoom and scroll.
        /// </summary>
        protected override void UpdateLowerHistogram(int cell_number) {
            base.UpdateLowerHistogram(cell_number);

            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }
    


        // Callback called when the current cell in the plte well table has been changed
        protected override void HandleOnSelectedCellChanged(int cell_number) {

            // The views are rebuilt only when a different well is picked; reselecting the same
            // well skips this block.
            if (_currentWellNr != cell_number)
            {
                // All three views take the new well's lock state, so a locked well cannot be
                // edited in any of them.
                baseCalledSequencePanel1.Locked = _controller.GetWellSetupController(cell_number).Locked;
                sqaPyrogramView1.Locked = _controller.GetWellSetupController(cell_number).Locked;
                sqaHistogramView1.Locked = _controller.GetWellSetupController(cell_number).Locked;

                UpdateControls(cell_number);

                UpdateToolStripMenuOfPyrogram(sqaPyrogramView1);
                sqaPyrogramView1.Refresh();
                ShowBaseCalledSequancePanel(cell_number);
            }
            //Checks if the well is empty, if it is we need to clear the pyrogram and base called sequence plots
            SQAWellAnalysisResult result = (SQAWellAnalysisResult)this.SQAAnalysisController.GetLatestAnalysisResult(cell_number);
            SQAPyrogramView sqaPyroView = pyroViewListContainer1.ViewComponent as SQAPyrogramView;
            if (result == null && sqaPyroView == null)
            {
                splitContainer4.Panel2Collapsed = true;      
            }
        }


        //
        // Update the base called sequence panel if needed
        //
        private void ShowBaseCalledSequancePanel(int cell_number)
        {
            SQAWellAnalysisResult result = (SQAWellAnalysisResult)this.SQAAnalysisController.GetLatestAnalysisResult(cell_number);
            if (result != null && result.GetCurrentBaseCalledSequence()!=null && result.GetCurrentBaseCalledSequence().Length>0)
            {
                // The strip's pane is shown before it is filled, so the size checks in
                // SetBaseCalledSeqPanelHeigt see its real width.
                splitContainer6.Panel1Collapsed = false;
                SQAWellAnalysisSetup setup = (SQAWellAnalysisSetup)result.GetSetup();

                IWellData wd = null;
                if (this.SQAAnalysisController != null)
                {
                    wd = this.SQAAnalysisController.RunDocument.GetWellData(cell_number);
                }
                // When the run document has no data for the well, the pane stays open but is not
                // refilled.
                if (wd != null)
                {
                   
                    baseCalledSequencePanel1.CreateListOfNucleotides(wd.GetDispensationOrderWithoutES(), result.GetCurrentBaseCalledSequence(), result.GetOriginalBaseCalledSequence(), result.GetCurrentClassification(), result.GetOriginalClassification(), result.GetCurrentQualityOfBaseCalledSequence());
                    baseCalledSequencePanel1.CalculateLastPassedCheckedFailedBaseIndex();
                    baseCalledSequencePanel1.QualityWindow = setup.QualityControlWindow;
                    // Any marked range from the previous well is cleared.
                    baseCalledSequencePanel1.ClearSelection();
                    splitContainer4.Panel2Collapsed = false;
                    this.splitContainer7.Panel1.Refresh();
                    // The height is set after the refresh so it uses the strip's width for the new
                    // sequence.
                    SetBaseCalledSeqPanelHeigt();
                    splitContainer7.Panel2Collapsed = true;
                    baseCalledSequencePanel1.Refresh();
                }
            }
            else
            {
                sqaPyrogramView1.ClearMarkedBaseArr();
                splitContainer6.Panel1Collapsed = true;   
            }
        }

        /// <summary>
        /// Sets the strip pane height from widths. When the strip's host (which auto-scrolls) is
        /// narrower than the strip plus 2 pixels, the splitter goes to 59, otherwise to 43.
        /// Example: host 500 wide and strip 525 wide gives 59; host 530 and strip 525 gives 43.
        /// </summary>
        private void SetBaseCalledSeqPanelHeigt()
        {
            Size s = splitContainer7.Panel1.Size;
            if (s.Width < (2 + baseCalledSequencePanel1.Size.Width))
            {
                splitContainer6.SplitterDistance = 59;
            }
            else
            {
                splitContainer6.SplitterDistance = 43;
            }
        }


        /// <summary>
        /// Every change in the sequence strip is saved at once.
        /// </summary>
        private void BasesChanged(object sender, EventArgs e)
        {
            ApplyChanges();
        }

        /// <summary>
        /// Writes the strip's edits for the active well into its latest result, stores the result
        /// back in the run document, marks the document dirty and refreshes the well, warning panel
        /// and histogram.
        /// </summary>
        private void ApplyChanges()
        {
            SQAWellAnalysisResult wai = (SQAWellAnalysisResult) this.SQAAnalysisController.GetLatestAnalysisResult(plateSetupControl.ActiveCell);

            // The edit stamp is set before the new sequence and classification are stored; the
            // sequence and classification are replaced together so they stay in step.
            if (baseCalledSequencePanel1.BaseCalledSequence != wai.GetCurrentBaseCalledSequence())
            {
                wai.SetCurrentBaseCalledSequenceEditedDateAndEditedBy();
                wai.SetCurrentBaseCalledSequence(baseCalledSequencePanel1.BaseCalledSequence);
                wai.SetCurrentClassification(baseCalledSequencePanel1.Classification);

            }
            // Quality is recomputed only if one of the three counts differs from the stored
            // result. The regions are computed from the result's classification. When the sequence
            // was edited, the block above has already stored the panel's classification, so this
            // block must stay after it.
            // The quality list edited in the panel is stored when it differs from the result's.
            if (baseCalledSequencePanel1.CurrentQualityOfBaseCalledSequence != wai.GetCurrentQualityOfBaseCalledSequence())
            {
                wai.SetCurrentQualityEditedDateAndEditedBy();
                wai.SetCurrentQuality(baseCalledSequencePanel1.CurrentQualityOfBaseCalledSequence);
            }

            // The result is stored again even when nothing differed; the document is marked dirty
            // in either case.
            _controller.RunDocument.AddWellAnalysisResult(plateSetupControl.ActiveCell, wai);
            _controller.Dirty = true;
            UpdateCellStatus(plateSetupControl.ActiveCell);
            plateSetupControl.Refresh();

            // The warning panel is refreshed from the setup-changed check for the active well.
            UpdateWarningPanel(plateSetupControl.ActiveCell, HasTheWellAnalysisSetupChanged(plateSetupControl.ActiveCell));

            ((ComponentInterface)sqaHistogramView1).SetController(plateSetupControl.ActiveCell, _controller);
        }



        /// <summary>
        /// Delegates to the SQA analysis check; the third argument is passed as false.
        /// </summary>
        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(
                _controller.RunDocument, wellNr, false);
        }



        /// <summary>
        /// Enables the analysis-dependent menu items of a pyrogram when the well it is bound to has
        /// a result. It uses the pyrogram's own well number, which may differ from the selected
        /// cell for the lower view.
        /// </summary>
        private void UpdateToolStripMenuOfPyrogram(SQAPyrogramView pyrogram) {
            int wellNr = pyrogram.Controller.WellNr;

            Cell cell = (Cell)plateSetupControl.GetCell(wellNr);
            // Cells that are not analyzed wells leave the menu unchanged.
            if (cell is AnalyzedWell)
            {
                ISQAWellAnalysisResult wai = (ISQAWellAnalysisResult)_controller.GetLatestAnalysisResult(wellNr);
                if (wai != null)
                {
                    pyrogram.UpdateToolStripMenuAfterAnalysis(true);
                }
                else
                {
                    pyrogram.UpdateToolStripMenuAfterAnalysis(false);
                }
            }
        }


        /// <summary>
        /// Called when the 'open' menu option is selected - overload to set static variables
        /// </summary>
        protected override void HandleOpenSelection() {

            // Show open button
            sqaPyrogramView1.LinkEnabled = true;

            // The open button is enabled before the base class opens the view, and the new lower
            // pyrogram is set up only after.
            base.HandleOpenSelection();

            // The cast is null when the opened lower view is not an SQA pyrogram, and then it is
            // left as is.
            SQAPyrogramView sqaPyroView = pyroViewListContainer1.ViewComponent as SQAPyrogramView;
            
            if (sqaPyroView != null) {
                UpdateToolStripMenuOfPyrogram(sqaPyroView);
                // The opened lower pyrogram is locked at both the view and the plot level and
                // flagged as being in the lower area.
                sqaPyroView.Locked = true;
                sqaPyroView.Pyrogram.Locked = true;

                // The plot may not be an SQA pyrogram control, in which case the LowerArea flag is
                // skipped.
                SQAPyrogramControl sqaPg = sqaPyroView.Pyrogram as SQAPyrogramControl;
                if (sqaPg != null)
                {
                    sqaPg.LowerArea = true;
                }
            }
        }

        
        /// <summary>
        /// Called when the 'close' menu option is selected
        /// </summary>
        protected override void HandleCloseLowerView() {

            // Hide open button
            sqaPyrogramView1.LinkEnabled = false;

            // Unlock the open pyrogram view
            SQAPyrogramView sqaPyroView = pyroViewListContainer1.ViewComponent as SQAPyrogramView;

            // Reverses what HandleOpenSelection set on the lower pyrogram, before the base class
            // closes the view.
            if (sqaPyroView != null) {
                sqaPyroView.Locked = false;
                sqaPyroView.Pyrogram.Locked = false;
                SQAPyrogramControl sqaPg = sqaPyroView.Pyrogram as SQAPyrogramControl;
                if (sqaPg != null) {
                    sqaPg.LowerArea = false;
                }
            }

            // The base class closes the view only after the lower pyrogram has been unlocked.
            base.HandleCloseLowerView();
        }


        /// <summary>
        /// Designer layout. It also attaches the resize, scroll, enter and paint handlers that keep
        /// the strip's height and scroll position in place, and it starts the lower pane
        /// (splitContainer4.Panel2) collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q24SQAOverView));
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.baseCalledSequencePanel1 = new PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel.BaseCalledSequencePanel();
            this.sqaPyrogramView1 = new PririRa.Gui.SQA.Pyrogram.SQAPyrogramView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.sqaAnalysisButtons1 = new PririRa.Gui.SQA.SQAAnalysisButtons();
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
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
            this.splitContainer1.Panel1MinSize = 250;
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Resize += new System.EventHandler(this.splitContainer1_Resize);
            // 
            // splitContainer2
            // 
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.sqaAnalysisButtons1);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, false);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer2, false);
            this.splitContainer2.Size = new System.Drawing.Size(217, 550);
            // 
            // splitContainer4
            // 
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer6);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, false);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, false);
            this.splitContainer4.Panel2Collapsed = true;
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
            // wellInfo1
            // 
            this.wellInfo1.DocumentText = "";
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.AutoScroll = true;
            this.splitContainer6.Panel1.Controls.Add(this.splitContainer7);
            this.splitContainer6.Panel1MinSize = 10;
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.sqaPyrogramView1);
            this.splitContainer6.Size = new System.Drawing.Size(529, 378);
            this.splitContainer6.SplitterDistance = 43;
            this.splitContainer6.TabIndex = 1;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.AutoScroll = true;
            this.splitContainer7.Panel1.Controls.Add(this.baseCalledSequencePanel1);
            this.splitContainer7.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer7_Panel1_Paint);
            this.splitContainer7.Panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainer7_Panel1_Scroll);
            this.splitContainer7.Panel1.Enter += new System.EventHandler(this.splitContainer7_Panel1_Enter);
            this.splitContainer7.Panel1MinSize = 100;
            this.splitContainer7.Panel2MinSize = 15;
            this.splitContainer7.Size = new System.Drawing.Size(525, 39);
            this.splitContainer7.SplitterDistance = 490;
            this.splitContainer7.SplitterWidth = 1;
            this.splitContainer7.TabIndex = 0;
            // 
            // baseCalledSequencePanel1
            // 
            this.baseCalledSequencePanel1.AutoScroll = true;
            this.baseCalledSequencePanel1.BackColor = System.Drawing.SystemColors.Control;
            this.baseCalledSequencePanel1.CurrentQualityWindow = 0;
            this.baseCalledSequencePanel1.DispOrder = null;
            this.baseCalledSequencePanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.baseCalledSequencePanel1.Location = new System.Drawing.Point(0, 0);
            this.baseCalledSequencePanel1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.baseCalledSequencePanel1.Name = "baseCalledSequencePanel1";
            this.baseCalledSequencePanel1.QualityWindow = 0;
            this.baseCalledSequencePanel1.Size = new System.Drawing.Size(525, 22);
            this.baseCalledSequencePanel1.StartMarkIndex = -1;
            this.baseCalledSequencePanel1.StopMarkIndex = -1;
            this.baseCalledSequencePanel1.TabIndex = 0;
            this.baseCalledSequencePanel1.Resize += new System.EventHandler(this.baseCalledSequencePanel1_Resize);
            // 
            // sqaPyrogramView1
            // 
            this.sqaPyrogramView1.AutoSize = true;
            this.sqaPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.sqaPyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqaPyrogramView1.Linked = false;
            this.sqaPyrogramView1.LinkEnabled = true;
            this.sqaPyrogramView1.Location = new System.Drawing.Point(0, 0);
            this.sqaPyrogramView1.Name = "sqaPyrogramView1";
            this.sqaPyrogramView1.S2A = "";
            this.sqaPyrogramView1.Size = new System.Drawing.Size(525, 327);
            this.sqaPyrogramView1.TabIndex = 0;
            this.sqaPyrogramView1.Well = "";
            this.sqaPyrogramView1.ZoomOutMenuItemEnable = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "OK.bmp");
            // 
            // sqaAnalysisButtons1
            // 
            this.sqaAnalysisButtons1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqaAnalysisButtons1.Location = new System.Drawing.Point(0, 0);
            this.sqaAnalysisButtons1.Name = "sqaAnalysisButtons1";
            this.sqaAnalysisButtons1.Size = new System.Drawing.Size(213, 100);
            this.sqaAnalysisButtons1.TabIndex = 0;
            // 
            // Q24SQAOverView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.helpProvider1.SetHelpKeyword(this, "1004");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q24");
            this.Name = "Q24SQAOverView";
            this.helpProvider1.SetShowHelp(this, false);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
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
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// AutoScrollPosition returns negative offsets; the value is stored as read and turned
        /// positive again in the Paint handler.
        /// </summary>
        private void splitContainer7_Panel1_Scroll(object sender, ScrollEventArgs e)
        {
            basecalledSeqScrollBarPos = splitContainer7.Panel1.AutoScrollPosition.X;
        }

        /// <summary>
        /// The offset is captured on entry too, because focusing the panel can make it scroll.
        /// </summary>
        private void splitContainer7_Panel1_Enter(object sender, EventArgs e)
        {
            basecalledSeqScrollBarPos = splitContainer7.Panel1.AutoScrollPosition.X;
        }

        /// <summary>
        /// Resizing the plate pane, the whole split or the strip can change whether the strip fits,
        /// so each one resets the pane height.
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            SetBaseCalledSeqPanelHeigt();
        }

        private void baseCalledSequencePanel1_Resize(object sender, EventArgs e)
        {
            SetBaseCalledSeqPanelHeigt();
        }

        private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
        {
            SetBaseCalledSeqPanelHeigt();
        }

        
        /// <summary>
        /// Each repaint puts back the saved scroll offset; Math.Abs turns the negative stored value
        /// into the positive value the AutoScrollPosition setter expects, e.g. a stored -120 is set
        /// as 120.
        /// </summary>
        private void splitContainer7_Panel1_Paint(object sender, PaintEventArgs e)
        {
            splitContainer7.Panel1.AutoScrollPosition = new Point(Math.Abs(basecalledSeqScrollBarPos), 0);
        }

    }
}

/*
 * Shows a plate of wells on a PlateSetupControl and, for the chosen well, a warning panel, well
 * info text, an editable note and lower plots, all read from an AnalysisPolymorphismController.
 * SetController has to run before the display methods: it stores the controller, resets the plate
 * from the controller's used wells, recolors wells and picks a starting well. Cell selection,
 * SetActiveWell and SetController all go through HandleOnSelectedCellChanged, which calls
 * UpdateControls only when the well number differs from _currentWellNr. The note box shows
 * placeholder text in GrayText, and that color is the flag the Enter, Leave and NoteChanged
 * handlers check before clearing, restoring or saving the note. A context menu on the plate offers
 * open, analyze, copy, print and run information.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using PririRa.Gui.Utils;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Exceptions;
using System.Xml.XPath;
using PririRa.Gui.Base.Properties;
using System.ComponentModel;
namespace PririRa.Gui.Base
{
    /// <summary>
    /// Base class to display analysis overview etc data for one instrument, 
    /// analysis type or analysis.
    /// Attention: Not provided by VS designer therefore extends only usercontrol and not view class
    /// </summary>
    public class Q24BaseAnalysisOverview : NewBaseAnalysisOverView
    {
        #region instance vars
        /// <summary>
        /// Attached to plateSetupControl in InitializeComponent; its Opening handler shows the open
        /// and analyze items only while some cells are selected.
        /// </summary>
        protected System.Windows.Forms.ContextMenuStrip contextMenuStripPlateNavigator;
        /// <summary>
        /// Owns the context menu created with it and is disposed last in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ToolStripMenuItem analyzeSelectedToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem openSelectionToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStripMenuItem runInformationPlateToolStripMenuItem;
        /// <summary>
        /// The 3 by 8 well grid set up in InitializeComponent; every method here finds wells
        /// through it by well number.
        /// </summary>
        protected PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl plateSetupControl;
        #endregion

        /// <summary>
        /// Default ctor
        /// </summary>
        public Q24BaseAnalysisOverview()
            : base()
        {
            // Runs after the base constructor, so base controls such as informationDisplay and the
            // split containers already exist and can be configured here.
            InitializeComponent();
            // associate informationDispla.Enter / Leave interrupt methods
            this.informationDisplay.Enter += new System.EventHandler(this.informationDisplay_Enter);
            // Enter removes the gray placeholder before typing and Leave puts it back when the
            // note is left blank.
            this.informationDisplay.Leave += new System.EventHandler(this.informationDisplay_Leave);
        }

        #region properties
        /// <summary>
        /// Get / set the selected cells
        /// </summary>
        public override List<int> selected_cells
        {
            // Returns null whatever is selected, and the setter discards its value;
            // GetSelectedCells gives the sorted numbers of enabled selected wells instead.
            get
            {
                return null;
            }
            set { ; }
        }

        /// <summary>
        /// Get/ set currently active plate navigator
        /// </summary>
        public override PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl PlateNavigator
        {
            // Reads and writes the same field the rest of the class uses; the setter only assigns,
            // so a new control is not added to the layout or wired to the selection event.
            get { return plateSetupControl; }
            set { plateSetupControl = value; }
        }

        /// <summary> Currently selected cell (well nr)
        /// Get / set the currently active wells nr
        /// </summary>
        /// <value> cell_nr </value>
        /// <returns>Integer well cell nr</returns>
        public override int active_cell
        {
            // Backed by the same field HandleOnSelectedCellChanged compares against, so setting it
            // directly means a later selection of that number skips UpdateControls.
            get { return _currentWellNr; }
            set { _currentWellNr = value; }
        }
        /// <summary>
        /// Get / set the currently active analysis wells controller
        /// </summary>
        public override AnalysisPolymorphismController analysisController
        {
            // Writes the same field as SetController but skips its type check and plate setup.
            get { return _controller; }
            set { _controller = value; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Update the analysis colours and methylation
        /// </summary>
        public void UpdateAnalysisColorsAndMethylation()
        {
            // In the designer no controller exists, so nothing is read.
            if (!DesignMode)
            {
                // Recolors each well the controller reports as having an analysis result.
                foreach (int nr in _controller.GetActiveWellsWithAnalysisResult())
                {
                    UpdateCellStatus(nr);
                }
                // Uses the plate's current cell, or the first cell when none is current; for
                // example CurrentCell -1 gives Cells[0].CellNumber. The plate needs at least one
                // cell here.
                int cell_nr = (plateSetupControl.CurrentCell >= 0) ?
                    plateSetupControl.CurrentCell :
                    plateSetupControl.Cells[0].CellNumber;
                // Refreshes the warning panel and info text for that well, then repaints the plate
                // so the new well colors show.
                UpdateWarningPanel(cell_nr, HasTheWellAnalysisSetupChanged(cell_nr));
                wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_nr);
                plateSetupControl.Refresh();
            }
        }

        /// <summary>
        /// Show / hide a specified well
        /// </summary>
        /// <param name="idx">Well nr</param>
        /// <param name="flag">True / false show | hide well</param>
        public void EnableWell(int idx, bool flag)
        {
            // Assumes idx names a well on the plate; the cell is used without a null check.
            ICell well = this.plateSetupControl.GetCell(idx);
            well.Enabled = flag;
        }

        /// <summary>
        /// Set well quality
        /// </summary>
        /// <param name="well"></param>
        /// <param name="quality"></param>
        public void SetWellQuality(int well, Quality quality)
        {
            // Cells that are not AnalyzedWell are ignored silently here, while SetAnalysisQuality
            // throws for them.
            ICell tmp = this.plateSetupControl.GetCell(well);
            if (tmp is AnalyzedWell)
            {
                AnalyzedWell analyzed = (AnalyzedWell)tmp;
                analyzed.SetQualityColor(quality);
            }
        }

        /// <summary>
        /// Register controller to plate navigator and pyro view
        /// </summary>
        /// <param name="controller">AnalysisWells to display</param>
        public override void SetController(IAnalysisController controller)
        {
            if (!DesignMode)
            {
                // The type is checked before any state changes, so a wrong controller leaves the
                // view as it was.
                if (!(controller is AnalysisPolymorphismController))
                {
                    throw new PririRa.Exceptions.PyroSmartException("Incompatible controller for view");
                }
                _controller = (controller as AnalysisPolymorphismController);

                // The plate receives the controller first; InitializePlateController then reads
                // the used wells, and the recolor after it relies on those wells being enabled.
                plateSetupControl.SetController(_controller);
                InitializePlateController();
                UpdateAnalysisColorsAndMethylation();

                // set the proper active cell
                List<ICell> cells = plateSetupControl.GetSelectedCells();
                // An existing user selection is kept; otherwise the first enabled used well in
                // plate order is chosen. For example, with used wells {5, 2} and cells ordered 0
                // to 23, well 2 is picked.
                if (cells.Count == 0)
                {
                    cells = plateSetupControl.Cells;

                    int[] usedCells = _controller.GetUsedWells();
                    foreach (ICell cell in cells)
                    {
                        if (cell.Enabled && ArrayFunctions.IsMemberOfArray(usedCells, cell.CellNumber))
                        {
                            // Updates the display before marking the cell as selected and active
                            // on the plate.
                            HandleOnSelectedCellChanged(cell.CellNumber);
                            plateSetupControl.SelectCell(cell);
                            plateSetupControl.SetActiveCell(cell.CellNumber);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set analysis quality
        /// </summary>
        /// <param name="well_nr"></param>
        /// <param name="quality"></param>
        public void SetAnalysisQuality(int well_nr, Quality quality)
        {
            // Throws PyroSmartException when the cell is not an AnalyzedWell.
            ICell tmp = this.plateSetupControl.GetCell(well_nr);
            if (tmp is AnalyzedWell)
            {
                AnalyzedWell analyzed = (AnalyzedWell)tmp;
                analyzed.SetQualityColor(quality);
            }
            else
                throw new PyroSmartException("Unable to cast the given well into a AnalyzedWell");
        }
        /// <summary>
        /// Set well content for entry ID, sample ID and notes
        /// </summary>
        /// <param name="well_nr"></param>
        /// <param name="entry_id"></param>
        /// <param name="sample_id"></param>
        /// <param name="note"></param>
        /// <param name="methylation"></param>
        /// <param name="qualities"></param>
        /// <param name="metylations"></param>
        public void SetWellContents(int well_nr, string entry_id, string sample_id, string note, decimal methylation, Quality[] qualities, MetyhlationLevelFlag[] metylations)
        {
            // Writes entry, sample and note onto the well and throws PyroSmartException if the
            // cell is not an AnalyzedWell.
            ICell tmp = this.plateSetupControl.GetCell(well_nr);
            if (tmp is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = (AnalyzedWell)tmp;
                analyzedWell.Entry = entry_id;
                analyzedWell.Sample = sample_id;
                analyzedWell.Note = note;
            }
            else
                throw new PyroSmartException("Unable to cast the given well into a AnalyzedWell");
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Init the plate navigator
        /// </summary>
        protected virtual void InitializePlateController()
        {
            // Every cell on the plate must be an AnalyzedWell here, because the reset loop below
            // casts each cell directly and throws otherwise.
            if (!DesignMode)
            {
                // clear the plate
                foreach (ICell cell in this.plateSetupControl.Cells)
                {
                    cell.BackColor = System.Drawing.SystemColors.Control;
                    AnalyzedWell analyzed = (AnalyzedWell)cell;
                    analyzed.ShowEntry = false;
                    analyzed.ShowNote = false;
                    analyzed.ShowSample = false;
                }

                // enable all wells that are in use
                int[] used_wells_nrs = _controller.GetUsedWells();
                foreach (int well in used_wells_nrs)
                {
                    ICell tmp = this.plateSetupControl.GetCell(well);
                    if (tmp is AnalyzedWell)
                    {
                        AnalyzedWell analyzed = (AnalyzedWell)tmp;
                        analyzed.ShowEntry = true;
                        analyzed.ShowNote = false;
                        analyzed.ShowSample = false;
                        analyzed.BackColor = Colors.DefaultWellColor;
                        analyzed.BackColor = System.Drawing.SystemColors.Control;
                    }

                    // SetWellContents throws for a cell that is not an AnalyzedWell, so each used
                    // well number has to map to one.
                    string entry_id = _controller.GetEntryID(well);
                    string sample_id = _controller.GetSampleID(well);
                    string note = _controller.GetWellNote(well);
                    SetWellContents(well, entry_id, sample_id, note, 0, null, null);
                    tmp.Enabled = true;

                    // UpdateCellStatus ignores wells at or above RunDocument.NrWells.
                    this.UpdateCellStatus(well);
                }

                // The three text slots are set to entry, sample and note on every analyzed well,
                // used or not.
                List<ICell> cells = this.plateSetupControl.Cells;
                foreach (ICell c in cells)
                {
                    if (c is AnalyzedWell)
                    {
                        AnalyzedWell analyzed_well = (AnalyzedWell)c;
                        analyzed_well.OptionFirstCell = WellOptions.WellParamters.Entry;
                        analyzed_well.OptionSecondCell = WellOptions.WellParamters.Sample;
                        analyzed_well.OptionThirdCell = WellOptions.WellParamters.Note;
                    }
                }
                // The plate is repainted once, after all cells have been changed.
                this.plateSetupControl.Refresh();
            }
        }

        /// <summary>
        /// Selected cell has been changed
        /// </summary>
        /// <param name="cell_number"></param>
        protected virtual void HandleOnSelectedCellChanged(int cell_number)
        {
            // Selecting the current well again does nothing; for example, with _currentWellNr 4,
            // selecting 4 is skipped and selecting 7 calls UpdateControls(7).
            if (this._currentWellNr != cell_number)
            {
                UpdateControls(cell_number);
            }
        }

        /// <summary>
        /// Update display content, when another cell has been selected
        /// </summary>
        /// <param name="cell_number"></param>
        protected virtual void UpdateControls(int cell_number)
        {
            // Both early returns leave _currentWellNr unchanged, so a later call with the same
            // number still runs the update.
            if (DesignMode)
            {
                return;
            }
            if (this._controller == null)
            {
                return;
            }
            // The number is stored first, so the timer tick and later selection checks use the new
            // well.
            this._currentWellNr = cell_number;
            DrawPyrogram(cell_number);
            UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
            // The run note is shown read-only, while the editable note holds the analysis note.
            informationDisplay.ReadOnlyNote = _controller.RunDocument.Note;

            // A null note or one made only of whitespace shows the gray placeholder; any other
            // note is shown as written.
            if (analysisController.AnalysisNote != null)
            {
                string checkNote = analysisController.AnalysisNote.Trim();

                if (checkNote.Equals(""))
                {
                    informationDisplay.TBNote.ForeColor = System.Drawing.SystemColors.GrayText;
                    informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
                }
                else
                    informationDisplay.Note = analysisController.AnalysisNote;
            }
            else
            {
                informationDisplay.TBNote.ForeColor = System.Drawing.SystemColors.GrayText;
                informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
            }

            // The lower pyrogram and histogram are updated last, for the same well.
            UpdateLowerPyrogram(cell_number);
            UpdateLowerHistogram(cell_number);
        }

        /// <summary>
        /// Open pyroview for selected wells
        /// </summary>
        protected virtual void HandleOpenSelection()
        {
            // The container is switched to pyrogram mode before any wells are shown.
            SetPyroViewListContainer(PyroViewListContainerMode.Pyrogram);
            List<ICell> cell_list_sel = this.plateSetupControl.GetSelectedCells();
            List<ICell> cell_list = new List<ICell>();
            // Disabled cells are left out, so selecting only unused wells opens nothing.
            foreach (ICell c in cell_list_sel)
            {
                if (c.Enabled)
                {
                    cell_list.Add(c);
                }
            }

            if (cell_list != null)
            {
                if (cell_list.Count > 0)
                {
                    // Sorting with CellOrderComparer shows the views in plate order, starting at
                    // index 0.
                    cell_list.Sort(new CellOrderComparer());
                    this.pyroViewListContainer1.ShowPyroView(_controller, cell_list, 0);
                }
            }
            // The decorator is repainted even when no wells were shown.
            this.pyroPlotViewDecorator1.Refresh();
        }
        /// <summary>
        /// Show the pyrogram (meth. analysis, allele freq, snv) or pyrogram + histoogram (cpg site repeat)
        /// </summary>
        /// <param name="cell_number"></param>
        protected virtual void DrawPyrogram(int cell_number)
        {
        }
        #endregion
        #region NewBaseAnalysisOverview
        /// <summary>
        /// Get all currently selected cells
        /// </summary>
        /// <returns></returns>
        public override List<int> GetSelectedCells()
        {
            // Only enabled cells count and the result is sorted ascending; for example, a
            // selection of enabled 9 and 3 gives [3, 9], and with 3 disabled gives [9].
            List<ICell> tmp = this.plateSetupControl.GetSelectedCells();
            List<int> ret = new List<int>();
            foreach (ICell c in tmp)
            {
                if (c.Enabled)
                {
                    ret.Add(c.CellNumber);
                }
            }
            ret.Sort();
            return ret;
        }

        /// <summary>
        /// Returns a reference to the plate navigaor
        /// </summary>
        /// <returns>return the placenavigator ref</returns>
        public override PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl GetPlateNavigator()
        {
            return plateSetupControl;

        }

        /// <summary>
        /// Does this view has a plate navigator ?
        /// </summary>
        /// <returns>True/ false</returns>
        public override bool HasPlateNavigator()
        {
            // This view always owns a plate navigator.
            return true;
        }

        /// <summary>
        /// Set the placenavigator
        /// </summary>
        /// <param name="ctrl">Reference to placeNavigator</param>
        public override void SetPlateNavigator(PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl ctrl)
        {
        }

        /// <summary>
        /// Update data
        /// </summary>
        public override void UpdateView()
        {
            // The view registers itself with the controller before any refresh, then recolors
            // wells; ActiveCell -1 means no well is active, so the controls are only updated when
            // one is.
            _controller.View = this;
            UpdateAnalysisColorsAndMethylation();
            if (plateSetupControl.ActiveCell != -1)
                UpdateControls(plateSetupControl.ActiveCell);
            this.pyroViewListContainer1.UpdateView();
        }

        /// <summary>
        /// Clear cell contents
        /// </summary>
        /// <param name="cell"></param>
		public override void ClearCellStatus(int cell)
        {
            // Resets the cell to the default well color, and removes the gradient background from
            // analyzed wells.
            ICell tmp = this.plateSetupControl.GetCell(cell);
            tmp.BackColor = Colors.DefaultWellColor;
            if (tmp is AnalyzedWell)
                ((AnalyzedWell)tmp).GradientBackground = false;
        }

        /// <summary>
        /// Update cell contents
        /// </summary>
        /// <param name="well_nr"></param>
        public override void UpdateCellStatus(int well_nr)
        {
            // Does nothing when no controller is set or the number is at or above the run
            // document's well count.
            if (_controller != null && well_nr < _controller.RunDocument.NrWells)
            {
                ICell tmp = this.plateSetupControl.GetCell(well_nr);
                if (tmp is AnalyzedWell)
                {
                    AnalyzedWell analyzed = (AnalyzedWell)tmp;
                }
            }
        }

        /// <summary>
        /// Register hooks on informationDisplay.NoteChanged event, that is triggered
		/// when the experiment notes have been changed
        /// thus, save the changes into the analysis controller
        /// </summary>
        /// <param name="note"></param>
        protected override void informationDisplay_NoteChanged(string note)
        {
            // Text shown in GrayText is the placeholder, so it is never written back as the
            // analysis note.
            if (this.informationDisplay.TBNote.ForeColor != System.Drawing.SystemColors.GrayText)
                _controller.AnalysisNote = this.informationDisplay.Note;
        }

        #endregion

        #region privat methods
        #region informationDisplay callbacks

        /// <summary>
        /// Remove the comment about new run value during old note
        /// </summary>
        /// <param name="sender">informationDisplay</param>
        /// <param name="e">event args</param>
        private void informationDisplay_Enter(object sender, EventArgs e)
        {
            // The note is cleared only when it matches the placeholder text and is gray, so a
            // typed note with the same words in normal color is kept.
            if (this.informationDisplay.Note.Equals(LocalizedUserMessages.EnterRunNotes) && this.informationDisplay.TBNote.ForeColor == System.Drawing.SystemColors.GrayText)
            {
                this.informationDisplay.Note = "";
                this.informationDisplay.TBNote.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }
        #endregion
        #region event handlers
        /// <summary>
        /// Show comment about new run value during old note
        /// </summary>
        /// <param name="sender">informationDisplay</param>
        /// <param name="e">event args</param>
        private void informationDisplay_Leave(object sender, EventArgs e)
        {
            // Order matters for a blank note: the empty text is saved while the color is still
            // normal, and only then turned gray and replaced by the placeholder. Setting gray
            // first would stop informationDisplay_NoteChanged from saving the empty note.
            string checkNote = this.informationDisplay.Note.Trim();

            if (checkNote.Equals(string.Empty))
            {
                this.informationDisplay.Note = string.Empty;
                informationDisplay_NoteChanged(string.Empty);
                this.informationDisplay.TBNote.ForeColor = System.Drawing.SystemColors.GrayText;
                this.informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
            }
        }

        /// <summary>
        /// Copy plate navigator to clipboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                // Copy errors are reported to the user through HandledExceptionManager and not
                // rethrown.
                this.plateSetupControl.CopyToClipboard();
            }
            catch (System.Exception ex)
            {
                HandledExceptionManager.HandleException("CheckPrintFunctionality", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the plate into the page margins on each PrintPage event; HasMorePages is left
        /// false, so the plate prints on one page.
        /// </summary>
        private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            System.Drawing.Graphics g = ev.Graphics;
            System.Drawing.Rectangle bounds = ev.MarginBounds;

            this.plateSetupControl.Draw(g, bounds);
        }

        /// <summary>
        /// Show printer dialogue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A new document is made for each print, with OnPrintPlateSetup attached as its
                // page handler.
                PrintDocumentWithPrinterSetup doc = new PrintDocumentWithPrinterSetup();
                doc.PrintPage += new PrintPageEventHandler(this.OnPrintPlateSetup);

                // Display the dialog. This generates the PrintPage event.
                PrintPreviewDialog dlg = new PrintPreviewDialog();
                dlg.Document = doc;
                dlg.Icon = Properties.Resources.Q24Adv;
                try
                {
                    // The preview dialog raises PrintPage while it renders the preview.
                    dlg.ShowDialog();
                }
                catch (System.Drawing.Printing.InvalidPrinterException)
                {
                    // A missing or invalid printer is reported in a message box instead of
                    // reaching the outer handler; a token in the message is replaced by a path in
                    // the resource directory.
                    PyroSmartMessageBox.Show(LocalizedUserMessages.CouldNotFindFile.Replace("13c6cc2f-afd1-46b1-89c6-1c228f74df7b", PririRa.Utils.ApplicationInfo.GetResourceDirectory() + System.IO.Path.DirectorySeparatorChar + "UpdateCheck.txt"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (System.Exception ex)
            {
                // Any other error while printing is reported through HandledExceptionManager.
                HandledExceptionManager.HandleException("CheckPrintFunctionality", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the detailed view for the enabled selected wells.
        /// </summary>
        private void openSelectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            HandleOpenSelection();
        }

        /// <summary>
        /// Update control when a new cell has been selected (plateNavigator)
        /// </summary>
        /// <param name="cell_number"></param>
        protected virtual void plateSetupControl1_OnSelectedCellChanged(int cell_number)
        {
            // Errors during a selection change are reported here and do not reach the plate
            // control that raised the event.
            try
            {
                HandleOnSelectedCellChanged(cell_number);
            }
            catch (System.Exception ex)
            {
                HandledExceptionManager.HandleException("CheckPrintFunctionality", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Changed to cell_num
        /// </summary>
        /// <param name="cell_number"></param>
        public override void SetActiveWell(int cell_number)
        {
            // Goes through the same guard as a plate click, so naming the current well does
            // nothing, and the plate selection is not changed.
            HandleOnSelectedCellChanged(cell_number);
        }

        /// <summary>
        /// Handles the Opening event of the contextMenuStripPlateNavigator control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected virtual void contextMenuStripPlateNavigator_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The count includes disabled cells, so the items appear even if only unused wells are
            // selected.
            List<ICell> list = this.plateSetupControl.GetSelectedCells();
            if (list.Count > 0)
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

        /// <summary>
        /// Handles the Click event of the runInformationToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void runInformationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Builds the run information report for the current controller.
            BaseAnalysisControl.GetRunInformationReport(_controller);
        }

		/// <summary>
        /// Event Handle to analyze a selection of wells
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void analyzeSelectedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Analyzes the current selection through the inherited HandleAnalyzeSelected.
            HandleAnalyzeSelected();
        }

        /// <summary>
        /// Stopping the timer first makes each Start give one refresh. The warning panel and info
        /// text are renewed only when the plate has cells, a controller is set and a well is
        /// current.
        /// </summary>
        protected override void UpdateFrameBrowser_Tick(object sender, System.EventArgs e)
        {
            this.UpdateFrameBrowser.Stop();
            if ((plateSetupControl != null && plateSetupControl.Cells.Count > 0))
            {
                if (_controller != null && _currentWellNr > -1)
                {
                    UpdateWarningPanel(_currentWellNr, HasTheWellAnalysisSetupChanged(_currentWellNr));
                    wellInfo1.DocumentText = _controller.GenerateOverviewInfo(_currentWellNr);
                }
            }
        }
        #endregion
        #region windows gui
        /// <summary>
        /// Methode required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PririRa.Gui.Base.Q24BaseAnalysisOverview));
            this.plateSetupControl = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.contextMenuStripPlateNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer1_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer1_HelpString);
            // 
            // splitContainer1.Panel1
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer1_Panel1_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer1_Panel1_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, true);
            // 
            // splitContainer1.Panel2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer1_Panel2_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer1_Panel2_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer1, true);
            // 
            // splitContainer2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer2_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer2_HelpString);
            // 
            // splitContainer2.Panel1
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer2_Panel1_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer2_Panel1_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, true);
            // 
            // splitContainer2.Panel2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer2_Panel2_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer2_Panel2_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer2, true);
            this.splitContainer2.Size = new System.Drawing.Size(217, 550);
            // 
            // splitContainer3
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer3, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer3_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer3, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer3, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer3_HelpString);
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.plateSetupControl);
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer3_Panel1_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer3.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer3_Panel1_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, true);
            // 
            // splitContainer3.Panel2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer3_Panel2_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer3.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer3_Panel2_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer3, true);
            // 
            // splitContainer4
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer4, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer4_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer4, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer4, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer4_HelpString);
            // 
            // splitContainer4.Panel1
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer4_Panel1_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer4.Panel1, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer4_Panel1_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, true);
            // 
            // splitContainer4.Panel2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer4_Panel2_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer4.Panel2, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_splitContainer4_Panel2_HelpString);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer4, true);
            this.informationDisplay.Size = new System.Drawing.Size(213, 150);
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
            this.imageListViewOptions.Images.SetKeyName(12, "");
            this.imageListViewOptions.Images.SetKeyName(13, "");
            this.imageListViewOptions.Images.SetKeyName(14, "");
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.Images.SetKeyName(0, "On_Off.ico");
            this.ButtonImageList.Images.SetKeyName(1, "Power.ico");
            // 
            // splitContainer5
            // 
            this.splitContainer5.Size = new System.Drawing.Size(213, 438);
            this.splitContainer5.SplitterDistance = 278;
            // 
            // wellInfo1
            // 
            this.wellInfo1.DocumentText = "";
            this.wellInfo1.Size = new System.Drawing.Size(213, 278);
            this.wellInfo1.TabStop = false;
            // 
            // plateSetupControl
            // 
            this.plateSetupControl.BackColor = System.Drawing.SystemColors.Control;
            this.plateSetupControl.CellSpacing = 2;
            this.plateSetupControl.ColumnHeaderHeight = 20;
            this.plateSetupControl.Columns = 8;
            this.plateSetupControl.ContextMenuStrip = this.contextMenuStripPlateNavigator;
            this.plateSetupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plateSetupControl.DragSelectionMode = true;
            this.helpProvider1.SetHelpKeyword(this.plateSetupControl, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_plateSetupControl_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this.plateSetupControl, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.plateSetupControl, global::PririRa.Gui.Base.Properties.Resources.Q24BaseAnalysisOverview_plateSetupControl_HelpString);
            this.plateSetupControl.Location = new System.Drawing.Point(0, 0);
            this.plateSetupControl.MultiSelection = true;
            this.plateSetupControl.Name = "plateSetupControl";
            this.plateSetupControl.RowHeaderWidth = 20;
            this.plateSetupControl.Rows = 3;
            this.plateSetupControl.SelectionWidth = 4;
            this.helpProvider1.SetShowHelp(this.plateSetupControl, true);
            this.plateSetupControl.Size = new System.Drawing.Size(525, 164);
            this.plateSetupControl.TabIndex = 0;
            this.plateSetupControl.ViewableColumns = 8;
            this.plateSetupControl.ViewableRows = 3;
            this.plateSetupControl.ZoomViewStartColumn = 0;
            this.plateSetupControl.ZoomViewStartRow = 0;
            this.plateSetupControl.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.plateSetupControl1_OnSelectedCellChanged);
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
            this.contextMenuStripPlateNavigator.Name = "contextMenuStripPlateNavigator";
            this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(179, 142);
            this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlateNavigator_Opening);
            // 
            // analyzeSelectedToolStripMenuItem
            // 
            this.analyzeSelectedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("analyzeSelectedToolStripMenuItem.Image")));
            this.analyzeSelectedToolStripMenuItem.Name = "analyzeSelectedToolStripMenuItem";
            this.analyzeSelectedToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.analyzeSelectedToolStripMenuItem.Text = "Analyze selected";
            this.analyzeSelectedToolStripMenuItem.Visible = false;
            this.analyzeSelectedToolStripMenuItem.Click += new System.EventHandler(this.analyzeSelectedToolStripMenuItem_Click);
            // 
            // openSelectionToolStripMenuItem
            // 
            this.openSelectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSelectionToolStripMenuItem.Image")));
            this.openSelectionToolStripMenuItem.Name = "openSelectionToolStripMenuItem";
            this.openSelectionToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.openSelectionToolStripMenuItem.Text = "Open in detailed view";
            this.openSelectionToolStripMenuItem.Visible = false;
            this.openSelectionToolStripMenuItem.Click += new System.EventHandler(this.openSelectionToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.copyToolStripMenuItem.Text = "Copy to clipboard";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click_1);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // runInformationPlateToolStripMenuItem
            // 
            this.runInformationPlateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationPlateToolStripMenuItem.Image")));
            this.runInformationPlateToolStripMenuItem.Name = "runInformationPlateToolStripMenuItem";
            this.runInformationPlateToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.runInformationPlateToolStripMenuItem.Text = "Show run information";
            this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.runInformationToolStripMenuItem_Click);
            // 
            // Q24BaseAnalysisOverview
            // 
            this.helpProvider1.SetHelpKeyword(this, "point2.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "Q24BaseAnalysisOverview";
            this.helpProvider1.SetShowHelp(this, true);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region disposeable

        /// <summary>
        /// Releases the menu items and plate, then the components container, before the base class
        /// cleans up; each field is set to null so a repeated Dispose skips it.
        /// </summary>
        override
        protected void Dispose(bool disposing) {
            if (disposing) {
                if ((contextMenuStripPlateNavigator != null)) {
                    contextMenuStripPlateNavigator.Dispose();
                    contextMenuStripPlateNavigator = null;
                }
                if ((analyzeSelectedToolStripMenuItem != null)) {
                    analyzeSelectedToolStripMenuItem.Dispose();
                    analyzeSelectedToolStripMenuItem = null;
                }
                if ((openSelectionToolStripMenuItem != null)) {
                    openSelectionToolStripMenuItem.Dispose();
                    openSelectionToolStripMenuItem = null;
                }
                if ((copyToolStripMenuItem != null)) {
                    copyToolStripMenuItem.Dispose();
                    copyToolStripMenuItem = null;
                }
                if ((printToolStripMenuItem != null)) {
                    printToolStripMenuItem.Dispose();
                    printToolStripMenuItem = null;
                }
                if ((printToolStripMenuItem != null)) {
                    printToolStripMenuItem.Dispose();
                    printToolStripMenuItem = null;
                }
                if ((runInformationPlateToolStripMenuItem != null)) {
                    runInformationPlateToolStripMenuItem.Dispose();
                    runInformationPlateToolStripMenuItem = null;
                }
                if ((plateSetupControl != null)) {
                    plateSetupControl.Dispose();
                    plateSetupControl = null;
                }
                if ((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

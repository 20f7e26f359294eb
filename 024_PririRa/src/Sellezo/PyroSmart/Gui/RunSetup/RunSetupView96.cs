/*
 * Runs the 96-well run setup screen: a WinForms user control that shows a RunSetupController's run
 * fields, its instrument-method dropdown and a 8 by 12 plate grid of Well cells. SetController
 * must be called after construction. It fills every control from the controller and subscribes to
 * the controller's estimated-time and run-enabled events. From then on, text boxes, the dropdown
 * and plate-grid events write straight back into the controller and recompute whether the start
 * button is enabled. Context-menu commands act on the Cell or PlateSetupControl held in the menu's
 * Tag, and a static mutex guards the start-run click.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Utils.FileDialogs;
using Sellezo.PyroSmart.Gui.UserControls;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Analysis.AQ;
using Sellezo.PyroSmart.Plots;
using Sellezo.PyroSmart.Algorithm96;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.RunSetup
{
	/// <summary>
	/// Summary description for RunSetupView.
	/// </summary>
	public class RunSetupView96 : UserControl, IChildRunView, IChildView
    {
        /// <summary>
        /// Static, so it is shared by every instance of this view; btStartRun_Click waits at most
        /// 100 ms for it before doing anything.
        /// </summary>
        static Mutex _mutex = new Mutex();
        RunSetupController _controller;
        /// <summary>
        /// Becomes true only when StartSingleRun reports success; while it is true, start clicks
        /// return early, and only the Running setter can clear it.
        /// </summary>
        bool _running = false;
		#region initialization
		/// <summary>
		/// Starts the timer whose first tick shows the instruction picture once, and gives the
		/// plate grid a Well with the controller's default colour as its cell type.
		/// </summary>
		public RunSetupView96()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.FrameBrowserTimer.Start();

            _plate_setup.SetCellType(new Well(RunSetupController.DefaultWellColor));
        }
        #endregion

        /// <summary>
        /// Shows only the Hours and Minutes components, so seconds are dropped and whole days are
        /// not shown: 90 minutes gives "1 h 30 min", and 1 day 2 h 5 min gives "2 h 5 min". A zero
        /// estimate clears the label.
        /// </summary>
        private void _controller_EstimatedTimeChanged(TimeSpan count)
        { 
            string txt;
            if (count.TotalSeconds != 0)
            {
                lbExtimatedRunTime.Text = string.Format("{0} h {1} min", count.Hours, count.Minutes);
            }
            else
            {
                txt = "";
                lbExtimatedRunTime.Text = txt;
            }
        }

        /// <summary>
        /// A changed label text raises lblRunNameField_TextChanged, which needs a bound controller
        /// and pushes the name into its RunName.
        /// </summary>
        public void SetRunName(string text)
        {
            lblRunNameField.Text = text;
        }

        public void UpdateView()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Binds the view to a controller and copies its state into every control and well, so it
        /// must run before any handler that uses _controller. Each call subscribes to the
        /// controller events again.
        /// </summary>
        public void SetController(RunSetupController controller)
        {
            _controller = controller;

            // init parameter dropdown
            InitInstrumentParametersDropDown();

            // set UI strings
            tbPlateID.Text = _controller.PlateID;
            // When the text actually changes, this raises lblRunNameField_TextChanged, which
            // copies Name back into RunName and recomputes the start button.
            lblRunNameField.Text = _controller.Name;

            // don't fire OnSelectedValueChanged event when initiating the dropdown value
            cbInstrumentParameters.SelectedValueChanged -= new EventHandler(cbInstrumentParameters_SelectedValueChanged);

            // add the parameter to the dropdown list if it is not already there
            if (!cbInstrumentParameters.Items.Contains(_controller.InstrumentParameterName) 
                && !string.IsNullOrEmpty(_controller.InstrumentParameterName))
            {
                // The combo is a DropDownList, which can only display a value that is among its
                // items, so a stored name that GetInstrumentParameters did not return is added
                // first.
                cbInstrumentParameters.Items.Add(_controller.InstrumentParameterName);
            }
            cbInstrumentParameters.Text = _controller.InstrumentParameterName;
            // The handler is attached only after Text is set, so showing the stored name does not
            // reload parameters or mark the controller dirty.
            cbInstrumentParameters.SelectedValueChanged += new EventHandler(cbInstrumentParameters_SelectedValueChanged);

            // set the text in the run notes box
            tbRunNotes.Text = _controller.RunNotes;
            // Each assignment that changes a text box fires its TextChanged handler, which writes
            // the same value back into the controller.
            tbBarcode.Text = _controller.Barcode;
            tbPlateID.Text = _controller.PlateID;
            tbReagentID.Text = _controller.ReagentID;

            // display current assay in plate layout
            for (int i = 0; i < _plate_setup.Rows * _plate_setup.Columns; i++)
            {
                // Visits every cell index from 0 to Rows*Columns-1, which is 0 to 95 for the 8 by
                // 12 grid, and casts each cell to Well.
                string note = _controller.GetWellNote(i);
                string sample = _controller.GetWellSampleNote(i);
                Well well = (Well)_plate_setup.GetCell(i);
                // Only used wells receive the assay name and colour; unused wells keep their
                // current Entry and colour, while note and sample are written for every well.
                if (_controller.WellUsed(i)) // well is used
                {
                    well.Entry = _controller.GetWellSetupName(i);
                    well.BackColor = _controller.GetWellColor(i);
                }
                well.Note = note;
                well.Sample = sample;
                // Configure State icons
                well.OptionFirstCell = Sellezo.PyroSmart.Utils.WellOptions.WellParamters.Sample;
                well.OptionSecondCell = Sellezo.PyroSmart.Utils.WellOptions.WellParamters.Note;
                well.OptionThirdCell = Sellezo.PyroSmart.Utils.WellOptions.WellParamters.EntryDesign;

            }

            // Re-evaluates the start button and the compatibility error whenever the main
            // controller reports a change in run availability.
            _controller.MdiController.OnRunEnabled += MdiController_OnRunEnabled;

            _controller.EstimatedTimeChanged += new RunSetupController.RunTimeEstimateHandler(_controller_EstimatedTimeChanged);
            // Called after the EstimatedTimeChanged subscription, so any estimate it reports
            // reaches the label at once.
            _controller.CheckEstimatedRunTime();
            UpdateRunEnabled();
        }

        /// <summary>
        /// Recomputes the start button and the error icon beside the instrument-method dropdown.
        /// The error appears only when an instrument is configured and the loaded parameters are
        /// incompatible with it; with no instrument configured, no error is shown. With no
        /// controller bound, the button is disabled and the error is cleared.
        /// </summary>
        public void UpdateRunEnabled()
        {
            if (_controller != null)
            {
                // update run button state
                btStartRun.Enabled = _controller.EnableRunButton();
                if (_controller.IsInstrumentConfigured() && !_controller.IsParametersCompatibleWithInstrument())
                {
                    errPInstrumentSetup.SetError(this.cbInstrumentParameters, Sellezo.PyroSmart.Gui.Properties.LocalizedUserMessages.RS_InstrumentParametersAreNotCompatibleWithInstrument);
                }
                else
                {
                    errPInstrumentSetup.SetError(this.cbInstrumentParameters, null);
                }
            }
            else
            {
                btStartRun.Enabled = false;
                errPInstrumentSetup.SetError(this.cbInstrumentParameters, null);
            }
        }

		/// <summary>
		/// An empty selection puts the controller's current name back instead of loading anything.
		/// Otherwise the named parameters are loaded, the controller is marked dirty and the run
		/// state is recomputed. Failures are reported through HandledExceptionManager and are not
		/// rethrown.
		/// </summary>
		private void cbInstrumentParameters_SelectedValueChanged(object sender, System.EventArgs e)
		{
            try
            {
                if (String.IsNullOrEmpty(cbInstrumentParameters.Text))
                {
                    // restore selected value
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;
                }
                else
                {
                    _controller.LoadInstrumentParameters(cbInstrumentParameters.Text);
                    _controller.Dirty = true;
                    UpdateRunEnabled();
                }
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when changing instrument parameters.",
                    ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
		}

        /// <summary>
        /// Refills the dropdown from the controller each time it opens and once in SetController.
        /// The current text is captured before Items.Clear empties the selection. If that text
        /// already matched the controller's name, the selection handler is detached while it is
        /// restored, so nothing is reloaded. If it differed, the handler stays attached, so a
        /// resulting selection change loads the parameters by name.
        /// </summary>
        private void InitInstrumentParametersDropDown()
        {
            try
            {
                // store current state to be restored after dropdown data is cleared
                string param_name = this.cbInstrumentParameters.Text;

                // clear and re-fill dropdown data
                cbInstrumentParameters.Items.Clear();
                object[] items = _controller.GetInstrumentParameters();
                // A null result leaves the list empty.
                if (items != null)
                    cbInstrumentParameters.Items.AddRange(items);

                // restore selected parameter name
                if (param_name == _controller.InstrumentParameterName)
                {
                    cbInstrumentParameters.SelectedValueChanged -= new EventHandler(cbInstrumentParameters_SelectedValueChanged);
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;
                    cbInstrumentParameters.SelectedValueChanged += new EventHandler(cbInstrumentParameters_SelectedValueChanged);
                }
                else
                {
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;
                }
            }
            catch (Exception exc)
            {                 
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when initiating instrument parameter dropdown menu.",
                    ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Fires whenever the label text changes, including from SetRunName and SetController. It
        /// keeps the controller's RunName in step and recomputes the start button.
        /// </summary>
        private void lblRunNameField_TextChanged(object sender, EventArgs e)
        {

            _controller.RunName = lblRunNameField.Text;
            btStartRun.Enabled = _controller.EnableRunButton();
        }

        /// <summary>
        /// The controller copies the source cell's setup onto the destination cells, and the start
        /// button is recomputed because the set of used wells may have changed.
        /// </summary>
        private void _plate_setup_OnCopyCell(Cell from, List<Cell> destination_cells)
        {
            try
            {
                _controller.CopyCells(from, destination_cells);
                btStartRun.Enabled = _controller.EnableRunButton();    
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                   "An unexpected error occured when copying well.",
                   ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void _plate_setup_OnSelectedCellChanged(int cell_number)
        {
            try
            {
                // -1 means no cell is selected; the info pane is then left unchanged.
                if (cell_number != -1)
                {
                    SetWellInfo(cell_number);
                }
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                   "An unexpected error occured when changing well.",
                   ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }
        private void _plate_setup_OnLoadEntry(int well)
        {
            try
            {
                // Assumes the grid cell is a Well; the file choice and loading happen in
                // LoadEntry.
                Well clicked_well = (Well)_plate_setup.GetCell(well);
                LoadEntry(clicked_well);
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                   "An unexpected error occured when loading the assay.",
                   ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Resets cut, delete, copy, paste and load to disabled and enables image copy. It then
        /// re-enables items according to what the menu was opened on: a single Cell or the whole
        /// PlateSetupControl. A null or other Tag leaves them disabled. The paste-layout,
        /// insert-file and print items are not touched here.
        /// </summary>
        private void contextMenuStripPlateSetup_Opening(object sender, CancelEventArgs e)
        {
            cutToolStripMenuItem.Enabled = false;
            deleteToolStripMenuItem.Enabled = false;
            copyToolStripMenuItem.Enabled = false;
            pasteToolStripMenuItem.Enabled = false;
            loadEntryToolStripMenuItem.Enabled = false;
            copyAsPngToolStripMenuItem.Enabled = true;

            if (contextMenuStripPlateSetup.Tag != null)
            {
                if (contextMenuStripPlateSetup.Tag is Cell)
                {
                    CheckContextMenuItems((Cell)contextMenuStripPlateSetup.Tag);
                }
                if (contextMenuStripPlateSetup.Tag is PlateSetupControl)
                {
                    PlateSetupControl ctrl = (PlateSetupControl)contextMenuStripPlateSetup.Tag;
                    CheckContextMenuItems(ctrl);
                }
            }
        }

        /// <summary>
        /// Exposes the _running flag so code outside the view can clear it, after which start
        /// clicks proceed again.
        /// </summary>
        public bool Running
        {
            get
            {
                return this._running;
            }
            set
            {
                this._running = value;
            }
        }

        #region browse instrument parameters
        /// <summary>
        /// LoadInstrumentParameters returns the name of the set read from the chosen file. Only
        /// when that name differs from the dropdown text is the combo updated and the controller
        /// marked dirty. A cancelled dialog or an empty file name does nothing.
        /// </summary>
        private void btLoadInstrumentParam_Click(object sender, System.EventArgs e)
        {
            try
            {
                PyroSmartOpenFileDialog fileDialog = new PyroSmartOpenFileDialog();

                if(fileDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(fileDialog.FileName))
                {
                    // set dirty
                    string newControllerInstrumentParametersName = _controller.LoadInstrumentParameters(fileDialog.FileName);
                    if(newControllerInstrumentParametersName != this.cbInstrumentParameters.Text)
                    {
                        this.cbInstrumentParameters.Text = newControllerInstrumentParametersName;
                        _controller.Dirty = true;
                    }
                }
            } 
            catch ( Exception exc) 
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when loading instrument parameters.",
                    ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Start Button, Information about the run..., Run algorithm...
        /// <summary>
        /// Starts one run. After the mutex is obtained, the button is disabled and a wait cursor is
        /// shown while checks run. A missing instrument or a Name over 39 characters stops the
        /// start. If StartSingleRun returns false, the button is re-enabled; if it returns true,
        /// _running is set so later clicks return early. Connection and file-operation exceptions
        /// get their own messages, and all other exceptions go to HandledExceptionManager. Each
        /// catch recomputes the button from the controller, and every return passes through
        /// finally.
        /// </summary>
        private void btStartRun_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Waits up to 100 ms with exitContext true; if the mutex is not obtained in time,
                // no check or start takes place.
                if (_mutex.WaitOne(100, true))
                {
                    if (_running)
                    {
                        // already running
                        return;
                    }
                    this.btStartRun.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;

                    if (_controller.IsInstrumentConfigured() == false)
                    {
                        MessageBox.Show(this, "", ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.btStartRun.Enabled = true;
                        return;
                    }

                    // A name of exactly 39 characters is accepted; 40 or more is rejected before
                    // StartSingleRun is called.
                    if (_controller.Name.Length > 39)
                    {
                        MessageBox.Show(this, "Run name too long (max 39 characters).", ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (_controller.StartSingleRun(this.ParentForm) == false)
                    {
                        btStartRun.Enabled = true;
                    }
                    else
                    {
                        _running = true;
                    }

                }
            }
            catch (Sellezo.PyroSmart.Instrument.PyroMark.Client.Exceptions.ConnectionFailedException)
            {
                btStartRun.Enabled = _controller.EnableRunButton();
                MessageBox.Show(this, "", "Start new run failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Sellezo.PyroSmart.Exceptions.FileOperationException fileexc)
            {
                btStartRun.Enabled = _controller.EnableRunButton();
               MessageBox.Show(this, fileexc.Message + "\r\nRemove write protection on the file and try again", ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception exc)
            {
                btStartRun.Enabled = _controller.EnableRunButton();
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when starting run.",
                    ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _mutex.ReleaseMutex();
            }
        }
        #endregion

		/// <summary>
		/// Rebuilds the list every time the dropdown opens, so parameter sets that have become
		/// available since the last refresh appear.
		/// </summary>
		private void cbInstrumentParameters_DropDown(object sender, EventArgs e)
		{
            InitInstrumentParametersDropDown();
		}

        private void _plate_setup_OnClipboardCopy(int cell_number)
        {
            try
            {
                // The controller copies the setup of the well with this cell number to the
                // clipboard.
                _controller.ClipboardCopy(cell_number);
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                  "An unexpected error occured when copying well.",
                  ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void _plate_setup_OnClipboardPaste(List<Cell> cells)
        {
            try
            {
                // After the controller pastes into the given cells, the grid is repainted and the
                // info pane is rebuilt for the current cell, because that cell may now be used.
                _controller.ClipboardPaste(cells);
                btStartRun.Enabled = _controller.EnableRunButton();
                _plate_setup.Refresh();
                _plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);

            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                  "An unexpected error occured when pasting wells.",
                  ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void _plate_setup_OnDeleteCells(List<Cell> selection)
        {
            // After the controller clears the cells, the start button, the info pane and the
            // run-time estimate are recomputed, since fewer used wells can change all three.
            _controller.DeleteCells(selection);
            btStartRun.Enabled = _controller.EnableRunButton();
            _plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);
            _controller.CheckEstimatedRunTime();
        }

        /// <summary>
        /// Lets the user pick a .pyrosetup assay file and loads it into this one well. A cancelled
        /// dialog or an empty file name loads nothing, but the grid is repainted either way.
        /// </summary>
        private void LoadEntry(Well well)
        {
            PyroSmartOpenFileDialog open_file_dlg = new PyroSmartOpenFileDialog();
            open_file_dlg.Filter = "Assay Files(*.pyrosetup)|*.pyrosetup";

            List<Cell> cells = new List<Cell>(1);
            cells.Add(well);

            if (open_file_dlg.ShowDialog() == DialogResult.OK && open_file_dlg.FileName.Length > 0)
            {
                _controller.LoadEntry(open_file_dlg.FileName, cells);
                btStartRun.Enabled = _controller.EnableRunButton();
            }
            _plate_setup.Refresh();
        }

        /// <summary>
        /// Loads the named assay file into the given cells, so at least one target cell is needed.
        /// With no active cells, the info pane switches to the first target. Otherwise it switches
        /// only when the first active cell is unused or is itself the first target. So the pane
        /// stays on a different well the user is already looking at when that well is used.
        /// </summary>
        private void _plate_setup_OnLoadEntryFromFile(List<Cell> cells, string file_name)
        {
            _controller.LoadEntry(file_name, cells);

            if (_plate_setup.GetActiveCells() != null && _plate_setup.GetActiveCells().Count == 0)
            {
                _plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
            }
            else
            {
                if (!_controller.WellUsed(_plate_setup.GetActiveCells()[0].CellNumber) || _plate_setup.GetActiveCells()[0].CellNumber == cells[0].CellNumber)
                    _plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
            }
            _plate_setup.Refresh();
            btStartRun.Enabled = _controller.EnableRunButton();
        }

        /// <summary>
        /// Barcode, reagent ID and plate ID are written through to the controller on every change;
        /// there is no separate apply step.
        /// </summary>
        private void tbBarcode_TextChanged(object sender, EventArgs e)
        {
            _controller.Barcode = tbBarcode.Text;
        }

        private void tbReagentID_TextChanged(object sender, EventArgs e)
        {
            _controller.ReagentID = tbReagentID.Text;
        }

        private void tbPlateID_TextChanged(object sender, EventArgs e)
        {
            _controller.PlateID = tbPlateID.Text;
        }

        #region Handlers for contextMenuStrip
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuStripPlateSetup.Tag != null)
            {
                if (contextMenuStripPlateSetup.Tag is Cell || contextMenuStripPlateSetup.Tag is PlateSetupControl)
                {
                    // The grid removes its selected cells and returns them, the controller clears
                    // their setups, and the start button follows the new set of used wells.
                    List<Cell> cells = _plate_setup.Cut();
                    _controller.DeleteCells(cells);
                    btStartRun.Enabled = _controller.EnableRunButton();
                }
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuStripPlateSetup.Tag != null)
            {
                // Copy acts only when the menu was opened on a single cell; on the whole grid
                // nothing happens, matching CheckContextMenuItems keeping Copy disabled there.
                if (contextMenuStripPlateSetup.Tag is Cell)
                {
                    Cell well = (Cell)contextMenuStripPlateSetup.Tag;
                    _plate_setup_OnClipboardCopy(well.CellNumber);
                }
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (contextMenuStripPlateSetup.Tag != null)
            {
                // Pastes into the one clicked cell, or into every selected cell when the menu was
                // opened on the grid itself.
                if (contextMenuStripPlateSetup.Tag is Cell)
                {
                    Cell well = (Cell)contextMenuStripPlateSetup.Tag;
                    List<Cell> cells = new List<Cell>();
                    cells.Add(well);
                    _plate_setup_OnClipboardPaste(cells);
                }
                if (contextMenuStripPlateSetup.Tag is PlateSetupControl)
                {
                    PlateSetupControl plate_setup_ctrl = (PlateSetupControl)contextMenuStripPlateSetup.Tag;
                    List<Cell> selected_cells = plate_setup_ctrl.GetSelectedCells();
                    _plate_setup_OnClipboardPaste(selected_cells);
                }
            }
        }

        private void loadEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                if (contextMenuStripPlateSetup.Tag != null)
                {
                    // Load Assay acts only on a Well; any other Cell in the Tag is ignored.
                    if (contextMenuStripPlateSetup.Tag is Well)
                    {
                        Well well = (Well)contextMenuStripPlateSetup.Tag;
                        LoadEntry(well);
                    }
                }
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when loading assay.",
                    ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Private help functions

        /// <summary>
        /// For a single cell, cut, delete and load are always enabled. Copy needs the cell to have
        /// non-empty text, and paste needs text on the clipboard.
        /// </summary>
        private void CheckContextMenuItems(Cell c)
        {
            cutToolStripMenuItem.Enabled = true;
            deleteToolStripMenuItem.Enabled = true;
            string text = c.GetText();
            if (text != null && text.Length > 0)
            {
                copyToolStripMenuItem.Enabled = true;
            }
            if (Clipboard.ContainsText())
            {
                pasteToolStripMenuItem.Enabled = true;
            }
            loadEntryToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// For the whole grid, delete needs at least one selected cell, paste is always enabled and
        /// copy stays disabled. Cut is not enabled here, so it keeps the disabled state set in the
        /// Opening handler.
        /// </summary>
        private void CheckContextMenuItems(PlateSetupControl ctrl)
        {
            List<Cell> selected_cells = ctrl.GetSelectedCells();
            if (selected_cells.Count > 0)
            {
                deleteToolStripMenuItem.Enabled = true;
            }
            pasteToolStripMenuItem.Enabled = true;
            copyToolStripMenuItem.Enabled = false;
        }

        #endregion

        #region events of other objects
        public void MdiController_OnRunEnabled(bool enabled)
        {
            UpdateRunEnabled();
        }
		#endregion

		#region Context menu : Import sample layout from file
		/// <summary>
		/// Asks for a CSV, TSV or TXT file and imports it with ImportSampleLayout(string); a
		/// cancelled dialog does nothing. File-operation and format errors show their own message,
		/// an IndexOutOfRangeException is reported as an invalid file format, and any other error
		/// goes to HandledExceptionManager. Nothing is rethrown.
		/// </summary>
		public void ImportSampleLayout()
		{
            try
            {
                PyroSmartOpenFileDialog dlg = new PyroSmartOpenFileDialog();
                dlg.Filter = "CSV(Comma delimited)(*.csv)|*.csv|TSV(Tab delimited)(*.tsv)|*.tsv|TXT(Tab or comma delimited)(*.txt)|*.txt";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ImportSampleLayout(dlg.FileName);
                }
            }
            catch (FileOperationException foex)
            {
                PyroSmartMessageBox.Show(this, foex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.FormatException fex)
            {
                PyroSmartMessageBox.Show(this, fex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IndexOutOfRangeException)
            {
                PyroSmartMessageBox.Show(this, "Import Sample Layout from file failed. Invalid file format", ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                    Sellezo.PyroSmart.Gui.Properties.LocalizedUserMessages.UnspecifiedExceptionWhenInsertingSampleLayout,
                    "Insert Sample Layout", exc, MessageBoxIcon.Error,  Exceptions.ErrorDialogButtons.OK);

            }
        }

        /// <summary>
        /// Fills the Sample text of wells from tab-separated clipboard text laid out like the
        /// plate. Text row i goes to grid row i and field j to column j, starting at the top-left,
        /// and each value is also sent to the controller. For example, "S1\tS2\r\nS3" sets
        /// (0,0)=S1, (0,1)=S2 and (1,0)=S3. Text without any tab character is ignored entirely, and
        /// cells that GetCell does not return as a Well are skipped.
        /// </summary>
        private void importFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const string unixD = "\t";
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text))
            {
                string s;
                string[] columns;
                s = (string)iData.GetData(DataFormats.Text);
                if (s.Contains(unixD))
                {
                    string[] split = new[] { "\r\n" };
                    // Rows are split on CRLF only, so one trailing CRLF is removed first;
                    // otherwise it would produce an extra empty row.
                    if (s.EndsWith("\r\n"))
                        s = s.Substring(0, s.Length - 2);
                    string[] rows = s.Split(split, System.StringSplitOptions.None);
                    int i = 0;
                    foreach (string row in rows)
                    {
                        columns = row.Split(unixD.ToCharArray());
                        int j = 0;
                        foreach (string cell in columns)
                        {
                            Cell c = _plate_setup.GetCell(i, j);
                            if (c is Well)
                            {
                                Well w = (Well)c;
                                w.Sample = cell;
                                _controller.SetWellSample(w.CellNumber, cell);
                            }
                            j++;
                        }
                        i++;
                    }
                    _plate_setup.Refresh();
                }
            }
        }

		private void importFromExcelToolStripMenuItem1_Click(object sender, EventArgs e)
		{
            try
            {
				// Repaints the grid afterwards so the imported samples and notes show.
				ImportSampleLayout();
                _plate_setup.Refresh();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when importing assay from excel file.",
                    ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }		
		}


		private void copyAsPngToolStripMenuItem_Click(object sender, EventArgs e)
		{
            try
            {
                // The grid places an image of itself on the clipboard, which is why this item is
                // enabled for every Tag.
                _plate_setup.CopyToClipboard();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when copying plate setup.",
                    ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
		}

		/// <summary>
		/// Reads a delimited layout: one header line, then one line per well giving well name,
		/// sample and an optional note. For each line, the well name is upper-cased and converted
		/// by PlateFormat.WellNumber for the 96-well format. Numbers at or above Rows*Columns (96)
		/// are skipped. Wells set before a failing line keep their new values.
		/// </summary>
		public void ImportSampleLayout(string file_name)
		{
			int line_num = 0;

			// FileShare.ReadWrite allows the file to be opened while another program still has it
			// open for writing.
			FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			StreamReader sr = new StreamReader(fs);
			try
			{
				string data = sr.ReadLine(); // skip header
				line_num++;
				// detect the delimiter from the header line
				string delim = "";
				// The delimiter comes from the header. A tab wins whenever it is present;
				// otherwise a comma or semicolon is used only if it appears without the other.
				// "Well,Sample" gives ",", and "Well;Sample;Note" gives ";". With both a comma and
				// a semicolon and no tab, delim stays empty, and Split then breaks on white space.
				if (data.Contains(","))
				{
					if (!data.Contains(";") || data.Contains("\t"))
						delim = ",";
				}
				if (data.Contains(";"))
				{
					if (!data.Contains(",") || data.Contains("\t"))
						delim = ";";
				}
				if (data.Contains("\t"))
				{
					delim = "\t";
				}
				string[] splitResult = data.Split(delim.ToCharArray());
				// The header must split into exactly 2 or 3 fields; any other count is rejected as
				// an invalid file format.
				if (splitResult.Length != 2 && splitResult.Length != 3)
				{
                    throw new FileOperationException(Sellezo.PyroSmart.Gui.Properties.LocalizedUserMessages.InvalidFileFormat);
				}
				while (sr.EndOfStream == false)
				{
					data = sr.ReadLine();
					line_num++;
					string[] values = data.Split(delim.ToCharArray());
					// Fields beyond the third are ignored. A line with fewer than two fields,
					// including an empty line, fails the whole import at that line.
					if (values.Length >= 2)
					{
						string well = values[0];
						string sample = values[1];
						string note = "";
						if (values.Length == 3)
						{
							note = values[2];
						}
						int well_nr = PlateFormat.WellNumber(PlateFormats.Plate96, well.ToUpper());
						if (well_nr < _plate_setup.Rows * _plate_setup.Columns)
						{
							Cell cell = _plate_setup.GetCell(well_nr);
							if (cell is Well)
							{
								Well w = (Well)cell;
								w.Sample = sample;
								w.Note = note;
								_controller.SetWellSample(w.CellNumber, sample);
								_controller.SetWellNote(w.CellNumber, note);
							}
						}
					}
					else
					{
						throw new System.FormatException();
					}
				}
			}
			catch (System.FormatException)
			{
				throw new System.FormatException("Line " + line_num + " in the file " + file_name + " contains errors.");
			}
			finally
			{
				// Closing the reader also closes the FileStream, and this runs on every exit from
				// the try block.
				sr.Close();
			}
		}
		#endregion

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (contextMenuStripPlateSetup.Tag != null)
			{
				// Only mark the well as empty and change the color
				if (contextMenuStripPlateSetup.Tag is Cell || contextMenuStripPlateSetup.Tag is PlateSetupControl)
				{
					// The grid clears its selected cells and returns them, the controller removes
					// their setups, and the start button is recomputed.
					List<Cell> cells = _plate_setup.Delete();
					_controller.DeleteCells(cells);
					btStartRun.Enabled = _controller.EnableRunButton();
				}
			}
		}

        /// <summary>
        /// Shows a print preview of the plate layout, with OnPrintPlateSetup drawing the page. An
        /// InvalidPrinterException from the preview gets a "No printer is selected" message; other
        /// errors go to HandledExceptionManager.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocumentWithPrinterSetup pd = new PrintDocumentWithPrinterSetup();
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(OnPrintPlateSetup);

                
                System.Windows.Forms.PrintPreviewDialog printPre = new PrintPreviewDialog();
                printPre.Document = pd;
                
                try
                {
                    printPre.ShowIcon = false;
                    printPre.ShowDialog(this);
                }
                catch (System.Drawing.Printing.InvalidPrinterException)
                {
                    PyroSmartMessageBox.Show("No printer is selected.", "Print Run Overview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when printing page.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void OnPrintPlateSetup(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            Rectangle rect = new Rectangle(ev.MarginBounds.X, ev.MarginBounds.Y, ev.MarginBounds.Width, ev.MarginBounds.Height);
            // Draws the plate into the page's margin rectangle; HasMorePages is never set, so one
            // page is printed.
            _plate_setup.Draw(g, rect);
        }

        #region online help ME

        private void FrameBrowserTimer_Tick(object sender, EventArgs e)
        {
            // Stopping on the first tick makes the timer one-shot. It fires after the Timer's
            // default interval, because no Interval is set in InitializeComponent.
            FrameBrowserTimer.Stop();
            SetInstructionPicture();
        }

        /// <summary>
        /// Saves the instruction bitmap to the temp folder as RunsetupInstruction.bmp and shows it
        /// through a small HTML page in the info pane.
        /// </summary>
        private void SetInstructionPicture()
        {
            // Save instruction picture to the disk and show it
            Sellezo.PyroSmart.Gui.Properties.LocalizedUserMessages.RunSetupInstruction.Save(Path.GetTempPath() + "RunsetupInstruction.bmp");
            frameBrowser1.DocumentText = "<html><body><img src=\"" + Path.GetTempPath() + "RunsetupInstruction.bmp\"></body></html>";
        }

        /// <summary>
        /// Shows the controller's generated HTML for a used well. For an unused well it shows the
        /// instruction picture, rewriting the bitmap only when that exact page is not already
        /// displayed, so moving between empty wells does not save the file each time.
        /// </summary>
        private void SetWellInfo(int wellID)
        {
            if (_controller.WellUsed(wellID))
            {
                // Display well info
                frameBrowser1.DocumentText = _controller.GenerateDetailedViewInfo(wellID);
            }
            else
            {
                if (frameBrowser1.DocumentText != "<html><body><img src=\"" + Path.GetTempPath() + "RunsetupInstruction.bmp\"></body></html>")
                {
                    // Save instruction picture to the disk and show it
                    Sellezo.PyroSmart.Gui.Properties.LocalizedUserMessages.RunSetupInstruction.Save(Path.GetTempPath() + "RunsetupInstruction.bmp");
                    frameBrowser1.DocumentText = "<html><body><img src=\"" + Path.GetTempPath() + "RunsetupInstruction.bmp\"></body></html>";
                }
            }
        }

        #endregion

        private void _plate_setup_Enter(object sender, EventArgs e)
        {
            // When focus enters the grid with no active cell, well 0 is selected and its info
            // shown, so the pane always starts on a cell.
            if (_plate_setup.ActiveCell == -1)
            {
                _plate_setup.SelectCell(0);
                _plate_setup.Refresh();
                SetWellInfo(0);
            }
        }

        private void tbRunNotes_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Notes are written through to the controller on every change, and errors are
                // reported rather than thrown.
                _controller.RunNotes = this.tbRunNotes.Text;
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when editing notes.",
                    ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void _plate_setup_OnCellContentChanged(int cell_idx)
        {
            Well well = (Well)_plate_setup.GetCell(cell_idx);

            // Only the part currently being edited, read from the static Well.ActivePart, is sent
            // to the controller; any other part value sends nothing from here.
            switch (Well.ActivePart)
            {
                case Well.Part.Sample:
                    _controller.SetWellSample(cell_idx, well.Sample);
                    break;
                case Well.Part.Note:
                    _controller.SetWellNote(cell_idx, well.Note);
                    break;
            }
        }

        private void _plate_setup_OnClipboardPaste()
        {
        }

        private void _plate_setup_OnLoadEntryFromFile()
        {
        }

        private void _plate_setup_OnCopyCell(Cell from)
        {
        }

        private void _plate_setup_OnDeleteCells()
        {

        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private FrameBrowser frameBrowser1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbExtimatedRunTime;
        private System.Windows.Forms.Label lbEstTime;
        private System.Windows.Forms.TextBox tbReagentID;
        private System.Windows.Forms.Label lblReagentId;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label lblBarcode;
        private PictureButton btStartRun;
        private System.Windows.Forms.GroupBox grbRunInfo;
        private PyroTextBox tbRunNotes;
        private System.Windows.Forms.Label lblPlateID;
        private System.Windows.Forms.Label lblInstrumentParameters;
        private System.Windows.Forms.Label lblRunName;
        private System.Windows.Forms.TextBox tbPlateID;
        /// <summary>
        /// DropDownList style means Text can only show an existing item. SelectedValueChanged is
        /// attached in SetController and InitInstrumentParametersDropDown rather than in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ComboBox cbInstrumentParameters;
        private System.Windows.Forms.Label lblRunNameField;
        private BannerPanel bannerPanel1;
        /// <summary>
        /// Set to 8 rows by 12 columns in InitializeComponent; the loops and bounds checks in this
        /// class use Rows*Columns rather than a fixed 96.
        /// </summary>
        private PlateSetupControl _plate_setup;
        private System.Windows.Forms.ErrorProvider errPInstrumentSetup;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Only its Tick event is wired in InitializeComponent; it is started in the constructor
        /// and drives the one-time instruction picture.
        /// </summary>
        private System.Windows.Forms.Timer FrameBrowserTimer;
        private System.Windows.Forms.ImageList showButtonsImageList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlateSetup;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAsPngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromExcelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunSetupView96));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbExtimatedRunTime = new System.Windows.Forms.Label();
            this.lbEstTime = new System.Windows.Forms.Label();
            this.tbReagentID = new System.Windows.Forms.TextBox();
            this.lblReagentId = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.btStartRun = new PictureButton(this.components);
            this.grbRunInfo = new System.Windows.Forms.GroupBox();
            this.tbRunNotes = new PyroTextBox();
            this.lblPlateID = new System.Windows.Forms.Label();
            this.lblInstrumentParameters = new System.Windows.Forms.Label();
            this.lblRunName = new System.Windows.Forms.Label();
            this.tbPlateID = new System.Windows.Forms.TextBox();
            this.cbInstrumentParameters = new System.Windows.Forms.ComboBox();
            this.lblRunNameField = new System.Windows.Forms.Label();
            this.frameBrowser1 = new FrameBrowser();
            this._plate_setup = new PlateSetupControl();
            this.contextMenuStripPlateSetup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsPngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromExcelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bannerPanel1 = new BannerPanel(this.components);
            this.errPInstrumentSetup = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.FrameBrowserTimer = new System.Windows.Forms.Timer(this.components);
            this.showButtonsImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grbRunInfo.SuspendLayout();
            this.contextMenuStripPlateSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this._plate_setup);
            this.splitContainer1.Panel2.Controls.Add(this.bannerPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(1013, 698);
            this.splitContainer1.SplitterDistance = 259;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.panel3);
            this.splitContainer2.Panel2.Controls.Add(this.frameBrowser1);
            this.splitContainer2.Size = new System.Drawing.Size(1013, 259);
            this.splitContainer2.SplitterDistance = 420;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.lbExtimatedRunTime);
            this.panel3.Controls.Add(this.lbEstTime);
            this.panel3.Controls.Add(this.tbReagentID);
            this.panel3.Controls.Add(this.lblReagentId);
            this.panel3.Controls.Add(this.tbBarcode);
            this.panel3.Controls.Add(this.lblBarcode);
            this.panel3.Controls.Add(this.btStartRun);
            this.panel3.Controls.Add(this.grbRunInfo);
            this.panel3.Controls.Add(this.lblPlateID);
            this.panel3.Controls.Add(this.lblInstrumentParameters);
            this.panel3.Controls.Add(this.lblRunName);
            this.panel3.Controls.Add(this.tbPlateID);
            this.panel3.Controls.Add(this.cbInstrumentParameters);
            this.panel3.Controls.Add(this.lblRunNameField);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(420, 259);
            this.panel3.TabIndex = 1;
            // 
            // lbExtimatedRunTime
            // 
            this.lbExtimatedRunTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExtimatedRunTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExtimatedRunTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbExtimatedRunTime.Location = new System.Drawing.Point(130, 140);
            this.lbExtimatedRunTime.Name = "lbExtimatedRunTime";
            this.lbExtimatedRunTime.Size = new System.Drawing.Size(273, 20);
            this.lbExtimatedRunTime.TabIndex = 11;
            // 
            // lbEstTime
            // 
            this.lbEstTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbEstTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbEstTime.Location = new System.Drawing.Point(9, 143);
            this.lbEstTime.Name = "lbEstTime";
            this.lbEstTime.Size = new System.Drawing.Size(100, 13);
            this.lbEstTime.TabIndex = 10;
            this.lbEstTime.Text = "Estimated Run Time:";
            // 
            // tbReagentID
            // 
            this.tbReagentID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReagentID.Location = new System.Drawing.Point(130, 113);
            this.tbReagentID.Name = "tbReagentID";
            this.tbReagentID.Size = new System.Drawing.Size(273, 20);
            this.tbReagentID.TabIndex = 9;
            this.tbReagentID.TextChanged += new System.EventHandler(this.tbReagentID_TextChanged);
            // 
            // lblReagentId
            // 
            this.lblReagentId.AutoSize = true;
            this.lblReagentId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblReagentId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblReagentId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReagentId.Location = new System.Drawing.Point(9, 115);
            this.lblReagentId.Name = "lblReagentId";
            this.lblReagentId.Size = new System.Drawing.Size(65, 13);
            this.lblReagentId.TabIndex = 8;
            this.lblReagentId.Text = "Reagent ID:";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBarcode.Location = new System.Drawing.Point(130, 87);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(273, 20);
            this.tbBarcode.TabIndex = 7;
            this.tbBarcode.TextChanged += new System.EventHandler(this.tbBarcode_TextChanged);
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBarcode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBarcode.Location = new System.Drawing.Point(9, 87);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(50, 13);
            this.lblBarcode.TabIndex = 6;
            this.lblBarcode.Text = "Barcode:";
            // 
            // btStartRun
            // 
            this.btStartRun.ActiveImage = ((System.Drawing.Image)(resources.GetObject("btStartRun.ActiveImage")));
            this.btStartRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btStartRun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btStartRun.BackgroundImage")));
            this.btStartRun.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btStartRun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btStartRun.Location = new System.Drawing.Point(367, 4);
            this.btStartRun.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btStartRun.MouseDownImage")));
            this.btStartRun.Name = "btStartRun";
            this.btStartRun.Size = new System.Drawing.Size(48, 48);
            this.btStartRun.TabIndex = 6;
            this.btStartRun.TabStop = false;
            this.btStartRun.Click += new System.EventHandler(this.btStartRun_Click);
            // 
            // grbRunInfo
            // 
            this.grbRunInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbRunInfo.Controls.Add(this.tbRunNotes);
            this.grbRunInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grbRunInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grbRunInfo.Location = new System.Drawing.Point(9, 163);
            this.grbRunInfo.Name = "grbRunInfo";
            this.grbRunInfo.Size = new System.Drawing.Size(394, 92);
            this.grbRunInfo.TabIndex = 12;
            this.grbRunInfo.TabStop = false;
            this.grbRunInfo.Text = "Run Note";
            // 
            // tbRunNotes
            // 
            this.tbRunNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRunNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbRunNotes.InputFilter = null;
            this.tbRunNotes.Location = new System.Drawing.Point(7, 20);
            this.tbRunNotes.Name = "tbRunNotes";
            this.tbRunNotes.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.tbRunNotes.Size = new System.Drawing.Size(378, 68);
            this.tbRunNotes.TabIndex = 0;
            this.tbRunNotes.Text = "";
            this.tbRunNotes.TextChanged += new System.EventHandler(this.tbRunNotes_TextChanged);
            // 
            // lblPlateID
            // 
            this.lblPlateID.AutoSize = true;
            this.lblPlateID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPlateID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPlateID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPlateID.Location = new System.Drawing.Point(9, 61);
            this.lblPlateID.Name = "lblPlateID";
            this.lblPlateID.Size = new System.Drawing.Size(48, 13);
            this.lblPlateID.TabIndex = 4;
            this.lblPlateID.Text = "Plate ID:";
            // 
            // lblInstrumentParameters
            // 
            this.lblInstrumentParameters.AutoSize = true;
            this.lblInstrumentParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblInstrumentParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInstrumentParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInstrumentParameters.Location = new System.Drawing.Point(9, 34);
            this.lblInstrumentParameters.Name = "lblInstrumentParameters";
            this.lblInstrumentParameters.Size = new System.Drawing.Size(98, 13);
            this.lblInstrumentParameters.TabIndex = 2;
            this.lblInstrumentParameters.Text = "Instrument Method:";
            // 
            // lblRunName
            // 
            this.lblRunName.AutoSize = true;
            this.lblRunName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblRunName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblRunName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRunName.Location = new System.Drawing.Point(9, 8);
            this.lblRunName.Name = "lblRunName";
            this.lblRunName.Size = new System.Drawing.Size(61, 13);
            this.lblRunName.TabIndex = 0;
            this.lblRunName.Text = "Run Name:";
            // 
            // tbPlateID
            // 
            this.tbPlateID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPlateID.Location = new System.Drawing.Point(130, 61);
            this.tbPlateID.Name = "tbPlateID";
            this.tbPlateID.Size = new System.Drawing.Size(273, 20);
            this.tbPlateID.TabIndex = 5;
            this.tbPlateID.TextChanged += new System.EventHandler(this.tbPlateID_TextChanged);
            // 
            // cbInstrumentParameters
            // 
            this.cbInstrumentParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInstrumentParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInstrumentParameters.FormattingEnabled = true;
            this.cbInstrumentParameters.ItemHeight = 13;
            this.cbInstrumentParameters.Location = new System.Drawing.Point(130, 34);
            this.cbInstrumentParameters.MaxDropDownItems = 100;
            this.cbInstrumentParameters.Name = "cbInstrumentParameters";
            this.cbInstrumentParameters.Size = new System.Drawing.Size(231, 21);
            this.cbInstrumentParameters.TabIndex = 3;
            this.cbInstrumentParameters.DropDown += new System.EventHandler(this.cbInstrumentParameters_DropDown);
            // 
            // lblRunNameField
            // 
            this.lblRunNameField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRunNameField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRunNameField.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRunNameField.Location = new System.Drawing.Point(130, 8);
            this.lblRunNameField.Name = "lblRunNameField";
            this.lblRunNameField.Size = new System.Drawing.Size(231, 20);
            this.lblRunNameField.TabIndex = 1;
            this.lblRunNameField.TextChanged += new System.EventHandler(this.lblRunNameField_TextChanged);
            // 
            // frameBrowser1
            // 
            this.frameBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameBrowser1.DocumentText = "<HTML></HTML>";
            this.frameBrowser1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.frameBrowser1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.frameBrowser1.Location = new System.Drawing.Point(0, 0);
            this.frameBrowser1.Margin = new System.Windows.Forms.Padding(4);
            this.frameBrowser1.Name = "frameBrowser1";
            this.frameBrowser1.Size = new System.Drawing.Size(589, 259);
            this.frameBrowser1.TabIndex = 1;
            this.frameBrowser1.TabStop = false;
            this.frameBrowser1.TitleFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.frameBrowser1.TitleText = "Well Information";
            // 
            // _plate_setup
            // 
            this._plate_setup.AllowDrop = true;
            this._plate_setup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._plate_setup.BackColor = System.Drawing.SystemColors.Control;
            this._plate_setup.CellSpacing = 0;
            this._plate_setup.ColumnHeaderHeight = 20;
            this._plate_setup.Columns = 12;
            this._plate_setup.ContextMenuStrip = this.contextMenuStripPlateSetup;
            this._plate_setup.DragSelectionMode = true;
            this._plate_setup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._plate_setup.Location = new System.Drawing.Point(0, 26);
            this._plate_setup.MultiSelection = true;
            this._plate_setup.Name = "_plate_setup";
            this._plate_setup.RowHeaderWidth = 20;
            this._plate_setup.Rows = 8;
            this._plate_setup.SelectionWidth = 4;
            this._plate_setup.Size = new System.Drawing.Size(1013, 409);
            this._plate_setup.TabIndex = 2;
            this._plate_setup.OnSelectedCellChanged += new PlateSetupControl.selectedCellChangedDelegate(this._plate_setup_OnSelectedCellChanged);
            this._plate_setup.OnCopyCell += new PlateSetupControl.copyCellDelegate(this._plate_setup_OnCopyCell);
            this._plate_setup.OnClipboardPaste += new PlateSetupControl.clipboardPasteDelegate(this._plate_setup_OnClipboardPaste);
            this._plate_setup.Enter += new System.EventHandler(this._plate_setup_Enter);
            this._plate_setup.OnLoadEntry += new PlateSetupControl.loadEntryDelegate(this._plate_setup_OnLoadEntry);
            this._plate_setup.OnCellContentChanged += new PlateSetupControl.cellContentChangedDelegate(this._plate_setup_OnCellContentChanged);
            this._plate_setup.OnLoadEntryFromFile += new PlateSetupControl.loadEntryFromFileDelegate(this._plate_setup_OnLoadEntryFromFile);
            this._plate_setup.OnClipboardCopy += new PlateSetupControl.clipboardCopyDelegate(this._plate_setup_OnClipboardCopy);
            this._plate_setup.OnDeleteCells += new PlateSetupControl.deleteCellDelegate(this._plate_setup_OnDeleteCells);
            // 
            // contextMenuStripPlateSetup
            // 
            this.contextMenuStripPlateSetup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.copyAsPngToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.loadEntryToolStripMenuItem,
            this.importFromExcelToolStripMenuItem,
            this.importFromExcelToolStripMenuItem1,
            this.printToolStripMenuItem});
            this.contextMenuStripPlateSetup.Name = "contextMenuStripPlateSetup";
            this.contextMenuStripPlateSetup.Size = new System.Drawing.Size(210, 202);
            this.contextMenuStripPlateSetup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlateSetup_Opening);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cutToolStripMenuItem.Text = "Cut ";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.deleteToolStripMenuItem.Text = "Delete ";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyToolStripMenuItem.Text = "Copy Cell ";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyAsPngToolStripMenuItem
            // 
            this.copyAsPngToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyAsPngToolStripMenuItem.Image")));
            this.copyAsPngToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyAsPngToolStripMenuItem.Name = "copyAsPngToolStripMenuItem";
            this.copyAsPngToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyAsPngToolStripMenuItem.Text = "Copy as Image ";
            this.copyAsPngToolStripMenuItem.Click += new System.EventHandler(this.copyAsPngToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.pasteToolStripMenuItem.Text = "Paste ";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // loadEntryToolStripMenuItem
            // 
            this.loadEntryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadEntryToolStripMenuItem.Image")));
            this.loadEntryToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadEntryToolStripMenuItem.Name = "loadEntryToolStripMenuItem";
            this.loadEntryToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.loadEntryToolStripMenuItem.Text = "Load Assay ";
            this.loadEntryToolStripMenuItem.Click += new System.EventHandler(this.loadEntryToolStripMenuItem_Click);
            // 
            // importFromExcelToolStripMenuItem
            // 
            this.importFromExcelToolStripMenuItem.Name = "importFromExcelToolStripMenuItem";
            this.importFromExcelToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.importFromExcelToolStripMenuItem.Text = "Paste Sample Layout ";
            this.importFromExcelToolStripMenuItem.Click += new System.EventHandler(this.importFromExcelToolStripMenuItem_Click);
            // 
            // importFromExcelToolStripMenuItem1
            // 
            this.importFromExcelToolStripMenuItem1.Name = "importFromExcelToolStripMenuItem1";
            this.importFromExcelToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
            this.importFromExcelToolStripMenuItem1.Text = "Insert Sample Layout File ";
            this.importFromExcelToolStripMenuItem1.Click += new System.EventHandler(this.importFromExcelToolStripMenuItem1_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.printToolStripMenuItem.Text = "Print ";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // bannerPanel1
            // 
            this.bannerPanel1.BackColor = System.Drawing.Color.Transparent;
            this.bannerPanel1.DarkShadeColor = System.Drawing.SystemColors.ButtonShadow;
            this.bannerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bannerPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.bannerPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bannerPanel1.HeadingText = "Plate Setup";
            this.bannerPanel1.LightShadeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bannerPanel1.Location = new System.Drawing.Point(0, 0);
            this.bannerPanel1.Name = "bannerPanel1";
            this.bannerPanel1.Size = new System.Drawing.Size(1013, 26);
            this.bannerPanel1.TabIndex = 1;
            // 
            // errPInstrumentSetup
            // 
            this.errPInstrumentSetup.ContainerControl = this;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // FrameBrowserTimer
            // 
            this.FrameBrowserTimer.Tick += new System.EventHandler(this.FrameBrowserTimer_Tick);
            // 
            // showButtonsImageList
            // 
            this.showButtonsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("showButtonsImageList.ImageStream")));
            this.showButtonsImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.showButtonsImageList.Images.SetKeyName(0, "Entry Off.bmp");
            this.showButtonsImageList.Images.SetKeyName(1, "Entry On.bmp");
            this.showButtonsImageList.Images.SetKeyName(2, "Unchecked Sample.bmp");
            this.showButtonsImageList.Images.SetKeyName(3, "Sample.bmp");
            this.showButtonsImageList.Images.SetKeyName(4, "Unchecked Note.bmp");
            this.showButtonsImageList.Images.SetKeyName(5, "Note.bmp");
            // 
            // RunSetupView96
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "RunSetupView96";
            this.Size = new System.Drawing.Size(1013, 698);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grbRunInfo.ResumeLayout(false);
            this.contextMenuStripPlateSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errPInstrumentSetup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
	}
}

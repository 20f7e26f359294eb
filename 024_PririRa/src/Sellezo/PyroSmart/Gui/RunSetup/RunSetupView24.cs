/*
 * Links the run setup screen to a RunSetupController: it fills the run fields, instrument method
 * list and 24-well grid from the controller, then pushes each edit back to it. SetController must
 * be called before the user edits anything, because every change handler writes straight to
 * _controller. Grid events and context-menu commands (cut, copy, paste, delete, load assay, sample
 * layout import, print, copy as image) all go through the controller and then refresh the grid.
 * The right-hand browser shows either an instruction bitmap saved to the temp folder or the
 * controller's HTML details for the selected well, and SetWellInfo switches between them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Properties;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Utils;
using System.Windows.Forms.VisualStyles;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Utils.FileDialogs;
using Sellezo.PyroSmart.Gui.UserControls;

namespace Sellezo.PyroSmart.Gui.RunSetup
{
    public partial class RunSetupView24 : UserControl, IChildRunView
    {
        /// <summary>
        /// Set only by SetController; all handlers below dereference it without a null check.
        /// </summary>
        private RunSetupController _controller;

        public RunSetupView24()
        {
            // The one-shot timer shows the instruction picture once the control is created; its
            // interval is the Timer default because the designer sets none.
            InitializeComponent();
            FrameBrowserTimer.Start();
            // The direct casts to Well in SetController, _plate_setup_OnLoadEntry and
            // _plate_setup_OnCellContentChanged rely on the grid creating Well cells from this
            // prototype.
            _plate_setup.SetCellType(new Well(RunSetupController.DefaultWellColor));
        }

        #region IActiveView Members
        /// <summary>
        /// Raised by the controller after CheckEstimatedRunTime and subscribed in SetController; a
        /// zero span clears the label.
        /// </summary>
        private void _controller_EstimatedTimeChanged(TimeSpan count)
        {
            if (count.TotalSeconds != 0)
            {
                // Uses the Hours and Minutes components and drops seconds: 90 minutes gives "1 h
                // 30 min", and 40 seconds gives "0 h 0 min" because only a span of exactly zero
                // clears the label.
                lbExtimatedRunTime.Text = count.Hours + " h " + count.Minutes + " min";
            }
            else
            {
                lbExtimatedRunTime.Text = "";
            }
        }

        public void SetRunName(string text)
        {
            lblRunNameField.Text = text;
        }

        public void UpdateView()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Loads every field and well from the controller; each assignment to a text box raises its
        /// TextChanged handler, which writes the same value back to the controller.
        /// </summary>
        public void SetController(RunSetupController controller)
        {
            _controller = controller;
            // Fills the method list before the current method name is looked up in Items below.
            InitInstrumentParametersDropDown();

            tbPlateID.Text = _controller.PlateID;

            lblRunNameField.Text = _controller.Name;
            // Detached so that showing the stored method does not call LoadInstrumentParameters or
            // set Dirty.
            cbInstrumentParameters.SelectedValueChanged -= new System.EventHandler(this.cbInstrumentParameters_SelectedValueChanged);
            // The combo box is a DropDownList, so setting Text only selects a name that is already
            // an item; a stored name that the controller no longer lists is added first so it can
            // still be shown.
            if (!cbInstrumentParameters.Items.Contains(_controller.InstrumentParameterName) && !String.IsNullOrEmpty(_controller.InstrumentParameterName))
            {
                cbInstrumentParameters.Items.Add(_controller.InstrumentParameterName);
            }
            cbInstrumentParameters.Text = _controller.InstrumentParameterName;
            cbInstrumentParameters.SelectedValueChanged += new System.EventHandler(this.cbInstrumentParameters_SelectedValueChanged);
            
            tbRunNotes.Text = _controller.RunNotes;

            tbBarcode.Text = _controller.Barcode;
            tbPlateID.Text = _controller.PlateID;
            tbReagentID.Text = _controller.ReagentID;
            
            //Update setup table
            for (int well_number = 0; well_number < (_plate_setup.Rows * _plate_setup.Columns); well_number++)
            {
                // well.Note receives the value of GetWellNote and well.Sample receives the value
                // of GetWellSampleNote.
                string sample = _controller.GetWellNote(well_number);
                string note = _controller.GetWellSampleNote(well_number);

                Well well = (Well)_plate_setup.GetCell(well_number);

                // Only used wells get an assay name and color; unused wells keep the entry and
                // color they already have.
                if (_controller.WellUsed(well_number))
                {
                    well.Entry = _controller.GetWellSetupName(well_number);
                    well.BackColor = _controller.GetWellColor(well_number);
                }

                well.Note = sample;
                well.Sample = note;

                // Each well shows color, sample and note in its three display slots.
                well.OptionFirstCell = WellOptions.WellParamters.Color;
                well.OptionSecondCell = WellOptions.WellParamters.Sample;
                well.OptionThirdCell = WellOptions.WellParamters.Note;
            }

            _controller.EstimatedTimeChanged += new RunSetupController.RunTimeEstimateHandler(_controller_EstimatedTimeChanged);
            // Raises EstimatedTimeChanged right away so the estimate label is filled on first
            // display.
            _controller.CheckEstimatedRunTime();
        }

        /// <summary>
        /// An empty selection is replaced by the controller's current method; any other name is
        /// loaded, and the run is marked dirty.
        /// </summary>
        private void cbInstrumentParameters_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(cbInstrumentParameters.Text))
                {
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;
                }
                else
                {
                    _controller.LoadInstrumentParameters(cbInstrumentParameters.Text);
                    _controller.Dirty = true;
                }
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when changing instrument parameters.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the item list from the controller on each drop-down and in SetController, so
        /// the list reflects the current set of methods.
        /// </summary>
        private void InitInstrumentParametersDropDown()
        {
            try
            {
                string current_text = cbInstrumentParameters.Text;
                // Clearing the items also clears the selection, so the current name is put back
                // below.
                cbInstrumentParameters.Items.Clear();

                object[] array = _controller.GetInstrumentParameters();

                if (array != null)
                {
                    cbInstrumentParameters.Items.AddRange(array);
                }

                // If the name shown before clearing is still the controller's method, it is
                // restored with the handler detached, so opening the list does not reload the same
                // parameters or mark the run dirty.
                if (current_text == _controller.InstrumentParameterName)
                {
                    this.cbInstrumentParameters.SelectedValueChanged -= new System.EventHandler(this.cbInstrumentParameters_SelectedValueChanged);
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;
                    this.cbInstrumentParameters.SelectedValueChanged += new System.EventHandler(this.cbInstrumentParameters_SelectedValueChanged);
                }
                else
                {
                    // Otherwise the handler stays attached, so if this changes the selection the
                    // controller loads that method.
                    cbInstrumentParameters.Text = _controller.InstrumentParameterName;        
                }                    
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when initiating instrument parameter dropdown menu.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when SetController or SetRunName changes the label text; the label is not editable.
        /// </summary>
        private void lblRunNameField_TextChanged(object sender, EventArgs e)
        {
            _controller.RunName = lblRunNameField.Text;
        }

        private void _plate_setup_OnCopyCell(Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell from, List<Cell> destination_cells)
        {
            try
            {
                _controller.CopyCells(from, destination_cells);
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when copying well.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The grid reports -1 when no cell is selected, and then the details pane is left as it
        /// is.
        /// </summary>
        private void _plate_setup_OnSelectedCellChanged(int cell_number)
        {
            try
            {
                if (cell_number != -1)
                {
                    SetWellInfo(cell_number);
                }
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when changing well.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the assay file dialog for the one well the grid reports.
        /// </summary>
        private void _plate_setup_OnLoadEntry(int well)
        {
            try
            {
                Well w = (Well)_plate_setup.GetCell(well);
                LoadEntry(w);
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when loading the assay.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        private void cbInstrumentParameters_DropDown(object sender, System.EventArgs e)
        {
            InitInstrumentParametersDropDown();
        }

        //Context menu
        private void contextMenuStripPlateSetup_Opening(object sender, CancelEventArgs e)
        {
            //Disable all items
            cutToolStripMenuItem.Enabled = false;
            deleteToolStripMenuItem.Enabled = false;
            copyToolStripMenuItem.Enabled = false;
            pasteToolStripMenuItem.Enabled = false;
            loadEntryToolStripMenuItem.Enabled = false;
            copyAsPngToolStripMenuItem.Enabled = true;

            // Tag holds either the cell under the pointer or the grid control itself, and each
            // kind has its own overload of CheckContextMenuItems.
            if (this.contextMenuStripPlateSetup.Tag != null)
            {
                if (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell)
                {
                    CheckContextMenuItems((Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell)this.contextMenuStripPlateSetup.Tag);
                }
                if (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl)
                {
                    Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl cs = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl)this.contextMenuStripPlateSetup.Tag;
                    CheckContextMenuItems(cs);
                }
            }
        }

        private void _plate_setup_OnClipboardCopy(int cell_number)
        {
            try
            {
                _controller.ClipboardCopy(cell_number);
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when copying well.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// After the controller fills the cells, the grid is redrawn and the selection handler runs
        /// again so the details pane shows the pasted content.
        /// </summary>
        private void _plate_setup_OnClipboardPaste(List<Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell> cells)
        {
            try
            {
                _controller.ClipboardPaste(cells);
                _plate_setup.Refresh();
                _plate_setup_OnSelectedCellChanged(_plate_setup.CurrentCell);
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when pasting wells.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deleted wells can change the run, so the details pane and the estimated run time are
        /// both updated.
        /// </summary>
        private void _plate_setup_OnDeleteCells(List<Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell> selection)
        {
            _controller.DeleteCells(selection);
            _plate_setup_OnSelectedCellChanged(_plate_setup.CurrentCell);
            _controller.CheckEstimatedRunTime();
        }

        /// <summary>
        /// Loads an assay file into the given well
        /// </summary>
        private void LoadEntry(Well well)
        {
            // The assay goes into a one-element list because the controller's LoadEntry takes a
            // list of cells.
            PyroSmartOpenFileDialog ofd = new PyroSmartOpenFileDialog();
            ofd.Filter = "Assay Files(*.pyrosetup)|*.pyrosetup";

            List<Cell> l = new List<Cell>(1);
            l.Add(well);

            // A cancelled dialog or an empty file name loads nothing, but the grid is still
            // redrawn.
            if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName.Length > 0)
            {
                _controller.LoadEntry(ofd.FileName, l);
            }
            _plate_setup.Refresh();
        }
        #region EventHandling

        /// <summary>
        /// Loads the given assay file into all the given cells; cells must hold at least one cell
        /// because cells[0] is read below.
        /// </summary>
        private void _plate_setup_OnLoadEntryFromFile(List<Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell> cells, string file_name)
        {
            _controller.LoadEntry(file_name, cells);

            //Check that there is no active cell
            if ((_plate_setup.GetActiveCells() != null) && (_plate_setup.GetActiveCells().Count == 0))
            {
                _plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
            }
            else if (!_controller.WellUsed(_plate_setup.GetActiveCells()[0].CellNumber) || (_plate_setup.GetActiveCells()[0].CellNumber == cells[0].CellNumber))
            {
                _plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
            }

            _plate_setup.Refresh();
        }

        /// <summary>
        /// The text boxes write through to the controller on each change, including those made by
        /// SetController.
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

        //Context menu
        //Tag must be a Well or a PlateSetupControl
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.contextMenuStripPlateSetup.Tag != null)
            {
                if ((this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell) ||
                    (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl))
                {
                    // Cut takes the selected cells off the grid, and the controller then clears
                    // the same cells.
                    List<Cell> cell = _plate_setup.Cut();
                    _controller.DeleteCells(cell);
                }
            }
        }

        //Tag must be a Cell
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copying needs a single cell under the pointer; with the grid as Tag, Copy stays
            // disabled.
            if ((this.contextMenuStripPlateSetup.Tag != null) && (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell))
            {
                Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell cs = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell)this.contextMenuStripPlateSetup.Tag;
                _plate_setup_OnClipboardCopy(cs.CellNumber);
            }
        }

        //Tag must be a Well or a PlateSetupControl
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.contextMenuStripPlateSetup.Tag != null)
            {
                // A cell Tag pastes into that one cell, and a grid Tag pastes into the whole
                // current selection.
                if (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell)
                {
                    Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell well = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell)this.contextMenuStripPlateSetup.Tag;
                    List<Cell> cs = new List<Cell>();
                    cs.Add(well);
                    _plate_setup_OnClipboardPaste(cs);
                }

                if (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl)
                {
                    Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl cs = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl)this.contextMenuStripPlateSetup.Tag;
                    List<Cell> selection = cs.GetSelectedCells();
                    _plate_setup_OnClipboardPaste(selection);
                }
            }
        }

        //Tag must be a Well
        private void loadEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a Well Tag loads an assay; any other cell type does nothing.
                if ((this.contextMenuStripPlateSetup.Tag != null) && (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Well))
                {
                    Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Well well = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Well)this.contextMenuStripPlateSetup.Tag;
                    LoadEntry(well);
                }
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when loading assay.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Copy, cut and delete are enabled only when the cell shows some text; paste needs text on
        /// the clipboard, and Load Assay is always available for a cell.
        /// </summary>
        private void CheckContextMenuItems(Cell c)
        {
            string text = c.GetText();

            //If a sample or note is written in the cell.
            if (text != null && text.Length > 0)
            {
                copyToolStripMenuItem.Enabled = true;
                cutToolStripMenuItem.Enabled = true;
                deleteToolStripMenuItem.Enabled = true;
            }

            //If there is some text in the clipboard
            if (System.Windows.Forms.Clipboard.ContainsText())
            {
                pasteToolStripMenuItem.Enabled = true;
            }
            loadEntryToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// For the grid as a whole, delete needs a non-empty selection, paste is always enabled,
        /// and copy and cut stay off.
        /// </summary>
        private void CheckContextMenuItems(PlateSetupControl ctrl)
        {
            List<Cell> l = ctrl.GetSelectedCells();
            if (l.Count > 0)
            {

                deleteToolStripMenuItem.Enabled = true;
            }
            pasteToolStripMenuItem.Enabled = true;
            copyToolStripMenuItem.Enabled = false;
        }

        //Menu
        public void ImportSampleLayout()
        {
            try
            {
                // Offers CSV, TSV and TXT files; ImportSampleLayout(string) finds the separator
                // from the header line, not from the extension.
                PyroSmartOpenFileDialog dialog = new PyroSmartOpenFileDialog();
                dialog.Filter =
                    "CSV(Comma delimited)(*.csv)|*.csv|TSV(Tab delimited)(*.tsv)|*.tsv|TXT(Tab or comma delimited)(*.txt)|*.txt";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ImportSampleLayout(dialog.FileName);
                }
            }
            catch (FileOperationException FOExc)
            {
                // File and format errors show their own message; a FormatException from the parser
                // already names the failing line number and file.
                PyroSmartMessageBox.Show(this, FOExc.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException FormatExc)
            {
                PyroSmartMessageBox.Show(this, FormatExc.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IndexOutOfRangeException)
            {
                PyroSmartMessageBox.Show(this, "Import Sample Layout from file failed. Invalid file format", ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(LocalizedUserMessages.UnspecifiedExceptionWhenInsertingSampleLayout, "Insert Sample Layout", exception, MessageBoxIcon.Error, default(ErrorDialogButtons));
            }

        }

        /// <summary>
        /// Pastes clipboard text copied from a spreadsheet into the Sample field, cell by cell;
        /// text without a tab is ignored, so a single value with no tab is never pasted.
        /// </summary>
        private void importFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text))
            {
                string s = (string)iData.GetData(DataFormats.Text);
                if (s.Contains("\t"))
                {
                    //Split in rows
                    string[] delimitors = { "\r\n" };
                    // One trailing line break is removed so the split below does not yield an
                    // empty last row.
                    if (s.EndsWith("\r\n"))
                        s = s.Substring(0, s.Length - 2);
                    // Rows split on CRLF and columns on tab map straight to grid positions:
                    // "S1\tS2\r\nS3" puts S1 at row 0 col 0, S2 at row 0 col 1 and S3 at row 1 col
                    // 0.
                    string[] sample_rows = s.Split(delimitors, System.StringSplitOptions.None);
                    int row = 0;
                    foreach (string rows in sample_rows)
                    {
                        string delim = "\t";
                        string[] sample_cols = rows.Split(delim.ToCharArray());
                        int col = 0;
                        foreach (string cols in sample_cols)
                        {
                            Cell cell = _plate_setup.GetCell(row, col);

                            // Only Well cells take a sample; notes and assays are not touched by
                            // this paste.
                            if (cell is Well)
                            {
                                Well well = (Well)cell;
                                well.Sample = cols;
                                _controller.SetWellSample(well.CellNumber, cols);
                            }
                            col++;
                        }

                        row++;
                    }

                    _plate_setup.Refresh();
                }
            }
        }

        /// <summary>
        /// Reads a sample layout file through the file dialog and then redraws the grid with the
        /// imported samples and notes.
        /// </summary>
        private void importFromExcelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                ImportSampleLayout();
                _plate_setup.Refresh();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when importing assay from excel file.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Renders the plate setup as an image on the clipboard.
        /// </summary>
        private void copyAsPngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _plate_setup.CopyToClipboard();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when copying plate setup.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }
        //used in run setup
        //insert sample layout and wells note
        /// <summary>
        /// Parses a file and inserts information about wells containing the name of the well in the first column, 
        /// the sample name in the second column and an optional note in the third column
        /// 
        /// Throws exception when an error occurs
        /// </summary>
        /// <param name="file_name"></param>
        public void ImportSampleLayout(string file_name)
        {
            // Counts lines read, header included, so that error messages give a line number
            // starting at 1.
            int rowNumber = 0;
            FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader r = new StreamReader(fs);
            try
            {
                // The header is only used to choose the separator and check the column count; its
                // text is not checked otherwise.
                string headerLine = r.ReadLine();
                rowNumber++;
                //test if separator is tab , comma or semicolon
                string seperator = "";
                // A comma header with no semicolon selects comma and a semicolon header with no
                // comma selects semicolon; any tab selects tab over both; a header with both comma
                // and semicolon and no tab leaves the separator empty, and String.Split with no
                // separators then splits on white space.
                if(headerLine.Contains(","))
                    if(!headerLine.Contains(";") || headerLine.Contains("\t"))
                        seperator = ",";
                if(headerLine.Contains(";"))
                    if(!headerLine.Contains(",") || headerLine.Contains("\t"))
                        seperator = ";";
                if(headerLine.Contains("\t"))
                    if(!headerLine.Contains(",") || headerLine.Contains(","))
                        seperator = "\t";
                
                string[] columnHeaders = headerLine.Split(seperator.ToCharArray());
                // The header must have two or three fields, well and sample plus an optional note;
                // otherwise the import stops before any well is changed.
                if (columnHeaders.Length != 2 && columnHeaders.Length != 3)
                {
                    throw new FileOperationException(LocalizedUserMessages.InvalidFileFormat);
                }

                while (!r.EndOfStream)
                {
                    string line = r.ReadLine();
                    rowNumber++;
                    string[] items = line.Split(seperator.ToCharArray());

                    // A data line with fewer than two fields, an empty line included, stops the
                    // import with the line number; wells set from earlier lines keep their new
                    // values.
                    if (items.Length >= 2)
                    {
                        string wellName = items[0];
                        string sampleName = items[1];
                        string note = "";
                        // A note is read only when a line has exactly three fields, so a line with
                        // four or more fields sets the sample with an empty note.
                        if (items.Length == 3)
                        {
                            note = items[2];
                        }

                        // Well names are uppercased before lookup, so "a1,Patient 7,repeat" sets
                        // well A1 to sample "Patient 7" and note "repeat".
                        int cell_number = PlateFormat.WellNumber(PlateFormats.Format24, wellName.ToUpper());

                        // Only well numbers below 24 are applied; other rows are skipped without
                        // an error.
                        if (cell_number < 24)
                        {
                            Cell c = _plate_setup.GetCell(cell_number);

                            if (c is Well)
                            {
                                Well well = (Well)c;
                                well.Sample = sampleName;
                                well.Note = note;

                                // The grid cell and the controller are both updated so the display
                                // and the run data agree without a reload.
                                _controller.SetWellSample(well.CellNumber, sampleName);
                                _controller.SetWellNote(well.CellNumber, note);
                            }
                        }
                    }
                    else
                    {
                        throw new FormatException();
                    }
                }
            }
            catch (FormatException)
            {
                // Rethrown with the line number and file name for the message shown in
                // ImportSampleLayout().
                throw new FormatException("Line " + rowNumber + " in the file " + file_name + " contains errors.");
            }
            finally
            {
                // Closing the reader also closes the FileStream it wraps, whether parsing
                // succeeded or not.
                r.Close();
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.contextMenuStripPlateSetup.Tag != null)
            {
                if ((this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell) ||
                    (this.contextMenuStripPlateSetup.Tag is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl))
                {
                    // Delete returns the cells removed from the grid, and the controller then
                    // clears the same cells.
                    List<Cell> cells = _plate_setup.Delete();
                    _controller.DeleteCells(cells);
                }
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocumentWithPrinterSetup pd = new PrintDocumentWithPrinterSetup();
                // The preview dialog prints the page through OnPrintPlateSetup; a missing printer
                // shows its own message instead of the general error handler.
                pd.PrintPage += new PrintPageEventHandler(this.OnPrintPlateSetup);
                PrintPreviewDialog print_preview = new PrintPreviewDialog();
                print_preview.Document = pd;

                try
                {
                    print_preview.ShowIcon = false;
                    print_preview.ShowDialog(this);
                }
                catch (InvalidPrinterException)
                {
                    PyroSmartMessageBox.Show("No printer is selected.", "Print Run Overview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An error occured when printing page.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the plate grid into the page's margin bounds as one page.
        /// </summary>
        private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            Rectangle marginBoundsNew = ev.MarginBounds;
            _plate_setup.Draw(g, marginBoundsNew);
        }
        #endregion

        private void FrameBrowserTimer_Tick(object sender, EventArgs e)
        {
            // Stopped on the first tick, so the instruction picture is set only once from here.
            FrameBrowserTimer.Stop();
            SetInstructionPicture();
        }

        /// <summary>
        /// The browser loads the picture from a file, so the bitmap is first saved to the temp
        /// folder and then referenced by path in the HTML.
        /// </summary>
        private void SetInstructionPicture()
        {
            Bitmap bitmap = LocalizedUserMessages.RunSetupInstruction;

            bitmap.Save(System.IO.Path.GetTempPath() + @"RunsetupInstruction.bmp");

            frameBrowser1.DocumentText = "<html><body><img src=\"" +
                System.IO.Path.GetTempPath() + @"RunsetupInstruction.bmp""></body></html>";
        }

        /// <summary>
        /// Unused wells show the instruction picture and used wells show the controller's HTML
        /// details.
        /// </summary>
        private void SetWellInfo(int wellID)
        {
            if (!_controller.WellUsed(wellID))
            {
                // The HTML matches the string SetInstructionPicture writes, so if the instruction
                // is already shown the file is not saved and the page is not reloaded.
                if (frameBrowser1.DocumentText ==
                    "<html><body><img src=\"" + System.IO.Path.GetTempPath() + @"RunsetupInstruction.bmp""></body></html>")
                {
                    return;
                }

                Bitmap bitmap = LocalizedUserMessages.RunSetupInstruction;
                bitmap.Save(System.IO.Path.GetTempPath() + @"RunsetupInstruction.bmp");
                frameBrowser1.DocumentText = "<html><body><img src=\"" +
                    System.IO.Path.GetTempPath() + @"RunsetupInstruction.bmp""></body></html>";

                return;
            }

            frameBrowser1.DocumentText = _controller.GenerateDetailedViewInfo(wellID);
        }

        /// <summary>
        /// When the grid gets focus with no active cell (-1), the first cell is selected and its
        /// details are shown.
        /// </summary>
        private void _plate_setup_Enter(object sender, EventArgs e)
        {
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
                _controller.RunNotes = tbRunNotes.Text;
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(
                    "An unexpected error occured when editing notes.",
                    ApplicationInfo.ProductName, exception,
                    MessageBoxIcon.Error);
            }
        }
        #region VIEWS
        /// <summary>
        /// Well.ActivePart tells which part of the well was edited; Sample and Note go to the
        /// controller, while Entry edits and any other part are ignored because assays come in only
        /// through LoadEntry.
        /// </summary>
        private void _plate_setup_OnCellContentChanged(int cell_idx)
        {
            Well well = (Well)_plate_setup.GetCell(cell_idx);

            switch (Well.ActivePart)
            {
                case Well.Part.Entry:
                    return;
                case Well.Part.Sample:
                    _controller.SetWellSample(cell_idx, well.Sample);
                    break;
                case Well.Part.Note:
                    _controller.SetWellNote(cell_idx, well.Note);
                    break;
                default:
                    return;
            }
        }
        #endregion
    }
}

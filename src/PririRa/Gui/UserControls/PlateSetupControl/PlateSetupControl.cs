/*
 * A grid control that draws a plate of rows by columns of cells and lets the user select them by
 * mouse and keyboard and edit their text in an overlaid text box. Selected cells can be cleared,
 * copied, pasted and loaded from dropped files, each reported through the delegate events. The
 * column and row headers give each cell its pixel position. A shared Selection object keeps the
 * selected, current and active-selection cells. Once SetController has supplied a plate
 * controller, its zoom positions and plate size decide which window of cells is drawn and
 * hit-tested, and the zoom and move methods read it without a null check. Every cell lives in
 * _cells at index row * Columns + column, so Columns 12 puts cell 27 at row 2, column 3. Keyboard
 * moves and clicks on another well first raise CheckIfApplyChangesEvent, and a handler's Cancel
 * answer keeps the current well.
 */
namespace PririRa.Gui.UserControls.PlateSetupControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using PririRa.Exceptions;
    using PririRa.Gui.Base;
    using PririRa.Gui.Utils;
    using PririRa.Gui.UserControls.PlateSetupControl.Properties;
    using PririRa.Interfaces;

    public partial class PlateSetupControl : UserControl
    {
        /// <summary>
        /// Windows message ids that ProcessCmdKey compares with msg.Msg to act only on key-down
        /// messages.
        /// </summary>
        private enum WindowsMessages
        {
            WM_KEYDOWN = 0x100,
            WM_SYSKEYDOWN = 0x104
        }

        /// <summary>
        /// Raised before the current well is left by a click or an arrow key. Handlers fill in the
        /// ApplyChangesEventArg, setting ChangesMade and a DialogResult. Yes or No lets the move go
        /// ahead, and any other result with ChangesMade set stops it.
        /// </summary>
        public event ApplyChangesEventHandler CheckIfApplyChangesEvent;

        /// <summary>
        /// First plate column shown in the zoomed view. It reads 0 and ignores writes until a plate
        /// controller is set.
        /// </summary>
        public int ZoomViewStartColumn
        {
            get
            {
                if (_plateController != null)
                {
                    return _plateController.ZoomPlateXPosition;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (_plateController != null)
                {
                    _plateController.ZoomPlateXPosition = value;
                }
            }
        }

        /// <summary>
        /// Zoomstartrow specifies wich row that is presented first in the zoomview
        /// </summary>
        public int ZoomViewStartRow
        {
            // Reads 0 while no plate controller is set, so drawing and hit-testing act as if
            // unzoomed.
            get
            {
                if (_plateController != null)
                {
                    return _plateController.ZoomPlateYPosition;
                }
                else
                {
                    return 0;
                }
            }
            // Ignored without a controller, because the position is stored only in the controller.
            set
            {
                if (_plateController != null)
                {
                    _plateController.ZoomPlateYPosition = value;
                }
            }
        }

        /// <summary>
        /// Looks up the form once, by the current process's main window handle, and caches it in
        /// _mainForm. The lookup gives null when that handle does not belong to a Form of this
        /// process.
        /// </summary>
        protected Form AppMainForm
        {
            get
            {
                if (_mainForm == null)
                {
                    _mainForm = Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as Form;
                }
                return _mainForm;
            }
        }

        /// <summary>
        /// Each public event stores its handlers in a private delegate field, so Dispose can drop
        /// all subscribers by nulling the fields.
        /// </summary>
        public event copyCellDelegate OnCopyCell
        {
            add { _copyCell += value; }
            remove { _copyCell -= value; }
        }

        public event deleteCellDelegate OnDeleteCells
        {
            add { _deleteCells += value; }
            remove { _deleteCells -= value; }
        }

        public event selectedCellChangedDelegate OnSelectedCellChanged
        {
            add { _selectedCellChanged += value; }
            remove { _selectedCellChanged -= value; }
        }

        public event cellContentChangedDelegate OnCellContentChanged
        {
            add { _cellContentChanged += value; }
            remove { _cellContentChanged -= value; }
        }

        public event loadEntryDelegate OnLoadEntry
        {
            add { _loadEntry += value; }
            remove { _loadEntry -= value; }
        }

        public event loadEntryFromFileDelegate OnLoadEntryFromFile
        {
            add { _loadEntryFromFile += value; }
            remove { _loadEntryFromFile -= value; }
        }

        public event clipboardCopyDelegate OnClipboardCopy
        {
            add { _clipboardCopy += value; }
            remove { _clipboardCopy -= value; }
        }

        public event clipboardPasteDelegate OnClipboardPaste
        {
            add { _ClipboardPaste += value; }
            remove { _ClipboardPaste -= value; }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Last cell given Highlighted = true by mouse hover. ClearHighlight resets it when the
        /// mouse reaches another cell or a button is pressed.
        /// </summary>
        private ICell _highlightCell;        // cell pointed to by mouse cursor in coord sysstem (with origin in top left corner)
        /// <summary>The selected cell</summary>
        private ICell _activeCell;
        /// <summary>
        /// Prototype cell whose Create builds every cell in CreateCells. It must derive from Cell
        /// because CreateCells casts it.
        /// </summary>
        private ICell _cellType;
        private IPlateControllerInterface _plateController;
        private int _cellSpacing;          // in coord sysstem (with origin in top left corner)
        private ColumnHeader headers;
        private int _columnHeaderHeight;           // in coord sysstem (with origin in top left corner)
        private int _rowHeaderWidth;                  // in coord sysstem (with origin in top left corner)
        private int _verticalScrollBarWidth;
        private int _horizontalScrollBarHeight;
        private RowHeader rowHeaders;
        /// <summary>
        /// Off-screen buffer that OnPaint draws into before copying to the screen. SizeChanged
        /// replaces it so it always matches the client size.
        /// </summary>
        private DBGraphics dgGraphics;
        /// <summary>
        /// Modifier state kept by ProcessCmdKey and cleared on KeyUp, Leave and entering edit mode.
        /// The arrow moves and mouse selection pass it to Selection to extend or toggle the
        /// selection.
        /// </summary>
        private bool _shiftDown = false;
        private bool _ctrlDown = false;
        private bool _multiSelection = false;

        /// <summary>
        /// When set, a press inside the selection's drag rectangle starts a drag-copy of the
        /// selected cell's content, finished in HandleLeftMouseUp.
        /// </summary>
        private bool _dragSelection = false;
        /// <summary>
        /// True between a left press on an enabled cell and the release or mouse leave. While it is
        /// set with MultiSelection on, mouse moves extend the selection.
        /// </summary>
        private bool _mouseDown = false;
		/// <summary>
		/// Set while the text box is shown for editing, so hover tooltips are not shown over it.
		/// </summary>
		private bool _editMode = false;

        private PyroTextBox _eBoxEnterText;
        /// <summary>
        /// Cell text saved when editing starts. AbortEditMode writes it back, because the cell is
        /// updated on every keystroke.
        /// </summary>
        private string _editOriginalText;
        private Selection _cellSelection;
        private System.Collections.Generic.List<ICell> _cells = null;

        private Form _mainForm = null;

        private ToolTip wellToolTip;
        /// <summary>
        /// Part of the hovered well whose tooltip is showing. Comparing with it shows a tooltip
        /// only when the part under the mouse changes, not on every move.
        /// </summary>
        private Well.Part _toolTipPart;

        private copyCellDelegate _copyCell;
        private deleteCellDelegate _deleteCells;
        private selectedCellChangedDelegate _selectedCellChanged;
        private cellContentChangedDelegate _cellContentChanged;
        private loadEntryDelegate _loadEntry;
        private loadEntryFromFileDelegate _loadEntryFromFile;
        private clipboardCopyDelegate _clipboardCopy;
        private clipboardPasteDelegate _ClipboardPaste;

        /// <summary>
        /// A plate of bordered cells until another cell type is set (SetCellType).
        /// </summary>
        public PlateSetupControl()
        {
            // The headers and cells below depend on these objects, so the designer setup runs
            // first. The buffer is made at least 1x1 because the client size can still be zero
            // here.
            InitializeComponent();
            _cells = new List<ICell>();
            _cellType = new BorderedCell();
            wellToolTip = new ToolTip();
            _cellSelection = new Selection(this);
            headers = new ColumnHeader(this);
            rowHeaders = new RowHeader(this);
            dgGraphics = new DBGraphics(Math.Max(1, ClientRectangle.Width), Math.Max(1, ClientRectangle.Height));
            if (!DesignMode)
            {
                // Builds rowHeaders.Count * headers.Count cells, all disabled. In the designer no
                // cells are created, and Draw skips them there as well.
                CreateCells();
            }
            LayoutControl(ClientRectangle);
        }

        #region Public methods and properties
        /// <summary>
        /// This method is called to set the plate controller property
        /// </summary>
        /// <param name="controller"></param>
        public void SetController(IPlateControllerInterface controller)
        {
            // Nothing is redrawn here. The next paint uses the controller's plate size and zoom
            // position, and all zoom navigation needs this call first.
            _plateController = controller;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nulling the delegate fields releases every subscriber, so outside objects are
                // not held by a disposed control.
                CheckIfApplyChangesEvent = null;
                _copyCell = null;
                _deleteCells = null;
                _selectedCellChanged = null;
                _cellContentChanged = null;
                _loadEntry = null;
                _loadEntryFromFile = null;
                _clipboardCopy = null;
                _ClipboardPaste = null;
                this.LostFocus -= new System.EventHandler(this.PlateSetupControl_LostFocus);
                this.Leave -= new System.EventHandler(this.PlateSetupControl_Leave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseDown);
                this.GotFocus -= new System.EventHandler(this.PlateSetupControl_GotFocus);

                // The headers are disposed and nulled, so nothing may call Draw, layout or
                // hit-testing after disposal.
                headers.Dispose();
                headers = null;

                rowHeaders.Dispose();
                rowHeaders = null;

                if (dgGraphics != null)
                {
                    dgGraphics.Dispose();
                    dgGraphics = null;
                }

                _cellType = null;
                _activeCell = null;

                if (components != null)
                {
                    components.Dispose();
                }
                _plateController = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The number of rows in the plate setup controller
        /// </summary>
        public int Rows
        {
            get
            {
                // With a controller, the plate size comes from it and may exceed the visible row
                // headers. Without one, the header count is the plate size.
                return _plateController != null ? _plateController.PlateRows : rowHeaders.Count;
            }

            set
            {
                // The header count is set first because CreateCells sizes _cells from
                // rowHeaders.Count * headers.Count. Every cell is rebuilt disabled, so earlier
                // content and enabled states are lost. To zoom, set Rows and Columns first and
                // then shrink ViewableRows and ViewableColumns, which change the headers without
                // rebuilding cells.
                rowHeaders.Count = value;
                if (_plateController != null)
                {
                    _plateController.PlateRows = value;
                }

                CreateCells();

                LayoutControl(ClientRectangle);
            }
        }

        /// <summary>
        /// The number of columns in the plate setup controller
        /// </summary>
        [Description("The number of columns in the plate setup controller")]
        public int Columns
        {
            get
            {
                return _plateController != null ? _plateController.PlateColumns : headers.Count;
            }

            set
            {
                // Like Rows: the header count, the controller and a full cell rebuild with all
                // cells disabled, then a new layout.
                headers.Count = value;
                if (_plateController != null)
                {
                    _plateController.PlateColumns = value;
                }
                CreateCells();
                LayoutControl(ClientRectangle);
            }
        }

         /// <summary>
        /// The number of rows that can be visible at once
        /// </summary>
        public int ViewableRows
        {
            // The visible row count is the row header count. Setting it neither rebuilds cells nor
            // changes the layout until the next paint.
            get
            {
                return rowHeaders.Count;
            }

            set
            {
                rowHeaders.Count = value;
            }
        }

        /// <summary>
        /// The number of columns that can be visible at once
        /// </summary>
        public int ViewableColumns
        {
            get
            {
                return headers.Count;
            }

            set
            {
                headers.Count = value;
            }
        }

        public bool ZoomActivated
        {
            get
            {
                // True when the visible window is smaller than the plate in either direction. With
                // a 12x8 plate showing 6x8, for example, it is true, and the arrow moves then
                // scroll the view.
                return ViewableColumns == Columns && ViewableRows == Rows ? false : true;
            }
        }

        /// <summary>
        /// Defines the number of pixels between the cells
        /// </summary>
        [Description("Defines the number of pixels between the cells")]
        public int CellSpacing
        {
            get
            {
                return _cellSpacing;
            }

            set
            {
                // A new spacing is applied to the header layout at once; cells read it through the
                // control when they are positioned.
                _cellSpacing = value;
                LayoutControl(this.ClientRectangle);
            }
        }

        /// <summary>
        /// Defines the height of the column headers (in pixels)
        /// </summary>
        [Description("Defines the height of the column headers (in pixels)")]
        public int ColumnHeaderHeight
        {
            get
            {
                return _columnHeaderHeight;
            }

            set
            {
                _columnHeaderHeight = value;
                LayoutControl(this.ClientRectangle);
            }
        }

        /// <summary>
        /// Defines the width of the row headers (in pixels)
        /// </summary>
        public int RowHeaderWidth
        {
            get
            {
                return _rowHeaderWidth;
            }

            set
            {
                _rowHeaderWidth = value;
                LayoutControl(this.ClientRectangle);
            }
        }

        public int SelectionWidth
        {
            get
            {
                // Passed through to the Selection object, which uses it when drawing the selection
                // outline.
                return _cellSelection.SelectionWidth;
            }

            set
            {
                _cellSelection.SelectionWidth = value;
            }
        }

        /// <summary>
        /// List of all cells in the plate setup controller
        /// </summary>
        public List<ICell> Cells
        {
            get
            {
                return _cells;
            }
        }

        public bool DragSelectionMode
        {
            get
            {
                return _dragSelection;
            }

            set
            {
                _dragSelection = value;
            }
        }

        public bool MultiSelection
        {
            get
            {
                return _multiSelection;
            }

            set
            {
                _multiSelection = value;
            }
        }

        /// <summary>
        /// Number of the last selected cell
        /// </summary>
        public int CurrentCell
        {
            get
            {
                // The selection's SelectedCell is the cell where the latest selection started, not
                // the active cell shown by ActiveCell.
                ICell well = _cellSelection.SelectedCell;
                if (well != null)
                {
                    return well.CellNumber;
                }

                return -1;
            }
        }

        /// <summary>
        /// Number of the active cell
        /// </summary>
        public int ActiveCell
        {
            get
            {
                if (_activeCell != null)
                {
                    return _activeCell.CellNumber;
                }
                return -1;
            }
        }

        /// <summary>
        /// Enable or disable one cell
        /// </summary>
        /// <param name="idx">Cell to be enabled or disabled</param>
        /// <param name="flag">True to enable the cell, false to disable</param>
        public void EnableCell(int idx, bool flag)
        {
            // Out-of-range indexes are ignored because GetCell returns null for them.
            ICell c = GetCell(idx);
            if (c != null)
            {
                c.Enabled = flag;
            }
        }

        public int GetColumnStart(int column)
        {
            // Pixel start and size come from the header objects, so they follow the current layout
            // and zoom offset.
            return headers.GetCellStart(column);
        }

        public int GetColumnSize(int column)
        {
            return headers.GetCellSize(column);
        }

        public int GetRowStart(int row)
        {
            return rowHeaders.GetCellStart(row);
        }

        public int GetRowSize(int row)
        {
            return rowHeaders.GetCellSize(row);
        }

        public List<ICell> Cut()
        {
            // The clipboard is only filled for a single selected cell, and CopyCellToClipboard
            // repeats that check. The selection is then cleared and the cleared cells returned. No
            // OnDeleteCells event is raised here, unlike the Delete key path.
            List<ICell> selectedCell = _cellSelection.GetSelectedCells();
            if (selectedCell.Count == 1)
            {
                CopyCellToClipboard();
            }
            return _cellSelection.DeleteSelection();
        }

        /// <summary>
        /// Retrieve one cell
        /// </summary>
        /// <param name="i">Requested cell index</param>
        /// <returns>Requested cell</returns>
        public ICell GetCell(int i)
        {
            // Out-of-range and negative indexes give null instead of throwing.
            if (i >= 0 && i < _cells.Count)
            {
                return _cells[i];
            }

            return null;
        }

        public void SetCellType(ICell c)
        {
            // Changing the prototype rebuilds every cell disabled, so callers must enable cells
            // again afterwards.
            _cellType = c;
            CreateCells();
        }

        /// <summary>
        /// Retrieve all selected cells
        /// </summary>
        /// <returns></returns>
        public List<ICell> GetSelectedCells()
        {
            List<ICell> selected = _cellSelection.GetSelectedCells();

            return selected;
        }

        public List<ICell> GetActiveCells()
        {
            // Returns the selection's own list. Changing it changes the control's selection.
            List<ICell> activeCells = _cellSelection.ActiveSelection;
            return activeCells;
        }

        /// <summary>
        /// Remove all highlited cells an set new middle of plate cell to highlited.
        /// </summary>
        /// <param name="cellNr"></param>
        public void SetActiveCell(int cellNr)
        {
            // Any index outside 0..Count-1, -1 included, clears the active cell instead of
            // throwing.
            if (cellNr >= 0 && cellNr < _cells.Count)
            {
                HandleActive(_cells[cellNr]);
            }
            else
            {
                HandleActive(null);
            }
        }

        /// <summary>
        /// Select a cell and put it on focus
        /// </summary>
        /// <param name="cell"></param>
        public void SelectCell(ICell cell)
        {
            // Selects without Shift or Ctrl, so earlier selection is replaced. The
            // active-selection marking is then hidden, unlike the integer overload.
            _cellSelection.StartNewActiveSelection(cell, false, false);
            _cellSelection.ShowActiveSelection = false;
        }

        /// <summary>
        /// Select a cell and put it on focus.
        /// </summary>
        /// <param name="cell_number">The number of the cell that will be selected</param>
        public void SelectCell(int cell_number)
        {
            // An invalid number passes null to the selection because GetCell returns null.
            _cellSelection.StartNewActiveSelection(GetCell(cell_number), false, false);
        }

        public void CopySelection(PlateSetupControl from)
        {
            // Always a new control
            _cellSelection.RemoveSelection(null,false,false);
            // Cells are mapped by CellNumber into this control's own cell list. The source must
            // therefore have at least as many cells, in the same numbering.
            List<ICell> cells = from._cellSelection.ActiveSelection;
            List<ICell> ncells = _cellSelection.ActiveSelection;

            foreach (ICell c in cells)
            {
                ncells.Add(_cells[c.CellNumber]);
                _cells[c.CellNumber].Selected = true;
            }

            _cellSelection.ActiveSelection = ncells;
            cells = from._cellSelection.CellSelection;
            ncells = _cellSelection.CellSelection;

            // The wider cell selection is copied with each cell's Selected flag, so cells the
            // source deselected stay deselected here.
            foreach (ICell c in cells)
            {
                ncells.Add(_cells[c.CellNumber]);
                _cells[c.CellNumber].Selected = c.Selected;
            }
            _cellSelection.CellSelection = ncells;
            _cellSelection.ShowActiveSelection = from._cellSelection.ShowActiveSelection;
            // The current cell falls back to the selected cell when the source has none, so
            // keyboard moves still have a starting point.
            if (from._cellSelection.SelectedCell != null)
            {
                _cellSelection.SelectedCell = _cells[from._cellSelection.SelectedCell.CellNumber];
                if (from._cellSelection.CurrentCell != null)
                {
                    _cellSelection.CurrentCell = _cells[from._cellSelection.CurrentCell.CellNumber];
                }
                else
                {
                    _cellSelection.CurrentCell = _cellSelection.SelectedCell;
                }
            }

            // The active cell is copied last because SetActiveCell also redraws the control.
            if (from.ActiveCell != -1)
            {
                SetActiveCell(from.ActiveCell);
            }
        }
        #endregion

        #region Private methods

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlateSetupControl));
            this._eBoxEnterText = new PyroTextBox();
            this.SuspendLayout();
            //
            // eBoxEnterText
            //
            this._eBoxEnterText.BackColor = System.Drawing.SystemColors.Window;
            this._eBoxEnterText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._eBoxEnterText.CharacterCasing = CharacterCasing.Normal;
            this._eBoxEnterText.InputFilter = "<All>";
            resources.ApplyResources(this._eBoxEnterText, "eBoxEnterText");
            this._eBoxEnterText.Name = "eBoxEnterText";
            this._eBoxEnterText.ShortcutsEnabled = false;
            this._eBoxEnterText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEnterTextField_KeyDown);
            this._eBoxEnterText.TextChanged += new EventHandler(tbEnterTextField_TextChanged);
            //
            // ControlPlate
            //
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._eBoxEnterText);
            this.Name = "ControlPlate";
            resources.ApplyResources(this, "$this");
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.PlateSetupControl_DragOver);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseDoubleClick);
            this.Leave += new System.EventHandler(this.PlateSetupControl_Leave);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PlateSetupControl_DragDrop);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PlateSetupControl_KeyUp);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PlateSetupControl_KeyPress);
            this.MouseLeave += new System.EventHandler(this.PlateSetupControl_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseUp);
            this.SizeChanged += new System.EventHandler(this.PlateSetupControl_SizeChanged);
            this.ResumeLayout(false);
        }

        private void PlateSetupControl_GotFocus(object sender, System.EventArgs e)
        {
            // Shows the active-selection marking while the control has focus; LostFocus hides it.
            _cellSelection.ShowActiveSelection = true;
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Everything is drawn into the back buffer and copied to the screen in one step.
            // Together with the empty OnPaintBackground this avoids flicker.
            dgGraphics.ClearBuffer(BackColor);

            Graphics g = e.Graphics;
            dgGraphics.BufferGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Draw(dgGraphics.BufferGraphics, ClientRectangle);

            dgGraphics.Render(g);
        }

        /// <summary>
        /// Sets the zoomed view at the starting position (on the top left corner)
        /// </summary>
        public void ResetZoom()
        {
            // Needs a plate controller. The headers are moved so their labels and pixel offsets
            // match the new start column and row.
            _plateController.ZoomPlateXPosition = 0;
            _plateController.ZoomPlateYPosition = 0;

            headers.HeaderMove(_plateController.ZoomPlateXPosition);
            rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
        }

        public void MovePlateRight()
        {
            // The view moves one column at a time and stops once the last plate column is visible.
            // With 12 columns and 6 viewable, for example, 5 moves to 6 and 6 stays, since 6 + 6 >
            // 11.
            if (_plateController.ZoomPlateXPosition + ViewableColumns > Columns - 1)
            {
                return;
            }
            else
            {
                _plateController.ZoomPlateXPosition += 1;
                headers.HeaderMove(_plateController.ZoomPlateXPosition);
            }
        }

        public void MovePlateLeft()
        {
            // The first column is the left limit, so the position never goes below 0.
            if (_plateController.ZoomPlateXPosition <= 0)
            {
                return;
            }
            else
            {
                _plateController.ZoomPlateXPosition -= 1;
                headers.HeaderMove(_plateController.ZoomPlateXPosition);
            }
        }

        public void MovePlateDown()
        {
            // Same limit as MovePlateRight for rows: the largest start row is Rows - ViewableRows.
            if (_plateController.ZoomPlateYPosition + ViewableRows > Rows - 1)
            {
                return;
            }
            else
            {
                _plateController.ZoomPlateYPosition += 1;
                rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
            }
        }

        public void MovePlateUp()
        {
            if (_plateController.ZoomPlateYPosition <= 0)
            {
                return;
            }
            else
            {
                _plateController.ZoomPlateYPosition -= 1;
                rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
            }
        }

        /// <summary>
        /// Scrolls only as far as needed to bring the given column into view, from either side.
        /// With X position 3, 6 viewable columns and column 10, for example, 10 &gt; 8 sets X to 11
        /// - 6 = 5, showing columns 5 to 10.
        /// </summary>
        public void MovePlateAnywhere(int row, int column)
        {
            if (column > _plateController.ZoomPlateXPosition + (ViewableColumns - 1))
            {
                _plateController.ZoomPlateXPosition = (column + 1) - ViewableColumns;
            }
            else if (column < _plateController.ZoomPlateXPosition)
            {
                _plateController.ZoomPlateXPosition = column;
            }

            // Rows only scroll down here. A row above the view leaves the row position unchanged.
            if (row > _plateController.ZoomPlateYPosition + (ViewableRows - 1))
            {
                _plateController.ZoomPlateYPosition = (row + 1) - ViewableRows;
            }

            headers.HeaderMove(_plateController.ZoomPlateXPosition);
            rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
        }

        public void MovePlateTopRight()
        {
            // Aligns the right edge of the view with the last column, so Columns 12 and
            // ViewableColumns 6 give a start of 6.
            _plateController.ZoomPlateXPosition = Columns - ViewableColumns;
            _plateController.ZoomPlateYPosition = 0;

            headers.HeaderMove(_plateController.ZoomPlateXPosition);
            rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
        }

        public void MovePlateBottomRight()
        {
            _plateController.ZoomPlateXPosition = Columns - ViewableColumns;
            _plateController.ZoomPlateYPosition = Rows - ViewableRows;

            headers.HeaderMove(_plateController.ZoomPlateXPosition);
            rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
        }

        public void MovePlateBottomLeft()
        {
            _plateController.ZoomPlateXPosition = 0;
            _plateController.ZoomPlateYPosition = Rows - ViewableRows;

            headers.HeaderMove(_plateController.ZoomPlateXPosition);
            rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
        }

        public void MovePlateTopLeft()
        {
            // ResetZoom already moves both headers, so the two HeaderMove calls below repeat it
            // with the same values.
            ResetZoom();

            headers.HeaderMove(_plateController.ZoomPlateXPosition);
            rowHeaders.HeaderMove(_plateController.ZoomPlateYPosition);
        }

        /// <summary>
        /// Perform the actual drawing, draws cells, headers, ...
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        public void Draw(System.Drawing.Graphics g, Rectangle rect)
        {
            // Nothing can be drawn into an empty area, and it happens while the control is
            // minimised or not yet sized.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            // The header layout is recalculated for the target rectangle each time, so the same
            // method can draw to the screen buffer or to a metafile.
            LayoutControl(rect);

            g.FillRectangle(new SolidBrush(BackColor), rect);

            headers.Draw(g);

            rowHeaders.Draw(g);

            if (!DesignMode)
            {
                foreach (ICell c in _cells)
                {
                    if (_plateController != null)
                    {
                        // The linear cell number is split into row (number / Columns) and column
                        // (number % Columns). Only cells inside the zoom window are drawn. With 12
                        // columns, X position 3 and 6 viewable columns, for example, cell 27 (row
                        // 2, column 3) is drawn and cell 26 (column 2) is not.
                        if (c.CellNumber / Columns < ViewableRows
                            + _plateController.ZoomPlateYPosition
                            && c.CellNumber / Columns >= _plateController.ZoomPlateYPosition
                            && c.CellNumber % Columns < ViewableColumns
                            + _plateController.ZoomPlateXPosition
                            && c.CellNumber % Columns >= _plateController.ZoomPlateXPosition)
                        {
                            c.Draw(g);
                        }
                    }
                    else
                    {
                        c.Draw(g);
                    }
                }
            }
            // The selection is drawn after the cells so its outline lies on top of them.
            _cellSelection.Draw(g);
        }

        public void setCellsEnabled()
        {
            // Every element is cast to Cell, so each cell must derive from Cell.
            foreach (Cell cell in _cells)
            {
                cell.Enabled = true;
            }
        }

        private void PlateSetupControl_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The buffer is replaced at the new size so OnPaint never copies a buffer smaller
                // or larger than the client area. Errors are shown in a message box instead of
                // escaping the event.
                dgGraphics = new DBGraphics(ClientRectangle.Width, ClientRectangle.Height);
                this.Refresh();
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Handle left and right mouse button down in the plate setup control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlateSetupControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The apply-changes check runs first, so a Cancel answer from a handler stops the
            // click from moving the selection.
            var eventArg = ChangesMadeToWell(e);
            
            if (eventArg.Result != DialogResult.Cancel)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    HandleLeftMouseButtonDown(e.X, e.Y);
                    if (eventArg.ChangesMade)
                    {
                        // Raising MouseUp here runs HandleLeftMouseUp at once, which clears
                        // _mouseDown and finishes any drag after the apply-changes handler ran.
                        OnMouseUp(e);
                    }
                }
                else
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        HandleRightMouseButtonDown(e.X, e.Y);
                    }
                    if (eventArg.ChangesMade)
                    {
                        OnMouseUp(e);
                    }
                }
            }
        }

		private ApplyChangesEventArg ChangesMadeToWell(MouseEventArgs e)
		{
			ICell cell = GetHittedCell(e.X, e.Y);

			ApplyChangesEventArg arg = new ApplyChangesEventArg();
			arg.ChangesMade = false;
			arg.Owner = this;

			// The check is raised only for an enabled cell when a current cell exists. A right
			// click always raises it, and a left click only when it is on a cell other than the
			// current one. A click elsewhere returns an argument with ChangesMade false and the
			// default Result.
			if (cell != null && cell.Enabled && _cellSelection.CurrentCell != null 
				&& ((e.Button == MouseButtons.Right) || ((cell.CellNumber != _cellSelection.CurrentCell.CellNumber) && 
				(e.Button == MouseButtons.Left))))
			{
				// WellNr names the well being left, not the one clicked.
				arg.WellNr = _cellSelection.CurrentCell.CellNumber;
				if (CheckIfApplyChangesEvent != null)
				{
					CheckIfApplyChangesEvent(this, arg);
				}
			}
			return arg;
		}

        /// <summary>
        /// Handle right and left button up in plate setup control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlateSetupControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    HandleLeftMouseUp();
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private void HandleLeftMouseUp()
        {
            // Ends the press that HandleMouseMove needs to extend a multi-selection.
            _mouseDown = false;
            if (DragSelectionMode)
            {
                if (_cellSelection.DragMode)
                {
                    // In drag mode the selected cell's content is copied to the cells dragged
                    // over. The copy source and the targets are then reported through OnCopyCell.
                    List<ICell> x = _cellSelection.DragCopy(_shiftDown, _ctrlDown);
                    if (_copyCell != null)
                    {
                        _copyCell(_cellSelection.SelectedCell, x);
                    }
                }
            }

            if (!DragSelectionMode)
            {
                // Without drag selection, disabled wells picked up by a mouse sweep are dropped,
                // and the active-selection marking is hidden.
                _cellSelection.RemoveDisabledWellsFromActiveSelection();
                _cellSelection.ShowActiveSelection = false;
            }
        }

        /// <summary>
        /// The mouse with the hold down left mouse button moves over the control area
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlateSetupControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
                {
                    HandleMouseMove(e.X, e.Y);
                }
                catch (Exception ex)
                {
                    PyroSmartMessageBox.Show(this, ex.Message);
                }
        }

        private void PlateSetupControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing starts edit mode on the current cell unless Ctrl is held. The typed
            // character, if kept, becomes the starting text.
            if (_cellSelection.CurrentCell != null && !_ctrlDown)
            {
                char c = e.KeyChar;
                string t = "";
                // Enter (13) and Escape (27) do not start edit mode. Backspace (8), ';' and ','
                // start edit mode with empty text instead of inserting themselves.
                if (e.KeyChar == 13 || e.KeyChar == 27)
                {
                    return;
                }
                if (e.KeyChar != 13 && e.KeyChar != 08 && e.KeyChar != ';' && e.KeyChar != ',' && e.KeyChar != 27)
                {
                    t = c.ToString();
                }

                EnterEditMode(t);
            }
        }

        /// <summary>
        /// Special key handling in text field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbEnterTextField_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Tab commits the edit and moves right. Focus returns to the control so the next
                // keys reach ProcessCmdKey.
                case Keys.Tab:
                    LeaveEditMode();
                    HandleRightKey();
                    Focus();
                    break;

                case Keys.Escape:
                    // Escape puts back the cell's earlier text without moving the selection.
                    AbortEditMode();
                    Focus();
                    break;

                case Keys.Return:
                    // Return commits the edit and moves down, or up with Shift, as in a
                    // spreadsheet.
                    LeaveEditMode();
                    if (e.Shift)
                    {
                        HandleUpKey();
                    }
                    else
                    {
                        HandleDownKey();
                    }
                    Focus();
                    break;
            }
        }

        /// <summary>
        /// Special key handling in plate setup control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlateSetupControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Any key release clears both modifier flags. ProcessCmdKey sets them again for
                // each modifier or arrow key press.
                _shiftDown = false;
                _ctrlDown = false;
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
            // The single | operators are grouped before &&, so this runs when drag mode is off and
            // Shift or an arrow key is released. It ends a keyboard-extended selection by dropping
            // disabled wells.
            if (!DragSelectionMode && e.KeyData.Equals(Keys.ShiftKey)
                    | e.KeyData.Equals(Keys.Left)
                    | e.KeyData.Equals(Keys.Right)
                    | e.KeyData.Equals(Keys.Up)
                    | e.KeyData.Equals(Keys.Down))
            {
                _cellSelection.RemoveDisabledWellsFromActiveSelection();
                _cellSelection.ShowActiveSelection = false;
                Refresh();
            }
        }

        private void PlateSetupControl_Load(object sender, System.EventArgs e)
        {
            if (_mainForm != null)
            {
                // Hides the well tooltip when the application's main form loses activation, so it
                // does not float over other windows.
                _mainForm.Deactivate += new EventHandler(ApplicationMainFormDeactivate);
            }
        }

        private void PlateSetupControl_Disposed(object sender, System.EventArgs e)
        {
            if (_mainForm != null)
            {
                _mainForm.Deactivate -= new EventHandler(ApplicationMainFormDeactivate);
                _mainForm = null;
            }
        }

        private void ApplicationMainFormDeactivate(object sender, EventArgs e)
        {
            // Deactivate can arrive while or after this control is disposed, and the tooltip must
            // not be touched then.
            if (!Disposing && !IsDisposed)
            {
                wellToolTip.Hide(this);
            }
        }

        private void PlateSetupControl_LostFocus(object sender, System.EventArgs e)
        {
            wellToolTip.Hide(this);

            _cellSelection.ShowActiveSelection = false;
            this.Refresh();
        }

        private void CreateCells()
        {
            // No prototype means no cells can be built. A null cell type is reported as an
            // uninitialised plate controller.
            if (_cellType == null)
            {
                throw new PyroSmartException(ExceptionMessages.PlateControllerNotInitialized);
            }

            _cells.Clear();
            // The cell count is the product of the header counts at call time. Each cell gets its
            // linear index as its number and starts disabled until EnableCell or setCellsEnabled
            // turns it on.
            for (int i = 0; i < rowHeaders.Count * headers.Count; i++)
            {
                _cells.Add(((Cell)_cellType).Create(this, i));
                _cells[i].Enabled = false;
                
            }
        }

        /// <summary>
        /// Calculate the location of the column and row headers
        /// </summary>
        /// <param name="rect"></param>
        private void LayoutControl(Rectangle rect)
        {
            LayoutColumheader(rect);
            LayoutRowheader(rect);
        }

        private void LayoutColumheader(Rectangle rect)
        {
            // The column header spans the width right of the row headers, less the vertical scroll
            // bar. With a 400x300 client, 30 px row headers, 20 px column headers and no scroll
            // bars, for example, it is at (30, 0) with size 370x20.
            headers.ClientRect = new Rectangle(rect.Left + _rowHeaderWidth, rect.Top,
                rect.Width -  _verticalScrollBarWidth - _rowHeaderWidth,
                _columnHeaderHeight);
        }

        private void LayoutRowheader(Rectangle rect)
        {
            // The row header runs down the left below the column header. With the same numbers it
            // is at (0, 20) with size 30x280.
            rowHeaders.ClientRect = new Rectangle(rect.Left, rect.Top + _columnHeaderHeight,
                _rowHeaderWidth, rect.Height - _horizontalScrollBarHeight -
                _columnHeaderHeight);
        }

        /// <summary>
        /// Process a mouse move
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void HandleMouseMove(int x, int y)
        {
            // Movement outside every cell changes nothing, so the last highlight and tooltip stay.
            ICell cell = GetHittedCell(x, y);
            if (cell == null)
            {
                return;
            }

            if (_mouseDown && _multiSelection)
            {
                _cellSelection.ChangeActiveSelection(cell);
                Refresh();
                return;
            }

            // Change the mouse cursor within the start and end rect
            if (_dragSelection && _cellSelection.DragRectHit(x, y))
            {
                Cursor = Cursors.Hand;
                _cellSelection.DragMode = true;
            }
            else
            {
                Cursor = Cursors.Default;
                _cellSelection.DragMode = false;
            }

            HandleHighlightAndTooltip(cell, x, y);
        }

        private void HandleHighlightAndTooltip(ICell cell, int x, int y)
        {
            // Different cell => Remove highlight
            if (_highlightCell != null && cell.CellNumber != _highlightCell.CellNumber)
            {
                ClearHighlight();
            }

            Well wellCell = cell as Well;
            if (wellCell != null && !_editMode)
            {
                ShowWellTooltip(wellCell, x, y);
            }

            if (_highlightCell == null || cell.CellNumber != _highlightCell.CellNumber)
            {
                // Resetting the stored part when the highlight moves to a new cell lets the next
                // mouse move show that cell's tooltip, even when it is over the same part as
                // before.
                _toolTipPart = Well.Part.None;
                _highlightCell = cell;
                _highlightCell.Highlighted = true;
                Refresh();
            }
        }

        private void ShowWellTooltip(Well wellCell, int xPos, int yPos)
        {
            Well.Part actualPart = wellCell.GetMouseOverPart(xPos, yPos);
            // The tooltip list is cleared and rebuilt only when the part under the mouse changes,
            // not on every pixel.
            if (_toolTipPart != actualPart)
            {
                _toolTipPart = actualPart;
                wellToolTip.RemoveAll();
                switch (_toolTipPart)
                {
                    case Well.Part.Sample:
                        // The hint for an empty sample, note or entry appears only while drops are
                        // allowed. It is placed 13 px right of and 20 px below the cursor so it
                        // does not cover it.
                        if (string.IsNullOrEmpty(wellCell.Sample) && AllowDrop)
                        {
                            xPos = xPos + 13;
                            yPos = yPos + 20;
                            wellToolTip.Show(LocalizedUserMessages.EnterRunSetupSampleIDString, this, xPos, yPos);
                        }
                        break;

                    case Well.Part.Note:
                        if (string.IsNullOrEmpty(wellCell.Note) && AllowDrop)
                        {
                            xPos = xPos + 13;
                            yPos = yPos + 20;
                            wellToolTip.Show(LocalizedUserMessages.EnterRunSetupNoteIDString, this, xPos, yPos);
                        }
                        break;

                    case Well.Part.Entry:
                        if (string.IsNullOrEmpty(wellCell.Entry) && AllowDrop)
                        {
                            xPos = xPos + 13;
                            yPos = yPos + 20;
                            wellToolTip.Show(LocalizedUserMessages.EnterRunSetupEntryIDString, this, xPos, yPos);
                        }
                        break;

                    case Well.Part.Icon:
                        // The icon tooltip text comes from the well itself, for the same cursor
                        // position.
                        wellToolTip.Show(wellCell.GetToolTip(xPos, yPos), this, xPos + 10, yPos + 10);
                        break;
                }
            }
        }

        /// <summary>
        /// Clear the white square cell highlighting
        /// </summary>
        private void ClearHighlight()
        {
            if (_highlightCell != null)
            {
                _highlightCell.Highlighted = false;
            }
        }

        private void HandleActive(ICell cell)
        {
            // Only a change of active cell moves the Active flag, but a redraw always follows.
            if (cell != _activeCell)
            {
                ClearActive();
                _activeCell = cell;

                if (cell != null)
                {
                    _activeCell.Active = true;
                }
            }
            Refresh();
        }

        private void ClearActive()
        {
            if (_activeCell != null)
            {
                _activeCell.Active = false;
            }
        }

        /// <summary>
        /// Given a coordinate, returns the cell that is possitioned there 
        /// or null if the coordinate is not over any cell
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>null if no cell is hit at the requested position</returns>
        public ICell GetHittedCell(int x, int y)
        {
            // The header indexes count visible positions only. The zoom start is added to turn
            // them into plate positions, and the cell index is row * Columns + column. With X
            // position 3, Y position 2, 12 columns and a hit at visible (1, 1), for example, the
            // cell is 3 * 12 + 4 = 40.
            int column = headers.PointToIndex(x);
            int row = rowHeaders.PointToIndex(y);

            if (column >= 0 && column <= Columns && row >= 0 && row <= Rows)
            {
                if (_plateController != null)
                {
                    column = column + _plateController.ZoomPlateXPosition;
                    row = row + _plateController.ZoomPlateYPosition;
                }

                return _cells[(row * Columns) + column];
            }

            return null;
        }

        public ICell GetCell(int row, int col)
        {
            // The index is range-checked only as a whole. A column beyond Columns therefore names
            // a cell in the next row, and a negative total gives null.
            int cell = row * Columns + col;
            if (cell >= 0 && cell < _cells.Count)
            {
                return _cells[cell];
            }

            return null;
        }

        /// <summary>
        /// Left key pressed
        /// </summary>
        private void HandleLeftKey()
        {
            try
            {
                // The apply-changes check runs only when a move is possible, so an edge press
                // never raises the event.
                if (CanMoveLeft())
                {
                    //check is currently selected well under edit
                    var eventArg = CheckForChangesInWell();
                    if (eventArg.ChangesMade)
                    {
                        // With unsaved changes the move goes ahead only when the handler answered
                        // Yes or No; any other result leaves the selection where it is.
                        if (eventArg.Result == DialogResult.Yes || eventArg.Result == DialogResult.No)
                        {
                            MoveLeft();
                        }
                    }
                    else
                    {
                        MoveLeft();
                    }
                }
            }
            catch (Exception e)
            {
                PyroSmartMessageBox.Show(this, e.Message);
            }
        }

        /// <summary>
        /// Checks whether it is possible to move on the left and is 
        /// there any enabled well that is available to get selected.
        /// </summary>
        /// <returns></returns>
        private bool CanMoveLeft()
        {
            if (_cellSelection.SelectedCell == null || _cellSelection.CurrentCell == null)
            {
                return false;
            }

            // The scan steps back through linear indexes and crosses row boundaries. With 12
            // columns, for example, cell 12 (row 1, column 0) may move to cell 11 at the end of
            // row 0.
            int newCell = _cellSelection.CurrentCell.CellNumber;
            while (newCell > 0)
            {
                newCell = newCell - 1;
                ICell c = _cells[newCell];
                if (c != null && c.Enabled)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Moves cursor to the left and selects the well that is available to get selected.
        /// </summary>
        private void MoveLeft()
        {
            if (_cellSelection.CurrentCell != null)
            {
                // Disabled cells are skipped by stepping back one index at a time. With cells 4
                // and 3 disabled, for example, a move from 5 lands on 2.
                int newCell = _cellSelection.CurrentCell.CellNumber - 1;
                ICell SelectedCell = _cells[newCell];
                while (!_cells[newCell].Enabled)
                {
                    newCell = newCell - 1;
                    SelectedCell = _cells[newCell];
                    // While zoomed, each step can scroll the view up a row or left a column, or
                    // jump with MovePlateAnywhere when the target wrapped to a column right of the
                    // view.
                    if (this.ZoomActivated)
                    {
                        if (SelectedCell.Row < _plateController.ZoomPlateYPosition)
                        {
                            this.MovePlateUp();
                        }
                        if (SelectedCell.Column < _plateController.ZoomPlateXPosition)
                        {
                            this.MovePlateLeft();
                        }
                        else if (SelectedCell.Column >= _plateController.ZoomPlateXPosition + this.ViewableColumns)
                        {
                            this.MovePlateAnywhere(SelectedCell.Row, SelectedCell.Column);
                        }
                    }
                }
                // The same view correction for the cell finally chosen, so it is visible before it
                // is selected.
                if (this.ZoomActivated)
                {
                    if (SelectedCell.Row < _plateController.ZoomPlateYPosition)
                    {
                        this.MovePlateUp();
                    }
                    if (SelectedCell.Column < _plateController.ZoomPlateXPosition)
                    {
                        this.MovePlateLeft();
                    }
                    else if (SelectedCell.Column >= _plateController.ZoomPlateXPosition + this.ViewableColumns)
                    {
                        this.MovePlateAnywhere(SelectedCell.Row, SelectedCell.Column);
                    }
                }

                // The current modifier flags decide whether the selection is replaced, extended
                // with Shift or toggled with Ctrl.
                _cellSelection.StartNewActiveSelection(SelectedCell, _shiftDown, _ctrlDown);
                Refresh();

                // Marks the new cell active and notifies OnSelectedCellChanged listeners.
                HandleOnSelectedCellChanged(SelectedCell);
            }
        }

        private bool CanMoveRight()
        {
            if (_cellSelection.SelectedCell == null || _cellSelection.CurrentCell == null)
            {
                return false;
            }

            int newCell = _cellSelection.CurrentCell.CellNumber;
            // Same forward scan as CanMoveLeft in reverse, through linear indexes up to the last
            // cell, crossing into the next row.
            while (newCell < _cells.Count - 1)
            {
                newCell = newCell + 1;
                ICell c = _cells[newCell];
                if (c != null && c.Enabled)
                {
                    return true;
                }
            }

            return false;
        }

        private void MoveRight()
        {
            if (_cellSelection.CurrentCell != null)
            {
                ICell SelectedCell;
                int newCell = _cellSelection.CurrentCell.CellNumber + 1;
                SelectedCell = _cells[newCell];
                while (!_cells[newCell].Enabled)
                {
                    newCell = newCell + 1;
                    SelectedCell = _cells[newCell];
                    if (this.ZoomActivated)
                    {
                        // While zoomed, a target right of the view scrolls one column right.
                        // Otherwise MovePlateAnywhere brings the target into view, which covers a
                        // wrap to a column on the left of the next row.
                        if (SelectedCell.Column >= _plateController.ZoomPlateXPosition + this.ViewableColumns)
                        {
                            this.MovePlateRight();
                        }
                        else if (SelectedCell.Column < _plateController.ZoomPlateXPosition + this.ViewableColumns)
                        {
                            this.MovePlateAnywhere(SelectedCell.Row, SelectedCell.Column);
                        }
                    }
                }
                if (this.ZoomActivated)
                {

                    if (SelectedCell.Column >= _plateController.ZoomPlateXPosition + this.ViewableColumns)
                    {
                        this.MovePlateRight();
                    }
                    else if (SelectedCell.Column < _plateController.ZoomPlateXPosition + this.ViewableColumns)
                    {
                        this.MovePlateAnywhere(SelectedCell.Row, SelectedCell.Column);
                    }
                }
                _cellSelection.StartNewActiveSelection(SelectedCell, _shiftDown, _ctrlDown);
                Refresh();

                HandleOnSelectedCellChanged(SelectedCell);
            }
        }

        /// <summary>
        /// Right key pressed
        /// </summary>
        private void HandleRightKey()
        {
            try
            {
                if (CanMoveRight())
                {
                    //check is currently selected well under edit
                    var eventArg = CheckForChangesInWell();
                    if (eventArg.ChangesMade)
                    {
                        if (eventArg.Result == DialogResult.Yes || eventArg.Result == DialogResult.No)
                        {
                            MoveRight();
                        }
                    }
                    else
                    {
                        MoveRight();
                    }
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private ApplyChangesEventArg CheckForChangesInWell()
        {
            var eventArg = new ApplyChangesEventArg();
            eventArg.ChangesMade = false;
            eventArg.Owner = this;

            // The handler is copied to a local first so a subscriber removed between the check and
            // the call does not cause a null call. Unlike the mouse check, no WellNr is set here.
            ApplyChangesEventHandler handler = CheckIfApplyChangesEvent;
            if (handler != null)
            {
                handler(this, eventArg);
            }

            return eventArg;
        }

        private void HandleEscapeKey()
        {
            // Clears the whole selection without Shift or Ctrl semantics and redraws.
            _cellSelection.RemoveSelection(null, false, false);
            Refresh();
        }

        private void HandleUpKey()
        {
            try
            {
                if (CanMoveUp())
                {
                    //check is currently selected well under edit
                    var eventArg = CheckForChangesInWell();
                    if (eventArg.ChangesMade)
                    {
                        if (eventArg.Result == DialogResult.Yes || eventArg.Result == DialogResult.No)
                        {
                            MoveUp();
                        }
                    }
                    else
                    {
                        MoveUp();
                    }
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private bool CanMoveUp()
        {
            if (_cellSelection.SelectedCell == null || _cellSelection.CurrentCell == null)
            {
                return false;
            }

            // Steps up one row at a time by subtracting Columns and stops at the first row. With
            // 12 columns, for example, 27 checks 15 and then 3.
            int newCell = _cellSelection.CurrentCell.CellNumber;
            while (newCell >= Columns)
            {
                newCell = newCell - Columns;
                if (_cells[newCell].Enabled)
                {
                    return true;
                }
            }

            return false;
        }

        private void MoveUp()
        {
            ICell SelectedCell;
            if (_cellSelection.CurrentCell != null)
            {
                // The loop skips disabled cells in the same column. While zoomed, the view scrolls
                // up one row each time the target passes the top of the view.
                int newCell = _cellSelection.CurrentCell.CellNumber - Columns;
                SelectedCell = _cells[newCell];
                while (!_cells[newCell].Enabled)
                {
                    newCell = newCell - Columns;
                    SelectedCell = _cells[newCell];
                    if (this.ZoomActivated)
                    {
                        if (SelectedCell.Row < _plateController.ZoomPlateYPosition)
                        {
                            this.MovePlateUp();
                        }
                    }
                }
                if (this.ZoomActivated)
                {
                    if (SelectedCell.Row < _plateController.ZoomPlateYPosition)
                    {
                        this.MovePlateUp();
                    }
                }

                _cellSelection.StartNewActiveSelection(SelectedCell, _shiftDown, _ctrlDown);
                Refresh();

                HandleOnSelectedCellChanged(SelectedCell);
            }
        }

        /// <summary>
        /// Down key pressed
        /// </summary>
        private void HandleDownKey()
        {
            try
            {
                if (CanMoveDown())
                {
                    //check is currently selected well under edit
                    var eventArg = CheckForChangesInWell();
                    if (eventArg.ChangesMade)
                    {
                        if (eventArg.Result == DialogResult.Yes || eventArg.Result == DialogResult.No)
                        {
                            MoveDown();
                        }
                    }
                    else
                    {
                        MoveDown();
                    }
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private bool CanMoveDown()
        {
            if (_cellSelection.SelectedCell == null || _cellSelection.CurrentCell == null)
            {
                return false;
            }

            int newCell = _cellSelection.CurrentCell.CellNumber;
            // Steps down one row at a time and stops at the last row: the row is newCell /
            // Columns, which must stay below Rows - 1.
            while (newCell / Columns < Rows - 1)
            {
                newCell = newCell + Columns;
                if (_cells[newCell].Enabled)
                {
                    return true;
                }
            }

            return false;
        }

        private void MoveDown()
        {

            if (_cellSelection.CurrentCell != null)
            {
                int newCell = _cellSelection.CurrentCell.CellNumber + Columns;
                ICell SelectedCell = _cells[newCell];
                // Skips disabled cells in the same column and scrolls the zoomed view down one row
                // whenever the target passes its bottom.
                while (!_cells[newCell].Enabled)
                {
                    newCell = newCell + Columns;
                    SelectedCell = _cells[newCell];
                    if (this.ZoomActivated)
                    {
                        if (SelectedCell.Row >= _plateController.ZoomPlateYPosition + this.ViewableRows)
                        {
                            this.MovePlateDown();
                        }
                    }
                }
                if (this.ZoomActivated)
                {
                    if (SelectedCell.Row >= _plateController.ZoomPlateYPosition + this.ViewableRows)
                    {
                        this.MovePlateDown();
                    }
                }
                _cellSelection.StartNewActiveSelection(SelectedCell, _shiftDown, _ctrlDown);
                Refresh();

                HandleOnSelectedCellChanged(SelectedCell);
            }
        }

        private void HandleOnSelectedCellChanged(ICell cell)
        {
            // Order matters: the active flag and redraw come before listeners are told, so they
            // see the new active cell.
            HandleActive(cell);
            InvokeOnSelectedCellChanged(cell);
        }

        private void InvokeOnSelectedCellChanged(ICell cell)
        {
            // A null cell raises nothing. Listeners receive the cell number, not the cell.
            if (cell != null && _selectedCellChanged !=null)
            {
                _selectedCellChanged(cell.CellNumber);
            }
        }

        /// <summary>
        /// Commences edit mode
        /// </summary>
        private void EnterEditMode(string text)
        {
            // Cells with EditEnabled false ignore typing, F2 and double clicks.
            if (CurrentCellIsEditable())
            {
                wellToolTip.RemoveAll();
                _editMode = true;
                System.Drawing.Rectangle rect = _cellSelection.CurrentCell.GetEditRect();

                // Modifiers are cleared because KeyUp for them will go to the text box instead of
                // this control.
                _shiftDown = false;
                _ctrlDown = false;

                _editOriginalText = _cellSelection.CurrentCell.GetText();
                this._eBoxEnterText.Location = new System.Drawing.Point(rect.X, rect.Y);
                this._eBoxEnterText.Size = new System.Drawing.Size(rect.Width, rect.Height);
                this._eBoxEnterText.Text = text;
                // The caret is put after the starting text so typing continues it; a typed first
                // character is not overwritten.
                this._eBoxEnterText.SelectionStart = _eBoxEnterText.Text.Length;
                this._eBoxEnterText.Visible = true;
                this._eBoxEnterText.Focus();

                // The typed text is written to the cell at once; aborting puts the earlier text back.
                HandleEnteredText();
            }
        }

        /// <summary>
        /// Finish edit mode
        /// </summary>
        private void LeaveEditMode()
        {
            _editMode = false;
            // Nothing is written when the box is already hidden. This is why the mouse handlers
            // can call it unconditionally before changing the selection.
            if (_eBoxEnterText.Visible)
            {
                this._eBoxEnterText.Visible = false;

                // The final box text is stored in the current cell before listeners hear of the
                // change.
                _cellSelection.CurrentCell.SetText(_eBoxEnterText.Text);
                this.Focus();

                if (_cellContentChanged != null)
                {
                    _cellContentChanged(_cellSelection.CurrentCell.CellNumber);
                }
            }
        }

        /// <summary>
        /// Leaves edit mode without saving
        /// </summary>
        private void AbortEditMode()
        {
            // Hides the box and puts back the text the cell held before editing, since
            // HandleEnteredText has already written each keystroke.
            if (_eBoxEnterText.Visible)
            {
                this._eBoxEnterText.Visible = false;

                _cellSelection.CurrentCell.SetText(_editOriginalText);
                if (_cellContentChanged != null)
                {
                    _cellContentChanged(_cellSelection.CurrentCell.CellNumber);
                }
            }
        }

        private void DeleteSelection()
        {
            // Unlike the public Delete, this raises OnDeleteCells with the cleared cells before
            // redrawing.
            List<ICell> cells = _cellSelection.DeleteSelection();
            if (_deleteCells != null)
            {
                _deleteCells(cells);
            }

            Refresh();
        }

        private void HandleLeftMouseButtonDown(int x, int y)
        {
            try
            {
                // Disabled cells and clicks outside the plate are ignored, so any edit in progress
                // stays open.
                ICell cell = GetHittedCell(x, y);

                // Handle single click => select/unselect wells
                if (cell != null && cell.Enabled)
                {
                    // Any open edit is committed first, so its text goes to the cell being left
                    // and not to the newly clicked one.
                    LeaveEditMode();

                    _mouseDown = true;
                    ClearHighlight();

                    // Shift and Ctrl extend or toggle the selection only when MultiSelection is
                    // on; otherwise each click replaces it.
                    if (_multiSelection)
                    {
                        _cellSelection.StartNewActiveSelection(x, y, _shiftDown, _ctrlDown);
                    }
                    else
                    {
                        _cellSelection.StartNewActiveSelection(x, y, false, false);
                    }
                    ICell selectedWell = _cellSelection.SelectedCell;

                    Refresh();

                    HandleOnSelectedCellChanged(selectedWell);
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private void HandleRightMouseButtonDown(int x, int y)
        {
            try
            {
                LeaveEditMode();

                ICell hittedWell = GetHittedCell(x, y);

                // Associate the selected well
                if (this.ContextMenuStrip != null)
                {
                    // The context menu's Tag names this control by default and is replaced by the
                    // clicked well when a new selection starts. Menu handlers can read it to find
                    // their target.
                    this.ContextMenuStrip.Tag = this;
                }

                if (hittedWell == null) // Outstide plate!
                {
                    // A right click outside the plate clears the current cell and the active
                    // selection. Invalidate queues a repaint rather than drawing at once.
                    _cellSelection.CurrentCell = null;
                    _cellSelection.ClearActiveSelection();
                    Invalidate();
                }
                else if (hittedWell.Enabled)
                {
                    // A right click on a cell already in a multi-selection keeps that selection,
                    // so the context menu acts on all of it. Otherwise the click selects only that
                    // well.
                    if (!hittedWell.Selected || this._cellSelection.IsSingleSelection)
                    {
                        // Associate the selected well
                        if (this.ContextMenuStrip != null)
                        {
                            this.ContextMenuStrip.Tag = hittedWell;
                        }

                        // Start selecting with this Well
                        _cellSelection.StartNewActiveSelection(x, y, false, false);

                        ICell selectedWell = _cellSelection.SelectedCell;

                        HandleOnSelectedCellChanged(selectedWell);

                        Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }
        #endregion

        private void CopyCellToClipboard()
        {
            List<ICell> copyCells = GetSelectedCells();
            // Only a single selected cell is copied, and the listener receives the current cell's
            // number.
            if (copyCells.Count == 1)
            {
                if (_clipboardCopy != null && _cellSelection.CurrentCell != null)
                {
                    _clipboardCopy(_cellSelection.CurrentCell.CellNumber);
                }
            }
        }

        private void PasteFromClipboardToCells()
        {
            if (_ClipboardPaste != null)
            {
                // Pasting passes every selected cell to the listener. Without a subscriber nothing
                // happens and no selection is read.
                List<ICell> selectedCells = _cellSelection.GetSelectedCells();
                _ClipboardPaste(selectedCells);
            }
        }

        /// <summary>
        /// Left empty because OnPaint fills the whole client area from the buffer. Erasing first
        /// would cause flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //nothing to paint in this one
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Navigation, edit, clipboard and modifier keys are handled here before normal key
            // routing. Returning true marks the key as handled so it does not reach other
            // controls. Keys not listed fall through to the base class.
            if (!_eBoxEnterText.Visible && msg.Msg == (int)WindowsMessages.WM_KEYDOWN ||
                                            msg.Msg == (int)WindowsMessages.WM_SYSKEYDOWN)
            {
               
                switch (keyData)
                {
                    case Keys.Right:
                        _ctrlDown = false;
                        _shiftDown = false;
                        HandleRightKey();
                        break;

                    case Keys.Shift | Keys.Right:
                        _ctrlDown = false;
                        _shiftDown = true;
                        HandleRightKey();
                        break;

                    case Keys.Left:
                        _ctrlDown = false;
                        _shiftDown = false;
                        HandleLeftKey();
                        break;

                    case Keys.Shift | Keys.Left:
                        _ctrlDown = false;
                        _shiftDown = true;
                        HandleLeftKey();
                        break;

                    case Keys.Down:
                        _ctrlDown = false;
                        _shiftDown = false;
                        HandleDownKey();
                        break;

                    case Keys.Shift | Keys.Down:
                        _ctrlDown = false;
                        _shiftDown = true;
                        HandleDownKey();
                        break;

                    case Keys.Up:
                        _ctrlDown = false;
                        _shiftDown = false;
                        HandleUpKey();
                        break;

                    case Keys.Shift | Keys.Up:
                        _ctrlDown = false;
                        _shiftDown = true;
                        HandleUpKey();
                        break;

                    case Keys.F2:
                        // F2 edits the current cell, starting from its existing text.
                        _ctrlDown = false;
                        _shiftDown = true;
                        if (_cellSelection.CurrentCell != null)
                        {
                            EnterEditMode(_cellSelection.CurrentCell.GetText());
                        }
                        break;

                    case Keys.Shift:
                        _ctrlDown = false;
                        _shiftDown = true;
                        break;

                    // Ctrl+C copies only when exactly one cell is selected; Ctrl+X copies the same
                    // way and then clears the selection and raises OnDeleteCells.
                    case Keys.C | Keys.Control:
                        _ctrlDown = true;
                        CopyCellToClipboard();
                        break;

                    case Keys.V | Keys.Control:
                        _ctrlDown = true;
                        PasteFromClipboardToCells();
                        break;

                    case Keys.X | Keys.Control:
                        _ctrlDown = true;
                        CopyCellToClipboard();
                        DeleteSelection();
                        break;

                    case Keys.Delete:
                        _ctrlDown = false;
                        _shiftDown = false;
                        DeleteSelection();
                        break;

                    // Pressing a modifier alone only records its state, for the next arrow key or
                    // click to use.
                    case Keys.ControlKey | Keys.Control:
                        _ctrlDown = true;
                        _shiftDown = false;
                        break;

                    case Keys.ShiftKey | Keys.Shift:
                        _ctrlDown = false;
                        _shiftDown = true;
                        break;

                    case Keys.ShiftKey | Keys.Shift | Keys.Control:
                        _ctrlDown = true;
                        _shiftDown = true;
                        break;

                    case Keys.ControlKey | Keys.Shift | Keys.Control:
                        _ctrlDown = true;
                        _shiftDown = true;
                        break;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
                return true;
            }
            else if (_eBoxEnterText.Visible && (msg.Msg == (int)WindowsMessages.WM_SYSKEYDOWN ||
                                             msg.Msg == (int)WindowsMessages.WM_KEYDOWN))
            {
                switch (keyData)
                {
                    // In the text box, Down and Up commit the text and switch the shared
                    // Well.ActivePart between Note and Sample, choosing which part of a well is
                    // edited next. A press toward the part already active does nothing.
                    case Keys.Down:
                        _ctrlDown = false;
                        _shiftDown = false;
                        if (Well.ActivePart != Well.Part.Note)
                        {
                            this.LeaveEditMode();
                            Well.ActivePart = Well.Part.Note;
                        }

                        break;

                    case Keys.Up:
                        _ctrlDown = false;
                        _shiftDown = false;
                        if (Well.ActivePart != Well.Part.Sample)
                        {
                            this.LeaveEditMode();
                            Well.ActivePart = Well.Part.Sample;
                        }
                        break;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void menuItemLoadEntry_Click(object sender, System.EventArgs e)
        {
            if (_loadEntry != null)
            {
                // Assumes a current cell exists whenever the menu item is clicked.
                _loadEntry(_cellSelection.CurrentCell.CellNumber);
            }
        }

        private void PlateSetupControl_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                // Leaving the control ends any press or drag, because the release may happen
                // outside and never reach MouseUp.
                HandleLeftMouseUp();
                if (wellToolTip.Active)
                {
                    wellToolTip.Hide(this);
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(ex.StackTrace);
            }
        }

        private void PlateSetupControl_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Every drag over the control is offered as a copy, so the cursor allows dropping
            // anywhere. Drops that miss a cell are ignored in DragDrop.
            e.Effect = DragDropEffects.Copy;
        }
        
        private void PlateSetupControl_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Point pForm = new Point(e.X, e.Y);
            // Drag coordinates are in screen pixels and must become client coordinates before
            // hit-testing.
            pForm = PointToClient(pForm);
            ICell cell = GetHittedCell(pForm.X, pForm.Y);

            if (cell != null)
            {
                string fileName = "";
                string[] fmts = e.Data.GetFormats();
                foreach (string fmt in fmts)
                {
					if (fmt == DataFormats.StringFormat)
                    {
                        // A string drop (a file dragged from the shortcut browser) is read as a
                        // single string; a file drop as an array of names, the first one used.
                        fileName = (string)e.Data.GetData(typeof(String));
                        break;
                    }
					else if (fmt == DataFormats.FileDrop)
                    {
                        // The second argument asks for conversion to the file-drop format if
                        // needed; an empty list leaves the name empty.
                        String[] data = (string[])e.Data.GetData(DataFormats.FileDrop, true);
                        if (data != null && data.Length > 0)
                        {
                            fileName = data[0];
                        }
                        break;
                    }
                }

                List<ICell> cells = new List<ICell>();
                // A drop onto a selected cell loads into the whole selection; a drop onto any
                // other cell loads into that cell alone.
                if (cell.Selected)
                {
                    cells.AddRange(_cellSelection.GetSelectedCells());
                }
                else
                {
                    cells.Add(cell);
                }

                if (_loadEntryFromFile != null)
                {
                    _loadEntryFromFile(cells, fileName);
                }

                // With no active cell, listeners are told about the first target so they can show
                // it. The cells check is always true, since the list was just created.
                if (_activeCell == null && cells != null && _selectedCellChanged != null)
                {
                    _selectedCellChanged(cells[0].CellNumber);
                }
            }
        }

        public void CopyToClipboard()
        {
            //copy to memory stream..
            Graphics g = this.CreateGraphics();
            // A metafile must be recorded against a reference device context. The screen context
            // is used only to create it and is released before drawing.
            IntPtr hdc = g.GetHdc();

            MemoryStream ms = new MemoryStream();
            // EmfPlusDual records both EMF+ and plain EMF records, so applications that only read
            // classic EMF can still paste the picture.
            Metafile mf = new Metafile(ms, hdc, ClientRectangle, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
            g.ReleaseHdc(hdc);
            g.Dispose();

            //draw
            g = Graphics.FromImage(mf);
            // Draws the whole control, headers, visible cells and selection, into the metafile
            // using the normal drawing path.
            Draw(g, ClientRectangle);
            g.Dispose();

            ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, mf);
        }

        private void PlateSetupControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;

            try
            {
                // The first click selects the cell, so the edit below applies to the
                // double-clicked cell when it is enabled.
                HandleLeftMouseButtonDown(e.X, e.Y);

                ICell hittedCell = GetHittedCell(e.X, e.Y);
                if (hittedCell != null && _cellSelection.CurrentCell != null)
                {
                    EnterEditMode(_cellSelection.CurrentCell.GetText());
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private void PlateSetupControl_Leave(object sender, System.EventArgs e)
        {
            // The modifier flags are cleared because KeyUp for keys still held will not reach this
            // control after it loses focus.
            _shiftDown = false;
            _ctrlDown = false;
            wellToolTip.RemoveAll();
        }

        private void tbEnterTextField_TextChanged(object sender, EventArgs e)
        {
            HandleEnteredText();
        }

        private void HandleEnteredText()
        {
            // Each text change is written into the current cell at once and reported to listeners,
            // so views follow the typing live.
            _cellSelection.CurrentCell.SetText(_eBoxEnterText.Text);
            if (_cellContentChanged != null)
            {
                _cellContentChanged(_cellSelection.CurrentCell.CellNumber);
            }
        }

        /// <summary>
        /// Deletes contents in all selected wells
        /// </summary>
        /// <returns>A list of all cells that were deleted</returns>
        public List<ICell> Delete()
        {
            // Clears the selected cells without raising OnDeleteCells or redrawing; callers must
            // do either if needed.
            return _cellSelection.DeleteSelection();
        }

        private bool CurrentCellIsEditable()
        {
            // Editability is decided by the cell itself through EditEnabled.
            return _cellSelection.CurrentCell.EditEnabled;
        }
    }
}

/*
 * Draws and edits a grid of plate wells as a WinForms control. Cells sit in one row-major list
 * where index equals CellNumber. When a plate controller is set it holds the full plate size and
 * the start of a zoomed window, and the headers hold only the visible counts. Mouse and keyboard
 * input goes through the shared Selection, with shift and ctrl flags tracked here. Before the
 * current cell changes, listeners are asked through CheckIfApplyChangesEvent. Text editing,
 * clipboard, delete and drop work are handed to the owner through delegate events. Painting runs
 * Draw into an off-screen buffer, which OnPaint then copies to the screen.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Properties;


namespace Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl
{
    public partial class PlateSetupControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised before the current cell is left: on a click that changes cell, on a right click
        /// and on keyboard or Tab moves. Callers read ChangesMade and Result afterwards to decide
        /// whether to go on.
        /// </summary>
        public event ApplyChangesEventHandler CheckIfApplyChangesEvent;
        /// <summary>
        /// Integer arguments in these delegate types are cell numbers, which index _cells directly
        /// (row * Columns + column).
        /// </summary>
        public delegate void cellContentChangedDelegate(int cell);
        public delegate void clipboardCopyDelegate(int cell_number);
        public delegate void clipboardPasteDelegate(List<Cell> cells);
        public delegate void copyCellDelegate(Cell from, List<Cell> to);
        public delegate void deleteCellDelegate(List<Cell> selection);
        public delegate void loadEntryDelegate(int cell);
        public delegate void loadEntryFromFileDelegate(List<Cell> cells, string file_name);
        public delegate void selectedCellChangedDelegate(int cell_number);
        public delegate void viewPyroGramInAreaDelegate(int cell, int area);

        #region member variables
        /// <summary>
        /// Pixel gap between cells; its setter re-runs the header layout.
        /// </summary>
        private int _cell_spacing = 2;
        /// <summary>
        /// Header sizes and the right and bottom margins feed LayoutColumheader and
        /// LayoutRowheader, which split the client rectangle between the two headers.
        /// </summary>
        private int _row_header_width = 10;
        private int _column_header_height = 10;
        private int _right_marginal = 5;
        private int _bottom_marginal = 5;
        /// <summary>
        /// One cell per grid position in row-major order, so the cell at row r, column c is
        /// _cells[r * Columns + c]. CreateCells rebuilds it whenever the size or the cell prototype
        /// changes.
        /// </summary>
        private List<Cell> _cells = new List<Cell>();

        /// <summary>
        /// When true, hovering over the selection's drag rectangle arms drag-copy, which runs on
        /// release. When false, each release prunes disabled wells from the active selection and
        /// hides it.
        /// </summary>
        private bool _drag_selection_mode = true;
        /// <summary>
        /// When false, a left press ignores the modifier flags and mouse moves never extend the
        /// selection.
        /// </summary>
        private bool _multi_selection = true;

        /// <summary>
        /// Set by a left press on an enabled cell and cleared by HandleLeftMouseUp (mouse up or
        /// mouse leave). While it is set, mouse moves extend the active selection.
        /// </summary>
        private bool _mouse_button_down;
        /// <summary>
        /// Modifier flags are set in ProcessCmdKey and cleared on any KeyUp, on Leave and by plain
        /// arrow keys. They are passed to Selection whenever a keyboard move starts a new active
        /// selection.
        /// </summary>
        private bool _shift_down;
        private bool _ctrl_down;

        /// <summary>
        /// Cell currently flagged Highlighted because the pointer is over it.
        /// </summary>
        private Cell _highlighted_cell;
        /// <summary>
        /// Cell whose Active flag HandleActive last set; ActiveCell reports its number.
        /// </summary>
        private Cell _active_cell;

        private ColumnHeader _column_header;
        private RowHeader _row_header;
        private DBGraphics _double_buffer;

        /// <summary>
        /// Prototype whose Create(this, i) builds every cell. CreateCells throws when it is null,
        /// which is the case after Dispose.
        /// </summary>
        private Cell _cell_type = new BorderedCell();
        private ToolTip WellTooltip = new ToolTip();
        /// <summary>
        /// Well part the tooltip was last built for. ShowWellTooltip redoes the tooltip only when
        /// the hovered part differs from it.
        /// </summary>
        private Well.Part ActivePart = Well.Part.None;
        private PyroTextBox tbEnterTextField;
        /// <summary>
        /// Cell text saved on entering edit mode so AbortEditMode can put it back.
        /// </summary>
        private string _edit_original_text;

        private Selection _selection;
        /// <summary>
        /// Windows message codes for key down and system key down (Alt combinations and F10).
        /// ProcessCmdKey acts only on these two messages.
        /// </summary>
        private const int WM_KEYDOWN = 256;
        private const int WM_SYSKEYDOWN = 260;

        /// <summary>
        /// Backing fields for the public events. Each is null-checked before it is invoked, since
        /// no handler may be attached.
        /// </summary>
        private copyCellDelegate copyCell;
        private deleteCellDelegate deleteCell;
        private selectedCellChangedDelegate selectedCellChanged;
        private cellContentChangedDelegate cellContentChanged;
        private loadEntryDelegate loadEntry;
        private loadEntryFromFileDelegate loadEntryFromFile;
        private clipboardCopyDelegate clipBoardCopy;
        private clipboardPasteDelegate clipBoardPaste;

        /// <summary>
        /// When set, it owns the full plate size and the zoom origin. When null, the sizes come
        /// from the headers and no zoom offset applies. The MovePlate and ResetZoom methods use it
        /// directly, so they need SetController to have run first.
        /// </summary>
        private IPlateControllerInterface plateController;
        /// <summary>
        /// While true, HandleHighlight shows no well tooltips; EnterEditMode sets it and
        /// LeaveEditMode clears it.
        /// </summary>
        private bool BlockTooltip = false;
        #endregion

        #region zoom methods

        /// <summary>
        /// First plate column shown in the zoomed view, stored in the controller. Without a
        /// controller it reads 0 and writes are ignored. Setting it neither moves the column header
        /// nor repaints; the MovePlate methods also call HeaderMove for that.
        /// </summary>
        public int ZoomViewStartColumn
        {
            get
            {
                if (plateController != null)
                {
                    return plateController.ZoomPlateXPosition;
                }
                return 0;
            }
            set
            {
                if (plateController != null)
                {
                    plateController.ZoomPlateXPosition = value;
                }
            }
        }

        /// <summary>
        /// First plate row of the zoomed view, stored in the controller; it has the same
        /// no-controller and no-header-move behaviour as ZoomViewStartColumn.
        /// </summary>
        public int ZoomViewStartRow
        {
            get
            {
                if (plateController != null)
                {
                    return plateController.ZoomPlateYPosition;
                }
                return 0;
            }
            set
            {
                if (plateController != null)
                {
                    plateController.ZoomPlateYPosition = value;
                }
            }
        }
        #endregion

        #region public methods 
        /// <summary>
        /// Only stores the reference; nothing is laid out or rebuilt. From then on, Rows and
        /// Columns read the controller's values and hit-testing adds its zoom origin.
        /// </summary>
        public void SetController(IPlateControllerInterface controller)
        {
            plateController = controller;
        }

        #region events

        /// <summary>
        /// Explicit add and remove accessors route subscriptions to the private delegate fields,
        /// which the control invokes directly.
        /// </summary>
        public event copyCellDelegate OnCopyCell
        {
            add { copyCell += value; }
            remove { copyCell -= value; }
        }

        /// <summary>
        /// Raised by the Delete key, Ctrl+X and the cut menu item, with the list that
        /// Selection.DeleteSelection returned.
        /// </summary>
        public event deleteCellDelegate OnDeleteCells
        {
            add { deleteCell += value; }
            remove { deleteCell -= value; }
        }

        /// <summary>
        /// Raised with the new cell number after mouse and keyboard moves, and after a drop when no
        /// cell is active.
        /// </summary>
        public event selectedCellChangedDelegate OnSelectedCellChanged
        {
            add { selectedCellChanged += value; }
            remove { selectedCellChanged -= value; }
        }

        /// <summary>
        /// Raised on every text change while editing, and again when editing is committed or
        /// aborted.
        /// </summary>
        public event cellContentChangedDelegate OnCellContentChanged
        {
            add { cellContentChanged += value; }
            remove { cellContentChanged -= value; }
        }

        /// <summary>
        /// Raised from the load-entry menu item with the current cell's number.
        /// </summary>
        public event loadEntryDelegate OnLoadEntry
        {
            add { loadEntry += value; }
            remove { loadEntry -= value; }
        }

        /// <summary>
        /// Raised on a drop with the target cells and the dropped string or the first dropped file
        /// name.
        /// </summary>
        public event loadEntryFromFileDelegate OnLoadEntryFromFile
        {
            add { loadEntryFromFile += value; }
            remove { loadEntryFromFile -= value; }
        }

        /// <summary>
        /// Raised only when exactly one cell is selected and a current cell exists.
        /// </summary>
        public event clipboardCopyDelegate OnClipboardCopy
        {
            add { clipBoardCopy += value; }
            remove { clipBoardCopy -= value; }
        }

        /// <summary>
        /// Raised with all selected cells as paste targets; the listener does the actual paste.
        /// </summary>
        public event clipboardPasteDelegate OnClipboardPaste
        {
            add { clipBoardPaste += value; }
            remove { clipBoardPaste -= value; }
        }
        #endregion //events

        #region properties
        /// <summary>
        /// With a controller this reads the full plate row count, which can exceed the header's
        /// visible count when zoomed; without one, the header count is the row count. The setter
        /// sets both to the same value, replaces all cells with new ones and lays the headers out
        /// again.
        /// </summary>
        public int Rows
        {
            get
            {
                if (plateController != null)
                {
                    return plateController.PlateRows;
                }
                return _row_header.Count;
            }
            set
            {
                _row_header.Count = value;

                if (plateController != null)
                {
                    plateController.PlateRows = value;
                }

                CreateCells();

                LayoutControl(ClientRectangle);
            }
        }

        [Description("The number of columns in the plate setup controller")]
        public int Columns
        {
            get
            {
                if (plateController != null)
                {
                    return plateController.PlateColumns;
                }
                return _column_header.Count;
            }
            // Same flow as Rows: the header count and the controller's count become equal, then
            // the cells are rebuilt and the layout is redone.
            set
            {
                _column_header.Count = value;

                if (plateController != null)
                {
                    plateController.PlateColumns = value;
                }

                CreateCells();

                LayoutControl(ClientRectangle);
            }
        }

        /// <summary> The number of visible Rows in Zoomview </summary>
        public int ViewableRows
        {
            get
            {
                return _row_header.Count;
            }
            // Changes only the header's count, with no cell rebuild and no layout. Setting it
            // below Rows is how a zoom window is made: with Rows 8 and ViewableRows 4, four rows
            // are shown from ZoomViewStartRow.
            set
            {
                _row_header.Count = value;
            }
        }

        /// <summary> The number of visible Columns in Zoomview</summary>
        public int ViewableColumns
        {
            get
            {
                return _column_header.Count;
            }
            // Changes only the header's count; with Columns 12 and ViewableColumns 6, six columns
            // are shown starting at ZoomViewStartColumn.
            set
            {
                _column_header.Count = value;
            }
        }

        /// <summary>
        /// True when either visible count differs from the full plate size, for example 6 of 12
        /// columns. Without a controller, Rows and Columns read the header counts, so this is
        /// false.
        /// </summary>
        public bool ZoomActivated
        {
            get
            {
                if ((ViewableColumns == Columns) && (ViewableRows == Rows))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [Description("Defines the number of pixels between the cells")]
        public int CellSpacing
        {
            get
            {
                return _cell_spacing;
            }
            set
            {
                _cell_spacing = value;

                LayoutControl(ClientRectangle);
            }
        }

        [Description("Defines the height of the column headers (in pixels)")]
        public int ColumnHeaderHeight
        {
            get
            {
                return _column_header_height;
            }
            set
            {
                _column_header_height = value;

                LayoutControl(ClientRectangle);
            }
        }

        public int RowHeaderWidth
        {
            get
            {
                return _row_header_width;
            }
            set
            {
                _row_header_width = value;

                LayoutControl(ClientRectangle);
            }
        }

        /// <summary>
        /// Passed straight to Selection, which uses it when drawing.
        /// </summary>
        public int SelectionWidth
        {
            get
            {
                return _selection.SelectionWidth;
            }
            set
            {
                _selection.SelectionWidth = value;
            }
        }

        /// <summary>
        /// Returns the live list itself. CreateCells clears and refills this same list object.
        /// </summary>
        public List<Cell> Cells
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
                return _drag_selection_mode;
            }
            set
            {
                _drag_selection_mode = value;
            }
        }

        public bool MultiSelection
        {
            get
            {
                return _multi_selection;
            }
            set
            {
                _multi_selection = value;
            }
        }


        /// <summary>
        /// Reports _selection.SelectedCell, not _selection.CurrentCell, and returns -1 when nothing
        /// is selected.
        /// </summary>
        public int CurrentCell
        {
            get
            {
                Cell current = _selection.SelectedCell;

                if (current != null)
                {
                    return current.CellNumber;
                }

                return -1;
            }
        }

        /// <summary>
        /// Returns -1 when no cell is active.
        /// </summary>
        public int ActiveCell
        {
            get
            {
                if (_active_cell != null)
                {
                    return _active_cell.CellNumber;
                }

                return -1;
            }
        }

        #endregion //properties

        #region class methods

        /// <summary>
        /// idx must lie in 0..Cells.Count-1, because GetCell(int) indexes the list directly.
        /// </summary>
        public void EnableCell(int idx, bool flag)
        {
            Cell cell = GetCell(idx);

            if (cell != null)
            {
                cell.Enabled = flag;
            }
        }

        /// <summary>
        /// These four pass through to the header geometry; the column and row arguments are header
        /// indexes.
        /// </summary>
        public int GetColumnStart(int column)
        {
            return _column_header.GetCellStart(column);
        }

        public int GetColumnSize(int column)
        {
            return _column_header.GetCellSize(column);
        }

        public int GetRowStart(int row)
        {
            return _row_header.GetCellStart(row);
        }

        public int GetRowSize(int row)
        {
            return _row_header.GetCellSize(row);
        }

        /// <summary>
        /// The clipboard-copy event fires only for a single-cell selection, through
        /// CopyCellToClipboard. Unlike DeleteSelection, this neither raises OnDeleteCells nor
        /// repaints; it returns Selection's result.
        /// </summary>
        public List<Cell> Cut()
        {
            List<Cell> selectedcells = _selection.GetSelectedCells();

            if (selectedcells.Count == 1)
            {
                CopyCellToClipboard();
            }

            return (_selection.DeleteSelection());
        }

        /// <summary>
        /// No range check is made here, unlike GetCell(row, col); the List indexer throws for an
        /// index outside 0..Count-1.
        /// </summary>
        public Cell GetCell(int i)
        {
            return _cells[i];
        }
        #endregion

        #region public functions

        /// <summary>
        /// Replaces the prototype and rebuilds every cell from it; there is no relayout or repaint
        /// here.
        /// </summary>
        public void SetCellType(Cell c)
        {
            _cell_type = c;

            CreateCells();
        }

        public List<Cell> GetSelectedCells()
        {
            List<Cell> selectedcells = _selection.GetSelectedCells();

            return (selectedcells);
        }

        /// <summary>
        /// Returns Selection's ActiveSelection list, which is kept apart from the list that
        /// GetSelectedCells returns.
        /// </summary>
        public List<Cell> GetActiveCells()
        {
            List<Cell> selectedcells = _selection.ActiveSelection;

            return (selectedcells);
        }

        /// <summary>
        /// Any number outside 0..Count-1, including -1, clears the active cell; HandleActive
        /// repaints either way.
        /// </summary>
        public void SetActiveCell(int cellNr)
        {
            if ((cellNr >= 0) && (cellNr < _cells.Count))
            {
                HandleActive(_cells[cellNr]);
            }
            else
            {
                HandleActive(null);
            }
        }
        
        /// <summary>
        /// Starts a selection at the cell with no modifiers and hides the drawing of the active
        /// selection. The int overload leaves ShowActiveSelection unchanged. Neither overload
        /// repaints or raises OnSelectedCellChanged.
        /// </summary>
        public void SelectCell(Cell cell)
        {
            _selection.StartNewActiveSelection(cell, false, false);
            _selection.ShowActiveSelection = false;
        }

        public void SelectCell(int cell_number)
        {
            _selection.StartNewActiveSelection(GetCell(cell_number), false, false);
        }


        /// <summary>
        /// Mirrors another control's selection onto this one by cell number, so both must have the
        /// same number of cells. Each source CellNumber indexes this control's _cells.
        /// </summary>
        public void CopySelection(PlateSetupControl from)
        {
            // Clears this control's selection before the source's cells are added.
            _selection.RemoveSelection(null, false, false);

            List<Cell> fromselections = from._selection.ActiveSelection;
            List<Cell> toselections = _selection.ActiveSelection;

            // Each cell in the source's active selection is marked Selected here, whatever its
            // flag is in the source.
            foreach (Cell cell in fromselections)
            {
                toselections.Add(_cells[cell.CellNumber]);
                _cells[cell.CellNumber].Selected = true;
            }

            _selection.ActiveSelection = toselections;

            fromselections = from._selection.CellSelection;
            toselections = _selection.CellSelection;

            // Cell-selection entries copy each source cell's Selected flag as it is. This runs
            // after the active pass, so a cell in both lists ends with the source's flag.
            foreach (Cell cell in fromselections)
            {
                toselections.Add(_cells[cell.CellNumber]);
                _cells[cell.CellNumber].Selected = cell.Selected;
            }

            _selection.CellSelection = toselections;

            _selection.ShowActiveSelection = from._selection.ShowActiveSelection;

            //selectedcell & currentcell must also be updated
            if (from._selection.SelectedCell != null)
            {
                // The current cell falls back to the selected cell when the source has none.
                _selection.SelectedCell = _cells[from._selection.SelectedCell.CellNumber];

                if (from._selection.CurrentCell != null)
                {
                    _selection.CurrentCell = _cells[from._selection.CurrentCell.CellNumber];
                }
                else
                {
                    _selection.CurrentCell = _selection.SelectedCell;
                }
            }
            // The active cell is copied only when the source has one; otherwise this control's
            // active cell stays as it was.
            if (from.ActiveCell != -1)
            {
                SetActiveCell(from.ActiveCell);
            }

        }
        #endregion
        #endregion

        #region public old methods
        /// <summary> Creates a new PlateSetupControl </summary>
        public PlateSetupControl()
        {
            // InitializeComponent creates tbEnterTextField, so it must run first. The headers are
            // built before CreateCells because it multiplies their counts.
            InitializeComponent();

            _selection = new Selection(this);

            _column_header = new ColumnHeader(this);
            _row_header = new RowHeader(this);

            // Sized to the client area at construction; PlateSetupControl_SizeChanged replaces it
            // whenever the size changes.
            _double_buffer = new DBGraphics(ClientRectangle.Width, ClientRectangle.Height);

            // No cells are built at design time, and Draw skips cell drawing then as well.
            if (!DesignMode)
            {
                CreateCells();
            }

            // Initial layout, so the headers have rectangles before the first paint.
            LayoutControl(ClientRectangle);
        }

        /// <summary>
        /// Managed teardown runs only when disposing with a designer container present. The cells
        /// are dropped, and the headers and buffer are disposed and their references released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                _cells.Clear();

                _column_header.Dispose();
                _column_header = null;

                _row_header.Dispose();
                _row_header = null;

                if (_double_buffer != null)
                {
                    _double_buffer.Dispose();
                    _double_buffer = null;
                }

                _selection = null;
                _cell_type = null;
                _highlighted_cell = null;

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws the plate setup control at the given Graphics
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rect">The rect where the control will be drawn</param>
        public void Draw(Graphics g, Rectangle rect)
        {
            // A rect with zero width or height draws nothing. Each call lays the headers out to
            // rect, so drawing to another target, such as the clipboard metafile, uses that
            // target's geometry.
            if ((rect.Width > 0) && (rect.Height > 0))
            {
                LayoutControl(rect);
                g.FillRectangle(new SolidBrush(this.BackColor), rect);

                // Headers draw first and the selection last, so the selection outline sits on top
                // of the cells.
                _column_header.Draw(g);
                _row_header.Draw(g);

                if (!DesignMode)
                {
                    foreach (Cell cell in _cells)
                    {
                        if (plateController != null)
                        {
                            // A cell is drawn only when its row (CellNumber / Columns) and column
                            // (CellNumber % Columns) fall inside the zoom window. With Columns 12,
                            // origin x 6 and 6 viewable columns, cell 17 (row 1, column 5) is
                            // skipped and cell 18 (column 6) is drawn.
                            if ((cell.CellNumber / Columns < (ViewableRows + plateController.ZoomPlateYPosition))
                                && ((cell.CellNumber / Columns) >= plateController.ZoomPlateYPosition)
                                && (cell.CellNumber % Columns < (ViewableColumns + plateController.ZoomPlateXPosition))
                                && ((cell.CellNumber % Columns) >= plateController.ZoomPlateXPosition))
                            {
                                cell.Draw(g);
                            }
                        }
                        else
                        {
                            cell.Draw(g);
                        }
                    }
                }

                _selection.Draw(g);
            }
        }

        #endregion

        #region control overrides

        /// <summary>
        /// Draws everything into the off-screen buffer, then copies the finished image to the
        /// screen in one step. Exceptions are shown in a message box instead of being thrown.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                Graphics control_graph = e.Graphics;
                //first draw all stuff into doublebuffer
                Draw(_double_buffer.g, ClientRectangle);

                //then draw doublebuffer to screen
                _double_buffer.Render(control_graph);
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        #endregion

        #region Event handler

        #region Zoom methods: Adjust Zoom, Move Left Right Up Down
        /// <summary>
        /// Set Zoom=Default
        /// </summary>
        public void ResetZoom()
        {
            // Moves the zoom origin to the top-left and shifts both headers to match; the caller
            // must repaint.
            plateController.ZoomPlateXPosition = 0;
            plateController.ZoomPlateYPosition = 0;

            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);
        }

        public void MovePlateRight()
        {
            // Stops when the window's right edge is on the last column. With Columns 12 and
            // ViewableColumns 6, X 6 gives 12 > 11 and no move, while X 5 gives 11 and moves to 6.
            if ((plateController.ZoomPlateXPosition + ViewableColumns) > (Columns - 1))
            {
                return;
            }
            plateController.ZoomPlateXPosition = plateController.ZoomPlateXPosition + 1;
            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
        }

        public void MovePlateLeft()
        {
            // Stops at column 0; otherwise it moves one column left and shifts the column header.
            if (plateController.ZoomPlateXPosition <= 0)
            {
                return;
            }
            plateController.ZoomPlateXPosition = plateController.ZoomPlateXPosition - 1;
            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
        }

        public void MovePlateDown()
        {
            // Stops when the window's bottom is on the last row. With Rows 8 and ViewableRows 4, Y
            // 4 gives 8 > 7 and no move.
            if ((plateController.ZoomPlateYPosition + ViewableRows) > (Rows - 1))
            {
                return;
            }
            plateController.ZoomPlateYPosition = plateController.ZoomPlateYPosition + 1;
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);
        }

        public void MovePlateUp()
        {
            // Stops at row 0; otherwise it moves one row up and shifts the row header.
            if (plateController.ZoomPlateYPosition <= 0)
            {
                return;
            }
            plateController.ZoomPlateYPosition = plateController.ZoomPlateYPosition - 1;
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);
        }

        public void MovePlateAnywhere(int row, int column)
        {
            // A column past the first window width becomes the rightmost visible one: column 9
            // with 6 viewable gives X = 9 + 1 - 6 = 4. A column left of the origin becomes the
            // origin.
            if (column > ViewableColumns - 1)
            {
                plateController.ZoomPlateXPosition = column + 1 - ViewableColumns;
            }
            else if (column < plateController.ZoomPlateXPosition)
            {
                plateController.ZoomPlateXPosition = column;
            }

            // Rows are only scrolled when they lie past the first ViewableRows rows; then the row
            // becomes the bottom visible row.
            if (row > ViewableRows - 1)
            {
                plateController.ZoomPlateYPosition = row + 1 - ViewableRows;
            }
            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);
        }

        public void MovePlateTopRight()
        {
            // Aligns the window to the right edge, for example 12 - 6 = origin 6, and to the top.
            plateController.ZoomPlateXPosition = Columns - ViewableColumns;
            plateController.ZoomPlateYPosition = 0;

            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);
        }

        public void MovePlateBottomRight()
        {
            // Aligns the window to the right edge and to the bottom, for example Rows 8 and 4
            // viewable give origin row 4.
            plateController.ZoomPlateXPosition = Columns - ViewableColumns;
            plateController.ZoomPlateYPosition = Rows - ViewableRows;

            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);
        }

        public void MovePlateBottomLeft()
        {
            // Aligns the window to the left edge and to the bottom.
            plateController.ZoomPlateXPosition = 0;
            plateController.ZoomPlateYPosition = Rows - ViewableRows;

            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);
        }

        public void MovePlateTopLeft()
        {
            // Same end state as ResetZoom; the header moves repeat what ResetZoom already did.
            ResetZoom();

            _column_header.HeaderMove(plateController.ZoomPlateXPosition);
            _row_header.HeaderMove(plateController.ZoomPlateYPosition);

        }
        #endregion

        #region mouse event handler
        private void PlateSetupControl_SizeChanged(object sender, EventArgs e) {
            try {
                // A new buffer matches the new client size before the synchronous repaint.
                _double_buffer = new DBGraphics(ClientRectangle.Width, ClientRectangle.Height);

                Refresh();
            } catch (Exception ex) {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        /// <summary> Handels the mouse down event </summary>
        private void PlateSetupControl_MouseDown(object sender, MouseEventArgs e) {
            // Asks listeners whether pending well changes may be dropped, before the click is
            // acted on. A Cancel result ignores the click. When changes were reported, OnMouseUp
            // is raised straight after, which runs HandleLeftMouseUp for a left click.
            ApplyChangesEventArg result = ChangesMadeToWell(e);
            if (result.Result != DialogResult.Cancel) {
                if (e.Button == MouseButtons.Left) {
                    HandleLeftMouseButtonDown(e.X, e.Y);
                    if (result.ChangesMade) {
                        this.OnMouseUp(e);
                    }
                } else {
                    if (e.Button == MouseButtons.Right) {
                        HandleRightMouseButtonDown(e.X, e.Y);
                    }
                    if (result.ChangesMade) {
                        this.OnMouseUp(e);
                    }
                }
            }
        }

        /// <summary>
        /// Raises CheckIfApplyChangesEvent only when a cell is hit and a current cell exists, and
        /// then only for a right click or for a left click on a different cell. WellNr is the cell
        /// about to be left. Otherwise ChangesMade stays false.
        /// </summary>
        private ApplyChangesEventArg ChangesMadeToWell(MouseEventArgs e)
        {
            Cell clickedCell = GetHittedCell(e.X, e.Y);
            ApplyChangesEventArg arg = new ApplyChangesEventArg();
            arg.ChangesMade = false;
            arg.Owner = this;
            if (clickedCell != null)
            {
                if (_selection.CurrentCell != null)
                {
                    if (((e.Button == MouseButtons.Right)) || ((clickedCell.CellNumber != _selection.CurrentCell.CellNumber) && (e.Button == MouseButtons.Left)))
                    {
                        ApplyChangesEventHandler handler = CheckIfApplyChangesEvent;
                        arg.WellNr = _selection.CurrentCell.CellNumber;
                        if (handler != null)
                        {
                            handler(this, arg);
                        }
                    }
                }
            }

            return arg;
        }

        /// <summary> Handels the mouse up event </summary>
        private void PlateSetupControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    HandleLeftMouseUp();
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// In drag mode, Selection.DragCopy returns the target cells, and OnCopyCell gets the
        /// selected cell as the source with those targets.
        /// </summary>
        private void HandleLeftMouseUp()
        {
            _mouse_button_down = false;

            if (_drag_selection_mode && _selection.DragMode)
            {
                List<Cell> fromselection = _selection.DragCopy(_shift_down, _ctrl_down);

                if (copyCell != null)
                {
                    copyCell.Invoke(_selection.SelectedCell, fromselection);
                }
            }
            // With drag selection off, every release removes disabled wells from the active
            // selection and hides it.
            if (DragSelectionMode == false)
            {
                _selection.RemoveDisabledWellsFromActiveSelection();
                _selection.ShowActiveSelection = false;
            }
        }

        /// <summary> Handels the mouse move event </summary>
        private void PlateSetupControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Mouse moves go to HandleMouseMove; errors are shown in a message box.
                HandleMouseMove(e.X, e.Y);
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private void PlateSetupControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Needs a current cell, and does nothing while _ctrl_down is set.
            if (_selection.CurrentCell != null)
            {
                if (!_ctrl_down)
                {
                    char aChar = e.KeyChar;
                    string enteredText = "";
                    // Enter and Escape do not start editing. Backspace (8), ';' and ',' start
                    // editing with an empty text box instead of inserting the character. ';' and
                    // ',' are also blocked by the text box's input filter.
                    if (e.KeyChar == '\r' || e.KeyChar == 27) {
                        return;
                    }
                    if ((e.KeyChar != '\r' && e.KeyChar != 8 && e.KeyChar != ';' && e.KeyChar != ',' && e.KeyChar != 27)) {
                        enteredText = aChar.ToString();
                    } 
                    // Typing 'A' opens the editor holding "A" with the caret after it; Backspace,
                    // ';' or ',' open it empty.
                    EnterEditMode(enteredText);
                }
            }
        }

        private void tbEnterTextField_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab commits the edit and moves right. Escape restores the original text. Enter
            // commits and moves down, or up with Shift. Each case then returns focus to the plate.
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    LeaveEditMode();
                    HandleRightKey();
                    Focus();
                    break;
                case Keys.Escape:
                    AbortEditMode();
                    Focus();
                    break;
                case Keys.Enter:
                    LeaveEditMode();
                    if (e.Shift )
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
        /// Tab moves right and Shift+Tab moves left, with an open edit committed first. Returning
        /// true marks the key as handled in both branches, so Tab never moves focus to another
        /// control.
        /// </summary>
        protected override bool ProcessTabKey(bool forward)
        {

            if (this.ActiveControl == tbEnterTextField && tbEnterTextField.Visible)
            {
                //if tabing in editmode, writefiled will be closed
                LeaveEditMode();

                if (forward)
                {
                    HandleRightKey();
                }
                else
                {
                    HandleLeftKey();
                }
                Focus();
                return true;
            }
            else
            {
                if (forward)
                {
                    HandleRightKey();
                }
                else
                {
                    HandleLeftKey();
                }
                Focus();
                return true;
            }
        }

        /// <summary>
        /// Softkey maybe deactivated SHIFT or CTRL
        /// </summary>
        private void PlateSetupControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release clears both flags, not only Shift or Ctrl.
            try
            {
                _shift_down = false;
                _ctrl_down = false;
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private void PlateSetupControl_MouseEnter(object sender, EventArgs e)
        {
        }

        private void cutItem_Click(object sender, EventArgs e)
        {
            // The cut menu item only deletes; unlike Ctrl+X, it does not raise the clipboard-copy
            // event first.
            DeleteSelection();
        }

        private void copyItem_Click(object sender, EventArgs e)
        {
            CopyCellToClipboard();
        }

        private void pasteItem_Click(object sender, EventArgs e)
        {
            PasteFromClipboardToCells();
        }

        /// <summary>
        /// Builds header row count × header column count new cells numbered 0..n-1, using the
        /// counts at the time of the call; 8 × 12 headers give cells 0..95. The previous cells are
        /// discarded.
        /// </summary>
        private void CreateCells()
        {
            if (_cell_type == null)
            {
                throw new PyroSmartException(ExceptionMessages.PlateControllerNotInitialized);
            }

            _cells.Clear();
            for (int i = 0; i < (_row_header.Count * _column_header.Count); i++)
            {
                _cells.Add(_cell_type.Create(this, i));
            }
        }

        private void LayoutControl(Rectangle rect)
        {
            // With a 400 × 300 rect and the default sizes, the column header becomes (10, 0, 385,
            // 10) and the row header becomes (0, 10, 10, 285).
            LayoutColumheader(rect);
            LayoutRowheader(rect);
        }

        private void LayoutColumheader(Rectangle rect)
        {
            _column_header.ClientRect = new Rectangle(rect.Left + _row_header_width,
            rect.Top,
            rect.Width - _right_marginal - _row_header_width,
            _column_header_height);
        }

        private void LayoutRowheader(Rectangle rect)
        {
            _row_header.ClientRect = new Rectangle(rect.Left,
            rect.Top + _column_header_height,
            _row_header_width,
            rect.Height - _bottom_marginal - _column_header_height);
        }

        /// <summary>
        /// This method is called from PlateSetupControl if the mouse is moved,
        /// and inside the bounds of this control. While the mouse button is down the
        /// active selection is extended. Otherwise it checks if the mouse
        /// is inside a Drag-Rectangle (Rectangle with some difference to a selected wells client rectangle)
        /// and sets the DragMode of _selection accordingly. If the mouse is inside a DragRect,
        /// set the Cursor to hand, else set it to default.
        /// </summary>
        /// <param name="x">Int: X-Coordinate</param>
        /// <param name="y">Int: Y-Coordinate</param>
        private void HandleMouseMove(int x, int y)
        {
            // The cell may be null when the pointer is outside the grid.
            Cell cell = GetHittedCell(x, y);

            if (cell == null && _selection.SelectedCell == null)
            {
                // do nothing so we dont get a click on the lower right corner active
                return;
            }

            // While the button is held with multi-selection on, the active selection is extended
            // to the hovered cell, and hover handling is skipped.
            if (_mouse_button_down && _multi_selection)
            {
                _selection.ChangeActiveSelection(cell);
                Invalidate();
                return;
            }

            // A hand cursor and DragMode = true mean the next left release will drag-copy;
            // HandleLeftMouseUp reads DragMode.
            if (_drag_selection_mode && _selection.DragRectHit(x, y))
            {
                Cursor = Cursors.Hand;
                _selection.DragMode = true;
            }
            else
            {
                Cursor = Cursors.Default;
                _selection.DragMode = false;
            }

            HandleHighlight(x, y);
        }

        /// <summary>
        /// Moves the highlight to the cell under the pointer and updates the well tooltip, then
        /// repaints synchronously on each mouse move.
        /// </summary>
        private void HandleHighlight(int x, int y)
        {
            Cell cell = GetHittedCell(x, y);

            // Leaving a cell clears its Highlighted flag; the new cell is flagged below.
            if (!ReferenceEquals(cell, _highlighted_cell))
            {
                ClearHighlight();
            }
            Well well = cell as Well;
            if (well != null && !BlockTooltip)
            {
                ShowWellTooltip(well, x, y);
            }
            if ((cell != null)
                && (!ReferenceEquals(cell, _highlighted_cell)))
            {
                // ActivePart is reset after the tooltip call, so the next move over this cell
                // rebuilds the tooltip even on the same part.
                ActivePart = Well.Part.None;
                _highlighted_cell = cell;
                _highlighted_cell.Highlighted = true;
            }

            Refresh();
        }

        private void ShowWellTooltip(Well well, int xPos, int yPos)
        {
            // Acts only when the pointer reaches a different part. Hints for empty sample, note or
            // entry fields show only when AllowDrop is set, offset 13, 20 pixels from the pointer.
            // The icon part shows the well's own tooltip at an offset of 10, 10.
            Well.Part partAtPosition = well.GetMouseOverPart(xPos, yPos);
            if (ActivePart != partAtPosition)
            {
                ActivePart = partAtPosition;
                WellTooltip.RemoveAll();
                switch (ActivePart)
                {
                    case Well.Part.Sample:
                        if (string.IsNullOrEmpty(well.Sample) && AllowDrop)
                        {
                            xPos += 13;
                            yPos += 20;
                            WellTooltip.Show(LocalizedUserMessages.EnterRunSetupSampleIDString, this, xPos, yPos);
                        }
                        break;
                    case Well.Part.Note:
                        if (string.IsNullOrEmpty(well.Note) && AllowDrop)
                        {
                            xPos += 13;
                            yPos += 20;
                            WellTooltip.Show(LocalizedUserMessages.EnterRunSetupNoteIDString, this, xPos, yPos);
                        }
                        break;
                    case Well.Part.Entry:
                        if (string.IsNullOrEmpty(well.Entry) && AllowDrop)
                        {
                            xPos += 13;
                            yPos += 20;
                            WellTooltip.Show("Assay name", this, xPos, yPos);
                        }
                        break;
                    case Well.Part.Icon:
                        WellTooltip.Show(well.GetToolTip(xPos, yPos), this, xPos + 10, yPos + 10);
                        break;
                }
            }
        }

        private void ClearHighlight()
        {
            if (_highlighted_cell != null)
            {
                _highlighted_cell.Highlighted = false;
            }
        }

        /// <summary>
        /// Clears the old active cell's flag and flags the new one; null leaves no cell active. It
        /// repaints even when the cell did not change.
        /// </summary>
        private void HandleActive(Cell cell)
        {
            if (!ReferenceEquals(cell, _active_cell))
            {
                ClearActive();

                _active_cell = cell;

                if (cell != null)
                {
                    _active_cell.Active = true;
                }
            }

            Refresh();
        }

        private void ClearActive()
        {
            if (_active_cell != null)
            {
                _active_cell.Active = false;
            }
        }

        /// <summary>
        /// This method gets called from MouseMove handler, tests and returns if
        /// a Cell is hitted trough a mouse click at location [x,y].
        /// </summary>
        /// <param name="x">Int: X-Coordinate</param>
        /// <param name="y">Int: Y-Coordinate</param>
        /// 

        public Cell GetHittedCell(int x, int y)
        {
            // The headers map the pixel to a visible column and row. With a controller the zoom
            // origin is added, then the row-major index is taken. Visible column 2, row 1, origin
            // (6, 0) and 12 columns give cell 1 * 12 + 8 = 20.
            int col = _column_header.PointToIndex(x);
            int row = _row_header.PointToIndex(y);

            //when zoomed, adjust col/row indexes with zoom startposition
            if (col >= 0 && col <= Columns && row >= 0 && row <= Rows)
            {
                if (plateController != null)
                {
                    col = col + plateController.ZoomPlateXPosition;
                    row = row + plateController.ZoomPlateYPosition;
                }

                return (_cells[row * Columns + col]);
            }
            else // it is not inside the well area
            {
                return null;
            }
        }

        public Cell GetCell(int row, int col)
        {
            Cell cell = null;
            // Returns null for a position outside the list. A column past the row width runs on
            // into the next row: row 0, column 13 with 12 columns gives cell 13.
            int pos = row * Columns + col;

            if ((pos >= 0) && (pos < _cells.Count))
            {
                cell = _cells[pos];
            }

            return cell;
        }

        /// <summary>
        /// Handle a Key Press which will decrement the current selection index position. Which is the same
        /// as pressing the shift-Tab keys on the standard Windows keyboard to move to the previous control.
        /// </summary>
        private void HandleLeftKey()
        {
            // The move is checked first, so listeners are only asked about changes for a move that
            // can happen. When changes are reported, only Yes or No go ahead; any other result
            // keeps the current cell.
            if (CanMoveLeft() == false)
            {
                return;
            }
            ApplyChangesEventArg checker = CheckForChangesInWell();
            if (checker.ChangesMade)
            {
                if (checker.Result == DialogResult.Yes || checker.Result == DialogResult.No )
                {
                    MoveLeft();
                }
            }
            else
            {
                MoveLeft();
            }
        }

        /// <summary>
        /// Scans backwards in cell-number order, so left from a row's first column reaches the
        /// previous row's last column. Returns true if any earlier cell is enabled.
        /// </summary>
        private bool CanMoveLeft()
        {
            if ((_selection.SelectedCell == null) || (_selection.CurrentCell == null))
            {
                return false;
            }

            int currentindex = _selection.CurrentCell.CellNumber;
            while (currentindex > 0)
            {
                currentindex--;

                Cell test_cell = _cells[currentindex];
                if ((test_cell != null) && (test_cell.Enabled))
                {
                    return true;
                }
            }

            return false;
        }

        private void MoveLeft()
        {
            if (_selection.CurrentCell == null)
            {
                return;
            }

            // Steps back past disabled cells. The loop has no lower-bound check, so it relies on
            // CanMoveLeft having found an enabled cell.
            int currentindex = _selection.CurrentCell.CellNumber - 1;
            Cell cell = _cells[currentindex];

            while (_cells[currentindex].Enabled == false)
            {
                currentindex--;
                cell = _cells[currentindex];

                // Each skipped cell can scroll the zoom window. Running back into the previous
                // row's far-right columns uses MovePlateAnywhere to bring that column into view.
                if (ZoomActivated == true)//if zoom activated, adjust plate position
                {
                    if (cell.Row < plateController.ZoomPlateYPosition)
                    {
                        MovePlateUp();
                    }

                    if (cell.Column < plateController.ZoomPlateXPosition)
                    {
                        MovePlateLeft();
                    }
                    else if (cell.Column >= plateController.ZoomPlateXPosition + ViewableColumns)
                    {
                        MovePlateAnywhere(cell.Row, cell.Column);
                    }
                }
            }

            if (ZoomActivated == true)//if zoom activated, adjust plate position
            {
                if (cell.Row < plateController.ZoomPlateYPosition)
                {
                    MovePlateUp();
                }

                if (cell.Column < plateController.ZoomPlateXPosition)
                {
                    MovePlateLeft();
                }
                else if (cell.Column >= plateController.ZoomPlateXPosition + ViewableColumns)
                {
                    MovePlateAnywhere(cell.Row, cell.Column);
                }
            }

            // Starts the selection with the tracked modifiers, then repaints.
            // HandleOnSelectedCellChanged makes the cell active and notifies listeners.
            _selection.StartNewActiveSelection(cell, _shift_down, _ctrl_down);

            Refresh();

            HandleOnSelectedCellChanged(cell);
        }

        /// <summary>
        /// Mirror of CanMoveLeft: scans forward to the last cell, so right from a row's last column
        /// reaches the next row's first column.
        /// </summary>
        private bool CanMoveRight()
        {
            if ((_selection.SelectedCell == null) || (_selection.CurrentCell == null))
            {
                return false;
            }

            int currentindex = _selection.CurrentCell.CellNumber;
            while (currentindex < _cells.Count - 1)
            {
                currentindex++;

                Cell test_cell = _cells[currentindex];
                if ((test_cell != null) && (test_cell.Enabled))
                {
                    return true;
                }
            }

            return false;
        }

        private void MoveRight()
        {
            if (_selection.CurrentCell == null)
            {
                return;
            }

            // Steps forward past disabled cells, relying on CanMoveRight having found an enabled
            // cell before the end of the list.
            int currentindex = _selection.CurrentCell.CellNumber + 1;
            Cell cell = _cells[currentindex];

            while (_cells[currentindex].Enabled == false)
            {
                currentindex++;
                cell = _cells[currentindex];

                if (ZoomActivated == true)//if zoom activated, adjust plate position
                {
                    // Past the window's right edge it scrolls one column. Inside or left of the
                    // window, for example after running on to column 0 of the next row,
                    // MovePlateAnywhere recomputes the origin.
                    if (cell.Column >= plateController.ZoomPlateXPosition + ViewableColumns)
                    {
                        MovePlateRight();
                    }
                    else if (cell.Column < plateController.ZoomPlateXPosition + ViewableColumns)
                    {
                        MovePlateAnywhere(cell.Row, cell.Column);
                    }
                }
            }

            if (ZoomActivated == true)//if zoom activated, adjust plate position
            {
                if (cell.Column >= plateController.ZoomPlateXPosition + ViewableColumns)
                {
                    MovePlateRight();
                }
                else if (cell.Column < plateController.ZoomPlateXPosition + ViewableColumns)
                {
                    MovePlateAnywhere(cell.Row, cell.Column);
                }
            }

            _selection.StartNewActiveSelection(cell, _shift_down, _ctrl_down);

            Refresh();

            HandleOnSelectedCellChanged(cell);
        }

        /// <summary>
        /// Same flow as HandleLeftKey: check the move, ask about changes, and move only on no
        /// changes or a Yes or No result.
        /// </summary>
        private void HandleRightKey()
        {
            if (CanMoveRight() == false)
            {
                return;
            }

            ApplyChangesEventArg checker = CheckForChangesInWell();
            if (checker.ChangesMade)
            {
                if (checker.Result == DialogResult.Yes || checker.Result == DialogResult.No)
                {
                    MoveRight();
                }
            }
            else
            {
                MoveRight();
            }
        }

        /// <summary>
        /// Unlike ChangesMadeToWell, this raises the event with no cell or button condition and
        /// leaves WellNr unset. ChangesMade stays false when no handler is attached.
        /// </summary>
        private ApplyChangesEventArg CheckForChangesInWell()
        {
            ApplyChangesEventArg result = new ApplyChangesEventArg();
            result.ChangesMade = false;
            result.Owner = this;
            ApplyChangesEventHandler temp = CheckIfApplyChangesEvent;

            if (temp != null)
            {
                temp(this, result);
            }
            return result;
        }


        private void HandleEscapeKey()
        {
            _selection.RemoveSelection(null, false, false);
            Refresh();
        }

        /// <summary>
        /// Same check-ask-move flow as HandleLeftKey, for one row up.
        /// </summary>
        private void HandleUpKey()
        {
            if (CanMoveUp() == false)
            {
                return;
            }
            ApplyChangesEventArg checker = CheckForChangesInWell();
            if (checker.ChangesMade)
            {
                if (checker.Result == DialogResult.Yes || checker.Result == DialogResult.No)
                {
                    MoveUp();
                }
            }
            else
            {
                MoveUp();
            }
        }
            
        /// <summary>
        /// Steps one row (Columns cells) at a time while a row above exists. With Columns 12, cell
        /// 26 checks 14, then 2.
        /// </summary>
        private bool CanMoveUp()
        {
            if ((_selection.SelectedCell == null) || (_selection.CurrentCell == null))
            {
                return false;
            }

            int currentindex = _selection.CurrentCell.CellNumber;
            while (currentindex >= Columns)
            {
                currentindex -= Columns;

                if (_cells[currentindex].Enabled)
                {
                    return true;
                }
            }

            return false;
        }

        private void MoveUp()
        {
            if (_selection.CurrentCell == null)
            {
                return;
            }

            // The column never changes going up, so only vertical scrolling is needed. The loop
            // relies on CanMoveUp having found an enabled cell above.
            int currentindex = _selection.CurrentCell.CellNumber - Columns;
            Cell cell = _cells[currentindex];

            while (_cells[currentindex].Enabled == false)
            {
                currentindex -= Columns;
                cell = _cells[currentindex];

                if ((ZoomActivated == true)  //if zoom activated, adjust plate position
                    && (cell.Row < plateController.ZoomPlateYPosition))
                {
                    MovePlateUp();
                }
            }

            if ((ZoomActivated == true)  //if zoom activated, adjust plate position
                && (cell.Row < plateController.ZoomPlateYPosition))
            {
                MovePlateUp();
            }

            _selection.StartNewActiveSelection(cell, _shift_down, _ctrl_down);

            Refresh();

            HandleOnSelectedCellChanged(cell);
        }

        /// <summary>
        /// Same check-ask-move flow as HandleLeftKey, for one row down.
        /// </summary>
        private void HandleDownKey()
        {
            if (CanMoveDown() == false)
            {
                return;
            }
            ApplyChangesEventArg checker = CheckForChangesInWell();
            if (checker.ChangesMade)
            {
                if (checker.Result == DialogResult.Yes || checker.Result == DialogResult.No)
                {
                    MoveDown();
                }
            }
            else
            {
                MoveDown();
            }
        }

        /// <summary>
        /// Row is index / Columns, and the loop runs while it is above the last row. With Rows 8
        /// and Columns 12, cell 80 (row 6) checks 92 and stops.
        /// </summary>
        private bool CanMoveDown()
        {
            if ((_selection.SelectedCell == null) || (_selection.CurrentCell == null))
            {
                return false;
            }

            int currentindex = _selection.CurrentCell.CellNumber;
            while ((currentindex / Columns) < (Rows - 1))
            {
                currentindex += Columns;

                if (_cells[currentindex].Enabled)
                {
                    return true;
                }
            }

            return false;
        }

        private void MoveDown()
        {
            if (_selection.CurrentCell == null)
            {
                return;
            }

            // Steps down a row at a time past disabled cells, scrolling the window down when a row
            // drops below its bottom edge.
            int currentindex = _selection.CurrentCell.CellNumber + Columns;
            Cell cell = _cells[currentindex];

            while (_cells[currentindex].Enabled == false)
            {
                currentindex += Columns;
                cell = _cells[currentindex];

                if ((ZoomActivated == true)  //if zoom activated, adjust plate position
                    && (cell.Row >= plateController.ZoomPlateYPosition + ViewableRows))
                {
                    MovePlateDown();
                }
            }

            if ((ZoomActivated == true) //if zoom activated, adjust plate position
                && (cell.Row >= plateController.ZoomPlateYPosition + ViewableRows))
            {
                MovePlateDown();
            }

            _selection.StartNewActiveSelection(cell, _shift_down, _ctrl_down);

            Refresh();

            HandleOnSelectedCellChanged(cell);
        }

        /// <summary>
        /// The active cell, with its repaint, is set before listeners are told, so ActiveCell
        /// already reports the new cell inside their handlers.
        /// </summary>
        private void HandleOnSelectedCellChanged(Cell cell)
        {
            HandleActive(cell);
            InvokeOnSelectedCellChanged(cell);
        }

        #region delegate invoker

        private void InvokeOnSelectedCellChanged(Cell cell)
        {
            if (cell != null && selectedCellChanged != null)
            {
                selectedCellChanged(cell.CellNumber);
            }
        }
        #endregion

        private bool CanEnterEditMode
        {
            get
            {
                // Reads _selection.CurrentCell without a null check; every caller checks it first.
                return (_selection.CurrentCell.EditEnabled);
            }
        }

        /// <summary>
        /// This method will show the Textbox at the correct position, size and with the given text.
        /// </summary>
        /// <param name="text">The text that has to be shown as string.</param>
        private void EnterEditMode(string text)
        {
            // Places the box over the cell's edit rectangle with the caret at the end.
            // HandleEnteredText then runs at once, so the cell takes the box's text right away
            // (empty after Backspace) and OnCellContentChanged fires.
            if (CanEnterEditMode == true)
            {
                WellTooltip.RemoveAll();
                BlockTooltip = true;
                //avoid selection is updated in "EnterEditMode" at spacebar keydown: 
                _shift_down = false;
                _ctrl_down = false;

                // Taken before any keystroke reaches the cell, so Escape can restore it.
                _edit_original_text = _selection.CurrentCell.GetText();
                Rectangle rect = _selection.CurrentCell.GetEditRect();

                tbEnterTextField.Location = new Point(rect.X, rect.Y);
                tbEnterTextField.Size = new Size(rect.Width, rect.Height);

                tbEnterTextField.Text = text;
                tbEnterTextField.SelectionStart = tbEnterTextField.Text.Length;

                tbEnterTextField.Visible = true;
                tbEnterTextField.Focus();

                HandleEnteredText();
            }
        }

        /// <summary>
        /// This method will hide the Textbox.
        /// </summary>
        private void LeaveEditMode()
        {
            // When the box is not open, this only clears BlockTooltip; the mouse handlers call it
            // without checking. When open, it writes the box text to the current cell and notifies
            // listeners.
            BlockTooltip = false;
            if (tbEnterTextField.Visible == true)
            {
                tbEnterTextField.Visible = false;

                _selection.CurrentCell.SetText(tbEnterTextField.Text);
                Focus(); //tbEnterField may still steel focus events otherwise :(

                if (cellContentChanged != null)
                {
                    cellContentChanged.Invoke(_selection.CurrentCell.CellNumber);
                }
            }
        }

        /// <summary>
        /// The Escape handler in tbEnterTextField_KeyDown returns focus afterwards.
        /// </summary>
        private void AbortEditMode()
        {
            if (tbEnterTextField.Visible == true)
            {
                // Hides the box and puts back the text the well held before editing, since
                // HandleEnteredText has already stored each keystroke in the well.
                tbEnterTextField.Visible = false;

                _selection.CurrentCell.SetText(_edit_original_text);

                if (cellContentChanged != null)
                {
                    cellContentChanged.Invoke(_selection.CurrentCell.CellNumber);
                }
            }
        }

        #region Delete, Copy, Paste stuff

        /// <summary>
        /// This function will delete all selected cells.
        /// </summary>
        private void DeleteSelection()
        {
            // Listeners get the list that Selection.DeleteSelection returned, and then the control
            // repaints.
            List<Cell> selectedcells = _selection.DeleteSelection();

            if (deleteCell != null)
            {
                deleteCell.Invoke(selectedcells);
            }

            Refresh();
        }
        #endregion

        #region mouse handling

        private void HandleLeftMouseButtonDown(int x, int y)
        {
            try
            {
                Cell cell = GetHittedCell(x, y);
                // Clicks on disabled cells or outside the grid are ignored. Otherwise any open
                // edit is committed, press tracking starts, and a selection starts at the pixel
                // position; modifiers apply only in multi-selection mode.
                if (cell != null && cell.Enabled)
                {
                    LeaveEditMode();
                    _mouse_button_down = true;

                    ClearHighlight();

                    if (_multi_selection)
                    {
                        _selection.StartNewActiveSelection(x, y, _shift_down, _ctrl_down);
                    }
                    else
                    {
                        _selection.StartNewActiveSelection(x, y, false, false);
                    }
                    // Read after StartNewActiveSelection so listeners get the cell Selection chose
                    // for this click.
                    Cell selectedcell = _selection.SelectedCell;
                    Refresh();
                    HandleOnSelectedCellChanged(selectedcell);
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        private void HandleRightMouseButtonDown(int x, int y)
        {
            LeaveEditMode();

            Cell cell = GetHittedCell(x, y);

            // The menu's Tag holds the control by default, and the clicked cell when a new
            // selection starts below.
            if (ContextMenuStrip != null)
            {
                ContextMenuStrip.Tag = this;
            }

            // A right click outside the grid clears the current cell and the active selection.
            if (cell == null)
            {
                _selection.CurrentCell = null;
                _selection.ClearActiveSelection();
                Invalidate();
                return;
            }

            if (cell.Enabled)
            {
                // A right click inside an existing multi-cell selection leaves it as it is;
                // otherwise a plain selection starts at the clicked cell.
                if ((cell.Selected == false) || (_selection.IsSingleSelection == true))
                {
                    if (ContextMenuStrip != null)
                    {
                        ContextMenuStrip.Tag = cell;
                    }

                    _selection.StartNewActiveSelection(x, y, false, false);

                    Cell selectedcell = _selection.SelectedCell;

                    HandleOnSelectedCellChanged(selectedcell);

                    Invalidate();
                }
            }
        }
        #endregion
        #region Delete, Copy, Paste stuff
        private void CopyCellToClipboard()
        {
            List<Cell> selectedcells = GetSelectedCells();

            // Only a single-cell selection is copied, and listeners get the current cell's number,
            // not the list.
            if (selectedcells.Count == 1)
            {
                if (clipBoardCopy != null)
                {
                     if (_selection.CurrentCell != null)
                    {
                        clipBoardCopy.Invoke(_selection.CurrentCell.CellNumber);
                       }
                }
            }
        }

        private void PasteFromClipboardToCells()
        {
            if (clipBoardPaste != null)
            {
                // Every selected cell is handed to the listener as a paste target.
                List<Cell> selectedcells = _selection.GetSelectedCells();

                clipBoardPaste.Invoke(selectedcells);
            }
        }
        #endregion

        /// <summary>
        /// No background erase happens here; Draw fills the back colour into the buffer before
        /// anything else.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// This method handels the function keys as well as the
        /// not printable Keys.
        /// </summary>
        /// <param name="msg">Windows Message</param>
        /// <param name="keyData">The key that was pressed</param>
        /// <returns>True if message was processed, otherwise forward the message
        /// to base class method.</returns>
        protected override bool ProcessCmdKey(ref Message msg,
            Keys keyData)
        {
            // Outside edit mode this handles navigation, F2, Delete and clipboard shortcuts before
            // normal key processing, returning true to consume them. Other keys go to the base
            // class.
            if ((tbEnterTextField.Visible == false)
                && ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN)))
            {
                switch (keyData)
                {
                    case Keys.Right:
                        // Plain arrows clear both flags, so the move starts a selection without
                        // modifiers.
                        _shift_down = false;
                        _ctrl_down = false;
                        HandleRightKey();
                        break;

                    case Keys.Left:
                        _shift_down = false;
                        _ctrl_down = false;
                        HandleLeftKey();
                        break;

                    case Keys.Down:
                        _shift_down = false;
                        _ctrl_down = false;
                        HandleDownKey();
                        break;

                    case Keys.Up:
                        _shift_down = false;
                        _ctrl_down = false;
                        HandleUpKey();
                        break;

                    case Keys.F2:
                        // _shift_down is set here, but EnterEditMode clears both flags again when
                        // the cell allows editing.
                        _shift_down = true;
                        _ctrl_down = false;
                        if (_selection.CurrentCell != null)
                        {
                            EnterEditMode(_selection.CurrentCell.GetText());
                        }
                        break;

                    // Keys.Shift alone, and ShiftKey combined with Shift (the Shift key itself
                    // pressed), only record the modifier.
                    case Keys.Shift:
                        _shift_down = true;
                        _ctrl_down = false;
                        break;

                    case Keys.ShiftKey | Keys.Shift:
                        _shift_down = true;
                        _ctrl_down = false;
                        break;

                    case Keys.Delete:
                        _shift_down = false;
                        _ctrl_down = false;
                        DeleteSelection();
                        break;

                    // LButton | MButton | Space has the value of Keys.Left, so this case is
                    // Shift+Left: move left with _shift_down set.
                    case Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift:
                        _shift_down = true;
                        _ctrl_down = false;
                        HandleLeftKey();
                        break;

                    // RButton | MButton | Space equals Keys.Up, so this case is Shift+Up.
                    case Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift:
                        _shift_down = true;
                        _ctrl_down = false;
                        HandleUpKey();
                        break;

                    // LButton | RButton | MButton | Space equals Keys.Right, so this case is
                    // Shift+Right.
                    case Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift:
                        _shift_down = true;
                        _ctrl_down = false;
                        HandleRightKey();
                        break;

                    // Back | Space equals Keys.Down, so this case is Shift+Down.
                    case Keys.Back | Keys.Space | Keys.Shift:
                        _shift_down = true;
                        _ctrl_down = false;
                        HandleDownKey();
                        break;

                    // LButton | ShiftKey equals Keys.ControlKey, so this is the Ctrl key itself
                    // being pressed.
                    case Keys.LButton | Keys.ShiftKey | Keys.Control:
                        _ctrl_down = true;
                        _shift_down = false;
                        break;

                    // Shift key pressed while Ctrl is held; both flags are recorded.
                    case Keys.ShiftKey | Keys.Shift | Keys.Control:
                        _ctrl_down = true;
                        _shift_down = true;
                        break;

                    // Ctrl key pressed while Shift is held; both flags are recorded.
                    case Keys.LButton | Keys.ShiftKey | Keys.Shift | Keys.Control:
                        _ctrl_down = true;
                        _shift_down = true;
                        break;

                    case Keys.C | Keys.Control:
                        // _ctrl_down stays set until a KeyUp or Leave clears it.
                        _ctrl_down = true;
                        CopyCellToClipboard();
                        break;

                    case Keys.V | Keys.Control:
                        _ctrl_down = true;
                        PasteFromClipboardToCells();
                        break;

                    case Keys.X | Keys.Control:
                        // Copy, then delete: the clipboard-copy event fires only for a single
                        // cell, but the delete covers any selection.
                        _ctrl_down = true;
                        CopyCellToClipboard();
                        DeleteSelection();
                        break;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }

                return true;
            }
            else if ((tbEnterTextField.Visible == true)
                && ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN)))
            {
                // While editing, Up and Down commit the edit and switch Well.ActivePart, a static
                // on Well and not this control's ActivePart field, to Sample or Note. Other keys
                // go on to the text box.
                Keys key = keyData;
                switch (key)
                {
                    case Keys.Down:
                        _shift_down = false;
                        _ctrl_down = false;
                        if (Well.ActivePart != Well.Part.Note)
                        {
                            LeaveEditMode();
                            Well.ActivePart = Well.Part.Note;
                        }
                        break;
                    case Keys.Up:
                        _shift_down = false;
                        _ctrl_down = false;
                        if (Well.ActivePart != Well.Part.Sample)
                        {
                            LeaveEditMode();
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

        private void menuItemLoadEntry_Click(object sender, EventArgs e)
        {
            // Uses _selection.CurrentCell without a null check, so it needs a current cell when a
            // listener is attached.
            if (loadEntry != null)
            {
                loadEntry.Invoke(_selection.CurrentCell.CellNumber);
            }

        }


        private void PlateSetupControl_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Runs the same release handling as a left mouse up, including a pending
                // drag-copy.
                HandleLeftMouseUp();
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(ex.StackTrace);
            }
        }
        #endregion

        #region drag&drop
        private void PlateSetupControl_DragOver(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a copy, without looking at its data.
            e.Effect = DragDropEffects.Copy;
        }

        private void PlateSetupControl_DragDrop(object sender, DragEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // Drop coordinates come in screen space, so they are mapped to client space before
            // hit-testing.
            point = PointToClient(point);

            Cell cell = GetHittedCell(point.X, point.Y);
            if (cell != null)
            {
                string payload = "";
                string[] formats = e.Data.GetFormats();
                // Takes the first format that is plain text or a file-name list; for files only
                // the first name is used.
                foreach (string format in formats)
                {
                    if (format == "System.String")
                    {
                        payload = (string)e.Data.GetData(typeof(string));
                        break;
                    }
                    else if (format == "FileName")
                    {
                        //Various applications such as FTP applications or My Computer 
                        //support dropping of files, allowing file transfer between drag/drop applications. 
                        //This file transfer capability actually represents another data format, 
                        //so you may need to handle additional formats within the DragEventArgs.Data object. 
                        //In addition, corresponding DataFormats can then be retrieved from this object. 
                        //For example, to discover whether files are being dragged within the e.Data object, 
                        //you can check whether the "FileName" clipboard format is one of the items in the collection 
                        //returned by the GetFormats method. 
                        //Typically, files are passed as an Array of file names. 
                        string[] fileArray = (string[])e.Data.GetData("FileName", true);
                        if (fileArray != null && fileArray.Length > 0)
                        {
                            payload = fileArray[0];
                        }
                        break;
                    }
                }

                //drag101,211 to drop in 102 only 1 instead of 2 assays in 102
                List<Cell> selectedCells = new List<Cell>();
                // A drop on a selected cell targets the whole selection; a drop on an unselected
                // cell targets only that cell.
                if (cell.Selected == true)
                {
                    selectedCells.AddRange(_selection.GetSelectedCells());
                }
                else
                {
                    selectedCells.Add(cell);
                }
                
                if (loadEntryFromFile != null)
                {
                    loadEntryFromFile.Invoke(selectedCells, payload);
                }

                // When no cell is active, listeners are told the first target was selected; the
                // active cell itself is not set here.
                if ((_active_cell == null) && (selectedCells != null) && (selectedCellChanged != null))
                {
                    selectedCellChanged.Invoke(selectedCells[0].CellNumber);
                }
            }
        }
        #endregion
        #region graphics copy to clipboard support

        public void CopyToClipboard()
        {
            //ASSUMPTION: This control will be never be a top level control 
            //otherwise, graphics.FromHwnd(this.Handle) must be used instead to return
            //the valid HDC!!

            Graphics MyGraph = CreateGraphics();
            // The screen DC only serves as the reference device for the new dual EMF+/EMF
            // metafile, and it is released right after.
            IntPtr metafileDC = MyGraph.GetHdc();

            //Create a new MemoryStream to hold the contents
            System.IO.MemoryStream MyStream = new System.IO.MemoryStream();

            //create a new metafile from the graphics device context
            Metafile MyMetaFile = new Metafile(MyStream, metafileDC,
            ClientRectangle, MetafileFrameUnit.Pixel,
            EmfType.EmfPlusDual);

            MyGraph.ReleaseHdc(metafileDC);
            MyGraph.Dispose();

            // Draw lays the headers out to the client rectangle and renders into the metafile
            // instead of the screen.
            MyGraph = Graphics.FromImage(MyMetaFile);

            //now use this new bitmap as the Source from which a new graphics object
            //can be derived which now has a HDC into the metafile

            Draw(MyGraph, ClientRectangle);
            MyGraph.Dispose();

            //put the Metafile into the Clibboard
            ClipboardMetafileHelper.PutEnhMetafileOnClipboard(Handle, MyMetaFile);
        }
        #endregion
        #endregion

        #region mouse double click

        private void PlateSetupControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // Right double clicks are ignored. A left one reruns the press handling, then opens
            // the editor with the current cell's text.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            try
            {
                HandleLeftMouseButtonDown(e.X, e.Y);

                Cell cell = GetHittedCell(e.X, e.Y);
                if (cell != null)
                {
                    if (_selection.CurrentCell != null)
                    {
                        EnterEditMode(_selection.CurrentCell.GetText());
                    }
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        #endregion //mouse double click

        private void PlateSetupControl_Leave(object sender, EventArgs e)
        {
            // Losing focus clears both modifier flags and removes any tooltips.
            _shift_down = false;
            _ctrl_down = false;
            WellTooltip.RemoveAll();
        }

        private void tbEnterTextField_TextChanged(object sender, EventArgs e)
        {
            // Each change in the box goes straight into the cell while typing.
            HandleEnteredText();
        }

        private void HandleEnteredText()
        {
                // Writes the box text into the current cell and raises OnCellContentChanged, so
                // the cell stays in step with each keystroke; it needs a current cell.
                _selection.CurrentCell.SetText(tbEnterTextField.Text);

                if (cellContentChanged != null)
                {
                    cellContentChanged.Invoke(_selection.CurrentCell.CellNumber);
                }
         }

    
        /// <summary>
        /// Deletes without raising OnDeleteCells or repainting, and returns Selection's result.
        /// </summary>
        public List<Cell> Delete()
        {
            return (_selection.DeleteSelection());
        }
    }
}

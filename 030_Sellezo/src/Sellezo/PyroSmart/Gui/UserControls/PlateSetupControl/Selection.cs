/*
 * Tracks which plate cells are selected in a PlateSetupControl. It keeps a rectangular active
 * selection between an anchor cell (SelectedCell) and a current cell, plus a saved list of cells
 * kept from earlier ctrl-clicks. Mouse handling calls StartNewActiveSelection and
 * ChangeActiveSelection to rebuild the rectangle, SaveActiveSelection to move it into the saved
 * list, and Draw to paint the frame and drag handle. DeleteSelection, CopyToSelection and
 * GetSelectedCells work on both lists. Most changes also set each cell's own Selected flag, and
 * SaveActiveSelection relies on that flag to decide what to keep.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl
{
	public class Selection
	{
		private bool _show_active_selection;
		private PlateSetupControl _control;
		private Cell _selected_cell;
		private Cell _current_cell;
		private bool _drag_mode;
		private Rectangle _drag_rect = new Rectangle(0,0,0,0);
		private List<Cell> _selected_wells = new List<Cell>();
		private List<Cell> _active_selection = new List<Cell>();
		/// <summary>
		/// Pen width in pixels for the selection frame; PaintDragSelection also sizes the drag
		/// handle from it.
		/// </summary>
		private int _selection_width = 4;

		public Selection(PlateSetupControl control)
		{
			_control = control;
		}

		public Rectangle DragRect
		{
			get { return _drag_rect; }
			set { _drag_rect = value; }
		}

		/// <summary>
		/// Grows a copy of the handle by 5 pixels on each side, so with the default width of 4 the
		/// 8 by 8 handle is hit anywhere in an 18 by 18 square.
		/// </summary>
		public bool DragRectHit(int x, int y)
		{
			System.Drawing.Rectangle r = _drag_rect;
			r.Inflate(5, 5);
			return r.Contains(x, y);
		}

		public bool IsSingleSelection
		{
			// Counts the entries in both lists, so a single cell in either list gives true.
			get	{ return (_selected_wells.Count + _active_selection.Count) == 1; }
		}

		public bool ShowActiveSelection
		{
			get { return _show_active_selection; }
			set { _show_active_selection = value; }
		}

		public int SelectionWidth
		{
			get { return _selection_width; }
			set { _selection_width = value; }
		}

		public Cell SelectedCell
		{
			get { return _selected_cell; }
			set { _selected_cell = value; }
		}

		public Cell CurrentCell
		{
			get { return _current_cell; }
			set { _current_cell = value; }
		}

		public bool DragMode
		{
			get { return _drag_mode; }
			set { _drag_mode = value; }
		}

		
		/// <summary>
		/// Moves cells that are still Selected from the active rectangle into the saved list
		/// without duplicates, then empties the active list while leaving the cells' Selected flags
		/// as they are.
		/// </summary>
		public void SaveActiveSelection()
		{
			foreach (Cell temp in _active_selection)
			{
				if (temp.Selected && !_selected_wells.Contains(temp))
				{
					_selected_wells.Add(temp);
				}
			}
			Cell cell_to_remove = null;
			// Every deselected well is taken out of the saved list.
			foreach (Cell temp in _selected_wells)
			{
				if (!temp.Selected)
				{
					cell_to_remove = temp;
				}
			}
			if (cell_to_remove != null)
			{
				_selected_wells.RemoveAll(delegate(Cell w) { return !w.Selected; });
			}
			_active_selection.Clear();
		}

		/// <summary>
		/// Unlike SaveActiveSelection, this deselects the active cells, so only the cells in the
		/// saved list stay highlighted.
		/// </summary>
		public void ClearActiveSelection()
		{
			foreach (Cell temp in _active_selection)
			{
				temp.Selected = false;
			}
			_active_selection.Clear();
		}

		/// <summary>
		/// With shift or ctrl only the given cell is dropped; otherwise the cell argument is not
		/// read, which is why StartNewActiveSelection can pass null to clear everything.
		/// </summary>
		public void RemoveSelection(Cell cell, bool shift_down, bool ctrl_down)
		{
			if (shift_down || ctrl_down)
			{
				cell.Selected = false;
				_selected_wells.Remove(cell);
			}
			else
			{
				SelectedCell = null;
				CurrentCell = null;
				ShowActiveSelection = false;
				foreach (Cell temp in _selected_wells)
				{
					temp.Selected = false;
				}
				_selected_wells.Clear();

				ClearActiveSelection();
			}
		}

		public void SetSelection(Cell from, Cell to)
		{
			SelectedCell = from;
			CurrentCell = to;
			ShowActiveSelection = true;
		}

		public void Draw(Graphics g)
		{
			if (ShowActiveSelection)
			{
				PaintDragSelection(g);
			}
		}

		/// <summary>
		/// A hit outside any cell does nothing; only a plain click outside drag mode is also passed
		/// on to the cell's MouseDown.
		/// </summary>
		public void StartNewActiveSelection(int x, int y, bool shift_down, bool ctrl_down)
		{
			Cell c = _control.GetHittedCell(x, y);
			if (c != null)
			{
				if (!shift_down && !ctrl_down && !_drag_mode)
				{
					c.MouseDown(x,y);
				}
				StartNewActiveSelection(c, shift_down, ctrl_down);
			}
		}

		public List<Cell> ActiveSelection
		{
			get { return _active_selection; }
			set { _active_selection = value; }
		}

		public List<Cell> CellSelection
		{
			get { return _selected_wells; }
			set { _selected_wells = value;  }
		}


		public void StartNewActiveSelection(Cell c, bool shift_down, bool ctrl_down)
		{
			// In drag mode a click leaves the selection unchanged.
			if (_drag_mode) { return; }
			
			// A plain click clears everything and anchors a one-cell rectangle at c.
			if (!shift_down && !ctrl_down)
			{
				RemoveSelection(null, false, false);
				SelectedCell = c;
				CurrentCell = c;
				ChangeActiveSelection(c);
				ShowActiveSelection = true;
			}
			else if (shift_down && !ctrl_down)
			{
				// Shift keeps the existing anchor, if there is one, and stretches the rectangle
				// from it to c.
				if (SelectedCell == null)
				{
					SelectedCell = c;
				}
				ChangeActiveSelection(c);
				ShowActiveSelection = true;
			}
			else if (ctrl_down)
			{
				// Ctrl, with or without shift, first saves the current rectangle and then toggles
				// c alone; a newly selected c starts the new active list, and a deselected c is
				// taken out of the saved list.
				SaveActiveSelection();
				SelectedCell = c;
				CurrentCell = c;
				CurrentCell.Selected = !CurrentCell.Selected;
				ShowActiveSelection = true;
				if (c.Selected)
				{
					_active_selection.Add(c);
				}
				else
				{
					_selected_wells.Remove(c);
				}
			}
		}

		/// <summary>
		/// Needs SelectedCell to be set, since the bounds come from it and c. Example: an anchor at
		/// row 1, column 2 and c at row 3, column 0 give rows 1 to 3 and columns 0 to 2, so nine
		/// cells are selected after the old rectangle is cleared.
		/// </summary>
		public void ChangeActiveSelection(Cell c)
		{
			
			if (c != null)
			{
				_current_cell = c;
				int start_col = GetStartColumn();
				int end_col = GetEndColumn();
				int start_row = GetStartRow();
				int end_row = GetEndRow();

				ClearActiveSelection();
				for (int i = start_row; i <= end_row; i++)
				{
					for (int j = start_col; j <= end_col; j++)
					{
						Cell temp_cell = _control.GetCell(i, j);
						temp_cell.Selected = true;
						_active_selection.Add(temp_cell);
					}
				}
			}
			
		}

		public void RemoveDisabledWellsFromActiveSelection()
		{
			for (int i = 0; i < _active_selection.Count; i++)
			{
				if (!_active_selection[i].Enabled)
				{
					_active_selection[i].Selected = false;
					_active_selection.RemoveAt(i);
					// Stepping back after RemoveAt keeps the element that slid into slot i from
					// being skipped.
					i--;
				}
			}
		}
		
		private int GetStartColumn()
		{
			return Math.Min(_selected_cell.Column, _current_cell.Column);
		}

		private int GetEndColumn()
		{
			return Math.Max(_selected_cell.Column, _current_cell.Column);
		}

		private int GetStartRow()
		{
			return Math.Min(_selected_cell.Row, _current_cell.Row);
		}

		private int GetEndRow()
		{
			return Math.Max(_selected_cell.Row, _current_cell.Row);
		}

		public void EndActveSelection(Cell c)
		{
		}

		/// <summary>
		/// Blanks the text of every active and saved cell and returns them, so the caller can tell
		/// which wells changed.
		/// </summary>
		public List<Cell> DeleteSelection()
		{
			List<Cell> temp_delete_wells = new List<Cell>();
			foreach( Cell cell in _active_selection)
			{
				cell.SetText("");
				temp_delete_wells.Add(cell);
			}
			foreach (Cell cell in _selected_wells)
			{
				cell.SetText("");
				temp_delete_wells.Add(cell);
			}
			return temp_delete_wells;
		}

		/// <summary>
		/// With ctrl, the cells from the anchor to the current cell are walked and each copies with
		/// increase from the previous one, so the values step along the walk. Without ctrl, the
		/// active list is walked in order with plain copies. The anchor itself is never reported as
		/// changed.
		/// </summary>
		public List<Cell> DragCopy(bool shift_down, bool ctrl_button)
		{
			List<Cell> temp_changed_wells = new List<Cell>();
			if (_selected_cell != null)
			{
				Cell temp_source_cell = _selected_cell;
				if (ctrl_button)
				{
					// The direction follows the anchor: anchor column 5 and current column 3 give
					// -1, so columns 5, 4 and 3 are visited and the loop stops before 2.
					int x_direction = 1;

					if (_selected_cell.Column > _current_cell.Column)
					{
						x_direction = -1;
					}

					int y_direction = 1;
					if (_selected_cell.Row > _current_cell.Row)
					{
						y_direction = -1;
					}
					// Shift makes columns the outer loop, so the walk goes down each column before
					// moving sideways; otherwise it runs along each row.
					if (shift_down)
					{
						for (int col = _selected_cell.Column; col != _current_cell.Column + x_direction; col += x_direction)
						{
							for (int row = _selected_cell.Row; row != _current_cell.Row + y_direction; row += y_direction)
							{
								Cell temp_target_cell = _control.GetCell(row, col);
								temp_source_cell.CopyAndIncreaseActivePartTo(temp_target_cell);
								temp_source_cell = temp_target_cell;
								if (temp_target_cell.CellNumber != _selected_cell.CellNumber)
								{
									temp_changed_wells.Add(temp_target_cell);
								}
							}
						}
					}
					else
					{
						for (int row = _selected_cell.Row; row != _current_cell.Row + y_direction; row += y_direction)
						{
							for (int col = _selected_cell.Column; col != _current_cell.Column + x_direction; col += x_direction)
							{
								Cell temp_target_cell = _control.GetCell(row, col);
								temp_source_cell.CopyAndIncreaseActivePartTo(temp_target_cell);
								temp_source_cell = temp_target_cell;
								if (temp_target_cell.CellNumber != _selected_cell.CellNumber)
								{
									temp_changed_wells.Add(temp_target_cell);
								}
							}
						}
					}
				}
				else
				{
					foreach (Cell temp_target_cell in _active_selection)
					{
						temp_source_cell.CopyActivePartTo(temp_target_cell);
						temp_source_cell = temp_target_cell;
						if (temp_target_cell.CellNumber != _selected_cell.CellNumber)
						{
							temp_changed_wells.Add(temp_target_cell);
						}
					}
				}
			}
			return temp_changed_wells;
		}

		public void CopyToSelection(string txt)
		{
			foreach (Cell c in _active_selection)
			{
				c.SetText(txt);
			}
			foreach (Cell c in _selected_wells)
			{
				c.SetText(txt);
			}
		}

		/// <summary>
		/// Returns a new list so callers can change it without touching the selection's own lists;
		/// the cells themselves are shared.
		/// </summary>
		public List<Cell> GetSelectedCells()
		{
			List<Cell> ret = new List<Cell>();
			foreach (Cell c in _active_selection)
			{
				ret.Add(c);
			}
			foreach (Cell c in _selected_wells)
			{
				ret.Add(c);
			}
			return ret;
		}

		private void PaintDragSelection(Graphics g)
		{
			int left = 0;
			int top = 0;
			int width = 0;
			int height = 0;
			if (SelectedCell != null && CurrentCell != null)
			{
				// The frame spans the two cells' outer edges whichever way round they lie, and the
				// +1 makes the far edge inclusive.
				if (SelectedCell.Column < CurrentCell.Column)
				{
					left = SelectedCell.ClientRect.Left;
					width = CurrentCell.ClientRect.Right - left + 1;
				}
				else
				{
					left = CurrentCell.ClientRect.Left;
					width = SelectedCell.ClientRect.Right - left + 1;
				}

				if (SelectedCell.Row < CurrentCell.Row)
				{
					top = SelectedCell.ClientRect.Top;
					height = CurrentCell.ClientRect.Bottom - top + 1;
				}
				else
				{
					top = CurrentCell.ClientRect.Top;
					height = SelectedCell.ClientRect.Bottom - top + 1;
				}

				g.DrawRectangle(new Pen(Colors.PlateSelectionFrameColor, _selection_width), left, top, width, height);
				if (_control.DragSelectionMode)
				{
					// The handle is a square twice the frame width, centred on the frame's
					// bottom-right corner; a width of 4 gives an 8 by 8 square starting 4 pixels
					// in from that corner.
					DragRect = new Rectangle(left + width - _selection_width, top + height - _selection_width, _selection_width * 2, _selection_width * 2);
					g.FillRectangle(new SolidBrush(Colors.PlateSelectionFrameColor), DragRect);
				}
			}
		}
	}

}

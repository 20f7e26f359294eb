using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PririRa.Utils;
using PririRa.Interfaces;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
	public class Selection
	{
	// --- construction/destruction ---------------------

		public Selection(PlateSetupControl control)
		{
			mDragRect = new Rectangle(0,0,0,0);
			mSelection = new List<ICell>();
			mActiveSelection = new List<ICell>();
			mSelectionWith = 4;
			this.mControl = control;
		}

	// --- public attributes ----------------------------
	
		///<summary><para>Returns the rectangle area of the drag selection handle.</para></summary>
		public Rectangle DragRect
		{
			get{return mDragRect;}
			set{mDragRect = value;}
		}

		///<summary><para>Checks if the passed Point coordinate is inside the drag selection handle.</para></summary>
		///<param name="x">position x</param>
		///<param name="y">position y</param>
		///<returns>true if it is in drag rect otherwise false</returns>
		public bool DragRectHit(int x, int y)
		{
			Rectangle rect = mDragRect;
			// The hit area is grown 5 pixels on each side so the small handle is easier to grab
			// with the mouse.
			rect.Inflate(5, 5);
			return (rect.Contains(x, y));
		}

		///<summary><para>Checks if there is a single selection.</para></summary>
		///<returns>True if single selection.</returns>
		public bool IsSingleSelection { get { return mSelection.Count + mActiveSelection.Count == 1; } }

		///<summary><para>Checks if a selction (range) is shown.</para></summary>
		///<returns>True if a selection is shown otherwise false.</returns>
		public bool ShowActiveSelection
		{
			get { return mShowActiveSelection; }
			set { mShowActiveSelection = value; }
		}

		///<summary><para>Gets and sets down the selection width.</para></summary>
		public int SelectionWidth
		{
			get { return mSelectionWith; }
			set { mSelectionWith = value; }
		}

		///<summary><para>Gets a sets the selected Cell.</para></summary>
		public ICell SelectedCell
		{
			get {return mSelectedCell;}
			set { mSelectedCell = value; }
		}

		///<summary><para>Gets a sets the current Cell.</para></summary>
		public ICell CurrentCell
		{
			get { return mCurrentCell; }
			set { mCurrentCell = value; }
		}

		///<summary><para>Gets or and sets the Mode of the Selection while the drag selection handle is pressed.</para></summary>
		public bool DragMode
		{
			get { return mDragMode; }
			set { mDragMode = value; }
		}

		///<summary><para>Saves down the currently selected cells.</para></summary>
		public void SaveActiveSelection()
		{
			// Cells kept by earlier ctrl-clicks move from the active range into mSelection so that
			// a new active range can be built without losing them; duplicates are skipped.
			foreach (PririRa.Interfaces.ICell cell in mActiveSelection)
			{
				if (cell.Selected)
				{
					if (!mSelection.Contains(cell))
						mSelection.Add(cell);
				}
			}

			// Every deselected cell is taken out of mSelection.
			mSelection.RemoveAll(delegate(ICell cell) { return !cell.Selected; });
			mActiveSelection.Clear();
		}

		///<summary><para>Clears the active selection.</para></summary>
		public void ClearActiveSelection()
		{
			foreach (PririRa.Interfaces.ICell cell in mActiveSelection)
			{
				cell.Selected = false;
			}
			mActiveSelection.Clear();
		}

		///<summary><para>Removes the selction.</para></summary>
		///<param name="cell">current cell</param>
		///<param name="shift_down">true if the shift key is pressed in the selection</param>
		///<param name="ctrl_down">true if the ctrl key is pressed in the selection</param>
		public void RemoveSelection(ICell cell, bool shift_down, bool ctrl_down)
		{
			if(shift_down || ctrl_down)
			{
				cell.Selected = false;
				mSelection.Remove(cell);
			}
			else
			{
				mSelectedCell = null;
				mCurrentCell = null;
				ShowActiveSelection = false;
				foreach (PririRa.Interfaces.ICell c in mSelection)
				{
					c.Selected = false;
				}
				mSelection.Clear();
				ClearActiveSelection();
			}
		}

		///<summary><para>Sets the selection.</para></summary>
		///<param name="from">cell from which</param>
		///<param name="to">cell to which</param>
		public void SetSelection(ICell from, ICell to)
		{
			mSelectedCell = from;
			mCurrentCell = to;
			ShowActiveSelection = true;
		}

		///<summary><para>Draws the selection.</para></summary>
		///<param name="g">The Graphics instance used to draw with</param>
		public void Draw(System.Drawing.Graphics g)
		{
			if(ShowActiveSelection)
				PaintDragSelection(g);
		}

		///<summary><para>Starts the selction new.</para></summary>
		///<param name="x">Position of the mouse pointer.</param>
		///<param name="y">Position of the mouse pointer.</param>
		///<param name="shift_down">true if the shift key is pressed.</param>
		///<param name="ctrl_down">true if the ctrl key is pressed otherwise false.</param>
		public void StartNewActiveSelection(int x, int y, bool shift_down, bool ctrl_down)
		{
			ICell c = mControl.GetHittedCell(x, y);

			if(c != null)
			{
				// Only a plain click that is not a drag is passed on to the cell itself.
				if(shift_down == false && ctrl_down == false && mDragMode == false)
				{	
					c.MouseDown(x, y);
				}
				StartNewActiveSelection(c, shift_down, ctrl_down);
			}
		}

		///<summary><para>Gets and sets the active selection.</para></summary>
		public List<ICell> ActiveSelection
		{
			get{ return mActiveSelection;}
			set{ mActiveSelection =	value;}
		}

		///<summary><para>Gets and sets the selction.</para></summary>
		public List<ICell> CellSelection
		{
			get{ return mSelection;}
			set{ mSelection = value;}
		}

		///<summary><para>Starts the selection new.</para></summary>
		///<param name="c">Current cell.</param>
		///<param name="shift_down">true if the shift key is pressed.</param>
		///<param name="ctrl_down">true if the ctrl key is pressed.</param>
		public void StartNewActiveSelection(ICell c, bool shift_down, bool ctrl_down)
		{
			// While the drag handle is held, clicks do not restart the selection; drag handling
			// owns mSelectedCell and mCurrentCell then.
			if(mDragMode)
				return;

			if(shift_down == false && ctrl_down == false)
			{
				// A plain click drops every earlier selection and makes the clicked cell both
				// anchor and current cell.
				RemoveSelection(null, false, false);
				mSelectedCell = c;
				mCurrentCell = c;
				ChangeActiveSelection(c);
				ShowActiveSelection = true;
			}
			else if(shift_down == true && ctrl_down == false)
			{
				// Shift-click keeps the existing anchor so the range grows from it; the anchor is
				// set only when there is none yet.
				if(mSelectedCell == null)
					mSelectedCell = c;
		
				ChangeActiveSelection(c);
				ShowActiveSelection = true;						
			}
			else if(ctrl_down == true)
			{
				// A ctrl-click first keeps the current range, then toggles only the clicked cell;
				// it enters the active list only when it became selected.
				SaveActiveSelection();
				mSelectedCell = c;
				mCurrentCell = c;
				mCurrentCell.Selected = !mCurrentCell.Selected;
				ShowActiveSelection = true;

				if(c.Selected == true)
					mActiveSelection.Add(c);
				else
					mSelection.Remove(c);
			}
		}

		///<summary><para>Changes the active selection.</para></summary>
		///<param name="c">Current cell.</param>
		public void ChangeActiveSelection(ICell c)
		{

			if(c != null)
			{
				mCurrentCell = c;

				int startColumn = GetStartColumn();
				int endColumn = GetEndColumn();
				int startRow = GetStartRow();
				int endRow = GetEndRow();	
	
				// clear active selection
				ClearActiveSelection();

				for(int r = startRow; r <= endRow; r++)
				{
					for(int col = startColumn; col <= endColumn; col++)
					{
						// The range is the rectangle between anchor and current cell in either
						// direction; GetCell must return a cell for every row and column inside
						// it.
						ICell cwell = mControl.GetCell(r, col);

						cwell.Selected = true;
						mActiveSelection.Add(cwell);
					}
				}
			}
		}

		///<summary><para>Removes the disabled cells from active slection.</para></summary>
		public void RemoveDisabledWellsFromActiveSelection()
		{
			for(int i = 0; i < mActiveSelection.Count; i++)
			{
				if(mActiveSelection[i].Enabled == false)
				{
					mActiveSelection[i].Selected = false;
					mActiveSelection.RemoveAt(i); 
					// The index steps back after RemoveAt so the element shifted into this slot is
					// checked too.
					i--;
				}
			}
		}

		///<summary><para>Gets start position of the column.</para></summary>
		///<returns>Start position of the column.</returns>
		private int GetStartColumn()
		{
			return Math.Min(mSelectedCell.Column, mCurrentCell.Column);
		}

		///<summary><para>Gets end position of the column.</para></summary>
		///<returns>End position of the column.</returns>
		private int GetEndColumn()
		{
			return Math.Max(mSelectedCell.Column, mCurrentCell.Column);
		}

		///<summary><para>Gets start position of the row.</para></summary>
		///<returns>Start position of the row.</returns>
		private int GetStartRow()
		{
			return Math.Min(mSelectedCell.Row, mCurrentCell.Row);
		}

		///<summary><para>Gets end position of the row.</para></summary>
		///<returns>End position of the row.</returns>
		private int GetEndRow()
		{
			return Math.Max(mSelectedCell.Row, mCurrentCell.Row);
		}

		///<summary><para>Ends the selection.</para></summary>
		///<param name="c">Current cell.</param>
		public void EndActveSelection(ICell c)
		{
		}

		///<summary><para>Deletes the selected cells.</para></summary>
		///<returns>A list of wells which is selected.</returns>
		public List<ICell> DeleteSelection()
		{
			// Active cells come first, then kept cells; a cell in both lists is cleared twice and
			// appears twice in the result.
			List<ICell> wells = new List<ICell>();

			foreach (PririRa.Interfaces.ICell cell in mActiveSelection)
			{
				cell.SetText("");
				wells.Add(cell);
			}

			foreach (PririRa.Interfaces.ICell cell in mSelection)
			{
				cell.SetText("");
				wells.Add(cell);
			}

			return wells;
		}

		///<summary><para>Loads the selection as wells and increase the selections before.</para></summary>
		///<param name="shift_down">true if the shift key is pressed.</param>
		///<param name="ctrl_button">true if the control button is pressed.</param>
		///<returns>A list of wells which is selected.</returns>
		public List<ICell> DragCopy(bool shift_down, bool ctrl_button)
		{

			List<ICell> wells = new List<ICell>();

			if(mSelectedCell != null)
			{
				ICell currentCell = mSelectedCell;

				if(ctrl_button)
				{
					// The deltas make the walk go from the anchor toward the current cell, so
					// dragging up or left fills in reverse order. This branch needs mCurrentCell
					// to be set, not only mSelectedCell.
					int delta_col = 1;
					if(mSelectedCell.Column > mCurrentCell.Column)
						delta_col = -1;

					int delta_row = 1;
					if(mSelectedCell.Row > mCurrentCell.Row)
						delta_row = -1;

					if(shift_down)
					{
						// With shift, columns are the outer loop, so the increment runs down each
						// column before moving to the next; without shift it runs along each row.
						// Loops step toward mCurrentCell and stop one past it, so the range is
						// inclusive in either direction.
						for(int col = mSelectedCell.Column; col != mCurrentCell.Column+delta_col; col+= delta_col)
						{
							for(int row = mSelectedCell.Row; row != mCurrentCell.Row+delta_row; row+= delta_row)
							{
								ICell c = mControl.GetCell(row, col); 
								// Each target copies from the cell written just before it, not
								// from the anchor, so the value grows by one step per cell in walk
								// order.
								currentCell.CopyAndIncreaseActivePartTo(c);
								currentCell = c;
								// The anchor itself is the first cell visited and copies onto
								// itself; it is left out of the returned list because its content
								// is the source, not a change.
								if(c.CellNumber != mSelectedCell.CellNumber)
									wells.Add(c); 
							}
						}
					}
					else
					{
						for(int row = mSelectedCell.Row; row != mCurrentCell.Row+delta_row; row+= delta_row)
						{
							for(int col = mSelectedCell.Column; col != mCurrentCell.Column+delta_col; col+= delta_col)
							{
								ICell c = mControl.GetCell(row, col); 
								currentCell.CopyAndIncreaseActivePartTo(c);
								currentCell = c;
								if(c.CellNumber != mSelectedCell.CellNumber)
									wells.Add(c); 
							}
						}
					}
				}
				else
				{
					// Without ctrl the anchor's content is copied unchanged along the active
					// selection in list order, which is row by row as ChangeActiveSelection built
					// it.
					foreach (PririRa.Interfaces.ICell cell in mActiveSelection)
					{
						currentCell.CopyActivePartTo(cell);
						currentCell =cell;	
						if(cell.CellNumber != mSelectedCell.CellNumber)
							wells.Add(cell); 	
					}	
				}		
			}
			return wells;
		}

		///<summary><para>Copies to the selection.</para></summary>
		///<param name="txt">Text to which is to select.</param>
		public void CopyToSelection(string txt)
		{
			foreach (PririRa.Interfaces.ICell cell in mActiveSelection)
			{
				cell.SetText(txt);
			}
	
			foreach (PririRa.Interfaces.ICell cell in mSelection)
			{
				cell.SetText(txt);
			}
		}

		///<summary><para>Gets the selected cells.</para></summary>
		///<returns> A list of the selected cells.</returns>
		public List<PririRa.Interfaces.ICell> GetSelectedCells()
		{
			List<PririRa.Interfaces.ICell> cells = new List<PririRa.Interfaces.ICell>();

			foreach (PririRa.Interfaces.ICell cell in mActiveSelection)
			{
				cells.Add(cell);
			}
	
			foreach (PririRa.Interfaces.ICell cell in mSelection)
			{
				cells.Add(cell);
			}

			return cells;

		}

	// --- private methods ------------------------------

		///<summary><para>Paints the drag selection.</para></summary>
		///<param name="g">The Graphics instance used to draw with.</param>
		private void PaintDragSelection(System.Drawing.Graphics g) 
		{
			int x = 0;
			int y = 0;
			int w = 0;
			int h = 0;

			if(mSelectedCell != null && mCurrentCell != null)
			{
				if(mSelectedCell.Column < mCurrentCell.Column)
				{
					x = mSelectedCell.ClientRect.Left;
					// The +1 makes the frame reach the far edge of the last cell in the range,
					// whichever of the two cells lies to the left.
					w = mCurrentCell.ClientRect.Right - x + 1;
				}
				else
				{
					x = mCurrentCell.ClientRect.Left;
					w = mSelectedCell.ClientRect.Right - x + 1;
				}

				if(mSelectedCell.Row < mCurrentCell.Row)
				{
					y = mSelectedCell.ClientRect.Top;
					h = mCurrentCell.ClientRect.Bottom - y + 1;
				}
				else
				{
					y = mCurrentCell.ClientRect.Top;
					h = mSelectedCell.ClientRect.Bottom - y + 1;
				}

				g.DrawRectangle(new Pen(Colors.PlateSelectionFrameColor, mSelectionWith),
					x, y, w, h);

				if(mControl.DragSelectionMode)
				{
					// The handle is a square of twice the frame width centred on the frame's
					// bottom-right corner; the value stored here is what DragRectHit tests, so it
					// holds the last painted position.
					mDragRect = new Rectangle(x + w - mSelectionWith, 
												y + h - mSelectionWith, 
												2 * mSelectionWith, 
												2 * mSelectionWith);
					g.FillRectangle(new SolidBrush(Colors.PlateSelectionFrameColor), mDragRect);
				}
			}
		}

	// --- private attributes  --------------------------

		private Rectangle mDragRect;
		private bool mShowActiveSelection;
		private PlateSetupControl mControl;
		private List<ICell> mSelection;
		private List<ICell> mActiveSelection;
		private ICell mSelectedCell;
		private ICell mCurrentCell;
		private bool mDragMode;
		private int mSelectionWith;
	}

	public class Header
	{
	// --- construction/destruction ---------------------

		public Header(PlateSetupControl parent)
		{
			mCells = new System.Collections.ArrayList();
			mBackColor = PririRa.Utils.Colors.DarkRalsatraBlue;
			mForeColor = Color.White;
			mBorderColor = Color.WhiteSmoke;
			mParent = parent;
		}

		public virtual void Dispose()
		{					
			mCells.Clear();
			mCells = null;
			mParent = null;
		}

	// --- public attributes ----------------------------
	
		public Rectangle ClientRect
		{
			get { return mClientRect; }
			// Setting the rectangle lays the cells out again at once, so Count must be set before
			// ClientRect for the new cells to get positions.
			set { mClientRect = value; LayoutCells(); }
		}

		public int Count
		{
			get { return mCells.Count; }
			// Setting Count rebuilds all cells at zero positions; they stay there until ClientRect
			// is set again.
			set { CreateCells(value); }
		}

		public Color BackColor
		{
			get { return mBackColor; }
			set { mBackColor = value; }
		}

		public Color ForeColor
		{
			get { return mForeColor; }
			set { mForeColor = value; }
		}

		public Color BorderColor
		{
			get { return mBorderColor; }
			set { mBorderColor = value; }
		}

		public int GetCellStart(int index)
		{
			// Index 0, negatives, and an index equal to Count all fall through to the first cell;
			// indexes above Count map to the last cell. An empty header throws here.
			if(index < mCells.Count && index > 0)
				return ((HeaderInfo)mCells[index]).StartPos;
			else if(index > mCells.Count && mCells.Count > 1)
				return ((HeaderInfo)mCells[mCells.Count - 1]).StartPos;		
			else
				return ((HeaderInfo)mCells[0]).StartPos;
		}

		public int GetCellSize(int index)
		{
			if(index < mCells.Count && index > 0)
				return ((HeaderInfo)mCells[index]).Size;
			else if(index > mCells.Count && mCells.Count > 1)
				return ((HeaderInfo)mCells[mCells.Count - 1]).Size;		
			else
				return ((HeaderInfo)mCells[0]).Size;
		}

		public int PointToIndex(int pos)
		{
			int i = 0;
			foreach (HeaderInfo info in mCells)
			{
				// Bounds are inclusive, so a position on a shared edge goes to the earlier cell;
				// positions in the spacing gaps give -1.
				if(info.StartPos <= pos && info.EndPos >= pos)
					return i;
		
				i++;
			}
			return -1;
		}

		
		public virtual void Draw(System.Drawing.Graphics g)
		{
		}

	// --- private methods ------------------------------
	
		protected PlateSetupControl ParentContainer{ get { return mParent;} }
		
		///<summary><para>Gets the cells.</para></summary>
		protected System.Collections.ArrayList Cells{ get { return mCells;}}
		
		///<summary><para>Layouts the cells.</para></summary>
		protected virtual void LayoutCells()
		{
		}

		protected void LayoutCells(int start, int end)
		{
			int cells_cnt = this.Count;
			int cur_pos = start; 
			
			foreach (HeaderInfo info in mCells)
			{
				// cells_cnt counts the cells not yet placed, so spacing is the total gap still
				// needed between them; with no cells the loop body never runs and no division by
				// zero occurs.
				int spacing = (cells_cnt - 1)*ParentContainer.CellSpacing;
				// Each cell's size is recomputed from the space still left and the cells still to
				// place, so the integer rounding remainder is spread over later cells and the last
				// one ends on end. Example: start 0, end 100, spacing 2, 3 cells: 32 (0-32), 32
				// (34-66), 32 (68-100).
				int cell_size = (end - cur_pos - spacing)/cells_cnt;
				info.StartPos = cur_pos;
				info.EndPos = cur_pos + cell_size;
				cur_pos += (cell_size + ParentContainer.CellSpacing);
				cells_cnt--;
			}
		}

		///<summary><para>Creates the cells.</para></summary>
		///<param name="number">Amount of cells to create.</param>
		private void CreateCells(int number)
		{
			mCells.Clear();
			for(int i = 0; i < number; i++)					
				mCells.Add(new HeaderInfo(0, 0));
		}

	// --- private attributes  --------------------------
		
		private System.Drawing.Rectangle mClientRect;
		private System.Collections.ArrayList mCells;

		private PlateSetupControl mParent;
		private Color mBackColor;
		private Color mForeColor;
		private Color mBorderColor;
	}


	public class ColumnHeader : Header
	{
	// --- construction/destruction ---------------------

		public ColumnHeader(PlateSetupControl parent) : base(parent)
		{
			// The column header starts with twelve numbered cells.
			Count = 12;
		}
		
	// --- public methods  ------------------------------
	
		public override void Draw(System.Drawing.Graphics g)
		{
			System.Drawing.Brush brush = new SolidBrush(BackColor);
			g.FillRectangle(brush, ClientRect);
			// Columns are numbered from 1, shifted by mMove so the labels follow a scrolled plate.
			int col = 1 + mMove;
			
			foreach (HeaderInfo info in Cells)
			{
				DrawCell(col++, g, info.StartPos, ClientRect.Top, info.Size, ClientRect.Height - 1);
			}
		}

	// --- private methods ------------------------------

		private void DrawCell(int col, System.Drawing.Graphics g, int x, int y, int width, int height)
		{
			string name = col.ToString();

		    // draw border
			Pen pen = new Pen(BorderColor);
			g.DrawRectangle(pen, x, y, width, height);
			
			// draw text
		    /* center text */
			System.Drawing.SizeF name_size = g.MeasureString(name, ParentContainer.Font, width, System.Drawing.StringFormat.GenericTypographic);
			System.Drawing.Brush text_brush = new SolidBrush(this.ForeColor);
			g.DrawString(name, ParentContainer.Font, text_brush,
				new RectangleF(x + (width - name_size.Width)/2, 
				y + (height - ParentContainer.Font.Height)/2, width, height), System.Drawing.StringFormat.GenericTypographic);
		}

		protected override void LayoutCells()
		{
			LayoutCells(this.ClientRect.Left, this.ClientRect.Right);
		}

		public void HeaderMove(int move)
		{
			mMove = move;
		}

	// --- private attributes  --------------------------
		
		/// <summary>
		/// Offset added to the number of the first shown column
		/// </summary>
		private int mMove;
	}
}

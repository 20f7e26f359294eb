#region Using directives 

using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using PririRa.Utils;

#endregion

namespace PririRa.Gui.UserControls.PlateSetupControl
{
    #region HeaderInfo class

    /// <summary>
    /// Simple class to store size and position of a header cell.
    /// </summary>
    public class HeaderInfo
    {
        private int _start_pos;
        private int _end_pos;

        public HeaderInfo(int start, int end)
        {
            _start_pos = start;
            _end_pos = end;
        }

        public int StartPos
        {
            get
            {
                return _start_pos;
            }
            set
            {
                _start_pos = value;
            }
        }

        public int EndPos
        {
            get
            {
                return _end_pos;
            }
            set
            {
                _end_pos = value;
            }
        }

        /// <summary>
        /// Both ends count in PointToIndex, so a cell covers Size + 1 positions.
        /// </summary>
        public int Size
        {
            get
            {
                return _end_pos - _start_pos;
            }
        }
    };

    #endregion

#if GUI_DUPLICATE_COPY // one copy built: the PririRa copy stands in PririRa/Gui/UserControls/PlateSetupControl
    /// <summary>
    /// Header base class.
    /// </summary>
    public class Header
    {
        #region Constructors and Destructor

        public Header(PlateSetupControl parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// After this, any member that touches the cells throws, since the list is null.
        /// </summary>
        public virtual void Dispose()
        {
            _cells.Clear();
            _cells = null;
            _parent = null;
        }

        #endregion

        #region Properties

        public Rectangle ClientRect
        {
            get
            {
                return _client_rect;
            }
            set
            {
                _client_rect = value;
                // Setting the rectangle redoes the layout; Count only recreates cells at 0..0, so
                // set Count before ClientRect.
                LayoutCells();
            }
        }

        public int Count
        {
            get
            {
                return _cells.Count;
            }
            set
            {
                CreateCells(value);
            }
        }

        public Color BackColor
        {
            get
            {
                return _back_color;
            }
            set
            {
                _back_color = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return _fore_color;
            }
            set
            {
                _fore_color = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return _border_color;
            }
            set
            {
                _border_color = value;
            }
        }

        #endregion

        #region Public

        public int GetCellStart(int index)
        {
            return ((HeaderInfo)_cells[index]).StartPos;
        }

        public int GetCellSize(int index)
        {
            return ((HeaderInfo)_cells[index]).Size;
        }

        /// <summary>
        /// Returns the first cell whose inclusive range holds pos, or -1 in the spacing between
        /// cells.
        /// </summary>
        public int PointToIndex(int pos)
        {
            int i = 0;

            foreach (HeaderInfo info in _cells)
            {
                if (info.StartPos <= pos && info.EndPos >= pos)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        public virtual void Draw(Graphics g)
        {
        }

        #endregion

        protected PlateSetupControl ParentContainer
        {
            get
            {
                return _parent;
            }
        }

        protected ArrayList Cells
        {
            get
            {
                return _cells;
            }
        }

        protected virtual void LayoutCells()
        {
        }

        /// <summary>
        /// Each cell's size is recomputed from the space left, so rounding remainders go to the
        /// last cells. With 0..101, three cells and spacing 2: 0..32, 34..66, 68..101.
        /// </summary>
        protected void LayoutCells(int start, int end)
        {
            int num_cells = Count;
            int pos = start;

            foreach (HeaderInfo cell in Cells)
            {
                int skipping = (num_cells - 1) * ParentContainer.CellSpacing;
                int size = (end - pos - skipping) / num_cells;
                cell.StartPos = pos;
                cell.EndPos = pos + size;
                pos += size + ParentContainer.CellSpacing;
                num_cells--;
            }
        }

        private void CreateCells(int number)
        {
            _cells.Clear();
            for (int i = 0; i < number; i++)
            {
                _cells.Add(new HeaderInfo(0, 0));
            }
        }

        #region Private Fields

        private Rectangle _client_rect;
        private PlateSetupControl _parent;
        private ArrayList _cells = new ArrayList();

        private Color _back_color = Colors.BrightsellezoBlue;
        private Color _fore_color = Color.White;
        private Color _border_color = Color.WhiteSmoke;

        #endregion
    }
#endif

    /// <summary>
    /// Find Headeinformation for row header at left
    /// </summary>
	public class RowHeader : Header
	{
		private int headermove;

		public RowHeader(PlateSetupControl parent) : base(parent)
		{
			// Eight rows, lettered A to H unless HeaderMove shifts them.
			Count = 8;
		}

		public override void Draw(Graphics g)
		{
			Brush brush = new SolidBrush(_back_color);
			g.FillRectangle(brush, ClientRect);

			// The offset shifts the first letter; a move of 8 starts the labels at I.
			int headerwell=headermove;
			foreach (HeaderInfo info in Cells)
			{
				// Width less one keeps the right border line inside ClientRect.
				DrawCell(headerwell++, g, ClientRect.Left, info.StartPos, ClientRect.Width - 1, info.Size);
			}
		}

		protected override void LayoutCells()
		{
			LayoutCells(ClientRect.Top, ClientRect.Bottom);
		}

		private void DrawCell(int col, Graphics g, int x, int y, int width, int height)
		{
			string cell = ((char)('A' + col )).ToString();
			Pen borderPen = new Pen(_fore_color);
			g.DrawRectangle(borderPen, x, y, width, height);

			SizeF size = g.MeasureString(cell, ParentContainer.Font, width, StringFormat.GenericTypographic);
			// Centred horizontally by measured width and vertically by font height;
			// GenericTypographic keeps padding out of the measurement.
			g.DrawString(cell, ParentContainer.Font, Brushes.WhiteSmoke, new RectangleF(x + (width - size.Width)/2, y + (height - ParentContainer.Font.Height)/2, width, height), StringFormat.GenericTypographic);
		}

		public void HeaderMove(int move)
		{
			headermove = move;
		}

		#region Private Fields

		/// <summary>
		/// Draw reads these fields, not the base BackColor and ForeColor, so setting those
		/// properties leaves a row header's colors unchanged.
		/// </summary>
		private Color _back_color = Colors.BrightsellezoBlue;
		private Color _fore_color = Color.WhiteSmoke;

		#endregion
	}
}

using System.Collections.Generic;
using System.Drawing;
using PririRa.Utils;
using PririRa.Interfaces;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
#if GUI_DUPLICATE_COPY // one copy built: the PririRa copy stands in PririRa/Gui/UserControls/PlateSetupControl
    /// <summary>
    /// Orders cells by CellNumber alone, which is row-major order because Row and Column are both
    /// derived from that number.
    /// </summary>
    public class CellOrderComparer : IComparer<Cell>
    {
        #region IComparer<Cell> Members

        /// <summary>
        /// Neither argument is checked for null; a null cell throws on the first CellNumber read.
        /// </summary>
        public int Compare(Cell x, Cell y)
        {
            if (x.CellNumber < y.CellNumber)
            {
                return -1;
            }
            else if (x.CellNumber == y.CellNumber)
            {
                return 0;
            }
            return 1;
        }

        #endregion
    }
#endif

    /// <summary>
    /// Base plate cell. It has no text, no editing and no foreground; subclasses such as Well
    /// override the virtual members to add them.
    /// </summary>
    public class Cell : PririRa.Interfaces.ICell
    {
        /// <summary>
        /// These two colors are static, so setting HighlightColor or ActiveColor on one cell
        /// changes it for every cell.
        /// </summary>
        private static Color _highlight_color = Colors.HighlightedWellColor;
        private static Color _active_color = Colors.ActiveWellColor;

        private PlateSetupControl _parent = null;
        /// <summary>
        /// Stays -1 when the parameterless constructor is used; such an instance has no parent and
        /// works only as a prototype for Create.
        /// </summary>
        private int _cell_number = -1;
        private bool _enabled = true;
        private bool _high_lighted = false;
        private bool _selected = false;
        private bool _active = false;

        private Color _back_color;
       
        #region "Constructors"
      
        /// <summary>
        /// Prototype constructor. ClientRect, Row and Column dereference _parent and throw on an
        /// instance built this way.
        /// </summary>
        public Cell()
        {
        }

        public Cell(PlateSetupControl parent, int cell_number)
        {
            _parent = parent;
            _cell_number = cell_number;

            // The initial background is copied from the parent once, so later changes to the
            // control's BackColor do not reach existing cells.
            _back_color = parent.BackColor;
        }
        #endregion 

        #region Properties

        /// <summary>
        /// Position in control coordinates, taken relative to the zoom view origin. A cell outside
        /// the zoomed area gets a negative or out-of-range index, so the result depends on how the
        /// parent handles that index.
        /// </summary>
        public Rectangle ClientRect
        {
            get
            {
                int leftSide = _parent.GetColumnStart(this.Column - _parent.ZoomViewStartColumn);
                int widthOfCell = _parent.GetColumnSize(this.Column - _parent.ZoomViewStartColumn);
                int top = _parent.GetRowStart(this.Row - _parent.ZoomViewStartRow);
                int heightOfCell = _parent.GetRowSize(this.Row - _parent.ZoomViewStartRow);

                return new Rectangle(leftSide, top, widthOfCell, heightOfCell);
            }
        }

        protected PlateSetupControl ParentControl
	    {
		    get { return _parent;}
	    }

        public bool Highlighted
        {
            get { return _high_lighted; }
            set { _high_lighted = value; }
        }

        public Color HighlightColor
        {
            get { return _highlight_color; }
            set { _highlight_color = value; }
        }

        public bool Active
        {
            get {return _active;}
            set { _active = value; }
        }

        public Color ActiveColor
        {
            get { return _active_color;  }
            set {_active_color = value; }
        }

        public bool Selected
        {
            get { return _selected; }
            set {_selected = value; }
        }

        public virtual bool EditEnabled
        {
	        get {return false;}
	    }

        public int CellNumber
        {
            get { return _cell_number; }
        }

        public int Column
        {
            // Row-major numbering. For example, with 12 columns cell 14 is column 2 and row 1.
            get { return _cell_number % _parent.Columns; }
        }

        public int Row
        {
            get { return _cell_number / _parent.Columns; }
        }
        #endregion

        public Color BackColor
	    {
		    get{return _back_color;}
		    set{_back_color = value;}
	    }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// Factory used so that a prototype instance can produce cells of its own runtime type;
        /// subclasses must override it or they get plain Cells.
        /// </summary>
        public virtual ICell Create(PlateSetupControl parent, int cell_number)
        {
            return new Cell( parent, cell_number);
        }

        /// <summary>
        /// Background first so that the text and lines drawn by the foreground end up on top of it.
        /// </summary>
        public void Draw(Graphics g)
        {
            DrawBackground(g);
            DrawForeground(g);
        }

        public virtual void SetText(string text)
        {
        }

        public virtual string GetText()
        {
            return "";
        }

        public virtual void MouseDown(int x, int y)
        {
        }

        public virtual void MouseMove(int x, int y)
        {
        }

        public virtual Rectangle GetEditRect()
        {
            return this.ClientRect;
        }

        public virtual void CopyActivePartTo(ICell c)
        {
        }
        public virtual void CopyAndIncreaseActivePartTo(ICell c)
        {
        }

        protected virtual void DrawBackground(Graphics g)
        {
            // A new brush is made on every paint and never disposed.
            g.FillRectangle( new SolidBrush(this.BackColor), this.ClientRect);
        }

        protected virtual void DrawForeground(Graphics g)
        {      
        }
    }
}

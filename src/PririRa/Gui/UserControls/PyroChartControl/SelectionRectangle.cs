/*
 * Hit areas on the chart, each a rectangle with a tooltip text and a hover cursor, compared for
 * equality by rectangle alone. The base type draws nothing in either state, while
 * HistogramBarSelection fills a slightly enlarged rectangle in its active colour when highlighted
 * and keeps the index of its dispensation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PyroChartControl
{
	[Serializable]
	public class SelectionRectangle : ISelectable
	{
		// tooltip text
		protected string _toolTipText;

		// cursor what gets displayed when hovering over the rectangle
		protected Cursor _mouseOverCursor;

		// rectangle which determines the highlighted area
		protected Rectangle _rectangle;

		public SelectionRectangle(Rectangle rectangle)
		{
			_toolTipText = string.Empty;
			_mouseOverCursor = Cursors.Hand;
			_rectangle = rectangle;
		}


		public Rectangle GetBoundingRectangle()
		{
			return _rectangle;
		}


		public virtual void DrawHighlighted(Graphics g)
		{
		}


		public void DrawNormal(Graphics g)
		{

		}

		
		public string ToolTipText
		{
			get { return _toolTipText; }
			set { _toolTipText = value; }
		}

		public Cursor MouseOverCursor
		{
			get { return _mouseOverCursor; }
			set { _mouseOverCursor = value; }
		}


		/// <summary>
		/// Two selections are equal when their rectangles match, regardless of tooltip, cursor or
		/// subclass fields.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is SelectionRectangle)
			{
				if (((SelectionRectangle)obj).Rectangle.Equals(Rectangle))
					return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public Rectangle Rectangle
		{
			get { return _rectangle; }
			set { _rectangle = value; }
		}
	}





	
	public class HistogramBarSelection : SelectionRectangle
	{
		private Color _defaultColor;

		private Color _activeColor;


		private int _dispensationIndex;


		public HistogramBarSelection(Rectangle rectangle) : base(rectangle)
		{
			_defaultColor = Color.Red;
			_activeColor = Color.Transparent;
		}


		/// <summary>
		/// The explicit colours replace the defaults assigned just before them.
		/// </summary>
		public HistogramBarSelection(Rectangle rectangle, int dispIndex, Color defaultColor, Color activeColor) : base(rectangle)
		{
			_defaultColor = Color.Red;
			_activeColor = Color.Transparent;
			_defaultColor = defaultColor;
			_activeColor = activeColor;
			_dispensationIndex = dispIndex;
		}


		public override void DrawHighlighted(Graphics g)
		{
			int inflatePixel = 1;

			// Grows the area by one pixel on the left, right and top but not the bottom, e.g.
			// (10,20,5,30) becomes (9,19,7,31) and its bottom edge stays at 50.
			Rectangle rectHover = new Rectangle(_rectangle.X - inflatePixel, _rectangle.Y - inflatePixel, _rectangle.Width + 2 * inflatePixel, _rectangle.Height + 1 * inflatePixel);

			SolidBrush aBrush = new SolidBrush(_activeColor);
			Pen p1 = new Pen(aBrush);

			// The outline is drawn first and then filled with the same colour, so it extends one
			// pixel past the fill on the right and bottom.
			g.DrawRectangle(p1, rectHover);
			g.FillRectangle(aBrush, rectHover);
		}

		
		
		public Color DefaultColor
		{
			get { return _defaultColor; }
			set { _defaultColor = value; }
		}

		public Color ActiveColor
		{
			get { return _activeColor; }
			set { _activeColor = value; }
		}

		public int DispensationIndex
		{
			get { return _dispensationIndex;}
			set { _dispensationIndex = value; }
		}
	}
}

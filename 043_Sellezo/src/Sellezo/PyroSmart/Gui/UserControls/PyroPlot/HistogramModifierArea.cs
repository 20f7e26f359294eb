/*
 * Holds a selectable rectangular region tied to one dispensation number, and returns that
 * rectangle unchanged as its bounding rectangle; the area, tooltip text and mouse-over cursor can
 * all be replaced after construction.
 */
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroPlot
{
	public class HistogramModifierArea : ISelectable
	{
		private Rectangle _area;
		private int _dispensation;
		/// <summary>
		/// Starts as the horizontal-split cursor until a caller assigns another one through
		/// MouseOverCursor.
		/// </summary>
		private Cursor _mouseOverCursor = Cursors.HSplit;
		/// <summary>
		/// Starts empty rather than null, so readers of ToolTipText get a string even if none was
		/// set.
		/// </summary>
		private string _toolTipText = string.Empty;

		public HistogramModifierArea( int dispensation, Rectangle area )
		{
			_dispensation = dispensation;
			_area = area;
		}

		public HistogramModifierArea( int dispensation, int x, int y, int width, int height )
		{
			_dispensation = dispensation;
			// Gives the same result as the Rectangle overload, with the four values becoming the
			// rectangle's location and size.
			_area = new Rectangle( x, y, width, height );
		}

		public Rectangle Area
		{
			get { return _area; }
			set { _area = value; }
		}

		public Rectangle GetBoundingRectangle()
		{
			return _area;
		}

		public void DrawHighlighted( Graphics g )
		{
		}

		public void DrawNormal( Graphics g )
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

		public int Dispensation
		{
			get { return _dispensation; }
			set { _dispensation = value; }
		}
	}
}

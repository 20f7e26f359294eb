/*
 * Draws the header above the twelve plate columns: it fills the background, then boxes each column
 * number and centres it in the positions from the base Header's layout. HeaderMove shifts the
 * numbering, so a move of 3 labels the first slot 4, and it takes effect on the next Draw.
 */
using System.Drawing;

namespace Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl
{
	public class ColumnHeader : Header
	{
		private int headermove;

		public ColumnHeader(PlateSetupControl parent) : base(parent)
		{
			Count = 12;
		}

		public override void Draw(Graphics g)
		{
			Brush brush = new SolidBrush(BackColor);
			g.FillRectangle(brush, ClientRect);
			int cell_nr = 1 + headermove;

			foreach (HeaderInfo info in Cells)
			{
				DrawCell(cell_nr++, g, info.StartPos, ClientRect.Top, info.Size, ClientRect.Height - 1);
			}
		}

		private void DrawCell(int col, Graphics g, int x, int y, int width, int height)
		{
			string col_name = col.ToString();
			Pen pen = new Pen(BorderColor);
			g.DrawRectangle(pen, x, y, width, height);

			SizeF dimensions = g.MeasureString(col_name, ParentContainer.Font, width, System.Drawing.StringFormat.GenericTypographic);
			Brush brush = new SolidBrush(ForeColor);
			g.DrawString(col_name, ParentContainer.Font, brush, new RectangleF(x + (width - dimensions.Width) / 2, y + (height - ParentContainer.Font.Height) / 2, width, height), StringFormat.GenericTypographic);
		}
		
		/// <summary>
		/// Spreads the column cells across the full client width.
		/// </summary>
		protected override void LayoutCells()
		{
			LayoutCells(ClientRect.Left,ClientRect.Right);
		}

		public void HeaderMove(int move)
		{
			headermove = move;
		}
	}
}

/*
 * Draws the five column titles, each centred both ways in the rectangle the layout object gives
 * for that column's index.
 */
using System.Drawing;

namespace PririRa.Gui.UserControls.VariablePositionsControl
{
    /// <summary>
    /// The column titles over the variable positions: number, name, type, analyze and level.
    /// </summary>
    public class Header
    {
        private static readonly string[] titles = { "Pos.", "Name", "Type", "Analyze", "Level" };
        private readonly VariablePositionsControlLayout _layout;

        public Header(VariablePositionsControlLayout layout)
        {
            _layout = layout;
        }

        public void Draw(Graphics g)
        {
            // One format serves all five titles and is disposed after the loop.
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                for (int c = 0; c < titles.Length; c++)
                {
                    // The index c is the title's position in titles, so the layout's column order
                    // must follow Pos., Name, Type, Analyze, Level.
                    Rectangle rect = _layout.ColumnHeaderRectangle(c);
                    // A column that the layout gives zero or negative width gets no title.
                    if (rect.Width > 0)
                        g.DrawString(titles[c], SystemFonts.DefaultFont, Brushes.Black, rect, format);
                }
            }
        }
    }
}

/*
 * Adds hover behaviour to a drawn dispensation: a hit rectangle, a larger bold highlight, tooltip
 * text and a cursor. The hit rectangle comes from the size recorded by the most recent draw, so it
 * is empty until the dispensation has been drawn once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    [Serializable]
    public class SelectableDispensation : Dispensation, ISelectable
    {
        protected string _toolTipText;
        protected Cursor _mouseOverCursor;

       

        /// <summary>
        /// Starts with an empty tooltip and the hand cursor.
        /// </summary>
        public SelectableDispensation(char nucleotide, int dispIdx, Point position, Color color, Font font)
            : base(nucleotide, dispIdx, position, color, font)
        {
            _toolTipText = String.Empty;
            _mouseOverCursor = Cursors.Hand;
        }

        /// <summary>
        /// The character is drawn centre-aligned, so the rectangle starts half the text width left
        /// of the position. For a measured width of 10.4 it starts 6 pixels left and is 11 pixels
        /// wide.
        /// </summary>
        public Rectangle GetBoundingRectangle()
        {
            return new Rectangle(
                _position.X - (int)Math.Ceiling(this._size.Width * 0.5),
                _position.Y,
                (int)Math.Ceiling(this._size.Width),
                (int)Math.Ceiling(_size.Height));

        }

        /// <summary>
        /// Draws the character bold and 4 points larger. The stored size is still measured with the
        /// normal font, so the hit rectangle does not grow while highlighted.
        /// </summary>
        public virtual void DrawHighlighted(Graphics g)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            Font boldFont = new Font(_font.FontFamily, _font.Size + 4, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            g.DrawString(_nucleotide.ToString(), _font, new SolidBrush(this._backColor), _position, format);
            _size = g.MeasureString(_nucleotide.ToString(), _font);
            g.DrawString(_nucleotide.ToString(), boldFont, new SolidBrush(_color), _position, format);
        }

        /// <summary>
        /// Restores the normal look by redrawing with the regular font.
        /// </summary>
        public void DrawNormal(Graphics g)
        {
            this.Draw(g);
        }

        public String ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                _toolTipText = value;
            }
        }

        public Cursor MouseOverCursor
        {
            get
            {
                return _mouseOverCursor;
            }
            set
            {
                _mouseOverCursor = value;
            }
        }

        

    }
}

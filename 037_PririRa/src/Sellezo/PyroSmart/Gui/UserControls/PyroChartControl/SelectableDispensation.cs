/*
 * A dispensation character that can be selected on the chart: it computes a hit box centred on its
 * position from the last measured text size, draws an enlarged bold character when highlighted,
 * and uses the base drawing for its normal state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroChartControl
{
    [Serializable]
    public class SelectableDispensation : Dispensation, ISelectable
    {
        /// <summary>
        /// The tooltip starts empty and the cursor starts as the hand, so an item shows a hand
        /// cursor before any value is assigned.
        /// </summary>
        protected string _toolTipText = String.Empty;
        protected Cursor _mouseOverCursor = Cursors.Hand;
        public SelectableDispensation(char nucleotide, int dispIdx, Point position, Color color, Font font)
            : base(nucleotide, dispIdx, position, color, font)
        {

        }

        #region ISelectable Members
        public Rectangle GetBoundingRectangle()
        {
            // The box is centred horizontally on _position.X with its top at _position.Y; for a
            // measured width of 9.2, the half width rounds up to 5 and the width to 10, giving a
            // span from X-5 to X+5.
            return new Rectangle(_position.X - (int)Math.Ceiling(_size.Width * 0.5),
                _position.Y,
                (int)Math.Ceiling((double)_size.Width),
                (int)Math.Ceiling((double)_size.Height));
        }

        public virtual void DrawHighlighted(Graphics g)
        {
            StringFormat format = new StringFormat();
            // Centred alignment makes _position the horizontal middle of the drawn text, which
            // matches the hit box computed by GetBoundingRectangle.
            format.Alignment = StringAlignment.Center;

            //Larger bold font
            Font tmpFont = new Font(_font.FontFamily, _font.Size+4, FontStyle.Bold, GraphicsUnit.Point, 0);

            //Draw char in the back color
            g.DrawString(_nucleotide.ToString(),
                _font,
                new SolidBrush(_backColor),
                _position,
                format);

            //Measuree string with normal font, as I don't want size to include increased size char
            _size = g.MeasureString(_nucleotide.ToString(), _font);

            /* Draw larger char. */
            g.DrawString(_nucleotide.ToString(),
                tmpFont,
                new SolidBrush(_color),
                _position,
                format);

        }

        public void DrawNormal(Graphics g)
        {
            Draw(g);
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

        #endregion
    }
}

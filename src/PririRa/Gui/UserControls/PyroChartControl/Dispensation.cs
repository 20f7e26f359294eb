/*
 * Holds one nucleotide character with its dispensation index, screen position, color and font, and
 * draws it centred at that position. Draw records the measured text size, which derived classes
 * use for hit areas. Equality depends only on the character and the position.
 */
using System;
using System.Drawing;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    [Serializable]
    public class Dispensation
    {
        /// <summary>
        /// Single character drawn as the label.
        /// </summary>
        protected char _nucleotide;
        protected Point _position;
        protected Color _color;
        protected Color _backColor = Color.White;
        protected Font _font;
        /// <summary>
        /// Zero until Draw first measures the text; updated on each draw.
        /// </summary>
        protected SizeF _size;        
        protected int _dispIdx;        

        public Dispensation(char nucleotide, int dispIdx, Point position, Color color, Font font)
        {
            _nucleotide = nucleotide;
            _position = position;
            _color = color;
            _font = font;
            _dispIdx = dispIdx;
        }

        /// <summary>
        /// Two dispensations are equal when their nucleotide and position match; index, colors and
        /// font are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Dispensation)
            {
                if (((Dispensation)obj).Nucleotide.Equals(_nucleotide))
                {
                    if (((Dispensation)obj).Position.Equals(_position))
                    {
                        return true;
                    }
                }
            }
           
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// Draws the character in the background color first, then in its own color at the same
        /// spot. The size is measured with this font between the two calls.
        /// </summary>
        public void Draw(Graphics g)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            g.DrawString(_nucleotide.ToString(), _font, new SolidBrush(this._backColor), _position, format);
            _size = g.MeasureString(_nucleotide.ToString(), _font);
            g.DrawString(_nucleotide.ToString(), _font, new SolidBrush(_color), _position, format);
        }

        public int DispensationIndex
        {
            get
            {
                return _dispIdx;
            }
            set
            {
                _dispIdx = value;
            }
        }

        public char Nucleotide
        {
            get
            {
                return _nucleotide;
            }
            set
            {
                _nucleotide = value;
            }
        }

        public Point Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        public SizeF Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }


    }
}

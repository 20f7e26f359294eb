using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PririRa.Gui.Utils;
using PririRa.Utils;


namespace PririRa.Gui.UserControls
{
    /// <summary>
    /// the PyroWorkFlowHeader shows a header for a 
    /// page , in the order of the work flow.
    /// <para>Each WorkFlowElement has an text, a heading and an arrow</para>
    /// </summary>
    public partial class PyroWorkFlowHeader : UserControl
    {

        //some helping variables
        private const int _spacing = 2;
        /// <summary>
        /// Also used as the arrow and groove size of every element, so widths add it once per
        /// column for the overlap.
        /// </summary>
        private const int _arrowGrooveSize = 15;
        private const double _activeStartBrightness = 0.8;
        private const double _activeEndBrightness = 0.2;
        private const double _inactiveStartBrightness = 0.8;
        private const double _inactiveEndBrightness = 0.4;
        private const float _minFontSize = 8;
        /// <summary>
        /// Share of the width, after removing one groove, given to the active step; the rest is
        /// split among the others.
        /// </summary>
        private const double _activeWithRatio = 0.4;


        //local variables
        protected DBGraphics _double_buffer;
        private Color _color = Color.LightGray;
        private Color _textColor = Color.White;
        private Color _highlightColor = Colors.RalsatraOrange;
        private Font _font;
        private float _fontSize = 12;
        private int _activeElement;
        private List<WorkFlowElement> _elements;

        /// <summary>
        /// initialisizes a new instance of the PyroWorkFlowHeader
        /// </summary>
        public PyroWorkFlowHeader()
        {
            InitializeComponent();

            // Created from the size at construction time; the Resize handler recreates it whenever
            // the size changes.
            _double_buffer
                = new DBGraphics(
                    this.ClientRectangle.Width,
                    this.ClientRectangle.Height);

            this.BackColor = Color.White;

            _font = new Font(
                "Verdana",
                _fontSize,
                FontStyle.Bold,
                GraphicsUnit.Point,
                ((byte)(0)));

            _elements = new List<WorkFlowElement>();
            _elements.Add(new WorkFlowElement("Assay Setup", false, true));
            _elements.Add(new WorkFlowElement("Run Setup", true, true));
            _elements.Add(new WorkFlowElement("Run", true, true));
            _elements.Add(new WorkFlowElement("Analysis", true, true));

        }


        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {

                _double_buffer.ClearBuffer(this.BackColor);
                Graphics gCor = e.Graphics;


                _double_buffer.BufferGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                Draw(_double_buffer.BufferGraphics, this.ClientRectangle);
                _double_buffer.Render(gCor);


            }
            catch (Exception exc)
            {
                // Paint failures are shown to the user instead of escaping from OnPaint.
                PyroSmartMessageBox.Show(this, exc.Message);
            }
        }

        protected virtual void Draw(Graphics g, Rectangle rect)
        {

            // With width 415: (415 - 15) * 0.4 = 160, minus 2 spacing = 158 for the active column.
            int activeColWidth  = (int)(((double)rect.Width - (double)_arrowGrooveSize) * _activeWithRatio) - _spacing;
            // Same example with four elements: (415 - 15 - 158) / 3 - 2 = 78 for each inactive
            // column; a single element would divide by zero.
            int notActiveColWidth
                = (rect.Width 
                - _arrowGrooveSize 
                - activeColWidth) / (_elements.Count - 1) -  _spacing ;

    
            Font bFont = new Font(_font.FontFamily, _fontSize, _font.Style, _font.Unit);
            Font sFont = new Font(_font.FontFamily, _fontSize - 1, _font.Style, _font.Unit);
            float textLenght;

            // Shrinks the inactive font by 0.5 points until the widest inactive text fits the
            // column minus a 7.5 margin, stopping at the minimum size.
            for (textLenght = GetMaxTextWidth(g, sFont);
                textLenght > (notActiveColWidth - 7.5) && sFont.Size > _minFontSize;
                textLenght = GetMaxTextWidth(g, sFont))
            {

                    Font oldFont = sFont;
                    sFont
                        = new Font(
                            oldFont.FontFamily,
                            oldFont.Size - 0.5F,
                            oldFont.Style,
                            oldFont.Unit);
                    oldFont.Dispose();
            }


            int colWidth;
            int left = rect.Left;
            Rectangle drawRect;
            

            for (int i = 0; i < _elements.Count; i++)
            {
                
                //set the image parts of the workFlowElements
                //for the active element, 
                //bigger letters, more intens color
                WorkFlowElement wfe = _elements[i];
				wfe.ArrowSize = _arrowGrooveSize;
				wfe.GrooveSize = _arrowGrooveSize;

				// The active step gets the larger bold font and the highlight gradient; all others
				// get the reduced font and grey gradient.
				if (_activeElement == i)
				{
					//font
					wfe.Font = bFont;
					//gradient
					wfe.StartColor = Colors.GetBrightColor(_highlightColor, _activeStartBrightness);
					wfe.EndColor = Colors.GetBrightColor(_highlightColor, _activeEndBrightness);
                    wfe.TextColor = _textColor;
                    wfe.Enabled = true;

					colWidth = activeColWidth;


					//also draw the upper level of the previous blocks
					WorkFlowElement addElement = new WorkFlowElement(
						"", wfe.LeftGroove, wfe.RightArrow);
					addElement.GrooveSize = _arrowGrooveSize;
					addElement.ArrowSize = _arrowGrooveSize;


					//gradient
					addElement.StartColor = Colors.GetDarkColor(_highlightColor, _inactiveEndBrightness);
					addElement.EndColor = Colors.GetDarkColor(_highlightColor, _activeStartBrightness);

					drawRect = new Rectangle(
						left + _spacing/2,
						rect.Top + _spacing/ 2, 
						colWidth + _arrowGrooveSize, 
						rect.Height);
					addElement.Draw(g, drawRect);

					//rect for drawing the current element
					drawRect = new Rectangle(
						left, 
						rect.Top, 
						colWidth + _arrowGrooveSize , 
						rect.Height - _spacing/2);

				}
				else
				{
					//font
					wfe.Font = sFont;

					//gradient
                    wfe.Enabled = false;
					wfe.StartColor = Colors.GetBrightColor(_color, _inactiveStartBrightness);
					wfe.EndColor = Colors.GetBrightColor(_color, _inactiveEndBrightness);
					//width for drawing this element
					colWidth = notActiveColWidth;
					//rect for drawing the current element
					drawRect = new Rectangle(
						left, 
						rect.Top, 
						colWidth + _arrowGrooveSize, 
						rect.Height);
				}


                

                // Columns advance by their width plus spacing, not including the arrow, so each
                // arrow overlaps the next column's groove.
                left += colWidth + _spacing;

                //draw the element
				wfe.Draw(g, drawRect);
            }


            // Fills the remainder to the right edge so the last arrow ends on a grooved
            // background.
            WorkFlowElement lastWfe = new WorkFlowElement(
                "",
                true,
                false);

            //draw upper parts
			lastWfe.GrooveSize = _arrowGrooveSize; 
            lastWfe.Enabled = false;
			lastWfe.StartColor = Colors.GetBrightColor(_color, _inactiveStartBrightness);
			lastWfe.EndColor = Colors.GetBrightColor(_color, _inactiveStartBrightness);

            drawRect = new Rectangle(left, rect.Top, rect.Right - left, rect.Height);

            lastWfe.Draw(g,drawRect);

            bFont.Dispose();
            sFont.Dispose();


        }


        //gets the maximum width for the text contained in the workflow elements
        private float GetMaxTextWidth(Graphics g, Font font)
        {
            float maxTextWidth = 0.0F;
            float textWidth;

            int i = 0;
            foreach (WorkFlowElement e in _elements)
            {
                textWidth = (float)g.MeasureString(e.Text, font).Width;
                // The active column is excluded because its text uses the larger font and has a
                // wider column.
                if (i != _activeElement)
                {
                    //bold letters enlarges the text so only use the size of not active colums
                    if (textWidth > (float)maxTextWidth)
                        maxTextWidth = textWidth;
                }

                i++;
            }

            return maxTextWidth;

        }

       
        private void PyroWorkFlowHeader_Resize(object sender, EventArgs e)
        {
            if (null != _double_buffer)
            {
                // The old buffer is disposed before replacing it, because its size no longer
                // matches the client area.
                _double_buffer.Dispose();
                _double_buffer = null;
            }

            _double_buffer = new DBGraphics(this.ClientRectangle.Width, this.ClientRectangle.Height);
            // Repaints at once so the new buffer is filled for the new size.
            this.Refresh();
        }

        /// <summary>
        /// gets/sets the color for a not highlighted element
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
        /// <summary>
        /// gets/sets the color of the highlighted element
        /// </summary>
        public Color HighlightColor
        {
            get { return _highlightColor; }
            set { _highlightColor = value; }
        }
        /// <summary>
        /// Gets or Sets the ActiveElement in the work flow header. 
        /// <para>it's highlighted and displayed bold</para> 
        /// </summary>
        public int ActiveElement
        {
            get { return _activeElement; }
            // Not checked against the element count; a value outside 0 to 3 highlights nothing.
            set { _activeElement = value; }
        }

        /// <summary>
        /// Gets or Sets the font size for the headline
        /// </summary>
        public float FontSize
        {
            get { return _fontSize; }
            // Applied at the next paint through the fonts built in Draw; the stored Verdana font
            // keeps its original size.
            set { _fontSize = value; }
        }

        /// <summary>
        /// Gets or Sets the text color of the active element
        /// </summary>
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }

        }

        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only when components exists, so the buffer and font are released only
            // in that case.
            if (disposing && (components != null))
            {
                this.Resize -= new System.EventHandler(this.PyroWorkFlowHeader_Resize);

                if (null != _double_buffer)
                {
                    _double_buffer.Dispose();
                    _double_buffer = null;
                }

                _elements.Clear();
                _elements = null;

                _font.Dispose();
                _font = null;
                
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

/*
 * Draws an analyzed well whose cells can hold a segmented quality bar, one colored field per entry
 * in QualityColors, alongside the inherited text cells. DrawCell overrides the inherited
 * five-argument overload. It first paints the status icons from the right edge and narrows the
 * text area, then draws the requested cell kind. Bar field colors come from the inherited
 * QualityToColor. The field count is the larger of the SetMaxNrBarFields value and the number of
 * qualities, so wells given the same maximum share one field width even when they hold fewer
 * qualities.
 */
#region Using directives 

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PririRa.Utils;
using static PririRa.Utils.WellOptions;

#endregion

namespace PririRa.Gui.UserControls.PlateSetupControl
{
    /// <summary>
    /// An AnalayzedWell with one or more quality bars
    /// </summary>
    public class AnalyzedPolyWell : AnalyzedWell
    {
        protected bool _show_quality_bar;
        protected int _maxNrBarFields;
        /// <summary>
        /// Starts as an empty array rather than null; a null or empty array makes the QualityBar
        /// cell draw nothing.
        /// </summary>
        protected Quality[] _quality_colors = new Quality[0];

        public AnalyzedPolyWell()
        {
        }

        public AnalyzedPolyWell(PlateSetupControl parent, int number)
            : base(parent, number)
        {
            // Repeats the base constructor's setting, keeping the well read-only.
            Enabled = false;
        }

        public void SetMaxNrBarFields(int value)
        {
            _maxNrBarFields = value;
        }



        public Quality[] QualityColors
        {
            get { return _quality_colors; }
            set { _quality_colors = value; }
        }

        public bool ShowQualityBar
        {
            get { return _show_quality_bar; }
            set
            {
                _show_quality_bar = value;
                // Recomputes the visible part count after the flag changes; the inherited override
                // sets it to 3 either way.
                SetNumberOfVisibleParts();
            }
        }

        protected override void DrawCell(WellParamters wellOption, Rectangle cellRect, Graphics g, SolidBrush fntbrush, Image image)
        {
            Rectangle r = cellRect;

            if (imageList != null && imageList.Count > 0)
            {
                ImageAttributes ia = new ImageAttributes(); //No state to keep
                ia.SetColorKey(Color.Magenta, Color.Magenta); //'Magenta' is transparent
                int i = 1;
    
                foreach (WellPicture wp in imageList)
                {
                    Rectangle r1 = ClientRect;
                        // Icons form a row at the top right, and the i-th one starts 15*i pixels
                        // left of ClientRect.Right; with Right = 100 the first is at x 85 and the
                        // second at x 70.
                        Rectangle newRect = new Rectangle(r1.Right - 12 * i - 3 * i, ClientRect.Top + 3, 12, 12);
                        g.DrawImage(wp.WellImage, newRect, 0, 0,wp.WellImage.Width, wp.WellImage.Height, GraphicsUnit.Pixel, ia);
                        i++;
                        // Each icon narrows the text width by 12 pixels, and the switch below
                        // draws into this narrowed rectangle; the bar cell also takes its length
                        // from it.
                        r.Width = r.Width - 12;
                }
            }
            switch (wellOption)
            {
                case WellParamters.Entry:
                    Rectangle entryRect = r;
                    SizeF s = g.MeasureString(Entry, ParentControl.Font);
                    if (s.Width > entryRect.Width && s.Height < entryRect.Height)
                    {
                        // Wider text wraps, so the height is cut to a whole number of lines: a
                        // height of 40 with a 15 pixel line gives 30, and no half line is drawn.
                        entryRect.Height = (entryRect.Height / (int)s.Height) *(int) s.Height;
                    }
                    g.DrawString(Entry, ParentControl.Font, fntbrush, entryRect);
                    break;

                case WellParamters.Sample:
                    Rectangle sampleRect = r;
                    s = g.MeasureString(Sample, ParentControl.Font);
                    if (s.Width > sampleRect.Width && s.Height < sampleRect.Height)
                    {
                        sampleRect.Height = (sampleRect.Height / (int)s.Height) * (int)s.Height;
                    }
                    g.DrawString(Sample, ParentControl.Font, fntbrush, sampleRect);
                    break;

                case WellParamters.Note:
                    Rectangle noteRect = r;
                    s = g.MeasureString(Note, ParentControl.Font);
                    if (s.Width > noteRect.Width && s.Height < noteRect.Height)
                    {
                        noteRect.Height = (noteRect.Height / (int)s.Height) * (int)s.Height;
                    }
                    g.DrawString(Note, ParentControl.Font, fntbrush, noteRect);
                    break;

                case WellParamters.QualityBar:
                    // Keeps 6 pixels of the narrowed width as margin.
                    int length = r.Width - 6;

                    if (_quality_colors != null && _quality_colors.Length > 0)
                    {
                        int nFields;

                        if (_maxNrBarFields > _quality_colors.Length)
                            nFields = _maxNrBarFields;
                        else
                            nFields = _quality_colors.Length;
                        

                        // Clamps the stored maximum to the available length; nFields was already
                        // chosen above, so this only changes later paints.
                        if (_maxNrBarFields > length)
                            _maxNrBarFields = length;

                        int fieldLength = length;
                        // Example: width 100 with no icons gives length 94. Three qualities with a
                        // maximum of 5 give nFields 5, and a cell height of 20 gives fieldLength
                        // min(18, 9) = 9, so the bar is 27 pixels long and 10 high.
                        fieldLength = Math.Min(fieldLength/nFields, cellRect.Height/2 - 1);
                            
                        length = _quality_colors.Length*fieldLength;

                        Rectangle rect = new Rectangle(cellRect.X + 1,cellRect.Y + cellRect.Height/4, length + 1, cellRect.Height/2);

                        int x = rect.X +1;
                        foreach (Quality q in _quality_colors)
                        {
                            Color c = QualityToColor(q);
                            Rectangle r1 = new Rectangle(x, rect.Y, fieldLength, rect.Height);
                            // Fields are laid left to right in array order, each fieldLength wide,
                            // starting one pixel inside rect.
                            g.FillRectangle(new SolidBrush(c), r1);
                            x += fieldLength;
                        }

                        // The black outline is drawn after the fields so it sits on top of them.
                        Rectangle outrect = new Rectangle(cellRect.X + 2,cellRect.Y + cellRect.Height/4, length, cellRect.Height/2);
                        g.DrawRectangle(Pens.Black, outrect);
                    }
                    break;
            }
        }

        public override PririRa.Interfaces.ICell Create(PlateSetupControl parent, int well_number)
        {
            // Returns a new AnalyzedPolyWell for the given parent and number, so creation through
            // the ICell factory yields this subtype.
            return new AnalyzedPolyWell(parent, well_number);
        }
    }
}

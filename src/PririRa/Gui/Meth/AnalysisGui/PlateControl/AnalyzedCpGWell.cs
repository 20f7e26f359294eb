/*
 * Draws one well of an analysis plate, adding mean methylation text and a row of coloured
 * methylation-level segments to what the base well draws. Setting ShowMethylation or
 * ShowMetylationBar stores the flag and then calls SetNumberOfVisibleParts. DrawCell reads
 * Methylation and MetylationColors when it is asked for the matching WellParamters part. It first
 * paints the well's icons along the top right edge, which shrinks the area left for text and bars,
 * and then paints the single part chosen by the option it receives.
 */
using System;
using PririRa.Gui.UserControls.PlateSetupControl;
using System.Drawing;
using System.Drawing.Imaging;
using static PririRa.Utils.WellOptions;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Gui.UserControls;

namespace PririRa.Gui.Meth.AnalysisGui.PlateControl
{
    public class AnalyzedMethWell:AnalyzedPolyWell
    {
        public AnalyzedMethWell()
        {
        }
        /// <summary>
        /// Create uses this constructor, so every well that Create makes starts with Enabled set to
        /// false.
        /// </summary>
        public AnalyzedMethWell(PlateSetupControl parent, int number)
            : base(parent, number)
        {
            this.Enabled = false;
        }
 
        /// <summary>
        /// This factory override lets any existing instance produce a new well of this type for a
        /// given parent and well number.
        /// </summary>
        public override ICell Create(PlateSetupControl parent, int well_number)
        {
            return new AnalyzedMethWell(parent, well_number);
        }

        /// <summary>
        /// Both display flags start false. Their setters call SetNumberOfVisibleParts on every
        /// assignment, even when the value does not change.
        /// </summary>
        bool _show_methtylation = false;

        public bool ShowMethylation
        {
            set
            {
                this._show_methtylation = value;
                this.SetNumberOfVisibleParts();
            }
            get { return this._show_methtylation; }
        }

        bool _show_methtylation_bar = false;

        public bool ShowMetylationBar
        {
            set
            {
                this._show_methtylation_bar = value;
                this.SetNumberOfVisibleParts();
            }
            get { return this._show_methtylation_bar; }
        }

        private String mean_methylation = "";

        public string Methylation
        {
            get { return mean_methylation; }
            set { this.mean_methylation = value; }
        }

        /// <summary>
        /// Starts as an empty array rather than null. DrawCell skips the methylation bar when the
        /// array is null or empty, so nothing is drawn until levels are assigned.
        /// </summary>
        private MetyhlationLevelFlag[] _metylation_levels = new MetyhlationLevelFlag[0];

        public MetyhlationLevelFlag[] MetylationColors
        {
            get { return this._metylation_levels; }
            set { this._metylation_levels = value; }
        }

        protected override void DrawCell(WellParamters wellOption, Rectangle cellRect, Graphics g, SolidBrush fntbrush, Image image)
        {
            Rectangle imagerect = cellRect;

            // Draw images
            if (imageList != null && imageList.Count > 0)
            {
                // Setting the colour key to the single colour Magenta makes magenta pixels in each
                // icon transparent.
                ImageAttributes imgAttrib = new ImageAttributes();
                imgAttrib.SetColorKey(Color.Magenta, Color.Magenta);
                int y = 1;
                foreach (WellPicture wellpict in imageList)
                {
                    Rectangle clientrect = ClientRect;

                    // Icons are 12 pixels square, 3 pixels below the top, and stepped 15 pixels
                    // left per icon: the first starts at Right - 15 and the second at Right - 30.
                    // The text area narrows by 12 pixels per icon.
                    Rectangle imagerect2 = new Rectangle(clientrect.Right - 12 * y - 3 * y, ClientRect.Top + 3, 12, 12);
                    g.DrawImage(wellpict.WellImage, imagerect2, 0, 0, wellpict.WellImage.Width, wellpict.WellImage.Height, GraphicsUnit.Pixel, imgAttrib);
                    y++;
                    imagerect.Width = imagerect.Width - 12;
                }
            }
            switch (wellOption)
            {
                default:
                    return;

                case WellParamters.SampleName:
                    Rectangle namerect = imagerect;
                    SizeF namesize = g.MeasureString(Entry, ParentControl.Font);
                    // The height is cut only when the text is wider than the box but one line fits
                    // in its height. It is cut to a whole number of lines, so a 40-pixel box with
                    // 13-pixel lines becomes 39, room for exactly three.
                    if (namesize.Width > namerect.Width && namesize.Height < namerect.Height)
                    {
                        // This is to make sure that the text is drawn directly at the new line
                        namerect.Height = namerect.Height / (int)namesize.Height * (int)namesize.Height;
                    }
                    g.DrawString(Entry, ParentControl.Font, fntbrush, namerect);
                    return;


                case WellParamters.CustomName:
                    Rectangle custectrect = imagerect;
                    SizeF customsize = g.MeasureString(Sample, ParentControl.Font);
                    if (customsize.Width > custectrect.Width && customsize.Height < custectrect.Height)
                    {
                        // This is to make sure that the text is drawn directly at the new line
                        custectrect.Height = custectrect.Height / (int)customsize.Height * (int)customsize.Height;
                    }
                    g.DrawString(Sample, ParentControl.Font, fntbrush, custectrect);
                    return;

                case WellParamters.Notes:
                    Rectangle notesrect = imagerect;
                    SizeF notessize = g.MeasureString(Note, ParentControl.Font);
                    if (notessize.Width > notesrect.Width && notessize.Height < notesrect.Height)
                    {
                        // This is to make sure that the text is drawn directly at the new line
                        notesrect.Height = notesrect.Height / (int)notessize.Height * (int)notessize.Height;
                    }
                    g.DrawString(Note, ParentControl.Font, fntbrush, notesrect);
                    return;
                case WellParamters.Methylation:
                    // Unlike the other text parts, this one is drawn in the full cellRect, not in
                    // the area narrowed by icons.
                    g.DrawString(Methylation, ParentControl.Font, fntbrush, cellRect);
                    return;
                case WellParamters.QualityBar:
                    int imagewidth2 = imagerect.Width - 6;
                    if (_quality_colors != null && _quality_colors.Length > 0)
                    {
                        int maxnrfields;
                        // Sizing uses the larger of _maxNrBarFields and the number of qualities. A
                        // well with fewer entries than that still sizes its segments as if it had
                        // that many, leaving the rest of the width empty.
                        if (this._maxNrBarFields > _quality_colors.Length)
                            maxnrfields = this._maxNrBarFields;
                        else
                            maxnrfields = _quality_colors.Length;
                        // This clamp changes the stored _maxNrBarFields only after maxnrfields has
                        // been taken, so it affects later draws, not this one.
                        if (_maxNrBarFields > imagewidth2)
                            _maxNrBarFields = imagewidth2;
                        int widthpreq = imagewidth2;
                        // Segment width is the width share per field, capped at half the cell
                        // height minus one. Example: an image area of 66 gives 60 pixels; 5
                        // qualities with _maxNrBarFields 4 give 5 fields; a 30-pixel-high cell
                        // gives min(12, 14) = 12, so the bar is 60 pixels wide.
                        widthpreq = Math.Min(widthpreq / maxnrfields, cellRect.Height / 2 - 1);
                        imagewidth2 = _quality_colors.Length * widthpreq;
                        Rectangle recqual = new Rectangle(cellRect.X + 1, cellRect.Y + cellRect.Height / 4, imagewidth2 + 1, cellRect.Height / 2);

                        int curx = recqual.X + 1;
                        foreach (Quality q in this._quality_colors)
                        {
                            Color curc = QualityToColor(q);
                            Rectangle curr = new Rectangle(curx, recqual.Y, widthpreq, recqual.Height);
                            g.FillRectangle(new SolidBrush(curc), curr);
                            curx += widthpreq;
                        }
                        Rectangle widthrect = new Rectangle(cellRect.X + 2, cellRect.Y + cellRect.Height / 4, imagewidth2, cellRect.Height / 2);

                        // The outline is drawn after the fills, so it lies on top of the segments.
                        g.DrawRectangle(Pens.Black, widthrect);
                    }
                    return;
                case WellParamters.MetylationBar:
                    int imagewidth = imagerect.Width - 6;
                    if (_metylation_levels != null && _metylation_levels.Length > 0)
                    {
                        int maxnrfields;
                        if (this._maxNrBarFields > _metylation_levels.Length)
                            maxnrfields = this._maxNrBarFields;
                        else
                            maxnrfields = _metylation_levels.Length;
                        // Rounds the usable width down to a multiple of the field count. Example:
                        // 64 pixels over 5 fields gives 60; a 20-pixel-high cell then gives
                        // segments of min(12, 9) = 9 pixels, so 3 levels make a 27-pixel bar.
                        imagewidth = imagewidth / maxnrfields * maxnrfields;
                        int widthpreq = imagewidth;
                        widthpreq = Math.Min(widthpreq / maxnrfields, cellRect.Height / 2 - 1);
                        imagewidth = _metylation_levels.Length * widthpreq;
                        Rectangle recqual = new Rectangle(cellRect.X + 1, cellRect.Y + cellRect.Height / 4, imagewidth + 1, cellRect.Height / 2);

                        int curx = recqual.X + 1;
                        // rectngle that spans the whoole region
                        Rectangle widthrect = new Rectangle(cellRect.X + 1, cellRect.Y + cellRect.Height / 4, imagewidth +1 , cellRect.Height / 2);
                        // Here the outline is drawn before the fills. Each fill starts one pixel
                        // lower and one pixel further right than the outline, so the segments sit
                        // inside it.
                        g.DrawRectangle(Pens.Black, widthrect);

                        foreach (MetyhlationLevelFlag q in this._metylation_levels)
                        {
                            Color curc = MethylationFlagToColor(q);

                            // draw area
                            Rectangle curr = new Rectangle(curx, recqual.Y + 1, widthpreq, recqual.Height - 1);
                            g.FillRectangle(new SolidBrush(curc), curr);
                            curx += widthpreq;
                        }
                    }
                    return;
            }
        }

        /// <summary>
        /// Maps a level flag to its fill colour. None, and any value not listed, falls back to
        /// _none_color.
        /// </summary>
        private Color MethylationFlagToColor(MetyhlationLevelFlag flag)
        {
            switch (flag)
            {
                case MetyhlationLevelFlag.None:
                    return _none_color;
                case MetyhlationLevelFlag.Low:
                    return Colors.LowMethylation;
                case MetyhlationLevelFlag.Normal:
                    return Colors.NormalMethylation;
                case MetyhlationLevelFlag.High:
                    return Colors.HighMethylation;
                default:
                    return _none_color;
            }
        }
    }
}

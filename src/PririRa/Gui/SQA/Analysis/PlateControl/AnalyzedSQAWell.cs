/*
 * Draws one analyzed plate well, showing its number, sample name or note as text, a quality bar
 * split into passed, checked and failed bases, or a colored circle with the quality window size.
 * Callers push data in through the Set… methods and the quality lists; DrawCell only reads these
 * fields when the base class paints a column. Changing ShowQualityBar or ShowQualityWindow calls
 * SetNumberOfVisibleParts so the cell's layout is recomputed. The parented constructor leaves the
 * cell disabled, and Create is the factory that builds instances for a plate control.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Gui.UserControls.PlateSetupControl;

using static PririRa.Utils.WellOptions;

namespace PririRa.Gui.SQA.Analysis.PlateControl
{
    public class AnalyzedSQAWell : AnalyzedWell 
    {
        /// <summary>
        /// Starts as None, so the SequencingWindow column draws nothing until SetOverallQuality
        /// supplies a real quality.
        /// </summary>
        protected Quality overallQuality = Quality.None;
        protected bool _show_quality_bar;
        protected bool showQualityWindow;
        
        /// <summary>
        /// Full-scale base count for the bar: a well with this many bases fills the bar width, and
        /// a value of 0 suppresses the bar entirely.
        /// </summary>
        protected int _maxNrBarFields;
        protected int goodBases;
        protected int checkedBases;
        protected int failedBases;
        protected int qualityWindowSize;

        public AnalyzedSQAWell() 
        { 
        }

        /// <summary>
        /// New cells start disabled.
        /// </summary>
        public AnalyzedSQAWell(PlateSetupControl parent, int number) : base(parent, number)
        {
            this.Enabled = false;
        }

        /// <summary>
        /// Lets the plate control build cells of this type by well number.
        /// </summary>
        public override ICell Create(PlateSetupControl parent, int well_number)
        {
            return new AnalyzedSQAWell(parent, well_number);
        }

        /// <summary>
        /// The quality lists of the well's current and original base-called sequence.
        /// </summary>
        public System.Collections.Generic.List<string> CurrentQualityOfBaseCalledSequence { get; set; }
        public System.Collections.Generic.List<string> OriginalQualityOfBaseCalledSequence { get; set; }

        public void SetMaxNrBarFields(int value)
        {
            _maxNrBarFields = value;
        }

        public void SetPassedQualityBases(int good)
        {
            goodBases = good;
        }

        public void SetCheckedQualityBases(int check)
        {
            checkedBases = check;
        }

        public void SetFailedQualityBases(int failed)
        {
            failedBases = failed;
        }

        public void SetOverallQuality(Quality quality)
        {
            overallQuality = quality;
        }

        /// <summary>
        /// The setter triggers a layout refresh, so toggling this changes which parts are shown.
        /// </summary>
        public bool ShowQualityBar
        {
            get
            {
                return _show_quality_bar;
            }
            set
            {
                _show_quality_bar = value;
                SetNumberOfVisibleParts();
            }
        }

        /// <summary>
        /// Total of the three counts; it is the bar length numerator and the divisor for the Good
        /// share.
        /// </summary>
        int NumBases
        {
            get
            {
                return goodBases + checkedBases + failedBases;
            }
        }

        /// <summary>
        /// Like ShowQualityBar, setting this refreshes the visible parts.
        /// </summary>
        public bool ShowQualityWindow
        {
            get { return showQualityWindow; }
            set 
            { 
                showQualityWindow = value; 
                SetNumberOfVisibleParts(); 
            }
        }

        public void SetQualityWindowSize(int size)
        {
            qualityWindowSize = size;
        }

        /// <summary>
        /// Renders one column of the cell: status icons first, then the content chosen by
        /// wellOption, all inside cellRect.
        /// </summary>
        protected override void DrawCell(WellParamters wellOption, Rectangle cellRect, Graphics g, SolidBrush fntbrush, System.Drawing.Image image)
        {
            Rectangle rectImage = cellRect;
            // Icons are placed right to left, 12 px wide with a 3 px gap, so the first lands at
            // Right-15 and the second at Right-30. Magenta is keyed out as transparent, and each
            // icon narrows rectImage by 12.
            if (imageList != null && imageList.Count > 0)
            {
                System.Drawing.Imaging.ImageAttributes imageAttr = new System.Drawing.Imaging.ImageAttributes();
                imageAttr.SetColorKey(Color.Magenta, Color.Magenta);
                int i = 1;
                foreach (WellPicture wp in imageList)
                {
                    Rectangle imageRect = new Rectangle(ClientRect.Right - 12 * i - 3 * i, ClientRect.Top + 3, 12, 12);
                    g.DrawImage(wp.WellImage, imageRect, 0, 0, wp.WellImage.Width, wp.WellImage.Height, GraphicsUnit.Pixel, imageAttr);
                    i++;
                    rectImage.Width -= 12;
                }
            }
            Rectangle textRect = cellRect;
            // Only the first column shares its space with the icons, so only it uses the narrowed
            // rectangle.
            if (OptionFirstCell == wellOption)
                textRect = rectImage;
            
            switch (wellOption)
            {
                case WellParamters.WellNumber:
                    SizeF numSize = g.MeasureString(Entry, ParentControl.Font);
                    // When text must wrap and at least one line fits, the height is cut to whole
                    // lines so no partial line shows; for example, height 40 with 13 px lines
                    // gives 3 lines, or 39 px.
                    if ((numSize.Width > textRect.Width) && (numSize.Height < textRect.Height))
                        textRect.Height = (int)(textRect.Height / (int)numSize.Height) * (int)numSize.Height;
                    g.DrawString(Entry, ParentControl.Font, fntbrush, textRect);
                    break;
                case WellParamters.SampleName:
                    SizeF sampleSize = g.MeasureString(Sample, ParentControl.Font);
                    if ((sampleSize.Width > textRect.Width) && (sampleSize.Height < textRect.Height))
                        textRect.Height = (int)(textRect.Height / (int)sampleSize.Height) * (int)sampleSize.Height;
                    g.DrawString(Sample, ParentControl.Font, fntbrush, textRect);
                    break;
                case WellParamters.Note:
                    SizeF noteSize = g.MeasureString(Note, ParentControl.Font);
                    if ((noteSize.Width > textRect.Width) && (noteSize.Height < textRect.Height))
                        textRect.Height = (int)(textRect.Height / (int)noteSize.Height) * (int)noteSize.Height;
                    g.DrawString(Note, ParentControl.Font, fntbrush, textRect);
                    break;
                case WellParamters.SequencingBars:
                    // Leaves 6 px of margin. The bar is drawn only if some bases exist and both
                    // the scale and the width are positive, which also keeps the divisions below
                    // from dividing by zero.
                    int Barwidth = textRect.Width - 6;
                    if ((goodBases > 0 || checkedBases > 0 || failedBases > 0) && _maxNrBarFields > 0 && Barwidth > 0)
                    {
                        // Calculate bar lengths
                        int lenBar = Convert.ToInt32((Convert.ToDouble(NumBases) / Convert.ToDouble(_maxNrBarFields)) * Barwidth);
                        // The quality window is scaled the same way as the bases, so it marks the
                        // window's end on the same axis.
                        int lenWinBar = Convert.ToInt32((Convert.ToDouble(qualityWindowSize) / Convert.ToDouble(_maxNrBarFields)) * Barwidth);
                        // Worked example: good 60, checked 20, failed 20, max 200 and Barwidth 94
                        // give lenBar 47, Good 2820/100 = 28 and Check 19*20/40 = 9. Fails takes
                        // the remainder, 10, so the three segments always sum to lenBar despite
                        // integer truncation.
                        int Good = Convert.ToInt32(lenBar * goodBases / NumBases);
                        int Check = ((checkedBases + failedBases) > 0) ? Convert.ToInt32(((lenBar - Good) * checkedBases) / (checkedBases + failedBases)) : 0;
                        int Fails = lenBar - Check - Good;

                        Rectangle rectWindow = new Rectangle(cellRect.X + 1, cellRect.Y + cellRect.Height / 4, lenWinBar, cellRect.Height / 2);
                        // A dashed outline is shown only when the window reaches past the filled
                        // bar.
                        if ((lenWinBar > lenBar))
                        {
                            Pen pen = new Pen(Color.Black);
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            g.DrawRectangle(pen, rectWindow);
                        }

                        Rectangle rectQualBar = new Rectangle(cellRect.X + 1, cellRect.Y + cellRect.Height / 4, (int)(lenBar), cellRect.Height / 2);
                        Rectangle rectGoodBar = new Rectangle(cellRect.X + 1, cellRect.Y + cellRect.Height / 4, Good + 1, cellRect.Height / 2);
                        Rectangle rectCheckBar = new Rectangle(cellRect.X + 1 + Good, cellRect.Y + cellRect.Height / 4, Check + 1, cellRect.Height / 2);
                        Rectangle rectFailBar = new Rectangle(cellRect.X + 1 + Good + Check, cellRect.Y + cellRect.Height / 4, Fails + 1, cellRect.Height / 2);

                        // Each segment is 1 px wider so neighbors meet without gaps; clipping to
                        // the outline keeps them from overrunning the bar's end.
                        rectGoodBar.Intersect(rectQualBar);
                        rectCheckBar.Intersect(rectQualBar);
                        rectFailBar.Intersect(rectQualBar);
                        rectWindow.Intersect(rectQualBar);

                        g.FillRectangle(new SolidBrush(QualityToColor(Quality.Good)), rectGoodBar);
                        g.FillRectangle(new SolidBrush(QualityToColor(Quality.Check)), rectCheckBar);
                        g.FillRectangle(new SolidBrush(QualityToColor(Quality.Fail)), rectFailBar);

                        g.DrawRectangle(Pens.Black, rectQualBar);

                        // A filled triangle below the bar, with its tip at the bar's lower edge
                        // and its base 10 px wide at the cell bottom, marks where the quality
                        // window ends.
                        Point mark1 = new Point(cellRect.X + 1 + lenWinBar, cellRect.Y + cellRect.Height / 4 + cellRect.Height / 2);
                        Point mark2 = new Point(cellRect.X + 1 + lenWinBar - 5, cellRect.Y + cellRect.Height);
                        Point mark3 = new Point(cellRect.X + 1 + lenWinBar + 5, cellRect.Y + cellRect.Height);
                        Point[] markPoints = { mark1, mark2, mark3 };

                        g.FillPolygon(Brushes.Black, markPoints);
                    }
                    break;
                case WellParamters.SequencingWindow:
                    // This column stays empty until an overall quality has been set.
                    if (overallQuality != Quality.None)
                    {
                        SizeF windowSize = g.MeasureString(qualityWindowSize.ToString(), ParentControl.Font);
                        if ((windowSize.Width > textRect.Width) && (windowSize.Height < textRect.Height))
                            textRect.Height = (int)(textRect.Height / (int)windowSize.Height) * (int)windowSize.Height;
                        // The circle diameter is capped at 26 px and otherwise leaves a 3 px
                        // margin; for example, a 20 px cell gives 14.
                        int stpSize = System.Math.Min(26, cellRect.Height - 6);
                        Rectangle qualityCircle = new Rectangle(cellRect.X + 3, cellRect.Y + 3, stpSize, stpSize);
                        Brush brush = new SolidBrush(QualityToColor(overallQuality));
                        g.FillEllipse(brush, qualityCircle);
                        g.DrawEllipse(Pens.Black, qualityCircle);
                        // The window size text starts 2 px right of the circle, in a box 31 px
                        // wide.
                        Rectangle textBox = new Rectangle(cellRect.X + stpSize + 5, (cellRect.Y - 2) + cellRect.Height / 4, 31, cellRect.Height);
                        g.DrawString(qualityWindowSize.ToString(), ParentControl.Font, fntbrush, textBox);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}

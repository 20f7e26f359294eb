/*
 * Draws a read-only well for analysis results, where the background color marks the overall
 * quality. SetQualityColor picks the background and flags exception wells. DrawBackground then
 * paints, in order, the fill, the border, a red cross for exception wells and a selection hatch.
 * DrawForeground separates the entry, sample and note areas with dotted lines, then DrawCells
 * routes each area through the four-argument DrawCell to the virtual five-argument one, which
 * subclasses override. QualityToColor maps a quality to a separate set of bar colors used by
 * AnalyzedPolyWell, and editing is blocked through EditEnabled and SetText.
 */
#region Using directives 

using System;
using System.Drawing;
using PririRa.Interfaces;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PririRa.Utils;
using Drawing2D = System.Drawing.Drawing2D;
using WellOptions = PririRa.Utils.WellOptions;

#endregion

namespace PririRa.Gui.UserControls.PlateSetupControl
{
    /// <summary>
    /// Same as a ordinary Well, but is disabled for editing ans has another background color
    /// </summary>
    public class AnalyzedWell : Well, IAnalyzedWell
    {
        /// <summary>
        /// Background colors for quality states, shared by all instances; most come from the Colors
        /// helper.
        /// </summary>
        protected static Color _passed_color = Colors.PassedColor;
        protected static Color _fail_color = Colors.FailedColor;
        protected static Color _check_color = Colors.CheckColor;

        protected static Color _unanalyzed_color = Colors.UnAnalyzedColor;
        protected static Color _exception_color = Colors.AnalysisExceptionColor;
        protected static Color _not_supported_color = Colors.AnalysisNotSupportedColor;
        protected static Color _insufficient_data_color = Colors.InsufficentDataForAnalysisColor;
        protected static Color _none_color = Color.WhiteSmoke;

        /// <summary>
        /// Colors for quality bar fields, returned by QualityToColor; passed, check and failed use
        /// fixed RGB values here.
        /// </summary>
        protected static Color _bar_passed_color = Color.FromArgb(0x91, 0xB7, 0xFD);
        protected static Color _bar_check_color = Color.FromArgb(0xFC, 0xE7, 0x6D);
        protected static Color _bar_fail_color = Color.FromArgb(0xE7, 0x30, 0x30);

        protected static Color _bar_unanalyzed_color = Colors.UnAnalyzedColor;
        protected static Color _bar_exception_color = Colors.AnalysisExceptionColor;
        protected static Color _bar_not_supported_color = Colors.AnalysisNotSupportedColor;
        /// <summary>
        /// Static fields initialize in declaration order, so this copies the already-set fail
        /// color; placed above _bar_fail_color it would get the default empty color.
        /// </summary>
        protected static Color _bar_insufficient_data_color = _bar_fail_color;

        private bool gradientBackground;
        public bool GradientBackground
        {
            get
            {
                return gradientBackground;
            }
            set
            {
                gradientBackground = value;
            }
        }
        private bool _edited;

        public bool Edited
        {
            get { return _edited; }
            set { _edited = value; }
        }

        /// <summary>
        /// Set only by SetQualityColor; when true, DrawBackground adds a red cross.
        /// </summary>
        private bool _is_exception_well;

        private bool IsExceptionWell
        {
            get { return _is_exception_well; }
            set { _is_exception_well = value; }
        }

        /// <summary>
        /// Returns an instance of an AnalyzedWell
        /// </summary>
        public AnalyzedWell()
        {
        }

        public AnalyzedWell(PlateSetupControl parent, int number)
            : base(parent, number)
        {
            // Disabled for editing; with Enabled false, DrawBackground skips the highlight and
            // active borders.
            Enabled = false;
        }

        public override ICell Create(PlateSetupControl parent, int well_number)
        {
            return new AnalyzedWell(parent, well_number);
        }

        // Assigns a color to the well background depending on the Quality parameter
        public void SetQualityColor(Quality quality)
        {
            // Cleared first so that only the Exception case leaves the flag set; a well that later
            // gets another quality loses its cross.
            IsExceptionWell = false;
            switch (quality)
            {
                // Passed, check, failed, not-supported and insufficient-data wells all share
                // AnalyzedColor. Only UnAnalyzed and Exception get distinct fills, and any other
                // value gets WhiteSmoke.
                case Quality.Passed:
                    BackColor = Colors.AnalyzedColor;
                    break;
                case Quality.AnalysisNotSupported:
                    BackColor = Colors.AnalyzedColor;
                    break;
                case Quality.Check:
                    BackColor = Colors.AnalyzedColor;
                    break;
                case Quality.UnAnalyzed:
                    BackColor = Colors.DefaultWellColor;
                    break;
                case Quality.Exception:
                    BackColor = _exception_color;
                    IsExceptionWell = true;
                    break;
                case Quality.InsufficentDataForAnalysis:
                    BackColor = Colors.AnalyzedColor;
                    break;
                case Quality.Failed:
                    BackColor = Colors.AnalyzedColor;
                    break;
                default:
                    BackColor = _none_color;
                    break;
            }
        }

        protected override void SetNumberOfVisibleParts()
        {
            // Always three parts (entry, sample and note), matching the three DrawCell calls in
            // DrawCells.
            NumberOfVisibleParts = 3;
        }

        protected override void DrawCells(Graphics g, SolidBrush fntbrush)
        {
            // Each area takes its content kind from OptionFirstCell, OptionSecondCell and
            // OptionThirdCell, so an area can show entry, sample, note or, in a subclass, a
            // quality bar.
            DrawCell(OptionFirstCell, GetEntryRect(), g, fntbrush);
            DrawCell(OptionSecondCell, GetSampleRect(), g, fntbrush);
            DrawCell(OptionThirdCell, GetNoteRect(), g, fntbrush);
        }

        protected override void DrawCell(WellOptions.WellParamters wellOption, Rectangle cellRect, Graphics g, SolidBrush fntbrush)
        {
            // Forwards to the virtual overload so subclasses override a single method;
            // AnalyzedPolyWell overrides it to add the quality bar.
            DrawCell(wellOption, cellRect, g, fntbrush, null);
        }


        /// <summary>
        /// Draws the icons, then the text for Entry, Sample or Note; any other option, QualityBar
        /// included, draws only the icons here.
        /// </summary>
        protected virtual void DrawCell(WellOptions.WellParamters wellOption, Rectangle cellRect, Graphics g, SolidBrush fntbrush, Image image)
        {
            if (imageList != null && imageList.Count > 0)
            {
                ImageAttributes ia = new ImageAttributes(); //No state to keep
                ia.SetColorKey(Color.Magenta, Color.Magenta); //'Magenta' is transparent
                int i = 1;
                foreach (WellPicture wp in imageList)
                {
                    Rectangle r1 = ClientRect;
                    // Each icon is 12x12 and the i-th one starts 15*i pixels left of the right
                    // edge, leaving 3 pixels between icons; unlike AnalyzedPolyWell, the text
                    // rectangle is not narrowed.
                    Rectangle newRect = new Rectangle(r1.Right - 12 * i - 3 * i, ClientRect.Top + 3, 12, 12);
                    g.DrawImage(wp.WellImage, newRect, 0, 0,wp.WellImage.Width, wp.WellImage.Height, GraphicsUnit.Pixel, ia);
                    i++;
                }
            }
            switch (wellOption)
            {
                case WellOptions.WellParamters.Entry:
                    Rectangle entryRect = cellRect;
                    SizeF s = g.MeasureString(Entry, ParentControl.Font);
                    if (s.Width > entryRect.Width && s.Height < entryRect.Height)
                    {
                        // Text wider than the rectangle wraps, so the height is rounded down to
                        // whole lines: 40 with 15 pixel lines becomes 30, and only full lines
                        // show.
                        entryRect.Height = (entryRect.Height / (int)s.Height) *(int) s.Height;
                    }
                    g.DrawString(Entry, ParentControl.Font, fntbrush, entryRect);
                    break;
                case WellOptions.WellParamters.Sample:
                    Rectangle sampleRect = cellRect;
                    s = g.MeasureString(Sample, ParentControl.Font);
                    if (s.Width > sampleRect.Width && s.Height < sampleRect.Height)
                    {
                        sampleRect.Height = (sampleRect.Height / (int)s.Height) * (int)s.Height;
                    }
                    g.DrawString(Sample, ParentControl.Font, fntbrush, sampleRect);
                    break;
                case WellOptions.WellParamters.Note:
                    Rectangle noteRect = cellRect;
                    s = g.MeasureString(Note, ParentControl.Font);
                    if (s.Width > noteRect.Width && s.Height < noteRect.Height)
                    {
                        noteRect.Height = (noteRect.Height / (int)s.Height) * (int)s.Height;
                    }
                    g.DrawString(Note, ParentControl.Font, fntbrush, noteRect);
                    break;
            }
        }

        protected Color QualityToColor(Quality quality)
        {
            // Returns the bar color for a quality; values outside the listed cases fall back to
            // WhiteSmoke.
            switch (quality)
            {
                case Quality.Passed:
                    return _bar_passed_color;
                case Quality.Check:
                    return _bar_check_color;
                case Quality.Failed:
                    return _bar_fail_color;
                case Quality.UnAnalyzed:
                    return _bar_unanalyzed_color;
                case Quality.Exception:
                    return _bar_exception_color;
                case Quality.AnalysisNotSupported:
                    return _bar_not_supported_color;
                case Quality.InsufficentDataForAnalysis:
                    return _bar_insufficient_data_color;
                default:
                    return _none_color;
            }
        }

        protected override void DrawForeground(Graphics g)
        {
            SolidBrush fntbrush = new SolidBrush(ParentControl.ForeColor);
            Rectangle r = GetEntryRect();
            // Dotted lines under the entry area and above the note area frame the sample area; the
            // hatch uses BackColor as its second color so the line blends with the fill.
            g.DrawLine(new Pen(new Drawing2D.HatchBrush(Drawing2D.HatchStyle.Percent25, ParentControl.ForeColor, BackColor)), r.Left, r.Bottom, r.Right, r.Bottom);
            r = GetNoteRect();
            g.DrawLine(new Pen(new Drawing2D.HatchBrush(Drawing2D.HatchStyle.Percent25, ParentControl.ForeColor, BackColor)), r.Left, r.Top, r.Right, r.Top);

            // Text is drawn after the separator lines, so it overlays them.
            DrawCells(g, fntbrush);
        }

        protected override void DrawBackground(Graphics g)
        {
            // One border path is reused for the fill, border, cross and selection hatch, so all of
            // them follow the same outline.
            Drawing2D.GraphicsPath borderPath = GetBorder();
            Brush brush;
            if (GradientBackground)
            {
                // The gradient runs diagonally from BackColor to white across the path bounds.
                brush = new Drawing2D.LinearGradientBrush(borderPath.GetBounds(), BackColor, Color.White, Drawing2D.LinearGradientMode.ForwardDiagonal);
            }
            else
            {
                brush = new SolidBrush(BackColor);
            }
            g.FillPath(brush, borderPath);

            float borderWidth = 1.0f;
            if (Selected)
                borderWidth = _selection_width;

            DrawBorder(g, borderPath, borderWidth);

            if (IsExceptionWell)
            {
                DrawCross(g, borderPath);
            }

            if (Selected)
            {
                // A hatch of BackColor darkened by 0.2 over a transparent second color leaves half
                // the pixels showing the fill underneath.
                Color selectedColor = Colors.GetDarkColor(BackColor, 0.2);
                brush = new Drawing2D.HatchBrush(Drawing2D.HatchStyle.Percent50, selectedColor, Color.Transparent);
                g.FillPath(brush, borderPath);
            }

            //Also draw the special elements
            if (Enabled)
            {
                // Reached only when Enabled is true; the constructors that take a parent set it to
                // false, so these borders appear only if Enabled is set true later.
                if (Highlighted)
                {
                    DrawHighlightBorder(g);
                }

                if (Active)
                {
                    DrawActiveBorder(g);
                }
            }
        }

        /// <summary>
        /// Border width for selected wells; unselected wells use 1.
        /// </summary>
        private float _selection_width = 3.0f;

        private void DrawCross(Graphics g, Drawing2D.GraphicsPath borderPath)
        {
            // Save graphics clip region
            Region oldClip = g.Clip;
            // Clipping to the border path keeps the diagonals inside the well's outline.
            g.SetClip(borderPath);
            System.Drawing.Drawing2D.SmoothingMode oldmode = g.SmoothingMode;
            // Antialiasing smooths the 4 pixel diagonals; the clip and smoothing mode are restored
            // afterwards so later drawing is unaffected.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen p = new Pen(Brushes.Red, 4);
            g.DrawLine(p, ClientRect.Left, ClientRect.Top, ClientRect.Right, ClientRect.Bottom);
            g.DrawLine(p, ClientRect.Left, ClientRect.Bottom, ClientRect.Right, ClientRect.Top);

            // Restore graphics clip region
            g.Clip = oldClip;
            g.SmoothingMode = oldmode;
        }

        public override Boolean EditEnabled
        {
            // Always false, so analyzed wells never open for editing, whatever Enabled says.
            get { return false; }
        }

        /// <summary>
        /// Ignores the text, so an analyzed well's contents cannot be changed through SetText.
        /// </summary>
        public override void SetText(string text)
        {
        }
    }
}

/*
 * Draws the called bases of a pyrogram as text, one label per dispensation, centred on that
 * dispensation's x position. Draw reads the parallel lists DispMoments, Reagents and
 * PeakClassification, which must all be set first, and stops at the shortest of them. KnownBases
 * and ShowReferencePeaks only choose the bold font. LabelTextPosition puts the row at the top or
 * the bottom of the y axis.
 */
using System.Collections.Generic;
using System.Drawing;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Writes the called bases under (or over) each dispensation of a pyrogram: the dispensed
    /// reagent as many times as PeakClassification gives for it. Known (reference) bases are
    /// written in bold when ShowReferencePeaks is set.
    /// </summary>
    public class BaseCalledSequencePlot : IDrawable
    {
        /// <summary>
        /// Defaults: black text, no background fill and labels below the plot.
        /// </summary>
        public BaseCalledSequencePlot()
        {
            Font = SystemFonts.DefaultFont;
            TextColor = Color.Black;
            BackGroundColor = Color.Transparent;
            LabelTextPosition = LabelPosition.Below;
        }

        public Color BackGroundColor { get; set; }

        public Color TextColor { get; set; }

        public Font Font { get; set; }

        public LabelPosition LabelTextPosition { get; set; }

        public List<float> DispMoments { get; set; }

        public List<char> Reagents { get; set; }

        /// <summary>Bases called per dispensation.</summary>
        public int[] PeakClassification { get; set; }

        public bool[] KnownBases { get; set; }

        public List<PointF> PeakPositions { get; set; }

        public bool ShowReferencePeaks { get; set; }

        public void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            // While any of the three lists is unset, the plot draws nothing and throws nothing.
            if (DispMoments == null || Reagents == null || PeakClassification == null)
                return;

            // Above puts the top of the row at the top of the y axis; Below puts it one font
            // height above the axis bottom, so the text ends on the axis line.
            float y = LabelTextPosition == LabelPosition.Above
                ? y_axis.WorldToPixelF(y_axis.WorldMax)
                : y_axis.WorldToPixelF(y_axis.WorldMin) - Font.Height;
            using (SolidBrush text = new SolidBrush(TextColor))
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                int count = System.Math.Min(DispMoments.Count, System.Math.Min(Reagents.Count, PeakClassification.Length));
                for (int i = 0; i < count; i++)
                {
                    // Dispensations with zero or negative calls get no label; a classification of
                    // 3 for reagent 'A' writes "AAA".
                    if (PeakClassification[i] <= 0)
                        continue;
                    string bases = new string(Reagents[i], PeakClassification[i]);
                    // KnownBases may be shorter than the other lists; indexes past its end count
                    // as not known.
                    bool known = ShowReferencePeaks && KnownBases != null && i < KnownBases.Length && KnownBases[i];
                    Font font = known ? bold : Font;
                    SizeF size = g.MeasureString(bases, font);
                    // Subtracting half the measured width centres the label on the dispensation's
                    // pixel; each label is measured in the font it is drawn with, since bold is
                    // wider.
                    float x = x_axis.WorldToPixelF(DispMoments[i]) - size.Width / 2;
                    // A transparent background (alpha 0) skips the fill.
                    if (BackGroundColor.A != 0)
                    {
                        using (SolidBrush back = new SolidBrush(BackGroundColor))
                            g.FillRectangle(back, x, y, size.Width, size.Height);
                    }
                    g.DrawString(bases, font, text, x, y);
                }
            }
        }
    }
}

/*
 * A static palette of System.Drawing colors, each stored in a private static field and exposed
 * through a property, with two helpers that make a lighter or darker variant of any color. Almost
 * all properties are read-only. The four nucleotide properties also have setters that overwrite
 * the shared static field, so a change is seen by every later reader in the process.
 * BrightsellezoBlue is the only property that computes its value, calling GetBrightColor on each
 * read. Because Color is a struct, every getter hands back a copy, and callers cannot alter the
 * stored value through it.
 */
using System;
using System.Drawing;

namespace PririRa.Utils
{
    public static class Colors
    {
        /// <summary>
        /// Because an explicit static constructor exists, the type is not marked beforefieldinit.
        /// All the field initializers below therefore run just before the first access to any
        /// member of the class.
        /// </summary>
        static Colors() {
        }

        /// <summary>
        /// Pyrogram and histogram hold the same RGB (0,48,113) in separate fields, so one value can
        /// be changed without touching the other.
        /// </summary>
        private static Color col_PyrogramColor = Color.FromArgb(0, 48, 113);
        private static Color col_HistogramColor = Color.FromArgb(0, 48, 113);
        private static Color col_VariablePositionColor = Color.FromArgb(230, 235, 241);
        private static Color col_BisulfiteControlPositionColor = Color.FromArgb(255, 204, 170);
        private static Color col_OverlaidHistogramColor = Color.FromArgb(174, 183, 193);

        /// <summary>
        /// These defaults only hold until a caller assigns through the matching NucleotideColor
        /// setter.
        /// </summary>
        private static Color col_NucleotideColorA = Color.FromArgb(7, 159, 67);
        private static Color col_NucleotideColorC = Color.FromArgb(0, 84, 218);
        private static Color col_NucleotideColorG = Color.FromArgb(0, 0, 0);
        private static Color col_NucleotideColorT = Color.FromArgb(221, 18, 0);

        private static Color col_RalsatraBlue = Color.FromArgb(0, 65, 120);
        private static Color col_RalsatraOrange = Color.FromArgb(228, 180, 164);
        private static Color col_RalsatraRed = Color.FromArgb(173, 21, 37);
        private static Color col_SellezoOrange = Color.FromArgb(255, 102, 0);
        private static Color col_AQRed = Color.FromArgb(255, 204, 26);
        private static Color col_AQRed_GUI = Color.FromArgb(222, 179, 10);
        /// <summary>
        /// The four-argument FromArgb takes alpha first. Alt1 and Alt2 share RGB (200,120,31) but
        /// are drawn at alpha 200 and alpha 100, so Alt2 lets more of the background show through.
        /// </summary>
        private static Color col_AQRedAlt1 = Color.FromArgb(200, 200, 120, 31);
        private static Color col_AQRedAlt2 = Color.FromArgb(100, 200, 120, 31);
        private static Color col_GTRed = Color.FromArgb(173, 21, 37);
        private static Color col_CpGGreen = Color.FromArgb(0, 112, 69);
        private static Color col_CpGGreenAlt1 = Color.FromArgb(111, 129, 66);
        private static Color col_CpGGreenAlt2 = Color.FromArgb(73, 129, 100);
        private static Color col_DarkRalsatraBlue = Color.FromArgb(0, 65, 120);
        private static Color col_SQAPurple = Color.FromArgb(110, 62, 109);
        
        /// <summary>
        /// Transparent has alpha 0, so anything filled with it leaves the underlying surface
        /// visible.
        /// </summary>
        private static Color col_HighlightedWellColor = Color.Transparent;
        private static Color col_ActiveWellColor = Color.FromArgb(230, 139, 44);

        private static Color col_PlateSelectionFrameColor = Color.FromArgb(0, 60, 116);
        private static Color col_PlateSelectionColor = Color.FromArgb(178, 193, 212);

        private static Color col_PassedColor = Color.FromArgb(188, 211, 254);
        private static Color col_CheckColor = Color.FromArgb(251, 248, 113);
        private static Color col_FailedColor = Color.FromArgb(236, 91, 91);

        private static Color col_PassedColorIntensive = Color.FromArgb(48, 119, 252);
        private static Color col_CheckColorIntensive = Color.FromArgb(249, 243, 30);
        private static Color col_FailedColorIntensive = Color.FromArgb(231, 48, 48);

        /// <summary>
        /// Unanalyzed, analysis-exception and not-supported wells all resolve to the same SeaShell
        /// color, so they cannot be told apart by color alone.
        /// </summary>
        private static Color col_UnAnalyzedColor = Color.SeaShell;
        private static Color col_AnalyzedColor = Color.FromArgb(224, 234, 248);
        /// <summary>
        /// SystemColors.Control follows the desktop color scheme instead of a fixed RGB, so its
        /// value can differ from machine to machine.
        /// </summary>
        private static Color col_DefaultWellColor = SystemColors.Control;
        private static Color col_AnalysisExceptionColor = Color.SeaShell;
        private static Color col_AnalysisNotSupportedColor = Color.SeaShell;
        /// <summary>
        /// The RGB (236,91,91) matches FailedColor.
        /// </summary>
        private static Color col_InsufficentDataForAnalysisColor = Color.FromArgb(236, 91, 91);

        private static Color col_LowOrHighMethylation = Color.FromArgb(71, 112, 96);
        private static Color col_NormalMethylation = Color.FromArgb(112, 169, 147);
        private static Color col_LowMethylation = Color.FromArgb(177, 205, 192);
        private static Color col_HighMethylation = Color.FromArgb(0, 112, 69);
        private static Color col_MethylationEnabledNormalAreaBorder = Color.FromArgb(37, 169, 80);
        private static Color col_MethylationEnabledNormalAreaLightFill = Color.FromArgb(112, 200, 147);

        private static Color col_BarBorderColor = Color.FromArgb(27, 48, 103);

        private static Color col_EDispensation = Color.FromArgb(248, 248, 248);
        private static Color col_SDispensation = Color.FromArgb(110, 62, 109);
        private static Color col_ADispensation = Color.FromArgb(0, 112, 69);
        private static Color col_CDispensation = Color.FromArgb(0, 77, 159);
        private static Color col_GDispensation = Color.FromArgb(0, 0, 0);
        private static Color col_TDispensation = Color.FromArgb(173, 21, 37);

        private static Color col_MouseDownBackColor = Color.FromArgb(233, 253, 254);
        private static Color col_MouseOverBackColor = Color.FromArgb(104, 215, 247);
        private static Color col_DeselectedBackColor = Color.White;
        private static Color col_SelectedBackColor = Color.FromArgb(84, 114, 161);

        /// <summary>
        /// Moves each channel toward 255 by the given fraction: channel + (255 - channel) *
        /// percentage. For (0,65,120) at 0.5, R = 127.5 and B = 187.5, and Math.Round rounds halves
        /// to even, giving (128,160,188). A percentage of 0 keeps the RGB and 1 gives white. Values
        /// outside 0..1 can push a channel out of 0..255, and FromArgb then throws
        /// ArgumentException.
        /// </summary>
        public static Color GetBrightColor(System.Drawing.Color originalColor, double percentage)
        {
            System.Drawing.Color resultColor;

            int red, blue, green;

            red = (int)Math.Round(originalColor.R + (0xFF - originalColor.R) * percentage);
            green = (int)Math.Round(originalColor.G + (0xFF - originalColor.G) * percentage);
            blue = (int)Math.Round(originalColor.B + (0xFF - originalColor.B) * percentage);

            // The three-argument FromArgb sets alpha to 255, so a translucent input such as
            // AQRedAlt2 comes back fully opaque.
            resultColor = Color.FromArgb(red, green, blue);

            return resultColor;
        }

        /// <summary>
        /// Scales each channel toward 0 by multiplying it by (1 - percentage). For (0,65,120) at
        /// 0.5, G = 32.5 rounds to even 32, giving (0,32,60). A percentage of 1 gives black. Above
        /// 1, any nonzero channel turns negative, and a negative percentage can push a channel past
        /// 255; in both cases FromArgb throws.
        /// </summary>
        public static Color GetDarkColor(System.Drawing.Color originalColor, double percentage)
        {
            System.Drawing.Color resultColor;

            int red, blue, green;

            red = (int)Math.Round(originalColor.R * (1.0 - percentage));
            green = (int)Math.Round(originalColor.G * (1.0 - percentage));
            blue = (int)Math.Round(originalColor.B * (1.0 - percentage));

            // As in GetBrightColor, alpha is not carried over and the result is always opaque.
            resultColor = Color.FromArgb(red, green, blue);

            return resultColor;
        }

        public static Color VariablePositionColor
        {
            get { return col_VariablePositionColor; }
        }

        public static Color PyrogramColor
        {
            get { return col_PyrogramColor; }
        }

        public static Color HistogramColor
        {
            get { return col_HistogramColor; }
        }

        public static Color BisulfiteControlPositionColor
        {
            get { return col_BisulfiteControlPositionColor; }
        }

        public static Color OverlaidHistogramColor
        {
            get { return col_OverlaidHistogramColor; }
        }

        /// <summary>
        /// The setter replaces the shared value for all later readers. Nothing here copies it back
        /// to the default.
        /// </summary>
        public static Color NucleotideColorA
        {
            get { return col_NucleotideColorA; }
            set { col_NucleotideColorA = value; }
        }

        public static Color NucleotideColorC
        {
            get { return col_NucleotideColorC; }
            set { col_NucleotideColorC = value; }
        }

        public static Color NucleotideColorG
        {
            get { return col_NucleotideColorG; }
            set { col_NucleotideColorG = value; }
        }

        public static Color NucleotideColorT
        {
            get { return col_NucleotideColorT; }
            set { col_NucleotideColorT = value; }
        }

        public static Color RalsatraBlue
        {
            get { return col_RalsatraBlue; }            
        }

        public static Color RalsatraOrange
        {
            get { return col_RalsatraOrange; }
        }

        public static Color RalsatraRed
        {
            get { return col_RalsatraRed; }
        }

        /// <summary>The blue of the report headers, the same as RalsatraBlue.</summary>
        public static Color SellezoBlue
        {
            get { return col_RalsatraBlue; }
        }

        /// <summary>SellezoBlue brightened by half towards white.</summary>
        public static Color BrightsellezoBlue
        {
            // No result is cached; each read recomputes (128,160,188) from (0,65,120) using the
            // rounding traced in GetBrightColor.
            get { return GetBrightColor(col_RalsatraBlue, 0.5); }
        }

        public static Color SellezoOrange
        {
            get { return col_SellezoOrange; }
        }

        public static Color AQRed
        {
            get { return col_AQRed;}
        }

        public static Color AQRed_GUI {
            get {return col_AQRed_GUI;}
        }

        public static Color AQRedAlt1 {
            get {return col_AQRedAlt1;}
        }

        public static Color AQRedAlt2 {
            get {return col_AQRedAlt2;}
        }

        /// <summary>
        /// The same RGB (173,21,37) as RalsatraRed and TDispensation.
        /// </summary>
        public static Color GTRed {
            get {return col_GTRed;}
        }

        public static Color CpGGreen {
            get {return col_CpGGreen; }
        }

        public static Color CpGGreenAlt1 {
            get {return col_CpGGreenAlt1; }
        }

        public static Color CpGGreenAlt2 {
            get {return col_CpGGreenAlt2;}
        }

        /// <summary>
        /// Returns the same RGB as RalsatraBlue, (0,65,120); GetDarkColor is not applied.
        /// </summary>
        public static Color DarkRalsatraBlue {
            get {return col_DarkRalsatraBlue;}
        }

        public static Color SQAPurple {
            get {return col_SQAPurple;}
        }

        public static Color HighlightedWellColor
        {
            get { return col_HighlightedWellColor; }
        }

        public static Color ActiveWellColor
        {
            get { return col_ActiveWellColor; }
        }

        public static Color PlateSelectionFrameColor {
            get {return col_PlateSelectionFrameColor;}
        }

        public static Color PlateSelectionColor {
            get {return col_PlateSelectionColor;}
        }

        /// <summary>
        /// Passed, Check and Failed are pale fills. Each has an Intensive counterpart below with a
        /// more saturated RGB of a similar hue, for example Failed (236,91,91) against
        /// FailedIntensive (231,48,48).
        /// </summary>
        public static Color PassedColor {
            get {return col_PassedColor;}
        }

        public static Color CheckColor {
            get {return col_CheckColor;}
        }

        public static Color FailedColor {
            get {return col_FailedColor;}
        }

        public static Color PassedColorIntensive {
            get {return col_PassedColorIntensive;}
        }

        public static Color CheckColorIntensive {
            get {return col_CheckColorIntensive;}
        }

        public static Color FailedColorIntensive {
            get {return col_FailedColorIntensive;}
        }

        public static Color UnAnalyzedColor {
            get {return col_UnAnalyzedColor;}
        }

        public static Color AnalyzedColor {
            get {return col_AnalyzedColor; }
        }

        public static Color DefaultWellColor {
            get {return col_DefaultWellColor;}
        }

        public static Color AnalysisExceptionColor {
            get {return col_AnalysisExceptionColor;}
        }

        public static Color AnalysisNotSupportedColor {
            get {return col_AnalysisNotSupportedColor; }
        }

        public static Color InsufficentDataForAnalysisColor {
            get {return col_InsufficentDataForAnalysisColor; }
        }

        /// <summary>
        /// The methylation colors are all greens that run from light (LowMethylation, 177,205,192)
        /// to dark (HighMethylation, 0,112,69, the same as CpGGreen).
        /// </summary>
        public static Color LowOrHighMethylation {
            get { return col_LowOrHighMethylation; }
        }

        public static Color NormalMethylation {
            get { return col_NormalMethylation; }
        }

        public static Color LowMethylation {
            get { return col_LowMethylation; }
        }

        public static Color HighMethylation {
            get { return col_HighMethylation; }
        }

        public static Color MethylationEnabledNormalAreaBorder {
            get { return col_MethylationEnabledNormalAreaBorder; }
        }

        public static Color MethylationEnabledNormalAreaLightFill {
            get { return col_MethylationEnabledNormalAreaLightFill; }
        }

        public static Color BarBorderColor {
            get {return col_BarBorderColor;}
        }

        /// <summary>
        /// E is near white (248,248,248). S matches SQAPurple, A matches CpGGreen, G is black like
        /// the default NucleotideColorG, and T matches RalsatraRed. C (0,77,159) is the only one
        /// with no duplicate in this class.
        /// </summary>
        public static Color EDispensation {
            get { return col_EDispensation; }
        }

        public static Color SDispensation {
            get { return col_SDispensation; }
        }

        public static Color ADispensation {
            get { return col_ADispensation; }
        }

        public static Color CDispensation {
            get { return col_CDispensation; }
        }

        public static Color GDispensation {
            get { return col_GDispensation; }
        }

        public static Color TDispensation {
            get { return col_TDispensation; }
        }

        /// <summary>
        /// The four back colors give one fill for each pointer or selection state. MouseDown is the
        /// palest and Selected is the darkest.
        /// </summary>
        public static Color MouseDownBackColor
        {
            get { return col_MouseDownBackColor; }
        }

        public static Color MouseOverBackColor
        {
            get { return col_MouseOverBackColor; }
        }

        /// <summary>
        /// Color equality compares the known-color name as well as ARGB, so this Color.White value
        /// is not == to Color.FromArgb(255,255,255). Compare ToArgb() results when only the RGB
        /// matters.
        /// </summary>
        public static Color DeselectedBackColor
        {
            get { return col_DeselectedBackColor; }
        }

        public static Color SelectedBackColor
        {
            get { return col_SelectedBackColor; }
        }
    }
}

/*
 * Draws a level bar in two layers onto a caller's Graphics. DrawLevelBarFrame paints a flat
 * WhiteSmoke background inside a border. DrawNormalArea paints a vertical green gradient inside a
 * border of its own. Both border outlines come from DrawRoundedRect, which cuts each corner off
 * with a straight diagonal. The fill helpers paint the inside first and draw the border last, so
 * the border is never painted over.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using PririRa.Utils;

namespace PririRa.Gui.Utils
{
    internal class LevelBarRenderer
    {
        static Color EnabledNormalAreaBorder 
            = Color.FromArgb(37, 175, 40);
        static Color EnabledNormalAreaLigtFill 
            = Color.FromArgb(149, 233, 150);
        static Color BarBorderColor = Color.FromArgb(0x00, 0x3C, 0x74);

        internal static void DrawLevelBarFrame(Graphics g, Rectangle rectangle)
        {
            FillRoundedRect(g, rectangle, BarBorderColor, Color.WhiteSmoke, 2);
        }

        internal static void DrawNormalArea(Graphics g, Rectangle rect)
        {
            // The gradient runs from the light fill at the top to Colors.NormalMethylation at the
            // bottom, because the brush angle is 90 degrees.
            LinearFillRoundedRect(g, 
                new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height), 
                EnabledNormalAreaBorder, 
                EnabledNormalAreaLigtFill,
                Colors.NormalMethylation,
                2);
        }

        /// <summary>
        /// The outline is an octagon. For rect (0,0,10,6) with corner 2, the top edge runs from x=2
        /// to x=8 and then a diagonal goes to (10,2). The previous smoothing mode is restored
        /// before the path is returned.
        /// </summary>
        private static GraphicsPath DrawRoundedRect(
            Graphics g, Rectangle rect, Color col, int corner_size)
        {
            SmoothingMode sm_prev = g.SmoothingMode;
            Pen pn = new Pen(new SolidBrush(col));

            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(rect.Left + corner_size, rect.Top, rect.Right - corner_size, rect.Top);
            gp.AddLine(rect.Right- corner_size, rect.Top, rect.Right, rect.Top + corner_size);
            gp.AddLine(rect.Right, rect.Top+corner_size, rect.Right, rect.Bottom - corner_size);
            gp.AddLine(rect.Right, rect.Bottom-corner_size, rect.Right-corner_size, rect.Bottom);
            gp.AddLine(rect.Right-corner_size, rect.Bottom, rect.Left+corner_size, rect.Bottom);
            gp.AddLine(rect.Left+corner_size, rect.Bottom, rect.Left, rect.Bottom-corner_size);
            gp.AddLine(rect.Left, rect.Bottom-corner_size, rect.Left, rect.Top + corner_size);

            // CloseFigure adds the eighth edge, the top-left diagonal from (Left, Top+corner) to
            // (Left+corner, Top).
            gp.CloseFigure();
            
            g.DrawPath(pn, gp);

            g.SmoothingMode = sm_prev;

            return gp;
        }

        private static GraphicsPath FillRoundedRect(
            Graphics g, Rectangle rect, Color border_color, Color fill_color, int corner_size)
        {
            // The fill covers the pixels from Left+1 to Right-1. The border pen then draws on Left
            // and Right, so the two do not overlap.
            g.FillRectangle(new SolidBrush(fill_color), 
                new Rectangle(rect.Left+1, rect.Top+1, rect.Width-1, rect.Height-1));

            return DrawRoundedRect(g, rect, border_color, corner_size);
        }

        private static GraphicsPath LinearFillRoundedRect(
         Graphics g, Rectangle rect, Color border_color, Color fill_color1, 
            Color fill_color2,  int corner_size)
        {
            SmoothingMode sm_prev = g.SmoothingMode;

            g.SmoothingMode = SmoothingMode.AntiAlias;

            int w = 1;
            // w is kept at least 1 because a gradient brush cannot be built on a zero-width
            // rectangle. For example, a width of 1 gives w=1 rather than 0.
            if (rect.Width > 1) w = rect.Width - 1;

            Rectangle t_rect2 = new Rectangle(rect.Left + 1, rect.Top + 1, w, rect.Height - 1);

            g.FillRectangle(
                new LinearGradientBrush(t_rect2, 
                    fill_color1, fill_color2, 90.0f), t_rect2);
            
            g.SmoothingMode = sm_prev;

            return DrawRoundedRect(g, rect, border_color, corner_size);
        }
    }
}

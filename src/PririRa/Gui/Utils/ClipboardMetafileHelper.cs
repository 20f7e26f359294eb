using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// Puts a drawing (a metafile) on the clipboard. It goes there as a bitmap of the metafile's
    /// size, which every program can paste.
    /// </summary>
    public static class ClipboardMetafileHelper
    {
        public static bool PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile mf)
        {
            Rectangle bounds = Rectangle.Round(mf.GetBounds(ref unitPixel));
            // The clipboard keeps the bitmap and hands it out on request, so it is not disposed here.
            Bitmap bitmap = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.DrawImage(mf, 0, 0, bitmap.Width, bitmap.Height);
            }
            Clipboard.SetImage(bitmap);
            return true;
        }

        private static GraphicsUnit unitPixel = GraphicsUnit.Pixel;
    }
}

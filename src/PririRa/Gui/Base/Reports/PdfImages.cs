using System.Drawing.Imaging;
using System.IO;

namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Puts a drawn image into a PDF: iTextSharp.LGPLv2.Core reads images from their encoded bytes,
    /// so the image goes in as PNG.
    /// </summary>
    internal static class PdfImages
    {
        internal static iTextSharp.text.Image GetInstance(System.Drawing.Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return iTextSharp.text.Image.GetInstance(stream.ToArray());
            }
        }
    }
}

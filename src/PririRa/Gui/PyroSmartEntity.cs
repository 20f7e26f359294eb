using System;
using System.Drawing;

namespace PyroSMART_Entity
{
    /// <summary>
    /// The screen's resolution as a percentage of the standard 96 dpi (100 at 96 dpi).
    /// </summary>
    public static class DpiSettings
    {
        public static int GetCurrentDpiFactor()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return (int)Math.Round(graphics.DpiX * 100 / 96);
            }
        }
    }

    /// <summary>
    /// Titles of the file dialogs.
    /// </summary>
    public static class FileDialogTexts
    {
        public const string SaveAs = "Save As";
    }

    /// <summary>
    /// Names of the setup files, as shown in messages.
    /// </summary>
    public static class Setup
    {
        public static class FileExtensions
        {
            public const string QCpGSeq_Assay = "assay setup";
        }
    }
}

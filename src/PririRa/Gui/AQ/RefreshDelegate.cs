namespace PririRa.Gui.AQ
{
    /// <summary>
    /// A repaint handed to Invoke by the AQ overviews, so it runs on the UI thread.
    /// </summary>
    public delegate void refresh();
}

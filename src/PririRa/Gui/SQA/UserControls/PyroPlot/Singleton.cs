namespace PririRa.Gui.SQA.UserControls.PyroPlot
{
    /// <summary>
    /// Settings the SQA plot controls share: a click in the histogram marks the base under it.
    /// </summary>
    internal static class Singleton
    {
        internal static bool MarkAtHistogramClick = true;
    }
}

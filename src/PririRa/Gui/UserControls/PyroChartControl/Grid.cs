namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Grid lines of a plot; the plot controls keep a field of it and add it to their plot surface.
    /// </summary>
    public class Grid
    {
    }
}

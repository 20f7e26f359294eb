namespace PririRa.Gui.UserControls.PyroPlot
{
    /// <summary>
    /// The plot control that shows a theoretical histogram (base of the AQ, GT and SQA histogram controls).
    /// </summary>
    public class HistogramControl : PyroPlotControl
    {
    }
}

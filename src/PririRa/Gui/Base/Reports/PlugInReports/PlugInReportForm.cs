namespace PririRa.Gui.Base.Reports.PlugInReports
{
    /// <summary>
    /// Options dialog of a plug-in report: the full report's form (all or selected wells, preview,
    /// save); the engine sets its title from the plug-in's name.
    /// </summary>
    public class PlugInReportForm : Report.FullReportForm
    {
    }
}

namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Report names, which also begin the names of the report files.
    /// </summary>
    public static class ReportNameFilesPrefix
    {
        public const string ANALYSIS_LOG_REPORT = "Analysis Log Report";
    }
}

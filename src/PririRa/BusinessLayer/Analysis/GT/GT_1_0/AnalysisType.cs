namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
    /// <summary>
    /// The type name GT results and setups are stored under (see Analysis.applicationType).
    /// </summary>
    internal static class AnalysisType
    {
        internal const string GT = "GT";
    }

    /// <summary>
    /// Whether the application is closing; quality edits that arrive then are dropped.
    /// </summary>
    internal static class ExitController
    {
        internal static bool Exiting { get; set; }

        internal static bool PrepareExit()
        {
            return Exiting;
        }
    }
}

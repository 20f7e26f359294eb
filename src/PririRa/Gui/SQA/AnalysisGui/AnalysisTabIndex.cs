namespace PririRa.Gui.SQA.AnalysisGui
{
    /// <summary>
    /// Positions of the analysis control's tabs: the analysis setup tab first, the overview second.
    /// </summary>
    internal enum AnalysisTabIndex
    {
        SETUPTAB = 0,
        OVERVIEWTAB = 1
    }

    /// <summary>
    /// Module name the SQA reports look analysis results up under.
    /// </summary>
    internal static class QualityModuleName
    {
        internal const string SQA = "SQA";
    }
}

namespace PririRa.Gui.SQA
{
    /// <summary>
    /// The analysis setup tab of SQA runs on 96-well plates: the SQA setup view with its plate navigator.
    /// </summary>
    public class Q96SQAAnalysisSetupView : SQAAnalysisSetupView
    {
    }
}

namespace PririRa.Gui.SQA
{
    /// <summary>
    /// The analysis setup tab of SQA runs on 96-well plates: the SQA setup view with its plate navigator.
    /// </summary>
    public class Q96SQAAnalysisSetupView : SQAAnalysisSetupView
    {
        public Q96SQAAnalysisSetupView()
        {
            _plate_setup_control.Columns = 12;
            _plate_setup_control.Rows = 8;
            _plate_setup_control.ViewableColumns = 12;
            _plate_setup_control.ViewableRows = 8;
        }
    }
}

namespace PririRa.Gui.AQ
{
    /// <summary>
    /// Analysis setup view for the 24-well plate (8 columns by 3 rows): the 96-well view with the
    /// plate navigator of the standard plate.
    /// </summary>
    public class AQAnalysisSetupView : AQAnalysisSetupView96
    {
        public AQAnalysisSetupView()
        {
            _plate_setup_control.Columns = 8;
            _plate_setup_control.Rows = 3;
            _plate_setup_control.ViewableColumns = 8;
            _plate_setup_control.ViewableRows = 3;
            Name = "AQAnalysisSetupView";
        }
    }
}

namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Saves the environment data (temperatures, pressure, currents) of the run as comma or tab separated text.
    /// </summary>
    public class EnvironmentDataReport : ReportEngine
    {
        protected AnalysisPolymorphismController controller;

        public EnvironmentDataReport(AnalysisPolymorphismController controller)
        {
            this.controller = controller;
            runName = controller.Name;
            reportName = "Environment Data Report";
            supportCsv = true;
            supportTabDelimited = true;
            supportHtml = false;
            supportPdf = false;
            CheckAnalysisResult = false;
        }

        protected override string GenerateReport()
        {
            return controller.GenerateEnvironmentDataReport(format.GetFormat == ReportFormat.Format.CSV ? "," : "\t");
        }
    }
}

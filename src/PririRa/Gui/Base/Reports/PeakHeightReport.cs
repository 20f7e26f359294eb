namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Saves the peak heights of the analyzed wells as comma or tab separated text.
    /// </summary>
    public class PeakHeightReport : ReportEngine
    {
        protected AnalysisPolymorphismController controller;

        public PeakHeightReport(AnalysisPolymorphismController controller)
        {
            this.controller = controller;
            runName = controller.Name;
            reportName = "Peak Height Report";
            supportCsv = true;
            supportTabDelimited = true;
            supportHtml = false;
            supportPdf = false;
            CheckAnalysisResult = false;
        }

        protected override string GenerateReport()
        {
            return controller.GeneratePeakHeightsReport(format.GetFormat == ReportFormat.Format.CSV ? "," : "\t");
        }
    }
}

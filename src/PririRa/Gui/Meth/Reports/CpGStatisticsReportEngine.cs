/*
 * Builds the CpG analysis statistics report for one run. The constructor titles a
 * StatisticsReportForm and installs it as the report form. GenerateReport reads the user's choices
 * from that form with the wells to cover, then leaves the XML to MethAnalysisResultStatistics.
 * Every well and result query the base engine overrides here is answered by the controller passed
 * in.
 */
using System.Windows.Forms;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Meth.Properties;
using PririRa.Interfaces;
using PririRa.Exceptions;

namespace PririRa.Gui.Meth.Reports
{
    class MethStatisticsReportEngine : ReportEngine
    {
        private StatisticsReportForm statisticsForm = new StatisticsReportForm();
        private MethAnalysisController controller;
        public MethStatisticsReportEngine(MethAnalysisController controller)
        {
            this.reportName = "CpG Analysis Statistics Report";
            // The controller is dereferenced here, so a null controller fails in the constructor.
            this.runName = controller.Name;
            this.reportForm = statisticsForm;
            this.statisticsForm.Text = this.reportName;
            this.controller = controller;
        }

        protected override string GenerateReport()
        {
            bool assaySetupOnly = statisticsForm.AssaySetupOnly;
            QualitiesToIncludeInReportFlag qualitiesToIncludeInReportFlag = statisticsForm.QualitiesToincludeInReportFlag;
            ReportFormat format = this.format;
            int[] wellNrs = WellsToGenerateReportFor();
            IRun run = controller.RunDocument;

            // With no quality chosen the report is refused with a localized message before any
            // statistics are gathered.
            if (qualitiesToIncludeInReportFlag == QualitiesToIncludeInReportFlag.None)
            {
                throw new PyroSmartException(LocalizedUserMessages.Report_noQualitiesChosen);
            }

            string xmlReport = MethAnalysisResultStatistics.GenerateStatistics(controller, run, wellNrs, assaySetupOnly, qualitiesToIncludeInReportFlag, format);
            return xmlReport;
        }

        protected override int[] GetUsedWells()
        {
            return controller.GetActiveWellsWithAnalysisSetup();
        }

        protected override int[] GetSelectedWells()
        {
            // The view's selected cells are copied to the array of well numbers the base engine
            // expects.
            return controller.View.GetSelectedCells().ToArray();
        }

        protected override bool HasTheRunAnyAnalysisResults()
        {
            return controller.HasAnalysisResults();
        }

        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return controller.HasSelectedWellsAnalysisResults();
        }
    }
}

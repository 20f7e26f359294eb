/*
 * Builds a report whose text and PDF output come from a plug-in factory, passing itself to the
 * factory so the plug-in can ask which wells to cover. The constructor copies the factory's name
 * and supported formats. GetCellArrayList uses the form's SelectedWells flag to choose between the
 * view's selected cells and the controller's active wells that have an analysis setup.
 */
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;

namespace PririRa.Gui.Base.Reports.PlugInReports
{
	/// <summary>
	/// Report engine whose content comes from a plug-in report factory; it is also passed to the
	/// factory, so the plug-in can call back for the wells to report on.
	/// </summary>
	public class PlugInReportEngine : ReportEngine, IPlugInReportEngine
	{
       public PlugInReportEngine(AnalysisPolymorphismController controller, IPlugInReportFactory plugInFactory)
			: base()
		{
            this.runName = controller.Name;
            Controller = controller;

			supportCsv = plugInFactory.SupportCsv;
			supportTabDelimited = plugInFactory.SupportTabDelimited;
			supportHtml = plugInFactory.SupportHtml;
			supportPdf = plugInFactory.SupportPdf;

		 	// The field initializer has already created plugInReportForm, so reportForm and
		 	// plugInReportForm are the same object, and AnalyzeSelectedWells and GetCellArrayList
		 	// read the same SelectedWells flag.
		 	reportForm = plugInReportForm;

            reportPlugIn = plugInFactory;
			reportName = reportPlugIn.Name;

			reportForm.Text = reportPlugIn.Name + " Report";
		}

		protected override string GenerateReport()
		{
			return reportPlugIn.GenerateReport(Controller.RunDocument, this);
		}
		protected override void GeneratePdfReport(string path)
		{
			// If there is no factory or run document, no PDF is written and no error is raised.
			if(this.reportPlugIn != null)
			{
				IRun run = Controller.RunDocument;
				if (run != null)
				{
					reportPlugIn.GeneratePdfReport(run, this, path);
				}
			}
		}

        public AnalysisPolymorphismController Controller { get; private set; }

        public int[] GetCellArrayList()
        {
            int[] cells = new int[0];

            if (this.plugInReportForm.SelectedWells)
            {
                cells = Controller.View.GetSelectedCells().ToArray();
            }
            else
            {
                cells = Controller.GetActiveWellsWithAnalysisSetup();
            }

            return cells;
        }
		
        public bool AnalyzeSelectedWells
        {
            get
            {
                return this.reportForm.SelectedWells;
            }
        }

		#region Report PlugIn

        IPlugInReportFactory reportPlugIn;
		PlugInReportForm plugInReportForm = new PlugInReportForm();


		#endregion
	}
}

using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Base;

using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.PlugIns;

namespace Sellezo.PyroSmart.Gui.Base.Reports.PlugInReports
{
	/// <summary>
	/// Report engine whose content comes from an IPlugInReport loaded at construction; it also
	/// serves as the plug-in's host, so the plug-in can call back for the wells to report on.
	/// </summary>
	public class PlugInReportEngine : ReportEngine, IPlugInReportHost
	{
       public PlugInReportEngine(AnalysisPolymorphismController controller, string plugInPath)
			: base()
		{
            this.runName = controller.Name;
            Controller = controller;

			supportCsv = false;
			supportTabDelimited = false;
			supportHtml = false;
			supportPdf = true;

		 	// Field initializers run before the constructor body, so plugInReportForm already
		 	// exists here.
		 	reportForm = plugInReportForm;

            // If the loaded object is not an IPlugInReport, the cast yields null and the next line
            // throws.
            reportPlugIn = PlugInServices.LoadPlugin(plugInPath, this) as IPlugInReport;
			reportName = reportPlugIn.Name;

			reportForm.Text = reportPlugIn.Name + " Report";
		}

		protected override string GenerateReport()
		{
			// Only PDF output is enabled, so there is no text report.
			return string.Empty;
		}
		protected override void GeneratePdfReport(string path)
		{
			if(this.reportPlugIn != null)
			{
				IRun run = base.Controller.Document as IRun;
				if (run != null)
				{
					reportPlugIn.GeneratePdfReport(run, path);
				}
			}
		}

        public AnalysisPolymorphismController Controller { get; private set; }

        public int[] GetCellArrayList()
        {
            int[] cells = new int[0];

            // Selected wells when the form asks for them, otherwise all active wells with an
            // analysis setup.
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

        IPlugInReport reportPlugIn;
		PlugInReportForm plugInReportForm = new PlugInReportForm();


		#endregion
	}
}

/*
 * Builds the analysis workspace for a GT run on top of the base analysis control. The constructor
 * adds the GT report commands to the two tool menus, adds menus for XSL custom reports and plug-in
 * reports, and installs a plate overview chosen by the run's plate format. The overview and the
 * controller are linked both ways. Each menu click builds a new report engine over the shared
 * GTController and runs it. Reports that draw pyrograms get a freshly coloured GTPyrogramControl
 * each time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Reports.PlugInReports;
using PririRa.Gui.GT.Reports;
using PririRa.Gui.GT.UserControls.PyroPlot;
using PririRa.PlugInInterfaces;
using PririRa.Utils;

namespace PririRa.Gui.GT.AnalysisGui
{
    /// <summary>
    /// Analysis workspace of a GT (SNP) run: the base overview of the run's plate and the GT
    /// reports (results, analysis log, pyrogram, full report, custom and add-on reports).
    /// </summary>
    public class GTAnalysisControl : BaseAnalysisControl
    {
        /// <summary>
        /// Relative to the application folder; XSL custom reports lie there.
        /// </summary>
        static string gtCustomReportDir = @"Custom Reports\SNP";

        private ToolStripMenuItem analysisResultsToolStripMenuItem;
        private ToolStripMenuItem analysisLogToolStripMenuItem;
        private ToolStripMenuItem pyrogramToolStripMenuItem;
        private ToolStripMenuItem fullReportToolStripMenuItem;

        public GTAnalysisControl(GTAnalysisController gtController)
        {
            // The base Controller and the typed GTController are set to the same object, so base
            // code and the handlers here work on one controller.
            Controller = GTController = gtController;

            analysisResultsToolStripMenuItem = new ToolStripMenuItem("GT Analysis Results", null, analysisResultsToolStripMenuItem_Click);
            analysisResultsToolStripMenuItem.Name = "analysisResultsToolStripMenuItem";
            analysisLogToolStripMenuItem = new ToolStripMenuItem("GT Analysis Log", null, analysisLogToolStripMenuItem_Click);
            analysisLogToolStripMenuItem.Name = "analysisLogToolStripMenuItem";
            pyrogramToolStripMenuItem = new ToolStripMenuItem("GT Pyrogram Report", null, pyrogramToolStripMenuItem_Click);
            pyrogramToolStripMenuItem.Name = "pyrogramToolStripMenuItem";
            fullReportToolStripMenuItem = new ToolStripMenuItem("GT Full Report", null, fullReportToolStripMenuItem_Click);
            fullReportToolStripMenuItem.Name = "fullReportToolStripMenuItem";

            // The results, pyrogram and full report entries go to one tools menu, and the analysis
            // log goes to the other.
            toolsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { analysisResultsToolStripMenuItem, pyrogramToolStripMenuItem, fullReportToolStripMenuItem });
            toolsToolStripMenuItem.DropDownItems.Add(analysisLogToolStripMenuItem);

            // The custom report folder is resolved against the application's base directory, not
            // the current working directory.
            AddXslReports("SNP Custom Reports", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, gtCustomReportDir),
                          gtCustomReportToolStripMenuItem_Click);
            AddPlugInReports("SNP Add On Reports", "gt", gtPlugInReportToolStripMenuItem_Click);

            // The overview for the run's plate format, as the base constructor builds it, with the
            // GT check whether a well's setup changed; there is no SNP setup tab.
            BaseAnalysisOverViewInterface overview = gtController.RunDocument.PlateFormat == PlateFormats.Q24
                ? (BaseAnalysisOverViewInterface)new Q24GTAnalysisOverview() : new Q96AnalysisOverview(new GTBaseAnalysisOverView());
            overview.Dock = DockStyle.Fill;
            // The overview receives the controller before it is placed. The controller then takes
            // the overview as its View, so each holds a reference to the other.
            overview.SetController(gtController);
            tabPageOverview.Controls.Add(overview);
            AnalysisOverviewControl = overview;
            gtController.View = overview;
            // The page at index 1 is removed by position, so this depends on the base control's
            // tab order.
            tabControl1.Controls.RemoveAt(1);
        }

        public GTAnalysisController GTController { get; private set; }

        /// <summary>
        /// A new, unparented pyrogram control with the display colours, for one report.
        /// </summary>
        private static GTPyrogramControl GetGTPyrogram()
        {
            GTPyrogramControl pyrogramControl = new GTPyrogramControl();
            pyrogramControl.ReferenceMarkColor = Colors.RalsatraBlue;
            pyrogramControl.Pyrogram.Color = Colors.PyrogramColor;
            pyrogramControl.VariableRegionPlot.Color = Colors.VariablePositionColor;
            pyrogramControl.Histogram.Color = Colors.OverlaidHistogramColor;
            return pyrogramControl;
        }

        private void analysisResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new GTAnalysisResultEngine(GTController).Execute();
        }

        private void analysisLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The log report is built for the cell currently selected in the active analysis
            // view's plate navigator.
            new AnalysisLogReport(GTController, GetActiveAnalysisView().GetCurrentCellFromPlateNavigator()).Execute();
        }

        private void pyrogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click builds a new pyrogram control, so two reports never share one.
            new BasePyrogramReport(GTController, GetGTPyrogram(), GTController.PyrogramControllerAssayType).Execute();
        }

        private void fullReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new GTFullReport(GTController, GetGTPyrogram()).Execute();
        }

        private void gtCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCustomReport(sender as ToolStripMenuItem);
        }

        private void gtPlugInReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The factory is read from the clicked item's Tag. If the sender is not a menu item,
            // or the Tag holds no IPlugInReportFactory, nothing happens.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            IPlugInReportFactory factory = item != null ? item.Tag as IPlugInReportFactory : null;
            if (factory != null)
            {
                new PlugInReportEngine(GTController, factory).Execute();
            }
        }
    }
}

/*
 * Hosts the SQA analysis workspace: it builds overview and setup tabs that match the run's plate
 * format, wires the Tools and report menus to report engines, and guards tab switches. The
 * SQAController setter stores the SQA controller and gives its polymorphism object to the base
 * Controller, so it must run before the format checks and the SetController calls. Each report
 * handler builds its engine from the current controller and runs Execute at once. On a tab switch
 * the setup or overview view can apply pending changes, and a Cancel answer keeps the current tab.
 * For 96-well runs the plate zoom position is saved on one kind of switch and restored on the
 * other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports.PlugInReports;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.Gui.SQA.Reports;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.PlugInInterfaces;

namespace PririRa.Gui.SQA.AnalysisGui
{
    public partial class SQAAnalysisControl :BaseAnalysisControl
    {

        /// <summary>
        /// Plate zoom position saved while leaving for the 96-well overview branch and written back
        /// in the 96-well setup branch. It starts at 0,0 and is never touched for 24-well runs.
        /// </summary>
        private int oldXPosition;
        private int oldYPosition;
        /// <summary>
        /// Backing field for SQAController. Dispose sets it to null.
        /// </summary>
        private SQAAnalysisController controller;

        /// <summary>
        /// Relative to the application folder; XSL custom reports lie there.
        /// </summary>
        private static string sqaCustomReportDir = @"Custom Reports\SQA";

        /// <summary>
        /// Builds the workspace the child-form factory hosts: the report and FASTA menu items, then
        /// the overview and setup tabs for the run's plate format (24-well or 96-well).
        /// </summary>
        public SQAAnalysisControl(SQAAnalysisController sqaController)
        {
            InitializeComponent();

            toolStripSeparator1 = new ToolStripSeparator();
            // Math.Min keeps the index within range, since Insert accepts any index up to Count.
            // With 3 existing items the FASTA entry is appended at index 3; with 8 items it lands
            // at index 5.
            toolsToolStripMenuItem.DropDownItems.Insert(Math.Min(5, toolsToolStripMenuItem.DropDownItems.Count), exportAsfastatoolStripMenuItem1);
            toolsToolStripMenuItem.DropDownItems.Add(analysisLogToolStripMenuItem);
            toolsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { analysisResultsToolStripMenuItem, pyrogramMenuItem, fullReportToolStripMenuItem });
            AddXslReports("SQA Custom Reports", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sqaCustomReportDir),
                          sqaCustomReportToolStripMenuItem_Click);
            AddPlugInReports("SQA Add On Reports", "sqa", sqaPlugInCustomReportToolStripMenuItem_Click);

            // Goes through the setter, so the base Controller is set here too. A null controller
            // throws when the setter reads AnalysisPolymorphismControllerObject.
            SQAController = sqaController;
            // Only Format96 gets the Q96 views; every other format, 24-well included, falls to the
            // Q24 views.
            if (SQAController.RunDocument.PlateFormat == PlateFormats.Format96)
            {
                // The Q96 overview is a decorator that wraps a plain BaseAnalysisOverView.
                AbstractAnalysisOverViewGUIDecorator overview = new Q96SQAAnalysisOverview(new BaseAnalysisOverView());
                overview.Dock = DockStyle.Fill;
                tabPageOverview.Controls.Add(overview);
                AnalysisOverviewControl = overview;
                AnalysisSetupView = new Q96SQAAnalysisSetupView();
            }
            else
            {
                Q24SQAOverView overview = new Q24SQAOverView();
                overview.Dock = DockStyle.Fill;
                tabPageOverview.Controls.Add(overview);
                AnalysisOverviewControl = overview;
                AnalysisSetupView = new SQAAnalysisSetupView();
            }
            ((Control)AnalysisSetupView).Dock = DockStyle.Fill;
            tabPageAnalysisSetup.Controls.Add((Control)AnalysisSetupView);

            // Both tabs get the controller before the active view is handed back to it.
            AnalysisOverviewControl.SetController(SQAController);
            AnalysisSetupView.SetController(SQAController);
            // Uses GetActiveAnalysisView, so both tabs must already hold their views and the
            // controller.
            SQAController.View = GetActiveAnalysisView();
        }


        /// <summary>
        /// Keeps two controller references. The field holds the SQA-specific one, which the log,
        /// full, pyrogram and results reports use. The base Controller holds its polymorphism
        /// object, which the FASTA export uses.
        /// </summary>
        public SQAAnalysisController SQAController
        {
            get
            {
                return controller;
            }
            set
            {
                controller = value;
                Controller = value.AnalysisPolymorphismControllerObject;
            }
        }

        /// <summary>
        /// returns SQAPyrogramControl
        /// </summary>
        private static SQAPyrogramControl GetSQAPyrogramControl()
        {
            // Creates a new, styled pyrogram control for each report call, so a report never
            // shares a control with another call.
            SQAPyrogramControl sqaPyrogramControl = new SQAPyrogramControl();
            sqaPyrogramControl.ReferenceMarkColor = Colors.RalsatraBlue;
            sqaPyrogramControl.Pyrogram.Color = Colors.PyrogramColor;
            sqaPyrogramControl.VariableRegionPlot.Color = Colors.VariablePositionColor;
            sqaPyrogramControl.Histogram.Color = Colors.OverlaidHistogramColor;
            return sqaPyrogramControl;
        }

        /// <summary>
        /// returns SQAHistogramControl
        /// </summary>
        private static SQAHistogramControl GetSQAHistogramControl()
        {
            SQAHistogramControl sqaHistogramControl = new SQAHistogramControl();
            sqaHistogramControl.ReferenceMarkColor = Colors.RalsatraBlue;
            sqaHistogramControl.Histogram.Color = Colors.HistogramColor;
            sqaHistogramControl.VariableRegionPlot.Color = Colors.VariablePositionColor;
            sqaHistogramControl.Histogram.Color = Colors.OverlaidHistogramColor;
            // Right-aligns the histogram bars. This is the only setting this builder adds beyond
            // colours.
            sqaHistogramControl.Histogram.BarAlignment = Alignment.Right;
            return sqaHistogramControl;
        }

        /// <summary>
        /// Does nothing unless the clicked item exists and its Tag holds an IPlugInReportFactory.
        /// Items with any other Tag are ignored silently.
        /// </summary>
        private void ExecutePlugInReport(ToolStripMenuItem item)
        {
            if (item != null)
            {
                IPlugInReportFactory factory = item.Tag as IPlugInReportFactory;
                if (factory != null)
                {
                    PlugInReportEngine report = new PlugInReportEngine(SQAController, factory);
                    report.Execute();
                }
            }
        }

        private void analysisLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reports on the cell currently selected in the active view's plate navigator, not on
            // the whole plate.
            SQAAnalysisLogReport AnalysisLogReport = new SQAAnalysisLogReport(SQAController, this.GetActiveAnalysisView().GetCurrentCellFromPlateNavigator());
            AnalysisLogReport.Execute();
        }

        private void fullReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the same two styled plot controls as the pyrogram report, then hands them to
            // the full report with the SQA controller.
            SQAPyrogramControl sqaPyrogramControl = GetSQAPyrogramControl();
            SQAHistogramControl sqaHistogramControl = GetSQAHistogramControl();
            SQAFullReport report = new SQAFullReport(controller, sqaPyrogramControl, sqaHistogramControl);
            report.Execute();
        }

        private void sqaCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A sender that is not a ToolStripMenuItem reaches ExecuteCustomReport as null.
            ExecuteCustomReport(sender as ToolStripMenuItem);
        }

       
        private void sqaPlugInCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecutePlugInReport(sender as ToolStripMenuItem);
        }

        /// <summary>
        /// Executes the Pyrogram report.
        /// </summary>
        private void pyrogramMenuItem_Click(object sender, EventArgs e)
        {
            SQAPyrogramControl sqaPyrogramControl = GetSQAPyrogramControl();
            SQAHistogramControl sqaHistogramControl = GetSQAHistogramControl();
            // Differs from the full report only in the engine used and the SQA module name passed
            // in.
            SQAPyrogramReport report = new SQAPyrogramReport(controller, sqaPyrogramControl, sqaHistogramControl, QualityModuleName.SQA);
            report.Execute();
        }

        private void analysisResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SQAAnalysisResultEngine report = new SQAAnalysisResultEngine(controller);
            report.Execute();
        }
        
        /// <summary>
        /// To export record as Fasta format
        /// </summary>
        private void exportAsfastatoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Uses the base Controller, the polymorphism object, rather than the SQA controller
            // field.
            FastaReport report = new FastaReport(this.Controller);
            report.Execute();
        }

        /// <summary>
        /// This method applies the plate setup to the Analysis
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">TabControlCancelEventArgs e.</param>
        /// 
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The views can answer Yes, No or Cancel. Only Cancel stops the tab change; Yes and No
            // both let it go ahead.
            MessageBoxButtons messageBox = MessageBoxButtons.YesNoCancel;

            //Checks if the Tab I.E The Setup Tab is selected
            if (tabControl1.SelectedIndex == (int)AnalysisTabIndex.SETUPTAB)
            {
                // Case for Run documents with 24 wells
                if (SQAController.RunDocument.PlateFormat == PlateFormats.Format24)
                {
                    SQAAnalysisSetupView activeAnalysisSetupView = this.AnalysisSetupView as SQAAnalysisSetupView;
                    ApplyChangesEventArg ace = new ApplyChangesEventArg();
                    if (activeAnalysisSetupView != null)
                    {

                        // HandleApplyChanges writes the user's answer into ace.Result, which is
                        // read straight after.
                        activeAnalysisSetupView.HandleApplyChanges(ace, messageBox);
                        if (ace.Result == DialogResult.Cancel)
                        {
                            // Setting e.Cancel keeps the current tab. The early return skips the
                            // rest of the handler.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // Case for Run documents with 96 wells
                else if (SQAController.RunDocument.PlateFormat == PlateFormats.Format96)
                {
                    Q96SQAAnalysisSetupView activeQ96AnalysisSetupView = this.AnalysisSetupView as Q96SQAAnalysisSetupView;
                    ApplyChangesEventArg ace = new ApplyChangesEventArg();
                    if (activeQ96AnalysisSetupView != null)
                    {
                        // There is no early return here, because the zoom restore and the
                        // split-container update below still need to run.
                        activeQ96AnalysisSetupView.HandleApplyChanges(ace, messageBox);
                        if (ace.Result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }

                        //When editing the plate setup succeeds the saved zoomed position is restored
                        if (e.Cancel == false)
                        {
                            this.SQAController.ZoomPlateXPosition = oldXPosition;
                            this.SQAController.ZoomPlateYPosition = oldYPosition;
                        }
                    }

                    // This update runs whether or not the switch was cancelled. It sizes the
                    // overview's zoomed view around the cell that is active in the setup view's
                    // plate navigator.
                    Q96SQAAnalysisOverview activeSQAAnalysisOverviewControl = this.AnalysisOverviewControl as Q96SQAAnalysisOverview;
                    if (activeSQAAnalysisOverviewControl != null)
                    {
                        activeSQAAnalysisOverviewControl.SetSplitContainerForZoomedView(activeQ96AnalysisSetupView.GetActiveCellFromPlateNavigator());
                    }

                }
            }
            //Checks if the Tab I.E The Overview Tab is selected
            else if (tabControl1.SelectedIndex == (int)AnalysisTabIndex.OVERVIEWTAB)
            {
                //Case for Run documents with 24 wells
                if (SQAController.RunDocument.PlateFormat == PlateFormats.Format24)
                {
                    Q24SQAOverView activeAnalysisOverView = this.AnalysisOverviewControl as Q24SQAOverView;
                    ApplyChangesEventArg ace = new ApplyChangesEventArg();
                    if (activeAnalysisOverView != null)
                    {
                        // Lets the 24-well overview apply pending edits. No zoom state is saved
                        // for this format.
                        activeAnalysisOverView.HandleApplyChanges(ace, messageBox);
                        if (ace.Result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                //Case for Run documents with 96 wells
                else if (SQAController.RunDocument.PlateFormat == PlateFormats.Format96)
                {
                    // Runs when the index matches the overview tab. For formats other than 24 and
                    // 96, neither branch matches and the switch goes ahead untouched.
                    Q96SQAAnalysisOverview activeSQAAnalysisOverviewControl = this.AnalysisOverviewControl as Q96SQAAnalysisOverview;
                    ApplyChangesEventArg ace = new ApplyChangesEventArg();
                    if (activeSQAAnalysisOverviewControl != null)
                    {
                        // Saves the zoom position before clearing it, so the setup branch can
                        // restore it later.
                        oldXPosition = this.SQAController.ZoomPlateXPosition;
                        oldYPosition = this.SQAController.ZoomPlateYPosition;

                        // The zoom is set to 0,0 before HandleApplyChanges runs. If the user then
                        // cancels, it stays at 0,0 while the saved values are kept.
                        this.SQAController.ZoomPlateXPosition = 0;
                        this.SQAController.ZoomPlateYPosition = 0;
                        activeSQAAnalysisOverviewControl.HandleApplyChanges(ace, messageBox);
                        if (ace.Result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }                       
                }
            }
        }
    }
}

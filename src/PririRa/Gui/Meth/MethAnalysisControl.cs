using System;
using System.Windows.Forms;
using PririRa.PlugInInterfaces;
using PririRa.Gui.Base.Reports.PlugInReports;
using PririRa.Exceptions;
using PririRa.Gui.Utils;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.Meth.UserControls.PyroPlot;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Gui.CpG.Reports;
using PririRa.Gui.Meth.Reports;

namespace PririRa.Gui.Meth
{
    /// <summary>
    /// Top level analysis control for single assay analysis.
    /// Contains assay overview page, results list and per well analysis page.
    /// </summary>
    public partial class MethAnalysisControl : PririRa.Gui.Base.BaseAnalysisControl
    {
        /// <summary>
        /// Stored zoom plate x value.
        /// </summary>
        private int storedZoomPlateX = 0;
        /// <summary>
        /// Stored zoom plate y value.
        /// </summary>
        private int storedZoomPlateY = 0;

        private MethAnalysisController methController;

        /// <summary>
        /// Relative to the application folder; XSL custom reports lie there.
        /// </summary>
        private static string cpgCustomReportDir = @"Custom Reports\CpG";

        /// <summary>
        /// Builds the workspace the child-form factory hosts: the report menu items, then the
        /// overview and setup tabs for the run's plate format (24-well or 96-well).
        /// </summary>
        public MethAnalysisControl(MethAnalysisController controller)
        {
            InitializeComponent();

            toolsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { analysisStatisticsToolStripMenuItem, analysisResultsToolStripMenuItem, pyrogramToolStripMenuItem, fullReportToolStripMenuItem });
            toolsToolStripMenuItem.DropDownItems.Add(analysisLogToolStripMenuItem);
            AddXslReports("CpG Custom Reports", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cpgCustomReportDir),
                          cpgCustomReportToolStripMenuItem_Click);
            AddPlugInReports("CpG Add On Reports", "mA", cpgPlugInCustomReportToolStripMenuItem_Click);

            MethController = controller;
            if (MethController.RunDocument.PlateFormat == PlateFormats.Seq96)
            {
                PririRa.Gui.Base.AbstractAnalysisOverViewGUIDecorator overview = new Q96MethAnalysisOverview(new PririRa.Gui.Base.BaseAnalysisOverView());
                overview.Dock = DockStyle.Fill;
                tabPageOverview.Controls.Add(overview);
                AnalysisOverviewControl = overview;
                AnalysisSetupView = new MethAnalysisSetupView96();
            }
            else
            {
                MethAnalysisOverviewControl overview = new MethAnalysisOverviewControl();
                overview.Dock = DockStyle.Fill;
                tabPageOverview.Controls.Add(overview);
                AnalysisOverviewControl = overview;
                AnalysisSetupView = new MethAnalysisSetupView();
            }
            ((Control)AnalysisSetupView).Dock = DockStyle.Fill;
            tabPageAnalysisSetup.Controls.Add((Control)AnalysisSetupView);

            // Both tabs get the controller before the active view is handed back to it.
            AnalysisOverviewControl.SetController(MethController);
            AnalysisSetupView.SetController(MethController);
            MethController.View = GetActiveAnalysisView();
        }

        /// <summary>
        /// Gets or sets the meth controller.
        /// </summary>
        /// <value>The meth controller.</value>
        public MethAnalysisController MethController
        {
            get
            {
                return methController;
            }
            set
            {
                methController = value;
                // value must not be null because its member is read at once; the base Controller
                // and MethController are always set together here.
                Controller = value.AnalysisPolymorphismControllerObject;
            }
        }

        /// <summary>
        /// Executes the report.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void analysisLogMenuItem_Click(object sender, System.EventArgs e)
        {
            // The log report covers the well selected in the active view's plate navigator at the
            // moment of the click.
            PririRa.Gui.Meth.Reports.MethAnalysisLogReport report = new PririRa.Gui.Meth.Reports.MethAnalysisLogReport(MethController, GetActiveAnalysisView().GetCurrentCellFromPlateNavigator());
            report.Execute();
        }

        private void analysisResultsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            MethAnalysisResultEngine report = new MethAnalysisResultEngine(MethController);
            report.Execute();
        }

        private void pyrogramMenuItem_Click(object sender, System.EventArgs e)
        {
            PririRa.Gui.Meth.UserControls.PyroPlot.MethPyrogramControl pyrogram = GetMethPyrogram();
            MethPyrogramReport report = new MethPyrogramReport(MethController, pyrogram);
            report.Execute();
        }

        /// <summary>
        /// A new, unparented pyrogram control is built for each report so that report rendering
        /// does not share state with the on-screen plots.
        /// </summary>
        private static PririRa.Gui.Meth.UserControls.PyroPlot.MethPyrogramControl GetMethPyrogram()
        {
            PririRa.Gui.Meth.UserControls.PyroPlot.MethPyrogramControl pyrogram = new PririRa.Gui.Meth.UserControls.PyroPlot.MethPyrogramControl();

            pyrogram.BisulfiteMarkColor = Colors.RalsatraOrange;
            pyrogram.ReferenceMarkColor = Colors.RalsatraBlue;
            pyrogram.Pyrogram.Color = Colors.PyrogramColor;
            pyrogram.BisulfiteRegionPlot.Color = Colors.BisulfiteControlPositionColor;
            pyrogram.VariableRegionPlot.Color = Colors.VariablePositionColor;
            pyrogram.Histogram.Color = Colors.OverlaidHistogramColor; // Histogram colour.
            return pyrogram;
        }

        /// <summary>
        /// Executes the CPG plug in a custom report.
        /// </summary>
        /// <param name="item">The item.</param>
        private void ExecutePlugInReport(ToolStripMenuItem item)
        {
            // Menu items whose Tag is not a plug-in report factory are skipped without a message,
            // so a missing factory does nothing.
            if (item != null)
            {
                IPlugInReportFactory factory = item.Tag as IPlugInReportFactory;

                if (factory != null)
                {
                    // Uses the field directly; it holds the same instance as MethController.
                    PlugInReportEngine engine = new PlugInReportEngine(methController, factory);
                    engine.Execute();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the analysisStatisticsToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void analysisStatisticsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            MethStatisticsReportEngine report = new MethStatisticsReportEngine(MethController);
            report.Execute();
        }

        /// <summary>
        /// Handles the Click event of the fullReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void fullReportToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The full report gets its own styled pyrogram built the same way as the single
            // pyrogram report, so both use the same colours.
            PririRa.Gui.Meth.UserControls.PyroPlot.MethPyrogramControl pyrogram = GetMethPyrogram();
            CpGFullReport report = new CpGFullReport(MethController, pyrogram);
            report.Execute();
        }

        /// <summary>
        /// Handles the Click event of the cpgCustomReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cpgCustomReportToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The sender's Tag is expected to name the custom report; a sender that is not a menu
            // item is passed on as null.
            ExecuteCustomReport(sender as ToolStripMenuItem);
        }

        /// <summary>
        /// Handles the Click event of the cpgPlugInCustomReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cpgPlugInCustomReportToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ExecutePlugInReport(sender as ToolStripMenuItem);
        }

        /// <summary>
        /// Handles the Selecting event of tabControl1.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TabControlCancelEventArgs"/> instance containing the event data.</param>
        void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The same Yes/No/Cancel prompt is offered in every branch, so Cancel is the only
            // answer that keeps the current tab.
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            // SelectedIndex still holds the tab being left, so index 0 means leaving setup and
            // index 1 means leaving overview, whatever tab is being selected.
            if (tabControl1.SelectedIndex == 0) //Set up Tab
            {
                // Only Normal and Seq96 are handled; for any other plate format the switch is
                // never checked or cancelled, and the stored zoom is left unchanged.
                if (MethController.RunDocument.PlateFormat == PlateFormats.Normal)
                {
                    MethAnalysisSetupView setupView = AnalysisSetupView as MethAnalysisSetupView;
                    ApplyChangesEventArg args = new ApplyChangesEventArg();

                    // A failed cast leaves args unread and the switch is allowed, so a setup view
                    // of the wrong type never blocks navigation.
                    if (setupView != null)
                    {
                        try
                        {
                            setupView.HandleApplyChanges(args, buttons);
                        }
                        catch (InvalidSequenceException)
                        {
                            args.Result = PyroSmartMessageBox.Show(this, PublicExceptionMessages.InvalidSequenceWhenApplyingAnalysisChangesDiscardChanges, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        }

                        // Cancel from the apply prompt or from the invalid-sequence box stops the
                        // tab switch and keeps pending edits; any other result lets the switch go
                        // ahead.
                        if (args.Result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }

                    }
                }
                else if (MethController.RunDocument.PlateFormat == PlateFormats.Seq96)
                {
                    MethAnalysisSetupView96 setupView = AnalysisSetupView as MethAnalysisSetupView96;
                    ApplyChangesEventArg args = new ApplyChangesEventArg();

                    if (setupView != null)
                    {
                        try
                        {
                            setupView.HandleApplyChanges(args, buttons);
                        }
                        catch (InvalidSequenceException)
                        {
                            args.Result = PyroSmartMessageBox.Show(this, PublicExceptionMessages.InvalidSequenceWhenApplyingAnalysisChangesDiscardChanges, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        }
                        if (args.Result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }

                        // The restore is skipped on Cancel so that the zoom chosen on the setup
                        // page is kept while the user stays there.
                        if (!e.Cancel)
                        {
                            // Restore zoom level when returning to overview.
                            methController.ZoomPlateXPosition = storedZoomPlateX;
                            methController.ZoomPlateYPosition = storedZoomPlateY;
                        }
                    }
                }
            }
            else if (tabControl1.SelectedIndex == 1)  // Overview Tab
            {
                if (MethController.RunDocument.PlateFormat == PlateFormats.Normal)
                {
                    MethAnalysisOverviewControl overview = AnalysisOverviewControl as MethAnalysisOverviewControl;
                    ApplyChangesEventArg args = new ApplyChangesEventArg();

                    if (overview != null)
                    {
                        overview.HandleApplyChanges(args, buttons);

                        if (args.Result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else if (MethController.RunDocument.PlateFormat == PlateFormats.Seq96)
                {
                    Q96MethAnalysisOverview overview = AnalysisOverviewControl as Q96MethAnalysisOverview;
                    ApplyChangesEventArg args = new ApplyChangesEventArg();

                    if (overview != null)
                    {
                        // Store zoom level and return to default when displaying overview. 
                        storedZoomPlateX = methController.ZoomPlateXPosition;
                        storedZoomPlateY = methController.ZoomPlateYPosition;

                        methController.ZoomPlateXPosition = 0;
                        methController.ZoomPlateYPosition = 0;

                        // The zoom is cleared before HandleApplyChanges runs, so a Cancel here
                        // leaves the 96-well zoom at 0,0 even though the overview tab stays open.
                        overview.HandleApplyChanges(args, buttons);

                        if (args.Result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }

                    }
                }
            }
        }
    }
}

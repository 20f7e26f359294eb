/*
 * Builds the AQ analysis workspace: report entries in the tools menus, plus overview and setup
 * tabs chosen by the run document's plate format. Both tab views share one AQAnalysisController,
 * which the constructor hands to them before giving the controller the active analysis view.
 * Report menu clicks each build a fresh report or engine object from that controller and execute
 * it. A Selecting handler on the tab control runs the current view's apply-changes step first and
 * cancels the switch when the user cancels. For high-throughput plates it also saves, zeroes and
 * later restores the controller's zoom plate position.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using PririRa.Gui.AQ.Reports;
using PririRa.Gui.AQ.UserControls.PyroPlot;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Reports.PlugInReports;
using PririRa.Gui.Utils;
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;
using PririRa.Utils;

#endregion

namespace PririRa.Gui.AQ.AnalysisGui {
    /// <summary>
    /// User control combining all analysis controls of AQ, AQS or AQP projects.
    /// </summary>
    public class AQAnalysisControl : BaseAnalysisControl {

        #region "c# Fields System.ComponentModel.IContainer"
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private IContainer components;
        private ToolStripMenuItem analysisResultsToolStripMenuItem;
        private ToolStripMenuItem analysisLogToolStripMenuItem;
        private ToolStripMenuItem pyrogramToolStripMenuItem;
        private ToolStripMenuItem analysisStatisticsToolStripMenuItem;
        private ToolStripMenuItem fullReportToolStripMenuItem;
        #endregion

        #region "IDisposable"

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///   True if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            // Base disposal runs whether or not the components container exists, so controls owned
            // by the base class are still released.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Zoom plate coordinates saved when SelectedIndex is 1 on a high-throughput plate, then
        /// written back to the controller when SelectedIndex is 0 and the switch is not cancelled.
        /// </summary>
        private int previousZoomPlateXPosition;
        private int previousZoomPlateYPosition;
        /// <summary>
        /// Backing field for AQController; assign through the property so the base Controller stays
        /// in step with it.
        /// </summary>
        private AQAnalysisController aqController;

        /// <summary>
        /// Relative to the application folder; XSL custom reports lie there.
        /// </summary>
        static string aqCustomReportDir = @"Custom Reports\AQ";

        /// <summary>
        /// Builds the workspace the child-form factory hosts: the report menu items, then the
        /// overview and setup tabs for the run's plate format (24-well or 96-well).
        /// </summary>
        public AQAnalysisControl(AQAnalysisController controller) {
            InitializeComponent();

            // The separator is created here rather than in InitializeComponent and placed last,
            // after the four report items.
            toolStripSeparator1 = new ToolStripSeparator();
            // Array order sets the menu order: statistics, results, pyrogram, full report, then
            // the separator.
            toolsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { analysisStatisticsToolStripMenuItem, analysisResultsToolStripMenuItem, pyrogramToolStripMenuItem, fullReportToolStripMenuItem, toolStripSeparator1 });
            toolsToolStripMenuItem.DropDownItems.Add(analysisLogToolStripMenuItem);
            // The folder is resolved against the application domain's base directory, so it does
            // not depend on the process working directory; clicks go through
            // aqCustomReportToolStripMenuItem_Click to ExecuteCustomReport.
            AddXslReports("AQ Custom Reports", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, aqCustomReportDir),
                          aqCustomReportToolStripMenuItem_Click);
            // Plug-in report items are expected to carry their IPlugInReportFactory in Tag, which
            // ExecutePlugInReport reads back.
            AddPlugInReports("AQ Add On Reports", "aq", aqPlugInCustomReportToolStripMenuItem_Click);

            // Must precede the tab setup below: the property setter also fills the base
            // Controller, and both views and GetActiveAnalysisView rely on the controller.
            AQController = controller;
            // Only HighThroughPut gets the decorated 96-well views; every other plate format falls
            // to the else branch.
            if (AQController.RunDocument.PlateFormat == PlateFormats.HighThroughPut) {
                AbstractAnalysisOverViewGUIDecorator overview = new Q96AQAnalysisOverview(new BaseAnalysisOverView());
                overview.Dock = DockStyle.Fill;
                tabPageOverview.Controls.Add(overview);
                AnalysisOverviewControl = overview;
                AnalysisSetupView = new AQAnalysisSetupView96();
            }
            else {
                AQAnalysisOverviewControl overview = new AQAnalysisOverviewControl();
                overview.Dock = DockStyle.Fill;
                tabPageOverview.Controls.Add(overview);
                AnalysisOverviewControl = overview;
                AnalysisSetupView = new AQAnalysisSetupView();
            }
            ((Control)AnalysisSetupView).Dock = DockStyle.Fill;
            tabPageAnalysisSetup.Controls.Add((Control)AnalysisSetupView);

            // Both tabs get the controller before the active view is handed back to it.
            AnalysisOverviewControl.SetController(AQController);
            AnalysisSetupView.SetController(AQController);
            AQController.View = GetActiveAnalysisView();
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            analysisResultsToolStripMenuItem = new ToolStripMenuItem();
            analysisLogToolStripMenuItem = new ToolStripMenuItem();
            pyrogramToolStripMenuItem = new ToolStripMenuItem();
            analysisStatisticsToolStripMenuItem = new ToolStripMenuItem();
            fullReportToolStripMenuItem = new ToolStripMenuItem();
            tabControl1.SuspendLayout();
            SuspendLayout();

            // 
            // tabControl1
            // 
            tabControl1.Selecting += tabControl1_Selecting;

            // 
            // analysisResultsToolStripMenuItem
            // 
            analysisResultsToolStripMenuItem.Name = LicenseValidator.ResourceStrings.GetString(2788);
            analysisResultsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            analysisResultsToolStripMenuItem.Text = LicenseValidator.ResourceStrings.GetString(2860);
            analysisResultsToolStripMenuItem.Click += analysisResultsToolStripMenuItem_Click;

            // 
            // analysisLogToolStripMenuItem
            // 
            analysisLogToolStripMenuItem.Name = LicenseValidator.ResourceStrings.GetString(2902);
            analysisLogToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            analysisLogToolStripMenuItem.Text = LicenseValidator.ResourceStrings.GetString(2966);
            analysisLogToolStripMenuItem.Click += analysisLogToolStripMenuItem_Click;

            // 
            // pyrogramToolStripMenuItem
            // 
            pyrogramToolStripMenuItem.Name = LicenseValidator.ResourceStrings.GetString(2994);
            pyrogramToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            pyrogramToolStripMenuItem.Text = LicenseValidator.ResourceStrings.GetString(3034);
            pyrogramToolStripMenuItem.Click += pyrogramToolStripMenuItem_Click;

            // 
            // analysisStatisticsToolStripMenuItem
            // 
            analysisStatisticsToolStripMenuItem.Name = LicenseValidator.ResourceStrings.GetString(3074);
            analysisStatisticsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            analysisStatisticsToolStripMenuItem.Text = LicenseValidator.ResourceStrings.GetString(3152);
            analysisStatisticsToolStripMenuItem.Click += analysisStatisticsToolStripMenuItem_Click;

            // 
            // fullReportToolStripMenuItem
            // 
            fullReportToolStripMenuItem.Name = LicenseValidator.ResourceStrings.GetString(3200);
            fullReportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            fullReportToolStripMenuItem.Text = LicenseValidator.ResourceStrings.GetString(3262);
            fullReportToolStripMenuItem.Click += fullReportToolStripMenuItem_Click;

            // 
            // helpProvider1
            // 
            helpProvider1.HelpNamespace = LicenseValidator.ResourceStrings.GetString(3294);

            // 
            // AQAnalysisControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            helpProvider1.SetHelpKeyword(this, LicenseValidator.ResourceStrings.GetString(3388));
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpString(this, LicenseValidator.ResourceStrings.GetString(3448));
            Name = LicenseValidator.ResourceStrings.GetString(3496);
            helpProvider1.SetShowHelp(this, true);
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// The setter reads value.AnalysisPolymorphismControllerObject at once, so assigning null
        /// throws a NullReferenceException before the base Controller changes.
        /// </summary>
        public AQAnalysisController AQController {
            get { return aqController; }
            set {
                aqController = value;
                Controller = value.AnalysisPolymorphismControllerObject;
            }
        }

        /// <summary>
        /// A new result engine is built on every click, so each report reflects the controller's
        /// state at that moment.
        /// </summary>
        private void analysisResultsToolStripMenuItem_Click(object sender, EventArgs e) {
            AQAnalysisResultEngine analysisResultEngine = new AQAnalysisResultEngine(AQController);
            analysisResultEngine.Execute();
        }

        /// <summary>
        /// The assay type is stored on the controller before the report is built, so the report
        /// sees the requested type.
        /// </summary>
        private void GeneratePyrogramReport(string assayType) {
            AQController.PyrogramControllerAssayType = assayType;
            var pyrogramControl = GetAQPyrogram();
            BasePyrogramReport report = new BasePyrogramReport(AQController,
                                                               pyrogramControl,
                                                               assayType);
            report.Execute();
        }

        /// <summary>
        /// Static, with no shared state: each call returns a new pyrogram control with its
        /// reference mark, pyrogram, variable region and histogram colors set.
        /// </summary>
        private static AQPyrogramControl GetAQPyrogram() {
            AQPyrogramControl pyrogramControl = new AQPyrogramControl();
            pyrogramControl.ReferenceMarkColor = Colors.RalsatraBlue;
            pyrogramControl.Pyrogram.Color = Colors.PyrogramColor;
            pyrogramControl.VariableRegionPlot.Color = Colors.VariablePositionColor;
            pyrogramControl.Histogram.Color = Colors.OverlaidHistogramColor;
            return pyrogramControl;
        }

        /// <summary>
        /// Executes the plug in report.
        /// </summary>
        private void ExecutePlugInReport(ToolStripMenuItem item) {
            // A null item (a sender that was not a menu item) or a Tag that is not an
            // IPlugInReportFactory does nothing, without any message.
            if (item != null) {
                IPlugInReportFactory sampleSAPReportFactory = item.Tag as IPlugInReportFactory;
                if (sampleSAPReportFactory != null) {
                    PlugInReportEngine reportEngine =
                            new PlugInReportEngine(AQController, sampleSAPReportFactory);
                    reportEngine.Execute();
                }
            }
        }

        /// <summary>
        /// The current cell is read from the active view's plate navigator at click time, so the
        /// log report follows the user's current selection.
        /// </summary>
        private void analysisLogToolStripMenuItem_Click(object sender, EventArgs e) {
            AQAnalysisLogReport report = new AQAnalysisLogReport(AQController,
                                                                 GetActiveAnalysisView().GetCurrentCellFromPlateNavigator());
            report.Execute();
        }

        /// <summary>
        /// Passes a looked-up assay type string, which GeneratePyrogramReport stores on the
        /// controller first.
        /// </summary>
        private void pyrogramToolStripMenuItem_Click(object sender, EventArgs e) {
            GeneratePyrogramReport(LicenseValidator.ResourceStrings.GetString(4504));
        }

        private void analysisStatisticsToolStripMenuItem_Click(object sender, EventArgs e) {
            AnalysisResultStatisticsEngine analysisResultStatisticsEngine =
                    new AnalysisResultStatisticsEngine(AQController);
            analysisResultStatisticsEngine.Execute();
        }

        /// <summary>
        /// Same steps as GeneratePyrogramReport, but with a different looked-up assay type and an
        /// AQFullReport instead of a BasePyrogramReport.
        /// </summary>
        private void fullReportToolStripMenuItem_Click(object sender, EventArgs e) {
            AQController.PyrogramControllerAssayType = LicenseValidator.ResourceStrings.GetString(4512);
            var pyrogramControl = GetAQPyrogram();
            AQFullReport report = new AQFullReport(AQController, pyrogramControl);
            report.Execute();
        }

        /// <summary>
        /// The as-cast yields null for non-menu senders; that null is passed on to
        /// ExecuteCustomReport.
        /// </summary>
        private void aqCustomReportToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCustomReport(sender as ToolStripMenuItem);
        }

        private void aqPlugInCustomReportToolStripMenuItem_Click(object sender,
                                                                 EventArgs e) {
            ExecutePlugInReport(sender as ToolStripMenuItem);
        }

        private ToolStripSeparator toolStripSeparator1;
        #region "Private functions"
        /// <summary>
        /// Before the tab switch completes, the view matching SelectedIndex and plate format gets
        /// an apply-changes prompt with Yes/No/Cancel buttons. Setting e.Cancel keeps the current
        /// tab. Plate formats other than StandardFormat and HighThroughPut skip every check.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e) {
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            if (tabControl1.SelectedIndex == 0) {
                if (AQController.RunDocument.PlateFormat == PlateFormats.StandardFormat) {
                    AQAnalysisSetupView control = AnalysisSetupView as AQAnalysisSetupView;

                    ApplyChangesEventArg applyChangesEventArg
                            = new ApplyChangesEventArg();
                    if (control != null) {
                        try {
                            // An InvalidSequenceException is turned into an OK/Cancel message box,
                            // and its answer goes into the same Result field, so Cancel there also
                            // blocks the switch.
                            control.HandleApplyChanges(applyChangesEventArg, buttons);
                        }
                        catch (InvalidSequenceException) {
                            applyChangesEventArg.Result = PyroSmartMessageBox.Show(this,
                                                                                   PririRa.Gui.Base.Properties.
                                                                                           PublicExceptionMessages.
                                                                                           InvalidSequenceWhenApplyingAnalysisChangesDiscardChanges,
                                                                                   MessageBoxButtons.OKCancel,
                                                                                   MessageBoxIcon.Stop);
                        }

                        // A cancelled prompt leaves the tab where it is; any other result lets the
                        // switch go ahead.
                        if (applyChangesEventArg.Result == DialogResult.Cancel) {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else if (AQController.RunDocument.PlateFormat ==
                         PlateFormats.HighThroughPut) {
                    AQAnalysisSetupView96 control = AnalysisSetupView as AQAnalysisSetupView96;

                    ApplyChangesEventArg applyChangesEventArg
                            = new ApplyChangesEventArg();
                    if (control != null) {
                        try {
                            control.HandleApplyChanges(applyChangesEventArg, buttons);
                        }
                        catch (InvalidSequenceException) {
                            // Same handling as the standard-format branch, but the message box
                            // shows an Information icon instead of Stop.
                            applyChangesEventArg.Result = PyroSmartMessageBox.Show(this,
                                                                                   PririRa.Gui.Base.Properties.
                                                                                           PublicExceptionMessages.
                                                                                           InvalidSequenceWhenApplyingAnalysisChangesDiscardChanges,
                                                                                   MessageBoxButtons.OKCancel,
                                                                                   MessageBoxIcon.Information);
                        }

                        if (applyChangesEventArg.Result == DialogResult.Cancel) {
                            e.Cancel = true;
                        }
                        // Restores only when the switch proceeds. For example, saved X=3, Y=2 go
                        // back onto the controller after being zeroed at SelectedIndex 1; on
                        // cancel the controller keeps 0, 0.
                        if (!e.Cancel) {
                            //restore the previous zoom plate region
                            AQController.ZoomPlateXPosition = previousZoomPlateXPosition;
                            AQController.ZoomPlateYPosition = previousZoomPlateYPosition;
                            return;
                        }
                    }
                }
            }

            else if (tabControl1.SelectedIndex == 1) {
                if (AQController.RunDocument.PlateFormat == PlateFormats.StandardFormat) {
                    var aqOverview = AnalysisOverviewControl as AQAnalysisOverviewControl;
                    ApplyChangesEventArg applyChangesEventArg
                            = new ApplyChangesEventArg();
                    // A null aqOverview, from an overview of another type, skips the prompt, and
                    // the switch proceeds.
                    if (aqOverview != null) {
                        // Invoke the apply function of the current overview
                        // tab to ensure the content is canceled.
                        aqOverview.HandleApplyChanges(applyChangesEventArg, buttons);
                        if (applyChangesEventArg.Result == DialogResult.Cancel) {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else if (AQController.RunDocument.PlateFormat ==
                         PlateFormats.HighThroughPut) {
                    var aqOverview = AnalysisOverviewControl as Q96AQAnalysisOverview;
                    ApplyChangesEventArg applyChangesEventArg
                            = new ApplyChangesEventArg();
                    if (aqOverview != null) {
                        // Set the zomming plate region to full screen to ensure the entire
                        // plate numbers are reset to black.
                        previousZoomPlateXPosition =
                                AQController.ZoomPlateXPosition;
                        previousZoomPlateYPosition =
                                AQController.ZoomPlateYPosition;
                        AQController.ZoomPlateXPosition = 0;
                        AQController.ZoomPlateYPosition = 0;
                        // Invoke the apply function of the current overview
                        // tab to ensure the content is canceled.
                        aqOverview.HandleApplyChanges(applyChangesEventArg, buttons);
                        // On cancel the zoom position stays at 0, 0, because restoring happens
                        // only in the SelectedIndex 0 branch.
                        if (applyChangesEventArg.Result == DialogResult.Cancel) {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        #endregion
    }
}

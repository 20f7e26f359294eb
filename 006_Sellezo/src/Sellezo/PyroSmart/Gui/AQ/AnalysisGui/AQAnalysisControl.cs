/*
 * Builds the analysis screen for AQ and SNP runs on top of the base analysis control. The
 * constructor fills the inherited tools menus with fixed report items and with custom XSL and
 * plug-in report entries. It then chooses the overview and setup views by the run's plate format
 * and binds them to the controller. Each menu click builds a report object from the shared
 * AQController and calls Execute. Pyrogram and full reports first set the controller's pyrogram
 * assay type, so that value is in place before the report is built. Tab switching asks the setup
 * or overview view to handle pending changes and cancels the switch when the answer is Cancel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.AQ.Reports;
using Sellezo.PyroSmart.Gui.AQ.Views;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.Base.Reports.PlugInReports;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Gui.AQ.UserControls.PyroPlot;

namespace Sellezo.PyroSmart.Gui.AQ.AnalysisGui
{
	public class AQAnalysisControl : BaseAnalysisControl
	{
		#region fields

        /// <summary>
        /// Relative folder for AQ custom reports. The constructor joins it with the application's
        /// base directory, so the folder is looked up beside the executable and not in the current
        /// working directory.
        /// </summary>
        static string aqCustomReportDir = @"Custom Reports\AQ";
        /// <summary>
        /// SNP counterpart of the AQ folder. The XSL reports and plug-in reports of one assay are
        /// both registered from this same folder.
        /// </summary>
        static string snpCustomReportDir = @"Custom Reports\SNP";

		/// <summary>
		/// Designer component container. Dispose releases it only when disposing managed resources
		/// and when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion fields

		
		#region UI elements
		
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem aQAnalysisResultsToolStripMenuItem;
        private ToolStripMenuItem aQAnalysisLogToolStripMenuItem;
        private ToolStripMenuItem aQpyrogramMenuItem;
        private ToolStripMenuItem aQAnalysisStatisticsToolStripMenuItem;
        private ToolStripMenuItem sNPAnalysisResultsToolStripMenuItem;
        private ToolStripMenuItem aQFullReportToolStripMenuItem;
        private ToolStripMenuItem sNPFullReportToolStripMenuItem;
        private ToolStripMenuItem sNPPyrogramToolStripMenuItem;
        private ToolStripMenuItem sNPOverviewToolStripMenuItem;
        /// <summary>
        /// Created in InitializeComponent. The constructor then gives each tab and view a help
        /// keyword, the TopicId navigator and a help string, and turns ShowHelp off for most of
        /// them.
        /// </summary>
        private HelpProvider helpProvider1;

		#endregion UI elements

		#region constructor

        /// <summary>
        /// aqController must not be null: both the property setter and the plate format lookup
        /// below dereference it.
        /// </summary>
        public AQAnalysisControl(AQAnalysisController aqController)
		{
			// Must run first, because it creates the menu items and helpProvider1 that the
			// following lines add to menus and configure.
			this.InitializeComponent();

			// Separator placed between the AQ group and the SNP group of the tools menu. It is
			// created here rather than in InitializeComponent.
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
			// toolsToolStripMenuItem1 and toolsToolStripMenuItem are inherited menus. The four AQ
			// report items go to the first one, and the analysis log goes to the second.
			this.toolsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.aQAnalysisStatisticsToolStripMenuItem, this.aQAnalysisResultsToolStripMenuItem, this.aQpyrogramMenuItem, this.aQFullReportToolStripMenuItem });
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.aQAnalysisLogToolStripMenuItem });

            // The handler passed here forwards its sender, cast to a menu item, to the base's
            // ExecuteCustomReport.
            base.AddXslReports("AQ Custom Reports", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, aqCustomReportDir),
                              new EventHandler(this.aqCustomReportToolStripMenuItem_Click));

            // Plug-in reports are read from the same AQ folder. Their handler takes the report
            // path from the clicked item's Tag.
            base.AddPlugInReports("AQ Add On Reports", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, aqCustomReportDir),
                              new EventHandler(this.aqPlugInCustomReportToolStripMenuItem_Click));

            // The separator and the SNP items are appended only after the AQ custom and plug-in
            // registrations have run.
            this.toolsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripSeparator1, this.sNPAnalysisResultsToolStripMenuItem, this.sNPPyrogramToolStripMenuItem, this.sNPFullReportToolStripMenuItem, this.sNPOverviewToolStripMenuItem });

            base.AddXslReports("SNP Custom Reports", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, snpCustomReportDir),
                                new EventHandler(this.snpCustomReportToolStripMenuItem_Click));

            base.AddPlugInReports("SNP Add On Reports", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, snpCustomReportDir),
                              new EventHandler(this.snpPlugInCustomReportToolStripMenuItem_Click));

            // Assigning through the property also sets base.Controller. This must come before the
            // views are created, because each view receives the controller through SetController.
            this.AQController = aqController;
            // Only Standard24 gets the 24-format AQ overview and setup views; every other plate
            // format takes the else branch.
            PlateFormats plateFormat = this.AQController.RunDocument.PlateFormat;
            if (plateFormat == PlateFormats.Standard24)
            {
                // Overview UserControl
                this.AnalysisOverviewControl = new AQAnalysisOverviewControl();

                // Setup UserControl
                this.AnalysisSetupView = new AQAnalysisSetupView();

                // Set the Tabs so that the Show Help is false
                this.tabPageOverview.Controls.Add((Control)this.AnalysisOverviewControl);
                // The keyword is a topic id, because the navigator is set to
                // HelpNavigator.TopicId. ShowHelp false keeps the tab from showing help on its
                // own.
                this.helpProvider1.SetHelpKeyword(this.tabPageOverview, "1004");
                this.helpProvider1.SetHelpNavigator(this.tabPageOverview, System.Windows.Forms.HelpNavigator.TopicId);
                this.helpProvider1.SetHelpString(this.tabPageOverview, "PyroMark Q-24");
                this.helpProvider1.SetShowHelp(this.tabPageOverview, false);

                this.tabPageAnalysisSetup.Controls.Add(this.AnalysisSetupView as AQAnalysisSetupView);
                // The setup tab repeats the same help pattern as the overview tab, with its own
                // topic id.
                this.helpProvider1.SetHelpKeyword(this.tabPageAnalysisSetup, "1005");
                this.helpProvider1.SetHelpNavigator(this.tabPageAnalysisSetup, System.Windows.Forms.HelpNavigator.TopicId);
                this.helpProvider1.SetHelpString(this.tabPageAnalysisSetup, "PyroMark Q-24");
                this.helpProvider1.SetShowHelp(this.tabPageAnalysisSetup, false);

                ((Control)this.AnalysisOverviewControl).Dock = DockStyle.Fill;
                // The hosted overview control gets the same topic id as its tab.
                this.helpProvider1.SetHelpKeyword((Control)this.AnalysisOverviewControl, "1004");
                this.helpProvider1.SetHelpNavigator((Control)this.AnalysisOverviewControl, System.Windows.Forms.HelpNavigator.TopicId);
                this.helpProvider1.SetHelpString((Control)this.AnalysisOverviewControl, "PyroMark Q-24");
                ((Control)this.AnalysisOverviewControl).Location = new System.Drawing.Point(0, 0);
                ((Control)this.AnalysisOverviewControl).Name = "aqAnalysisOverviewControl1";
                this.helpProvider1.SetShowHelp((Control)this.AnalysisOverviewControl, false);
                ((Control)this.AnalysisOverviewControl).Size = new System.Drawing.Size(590, 476);
                ((Control)this.AnalysisOverviewControl).TabIndex = 0;

                ((Control)this.AnalysisSetupView).Dock = DockStyle.Fill;
                // The setup view is cast with as for each help call, so it must actually be an
                // AQAnalysisSetupView here.
                this.helpProvider1.SetHelpKeyword(this.AnalysisSetupView as AQAnalysisSetupView, "1005");
                this.helpProvider1.SetHelpNavigator(this.AnalysisSetupView as AQAnalysisSetupView, System.Windows.Forms.HelpNavigator.TopicId);
                this.helpProvider1.SetHelpString(this.AnalysisSetupView as AQAnalysisSetupView, "PyroMark Q-24");
                ((Control)this.AnalysisSetupView).Location = new System.Drawing.Point(3, 3);
                ((Control)this.AnalysisSetupView).Name = "aqAnalysisSetupView1";
                this.helpProvider1.SetShowHelp(this.AnalysisSetupView as AQAnalysisSetupView, false);
                ((Control)this.AnalysisSetupView).Size = new System.Drawing.Size(584, 470);
                ((Control)this.AnalysisSetupView).TabIndex = 0;

                // Both views share one controller. The controller's View is then set to whatever
                // the base reports as the active analysis view.
                this.AnalysisOverviewControl.SetController(this.AQController);
                AnalysisSetupView.SetController(this.AQController);
                this.AQController.View = GetActiveAnalysisView();
            }
            else //for 96 Q for now
            {
                // A plain base overview is wrapped in a decorator. The decorator is the control
                // added to the tab, stored as AnalysisOverviewControl and first assigned as the
                // controller's view.
                BaseAnalysisOverViewInterface overview = new BaseAnalysisOverView();
                AbstractAnalysisOverViewGUIDecorator overviewDecorator = new Q96AQAnalysisOverview(overview);
                overviewDecorator.Dock = System.Windows.Forms.DockStyle.Fill;
                overviewDecorator.Location = new System.Drawing.Point(0, 0);
                overviewDecorator.Name = "cpG96Overview";
                // Unlike the Standard24 branch, help is shown for this overview.
                this.helpProvider1.SetShowHelp(overviewDecorator, true);
                overviewDecorator.Size = new System.Drawing.Size(590, 476);
                //Overview control
                this.tabPageOverview.Controls.Add(overviewDecorator);
                this.AnalysisOverviewControl = overviewDecorator;
                // Reads the backing field directly; it holds the same object that was assigned
                // through AQController above.
                this.AnalysisOverviewControl.SetController(this.aqController);
                this.aqController.View = (IAnalysisView)overviewDecorator;
                
                //setup control
                this.AnalysisSetupView = new AQAnalysisSetupView96();
                // The 96 setup view is cast to Control, so it has to derive from Control for this
                // to succeed.
                this.tabPageAnalysisSetup.Controls.Add((Control)this.AnalysisSetupView);
                this.helpProvider1.SetHelpKeyword(this.tabPageAnalysisSetup, "1005");
                this.helpProvider1.SetHelpNavigator(this.tabPageAnalysisSetup, System.Windows.Forms.HelpNavigator.TopicId);
                this.helpProvider1.SetHelpString(this.tabPageAnalysisSetup, "PyroMark Q-24");
                this.helpProvider1.SetShowHelp(this.tabPageAnalysisSetup, false);
                ((Control)this.AnalysisSetupView).Dock = System.Windows.Forms.DockStyle.Fill;
                this.helpProvider1.SetHelpKeyword((Control)this.AnalysisSetupView, "1005");
                this.helpProvider1.SetHelpNavigator((Control)this.AnalysisSetupView, System.Windows.Forms.HelpNavigator.TopicId);
                this.helpProvider1.SetHelpString((Control)this.AnalysisSetupView, "PyroMark Q-24");
                ((Control)this.AnalysisSetupView).Location = new System.Drawing.Point(3, 3);
                ((Control)this.AnalysisSetupView).Name = "aqAnalysisSetupView1";
                this.helpProvider1.SetShowHelp((Control)this.AnalysisSetupView, false);
                ((Control)this.AnalysisSetupView).Size = new System.Drawing.Size(584, 470);
                ((Control)this.AnalysisSetupView).TabIndex = 0;
                this.AnalysisSetupView.SetController(this.AQController);
                // Replaces the decorator assigned to View above with the base's active analysis
                // view.
                this.AQController.View = GetActiveAnalysisView();
            }

		}

		#endregion constructor

		#region events

        #region analysis results

        /// <summary>
        /// Passing true selects AQ results; the SNP results handler passes false to the same engine
        /// class.
        /// </summary>
        private void analysisResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AQAnalysisResultEngine report = new AQAnalysisResultEngine(this.AQController, true);
            report.Execute();
        }

        #endregion

        #region Reports

        /// <summary>
        /// The assay type is written to the controller before the report is constructed. Each call
        /// builds a fresh pyrogram control for the report.
        /// </summary>
        private void GeneratePyrogramReport(AssayType assayType)
        {
            this.AQController.PyrogramControllerAssayType = assayType;
            AQPyrogramControl pyrogramControl;
            pyrogramControl = GetAQPyrogram();

            BasePyrogramReport report = new BasePyrogramReport(this.AQController, pyrogramControl, assayType);
            report.Execute();
        }

        #endregion Reports

        #region Reports

        /// <summary>
        /// Each call returns a new AQPyrogramControl with the reference mark, pyrogram, variable
        /// region and histogram colors taken from the shared Colors values.
        /// </summary>
        private static AQPyrogramControl GetAQPyrogram()
        {
            AQPyrogramControl pyrogramControl = new AQPyrogramControl();

            pyrogramControl.ReferenceMarkColor = Colors.SellezoBlue;
            pyrogramControl.Pyrogram.Color = Colors.PyrogramColor;
            pyrogramControl.VariableRegionPlot.Color = Colors.VariablePositionColor;
            pyrogramControl.Histogram.Color = Colors.OverlaidHistogramColor;

            return pyrogramControl;
        }

        #endregion Reports

        /// <summary>
        /// Runs the plug-in report whose path is stored in the item's Tag. Nothing happens for a
        /// null item, a Tag that is not a string, or an empty path.
        /// </summary>
        private void ExecutePlugInReport(ToolStripMenuItem item)
        {
            if (item != null)
            {
                String path = item.Tag as String;
                if (!String.IsNullOrEmpty(path))
                {
                    PlugInReportEngine report = new PlugInReportEngine(this.AQController, path);
                    report.Execute();
                }
            }
        }

        /// <summary>
        /// The log report covers only the current cell of the active analysis view's plate
        /// navigator.
        /// </summary>
        private void analysisLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AQAnalysisLogReport report = new AQAnalysisLogReport(this.AQController, this.GetActiveAnalysisView().PlateNavigator.CurrentCell);
            report.Execute();
        }

        private void pyrogramMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as the SNP pyrogram handler, differing only in the assay type.
            GeneratePyrogramReport(AssayType.AQ);
        }

        private void analysisStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Takes only the controller; no pyrogram control or assay type is set first.
            AnalysisResultStatisticsEngine report = new AnalysisResultStatisticsEngine(this.AQController);
            report.Execute();
        }


        private void sNPAnalysisResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // false selects SNP output from the engine that the AQ results handler calls with
            // true.
            AQAnalysisResultEngine report = new AQAnalysisResultEngine(this.AQController, false);
            report.Execute();
        }

        /// <summary>
        /// Follows the same order as GeneratePyrogramReport, setting the assay type and then
        /// building a new pyrogram control, but runs an AQFullReport.
        /// </summary>
        private void fullReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AQController.PyrogramControllerAssayType = AssayType.AQ;
            AQPyrogramControl pyrogramControl = GetAQPyrogram();

            AQFullReport report = new AQFullReport(this.AQController, pyrogramControl);
            report.Execute();
        }
        /// <summary>
        /// SNP counterpart of the AQ full report: the assay type is SNP and the report is an
        /// SNPFullReport.
        /// </summary>
        private void sNPFullReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AQController.PyrogramControllerAssayType = AssayType.SNP;
            AQPyrogramControl pyrogramControl = GetAQPyrogram();

            SNPFullReport report = new SNPFullReport(this.AQController, pyrogramControl);
            report.Execute();
        }
        private void sNPPyrogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneratePyrogramReport(AssayType.SNP);
        }

        /// <summary>
        /// The overview report needs only the controller and no pyrogram control.
        /// </summary>
        private void sNPOverviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SNPOverview report = new SNPOverview(this.AQController);
            report.Execute();
        }

        /// <summary>
        /// The sender is cast with as, so a sender that is not a ToolStripMenuItem reaches the base
        /// as null.
        /// </summary>
        private void aqCustomReportToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            base.ExecuteCustomReport(sender as ToolStripMenuItem);
        }

        private void snpCustomReportToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            base.ExecuteCustomReport(sender as ToolStripMenuItem);
        }

        /// <summary>
        /// Both plug-in handlers share ExecutePlugInReport. AQ and SNP entries differ only in the
        /// folder their items were registered from.
        /// </summary>
        private void snpPlugInCustomReportToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            ExecutePlugInReport(sender as ToolStripMenuItem);
        }

        private void aqPlugInCustomReportToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            ExecutePlugInReport(sender as ToolStripMenuItem);
        }

		#endregion events

		#region methods

        /// <summary>
        /// We handle here the unsaved changes of the overview and setup tabs:
        ///   show the dialog it changes are not valid befor the selected index
        /// is switched.
        /// Because we cannot prevent to select a different Tab, the index must
        /// be set back in both cancle cases
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Yes, No and Cancel are offered, but only a Cancel result blocks the tab switch here.
            MessageBoxButtons confirmationBox = MessageBoxButtons.YesNoCancel;

            // Only indexes 0 and 1 are checked; selecting any other tab runs no change handling.
            if (tabControl1.SelectedIndex == 0 ) //overview selected
            {
                // When the setup view is not an AQAnalysisSetupView, the cast gives null and the
                // switch goes ahead without a prompt.
                AQAnalysisSetupView setup = this.AnalysisSetupView as AQAnalysisSetupView;
                ApplyChangesEventArg eventArg = new ApplyChangesEventArg();

                if (setup != null)
                {
                    setup.HandleApplyChanges(eventArg, confirmationBox);
                    // Setting e.Cancel during Selecting stops the new tab from being selected.
                    if (eventArg.Result == DialogResult.Cancel)
                        e.Cancel = true;
                }
            }
            else if (tabControl1.SelectedIndex == 1) //setup selected
            {
                // When the overview is not an AQAnalysisOverviewControl, the cast gives null and
                // no prompt is shown.
                AQAnalysisOverviewControl overview = this.AnalysisOverviewControl as AQAnalysisOverviewControl;
                ApplyChangesEventArg eventArg = new ApplyChangesEventArg();

                if (overview != null)
                {
                    ((BaseAnalysisOverViewInterface)overview).HandleApplyChanges(eventArg, confirmationBox);
                    if (eventArg.Result == DialogResult.Cancel)
                        e.Cancel = true;
                }
            }
        }

		/// Clean up any resources being used.
		/// <param name="disposing">true if
		/// managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose call, and only when they
			// exist.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Always called, so the base control releases its own resources in both the disposing
			// and the finalizer path.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.aQAnalysisResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aQAnalysisLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aQpyrogramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aQAnalysisStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sNPAnalysisResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aQFullReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sNPFullReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sNPPyrogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sNPOverviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // aQAnalysisResultsToolStripMenuItem
            // 
            this.aQAnalysisResultsToolStripMenuItem.Name = "aQAnalysisResultsToolStripMenuItem";
            this.aQAnalysisResultsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.aQAnalysisResultsToolStripMenuItem.Text = "AQ Analysis Results";
            this.aQAnalysisResultsToolStripMenuItem.Click += new System.EventHandler(this.analysisResultsToolStripMenuItem_Click);
            // 
            // aQAnalysisLogToolStripMenuItem
            // 
            this.aQAnalysisLogToolStripMenuItem.Name = "aQAnalysisLogToolStripMenuItem";
            this.aQAnalysisLogToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.aQAnalysisLogToolStripMenuItem.Text = "Analysis Log";
            this.aQAnalysisLogToolStripMenuItem.Click += new System.EventHandler(this.analysisLogToolStripMenuItem_Click);
            // 
            // aQpyrogramMenuItem
            // 
            this.aQpyrogramMenuItem.Name = "aQpyrogramMenuItem";
            this.aQpyrogramMenuItem.Size = new System.Drawing.Size(163, 22);
            this.aQpyrogramMenuItem.Text = "AQ Pyrogram Report";
            this.aQpyrogramMenuItem.Click += new System.EventHandler(this.pyrogramMenuItem_Click);
            // 
            // aQAnalysisStatisticsToolStripMenuItem
            // 
            this.aQAnalysisStatisticsToolStripMenuItem.Name = "aQAnalysisStatisticsToolStripMenuItem";
            this.aQAnalysisStatisticsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.aQAnalysisStatisticsToolStripMenuItem.Text = "AQ Analysis Statistics";
            this.aQAnalysisStatisticsToolStripMenuItem.Click += new System.EventHandler(this.analysisStatisticsToolStripMenuItem_Click);
            // 
            // sNPAnalysisResultsToolStripMenuItem
            // 
            this.sNPAnalysisResultsToolStripMenuItem.Name = "sNPAnalysisResultsToolStripMenuItem";
            this.sNPAnalysisResultsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.sNPAnalysisResultsToolStripMenuItem.Text = "SNP Analysis Results";
            this.sNPAnalysisResultsToolStripMenuItem.Click += new System.EventHandler(this.sNPAnalysisResultsToolStripMenuItem_Click);
            // 
            // aQFullReportToolStripMenuItem
            // 
            this.aQFullReportToolStripMenuItem.Name = "aQFullReportToolStripMenuItem";
            this.aQFullReportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.aQFullReportToolStripMenuItem.Text = "AQ Full Report";
            this.aQFullReportToolStripMenuItem.Click += new System.EventHandler(this.fullReportToolStripMenuItem_Click);
            // 
            // sNPFullReportToolStripMenuItem
            // 
            this.sNPFullReportToolStripMenuItem.Name = "sNPFullReportToolStripMenuItem";
            this.sNPFullReportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sNPFullReportToolStripMenuItem.Text = "SNP Full Report";
            this.sNPFullReportToolStripMenuItem.Click += new System.EventHandler(this.sNPFullReportToolStripMenuItem_Click);
            // 
            // sNPPyrogramToolStripMenuItem
            // 
            this.sNPPyrogramToolStripMenuItem.Name = "sNPPyrogramToolStripMenuItem";
            this.sNPPyrogramToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sNPPyrogramToolStripMenuItem.Text = "SNP Pyrogram Report";
            this.sNPPyrogramToolStripMenuItem.Click += new System.EventHandler(this.sNPPyrogramToolStripMenuItem_Click);
            // 
            // sNPOverviewToolStripMenuItem
            // 
            this.sNPOverviewToolStripMenuItem.Name = "sNPOverviewToolStripMenuItem";
            this.sNPOverviewToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sNPOverviewToolStripMenuItem.Text = "SNP Overview Report";
            this.sNPOverviewToolStripMenuItem.Click += new System.EventHandler(this.sNPOverviewToolStripMenuItem_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // AQAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpProvider1.SetHelpKeyword(this, "1003");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Name = "AQAnalysisControl";
            this.helpProvider1.SetShowHelp(this, false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion Component Designer generated code

		#endregion methods

        #region Properties

        /// <summary>
        /// The controller shared by every report handler and both views.
        /// </summary>
        public AQAnalysisController AQController
        {
            get
            {
                return aqController;
            }
            set
            {
                aqController = value;
                // value is dereferenced, so assigning null throws. The base class receives the
                // controller's polymorphism object rather than the AQ controller itself.
                base.Controller = value.AnalysisPolymorphismControllerObject;
            }
        }

        #endregion Properties

        /// <summary>
        /// Backing field for AQController. It is written only through the setter, which also keeps
        /// base.Controller in step.
        /// </summary>
        private AQAnalysisController aqController;
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Gui.CpG.Reports;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.CpG.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Base.Reports.PlugInReports;

namespace Sellezo.PyroSmart.Gui.CpG
{
	public class CpGAnalysisControl : BaseAnalysisControl
	{        
		private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem analysisLogMenuItem;
        private ToolStripMenuItem pyrogramMenuItem;
        private ToolStripMenuItem analysisResultsToolStripMenuItem;
        private ToolStripMenuItem analysisStatisticsToolStripMenuItem;
        private ToolStripMenuItem fullReportToolStripMenuItem;
        private HelpProvider helpProvider1;
        private static String cpgCustomReportDir = @"Custom Reports\CpG";
        private CpGAnalysisController cpgController;

		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.analysisLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pyrogramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // analysisLogMenuItem
            // 
            this.analysisLogMenuItem.Name = "analysisLogMenuItem";
            this.analysisLogMenuItem.Size = new System.Drawing.Size(163, 22);
            this.analysisLogMenuItem.Text = "Analysis Log";
            this.analysisLogMenuItem.Click += new System.EventHandler(this.analysisLogMenuItem_Click);
            // 
            // pyrogramMenuItem
            // 
            this.pyrogramMenuItem.Name = "pyrogramMenuItem";
            this.pyrogramMenuItem.Size = new System.Drawing.Size(163, 22);
            this.pyrogramMenuItem.Text = "CpG Pyrogram Report";
            this.pyrogramMenuItem.Click += new System.EventHandler(this.pyrogramMenuItem_Click);
            // 
            // analysisResultsToolStripMenuItem
            // 
            this.analysisResultsToolStripMenuItem.Name = "analysisResultsToolStripMenuItem";
            this.analysisResultsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.analysisResultsToolStripMenuItem.Text = "CpG Analysis Results";
            this.analysisResultsToolStripMenuItem.Click += new System.EventHandler(this.analysisResultsToolStripMenuItem_Click);
            // 
            // analysisStatisticsToolStripMenuItem
            // 
            this.analysisStatisticsToolStripMenuItem.Name = "analysisStatisticsToolStripMenuItem";
            this.analysisStatisticsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.analysisStatisticsToolStripMenuItem.Text = "CpG Analysis Statistics";
            this.analysisStatisticsToolStripMenuItem.Click += new System.EventHandler(this.analysisStatisticsToolStripMenuItem_Click);
            // 
            // fullReportToolStripMenuItem
            // 
            this.fullReportToolStripMenuItem.Name = "fullReportToolStripMenuItem";
            this.fullReportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.fullReportToolStripMenuItem.Text = "CpG Full Report";
            this.fullReportToolStripMenuItem.Click += new System.EventHandler(this.fullReportToolStripMenuItem_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // CpGAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.helpProvider1.SetHelpKeyword(this, "1003");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Name = "CpGAnalysisControl";
            this.SelectedTabIndex = 1;
            this.helpProvider1.SetShowHelp(this, false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        public CpGAnalysisController CpgController
        {
            get { return cpgController; }
			set
			{
                cpgController = value;
                Controller = value.AnalysisPolymorphismControllerObject;
			}
        }

		public CpGAnalysisControl(CpGAnalysisController cpgController)
		{
			InitializeComponent();
      
            toolsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analysisStatisticsToolStripMenuItem,this.analysisResultsToolStripMenuItem,this.pyrogramMenuItem, this.fullReportToolStripMenuItem});

            toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analysisLogMenuItem});


            this.AddXslReports(@"CpG Custom Reports", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cpgCustomReportDir),
                new EventHandler(cpgCustomReportToolStripMenuItem_Click));

            this.AddPlugInReports(@"CpG Add On Reports", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cpgCustomReportDir),
                new EventHandler(cpgPlugInCustomReportToolStripMenuItem_Click));

            CpgController = cpgController;

            if (CpgController.RunDocument.PlateFormat == PlateFormats.Plate24)
			{
                AnalysisOverviewControl = new CpGAnalysisOverviewControl();
				AnalysisSetupView = new CpGAnalysisSetupView();

				((Control) AnalysisOverviewControl).Dock = DockStyle.Fill;
                helpProvider1.SetHelpKeyword(((Control)AnalysisOverviewControl), "1004");
                helpProvider1.SetHelpNavigator(((Control)AnalysisOverviewControl), System.Windows.Forms.HelpNavigator.TopicId);
                helpProvider1.SetHelpString(((Control)AnalysisOverviewControl), "PyroMark Q-24");
                ((Control)AnalysisOverviewControl).Location = new System.Drawing.Point(0, 0);
                ((Control)AnalysisOverviewControl).Name = "cpGAnalysisOverviewControl1";
                helpProvider1.SetShowHelp(((Control)AnalysisOverviewControl), false);
                ((Control)AnalysisOverviewControl).Size = new System.Drawing.Size(590, 476);
                ((Control)AnalysisOverviewControl).TabIndex = 4;

				((Control) AnalysisSetupView).Dock = DockStyle.Fill;
                helpProvider1.SetHelpKeyword(((Control)AnalysisSetupView), "1005");
                helpProvider1.SetHelpNavigator(((Control)AnalysisSetupView), System.Windows.Forms.HelpNavigator.TopicId);
                helpProvider1.SetHelpString(((Control)AnalysisSetupView), "Pyromark Q-24");
                ((Control)AnalysisSetupView).Location = new System.Drawing.Point(3, 3);
                ((Control)AnalysisSetupView).Name = "cpGAnalysisSetupView1";
                helpProvider1.SetShowHelp(((Control)AnalysisSetupView), false);
                ((Control)AnalysisSetupView).Size = new System.Drawing.Size(584, 470);
                ((Control)AnalysisSetupView).TabIndex = 0;

				tabPageOverview.Controls.Add((Control) AnalysisOverviewControl);
				tabPageAnalysisSetup.Controls.Add((Control) AnalysisSetupView);

				AnalysisOverviewControl.SetController(CpgController);
				AnalysisSetupView.SetController(CpgController);

                cpgController.View = GetActiveAnalysisView();
			}
			else
			{
                var overviewControl = new BaseAnalysisOverView();
                var cpgOverview = new Q96CpGAnalysisOverview(overviewControl);
                cpgOverview.Dock = DockStyle.Fill;
                cpgOverview.Location = new System.Drawing.Point(0, 0);
                cpgOverview.Name = "cpG96Overview";
                helpProvider1.SetShowHelp(cpgOverview, false);
                cpgOverview.Size = new System.Drawing.Size(590, 476);
                var analysisOverviewControl = cpgOverview as AbstractAnalysisOverViewGUIDecorator;
                tabPageOverview.Controls.Add(analysisOverviewControl);

                AnalysisOverviewControl = analysisOverviewControl;
				AnalysisOverviewControl.SetController(CpgController);
				AnalysisSetupView = new CpGAnalysisSetupView96();

				((Control) AnalysisSetupView).Dock = DockStyle.Fill;
                helpProvider1.SetHelpKeyword(((Control)AnalysisSetupView), "1005");
                helpProvider1.SetHelpNavigator(((Control)AnalysisSetupView), System.Windows.Forms.HelpNavigator.TopicId);
                helpProvider1.SetHelpString(((Control)AnalysisSetupView), "Pyromark Q-24");
                ((Control)AnalysisSetupView).Location = new System.Drawing.Point(3, 3);
                ((Control)AnalysisSetupView).Name = "cpGAnalysisSetupView1";
                helpProvider1.SetShowHelp(((Control)AnalysisSetupView), false);
                ((Control)AnalysisSetupView).Size = new System.Drawing.Size(584, 470);
                ((Control)AnalysisSetupView).TabIndex = 0;
				tabPageAnalysisSetup.Controls.Add((Control) AnalysisSetupView);

				AnalysisSetupView.SetController(CpgController);

                cpgController.View = analysisOverviewControl;
         	}

            helpProvider1.SetShowHelp(this, false);
		}

        private void analysisLogMenuItem_Click(object sender, System.EventArgs e)
        {
            CpGAnalysisLogReport cpgAnalysisLogReport = new CpGAnalysisLogReport(CpgController, this.GetActiveAnalysisView().PlateNavigator.CurrentCell);
            cpgAnalysisLogReport.Execute();

        }

        private void analysisResultsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CpGAnalysisResultEngine cpgAnalysisResultEngine = new CpGAnalysisResultEngine(CpgController);
            cpgAnalysisResultEngine.Execute();
        }

        private void pyrogramMenuItem_Click(object sender, System.EventArgs e)
        {
			CpGPyrogramControl cpgPyrogramControl = CpGAnalysisControl.GetCpGPyrogram();
		    BasePyrogramReport basePyrogramReport = new BasePyrogramReport(this.CpgController, cpgPyrogramControl, AssayType.CpG);
		    basePyrogramReport.Execute();
        }

        private static CpGPyrogramControl GetCpGPyrogram()
        {
            CpGPyrogramControl cpgPyrogramControl = new CpGPyrogramControl();
            cpgPyrogramControl.BisulfiteMarkColor = Colors.SellezoOrange;
            cpgPyrogramControl.ReferenceMarkColor = Colors.SellezoBlue;
            cpgPyrogramControl.Pyrogram.Color = Colors.PyrogramColor;
            cpgPyrogramControl.BisulfiteRegionPlot.Color = Colors.BisulfiteControlPositionColor;
            cpgPyrogramControl.VariableRegionPlot.Color = Colors.VariablePositionColor;
            cpgPyrogramControl.Histogram.Color = Colors.OverlaidHistogramColor;
            return cpgPyrogramControl;
        }

        private void ExecutePlugInReport(ToolStripMenuItem item)
        {
            if (item != null)
            {
                String report_assembly_path = item.Tag as String;
                if (!String.IsNullOrEmpty(report_assembly_path))
                {
                    PlugInReportEngine engine = new PlugInReportEngine(CpgController, report_assembly_path);
                    engine.Execute();
                }
            }
        }

        private void analysisStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CpGStatisticsReportEngine cpgStatisticsReportEngine = new CpGStatisticsReportEngine(CpgController);
            cpgStatisticsReportEngine.Execute();
        }

        private void fullReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var cpgPyrogramControl = GetCpGPyrogram();
            CpGFullReport fullReport = new CpGFullReport(CpgController, cpgPyrogramControl);
            fullReport.Execute();
        }

        private void cpgCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecuteCustomReport(sender as ToolStripMenuItem);            
        }

        private void cpgPlugInCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExecutePlugInReport(sender as ToolStripMenuItem);
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

			MessageBoxButtons mb = MessageBoxButtons.YesNoCancel;

			if (tabControl1.SelectedIndex == 0)
			{            
                var samplueview = AnalysisSetupView as CpGAnalysisSetupView;
			    ApplyChangesEventArg ea = new ApplyChangesEventArg();
                if (samplueview != null)
                {
                    samplueview.HandleApplyChanges(ea, mb);
                }
			    if (ea.Result == DialogResult.Cancel)
                {
                    e.Cancel = true;
			    }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                var view = AnalysisOverviewControl as CpGAnalysisOverviewControl;
                ApplyChangesEventArg ea = new ApplyChangesEventArg();
                if (view != null)
                {
                    view.HandleApplyChanges(ea, mb);
                }
                if (ea.Result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
		}
	}
}

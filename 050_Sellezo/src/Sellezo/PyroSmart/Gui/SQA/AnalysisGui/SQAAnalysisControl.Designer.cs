using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.Base.Reports.PlugInReports;
using Sellezo.PyroSmart.Gui.SQA.Reports;
using Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot;


namespace Sellezo.PyroSmart.Gui.SQA.AnalysisGui
{
	public class SQAAnalysisControl : BaseAnalysisControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		
		//Members
		IContainer components;	

		#region Gui Components
		private System.Windows.Forms.ToolStripMenuItem sQAAnalysisResultsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sQAAnalysisLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aQpyrogramMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aQAnalysisStatisticsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sNPAnalysisResultsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fullReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sNPFullReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sNPPyrogramToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sNPOverviewToolStripMenuItem;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolStripMenuItem pyrogramMenuItem;
		private System.Windows.Forms.ToolStripMenuItem analysisResultsToolStripMenuItem;		
		private System.Windows.Forms.ToolStripMenuItem exportAsfastatoolStripMenuItem1;

		private SQAAnalysisController	sqaController;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.sQAAnalysisResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sQAAnalysisLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.analysisResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pyrogramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aQpyrogramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aQAnalysisStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sNPAnalysisResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fullReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sNPFullReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sNPPyrogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sNPOverviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAsfastatoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
			// 
			// sQAAnalysisResultsToolStripMenuItem
			// 
			this.sQAAnalysisResultsToolStripMenuItem.Name = "sQAAnalysisResultsToolStripMenuItem";
			this.sQAAnalysisResultsToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// sQAAnalysisLogToolStripMenuItem
			// 
			this.sQAAnalysisLogToolStripMenuItem.Name = "sQAAnalysisLogToolStripMenuItem";
			this.sQAAnalysisLogToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.sQAAnalysisLogToolStripMenuItem.Text = "Analysis Log";
			this.sQAAnalysisLogToolStripMenuItem.Click += new System.EventHandler(this.analysisLogToolStripMenuItem_Click);
			// 
			// analysisResultsToolStripMenuItem
			// 
			this.analysisResultsToolStripMenuItem.Name = "analysisResultsToolStripMenuItem";
			this.analysisResultsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.analysisResultsToolStripMenuItem.Text = "SQA Analysis Results";
			this.analysisResultsToolStripMenuItem.Click += new System.EventHandler(this.analysisResultsToolStripMenuItem_Click);
			// 
			// pyrogramMenuItem
			// 
			this.pyrogramMenuItem.Name = "pyrogramMenuItem";
			this.pyrogramMenuItem.Size = new System.Drawing.Size(163, 22);
			this.pyrogramMenuItem.Text = "SQA Pyrogram Report";
			this.pyrogramMenuItem.Click += new System.EventHandler(this.pyrogramMenuItem_Click);
			// 
			// aQpyrogramMenuItem
			// 
			this.aQpyrogramMenuItem.Name = "aQpyrogramMenuItem";
			this.aQpyrogramMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// aQAnalysisStatisticsToolStripMenuItem
			// 
			this.aQAnalysisStatisticsToolStripMenuItem.Name = "aQAnalysisStatisticsToolStripMenuItem";
			this.aQAnalysisStatisticsToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// sNPAnalysisResultsToolStripMenuItem
			// 
			this.sNPAnalysisResultsToolStripMenuItem.Name = "sNPAnalysisResultsToolStripMenuItem";
			this.sNPAnalysisResultsToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// fullReportToolStripMenuItem
			// 
			this.fullReportToolStripMenuItem.Name = "fullReportToolStripMenuItem";
			this.fullReportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.fullReportToolStripMenuItem.Text = "SQA Full Report";
			this.fullReportToolStripMenuItem.Click += new System.EventHandler(this.fullReportToolStripMenuItem_Click);
			// 
			// sNPFullReportToolStripMenuItem
			// 
			this.sNPFullReportToolStripMenuItem.Name = "sNPFullReportToolStripMenuItem";
			this.sNPFullReportToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// sNPPyrogramToolStripMenuItem
			// 
			this.sNPPyrogramToolStripMenuItem.Name = "sNPPyrogramToolStripMenuItem";
			this.sNPPyrogramToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// sNPOverviewToolStripMenuItem
			// 
			this.sNPOverviewToolStripMenuItem.Name = "sNPOverviewToolStripMenuItem";
			this.sNPOverviewToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// exportAsfastatoolStripMenuItem1
			// 
			this.exportAsfastatoolStripMenuItem1.Name = "exportAsfastatoolStripMenuItem1";
			this.exportAsfastatoolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
			this.exportAsfastatoolStripMenuItem1.Text = "Export As FASTA";
			this.exportAsfastatoolStripMenuItem1.Click += new System.EventHandler(this.exportAsfastatoolStripMenuItem1_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
			// 
			// SQAAnalysisControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpProvider1.SetHelpKeyword(this, "1003");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
			this.Name = "SQAAnalysisControl";
			this.helpProvider1.SetShowHelp(this, false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties
		public SQAAnalysisController SQAController
		{
			get { return sqaController; }
			set
			{
				sqaController	= value;
				Controller		= value.AnalysisPolymorphismControllerObject;
			}
		}
		#endregion
		#region Construction
		public SQAAnalysisControl( SQAAnalysisController sqaController )
		{
			InitializeComponent();

			toolStripSeparator1 = new ToolStripSeparator();
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
			int toolsMenusCnt = this.toolsToolStripMenuItem.DropDownItems.Count;
			int menuInsertIndex = 5;
			if (toolsMenusCnt < 5)
				menuInsertIndex = toolsMenusCnt;		
			this.toolsToolStripMenuItem.DropDownItems.Insert(menuInsertIndex, this.exportAsfastatoolStripMenuItem1);
			// Add Log Menus
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.sQAAnalysisLogToolStripMenuItem});
			this.toolsToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.analysisResultsToolStripMenuItem, 
																						this.pyrogramMenuItem, 
																						this.fullReportToolStripMenuItem});
			AddXslReports("SQA Custom Reports", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sqaCustomReportDir), new EventHandler(this.sqaCustomReportToolStripMenuItem_Click));
			AddPlugInReports("SQA Add On Reports", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sqaCustomReportDir), new EventHandler(this.sqaPlugInCustomReportToolStripMenuItem_Click));

			// The controller must be set
			SQAController = sqaController;
			PlateFormats plateType = SQAController.RunDocument.PlateFormat;

			if(plateType == PlateFormats.Q24)
			{
				this.AnalysisOverviewControl	= new Q24SQAOverView();
				this.AnalysisSetupView	= new SQAAnalysisSetupView();

				// Tell the analysis set up view about the controller - this is required since 
				// analysis set up control uses the controller to notify views
				this.AnalysisOverviewControl.SetController(SQAController);
				this.AnalysisSetupView.SetController(SQAController);

				// Set up tab page 2
				this.tabPageOverview.Controls.Add((Control)this.AnalysisOverviewControl);
				helpProvider1.SetHelpKeyword(this.tabPageOverview, "1004");
				helpProvider1.SetHelpNavigator(this.tabPageOverview, System.Windows.Forms.HelpNavigator.TopicId);
				helpProvider1.SetHelpString(this.tabPageOverview, "PyroMark Q-24");
				helpProvider1.SetShowHelp(this.tabPageOverview, false);

				((Control)this.AnalysisOverviewControl).Dock = DockStyle.Fill;
				helpProvider1.SetHelpKeyword((Control)this.AnalysisOverviewControl, "1004");
				helpProvider1.SetHelpNavigator((Control)this.AnalysisOverviewControl, System.Windows.Forms.HelpNavigator.TopicId);
				helpProvider1.SetHelpString((Control)this.AnalysisOverviewControl, "PyroMark Q-24");
				((Control)this.AnalysisOverviewControl).Location	= new System.Drawing.Point( 0, 0 );
				((Control)this.AnalysisOverviewControl).Name	= "aqAnalysisOverviewControl1";
				helpProvider1.SetShowHelp((Control)this.AnalysisOverviewControl, false);
				((Control)this.AnalysisOverviewControl).Size	= new System.Drawing.Size( 590, 476 );
				((Control)this.AnalysisOverviewControl).TabIndex	= 0;

				// Set up the Analysis Set up tab page
				this.tabPageAnalysisSetup.Controls.Add((Control)this.AnalysisSetupView);
				helpProvider1.SetHelpKeyword(this.tabPageAnalysisSetup, "1005");
				helpProvider1.SetHelpNavigator(this.tabPageAnalysisSetup, System.Windows.Forms.HelpNavigator.TopicId);
				helpProvider1.SetHelpString(this.tabPageAnalysisSetup, "PyroMark Q-24");
				helpProvider1.SetShowHelp(this.tabPageAnalysisSetup, false);

				((Control)this.AnalysisSetupView).Dock = DockStyle.Fill;
				helpProvider1.SetHelpKeyword((Control)this.AnalysisSetupView, "1005");
				helpProvider1.SetHelpNavigator((Control)this.AnalysisSetupView, System.Windows.Forms.HelpNavigator.TopicId);
				helpProvider1.SetHelpString((Control)this.AnalysisSetupView, "PyroMark Q-24");
				((Control)this.AnalysisSetupView).Location	= new System.Drawing.Point( 3, 3 );
				((Control)this.AnalysisSetupView).Name	= "aqAnalysisSetupView1";
				helpProvider1.SetShowHelp((Control)this.AnalysisSetupView, false);
				((Control)this.AnalysisSetupView).Size	= new System.Drawing.Size( 584, 470 );
				((Control)this.AnalysisSetupView).TabIndex	= 0;

				this.tabPageOverview.Controls.Add( (Control)this.AnalysisOverviewControl );
				this.tabPageAnalysisSetup.Controls.Add( (Control)this.AnalysisSetupView );

				// Perform after all views have been loaded into control
				this.AnalysisOverviewControl.SetController(SQAController);
				this.AnalysisSetupView.SetController(SQAController); 

				// Set query view in controller to this object. Controller will
				// notify this object of changes to data. 
				SQAController.View = this.GetActiveAnalysisView();		
			}			
			
		}
		#endregion
		#region Private methods	and Event Handlers	
		private static SQAPyrogramControl GetSQAPyrogramControl()
		{
			SQAPyrogramControl pyrogramControl				= new SQAPyrogramControl();
			pyrogramControl.ReferenceMarkColor				= Colors.SellezoBlue;
			pyrogramControl.Pyrogram.Color					= Colors.PyrogramColor;
			pyrogramControl.VariableRegionPlot.Color		= Colors.VariablePositionColor;
			pyrogramControl.Histogram.Color					= Colors.OverlaidHistogramColor;

			return pyrogramControl;
		}

		private static SQAHistogramControl GetSQAHistogramControl()
		{
			SQAHistogramControl histogramControl			= new SQAHistogramControl();
			histogramControl.ReferenceMarkColor				= Colors.SellezoBlue;
			histogramControl.Histogram.Color				= Colors.HistogramColor; 
			histogramControl.VariableRegionPlot.Color		= Colors.VariablePositionColor;
			histogramControl.Histogram.Color				= Colors.OverlaidHistogramColor;

			return histogramControl;
		}
		
		private void ExecutePlugInReport(ToolStripMenuItem item)
		{
			if (item != null)
			{
				string filepath = item.Tag as string;
                if (!String.IsNullOrEmpty(filepath))
                {
                    PlugInReportEngine report = new PlugInReportEngine(SQAController, filepath);
                    report.Execute();
                }
			}
		}

		private void analysisLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SQAAnalysisLogReport report = new SQAAnalysisLogReport(SQAController, GetActiveAnalysisView().PlateNavigator.CurrentCell);
			report.Execute();
		}

		private void fullReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SQAPyrogramControl	pyrogramControl	= GetSQAPyrogramControl();
			SQAHistogramControl	histogramControl	= GetSQAHistogramControl();

			SQAFullReport report	= new SQAFullReport(sqaController, pyrogramControl, histogramControl);
			report.Execute();
		}
		
		private void sqaCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExecuteCustomReport(sender as ToolStripMenuItem);
		}

		private void sqaPlugInCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExecutePlugInReport(sender as ToolStripMenuItem);
		}

		private void pyrogramMenuItem_Click(object sender, EventArgs e)
		{
			SQAPyrogramControl	pyrogramControl	= GetSQAPyrogramControl();
			SQAHistogramControl	histogramControl = GetSQAHistogramControl();

			SQAPyrogramReport	report	= new SQAPyrogramReport(sqaController, pyrogramControl, histogramControl, AssayType.Quantification);
			report.Execute();	
		}

		private void analysisResultsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SQAAnalysisResultEngine report	= new SQAAnalysisResultEngine(sqaController);
			report.Execute();	
		}	
		
		private void exportAsfastatoolStripMenuItem1_Click(object sender, EventArgs e)
		{
			FastaReport report = new FastaReport(Controller);
			report.Execute();
		}
		#endregion

		private static string sqaCustomReportDir = "Custom Reports\\SQA";

		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if(tabControl1.SelectedIndex == 0)
			{
				SQAAnalysisSetupView view = this.AnalysisSetupView as SQAAnalysisSetupView;
				var args = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ApplyChangesEventArg();
				var buttons = System.Windows.Forms.MessageBoxButtons.YesNoCancel;
				if(view!=null)
				{
					view.HandleApplyChanges(args, buttons);
					if(args.Result == System.Windows.Forms.DialogResult.Cancel)
					{
						e.Cancel = true;
					}
				}	
			}
		}
	}
}

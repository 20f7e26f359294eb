namespace PririRa.Gui.Meth
{
    partial class MethAnalysisControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.analysisLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pyrogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // analysisLogToolStripMenuItem
            // 
            this.analysisLogToolStripMenuItem.Name = "analysisLog";
            this.analysisLogToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.analysisLogToolStripMenuItem.Text = "Analysis Log";
            this.analysisLogToolStripMenuItem.Click += new System.EventHandler(this.analysisLogMenuItem_Click);
            // 
            // pyrogramToolStripMenuItem
            // 
            this.pyrogramToolStripMenuItem.Name = "pyrogram";
            this.pyrogramToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.pyrogramToolStripMenuItem.Text = "Pyrogram Window";
            this.pyrogramToolStripMenuItem.Click += new System.EventHandler(this.pyrogramMenuItem_Click);
            // 
            // analysisResultsToolStripMenuItem
            // 
            this.analysisResultsToolStripMenuItem.Name = "analysisResults";
            this.analysisResultsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.analysisResultsToolStripMenuItem.Text = "Analysis Results";
            this.analysisResultsToolStripMenuItem.Click += new System.EventHandler(this.analysisResultsToolStripMenuItem_Click);
            // 
            // analysisStatisticsToolStripMenuItem
            // 
            this.analysisStatisticsToolStripMenuItem.Name = "analysisStatistics";
            this.analysisStatisticsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.analysisStatisticsToolStripMenuItem.Text = "Analysis Statistics Report";
            this.analysisStatisticsToolStripMenuItem.Click += new System.EventHandler(this.analysisStatisticsToolStripMenuItem_Click);
            // 
            // fullReportToolStripMenuItem
            // 
            this.fullReportToolStripMenuItem.Name = "fullReportToolStripMenuItem";
            this.fullReportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.fullReportToolStripMenuItem.Text = "Full Report";
            this.fullReportToolStripMenuItem.Click += new System.EventHandler(this.fullReportToolStripMenuItem_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "HELP_NAMESPACE_PLACEHOLDER";
            // 
            // MethAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.helpProvider1.SetHelpKeyword(this, "PyroMark.HTM#gui2095375");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "Viewing_results.htm#gui2095375");
            this.Name = "MethAnalysisControl";
            this.SelectedTabIndex = 1;
            this.helpProvider1.SetShowHelp(this, true);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem analysisLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pyrogramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisStatisticsToolStripMenuItem;
        /// <summary>
        /// Creates the full report with pyrogram, quality and methylation histogram and statistics control.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fullReportToolStripMenuItem;
    }
}

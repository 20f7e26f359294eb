using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.SQA.AnalysisGui
{
    partial class SQAAnalysisControl
    {
        private ToolStripSeparator toolStripSeparator1;
        private IContainer components;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem analysisLogToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem fullReportToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem pyrogramMenuItem;
        private ToolStripMenuItem analysisResultsToolStripMenuItem;
        private ToolStripMenuItem exportAsfastatoolStripMenuItem1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                controller = null;
                toolStripSeparator1 = null;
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
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.analysisLogToolStripMenuItem = new ToolStripMenuItem();
            this.analysisResultsToolStripMenuItem = new ToolStripMenuItem();
            this.pyrogramMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.fullReportToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.exportAsfastatoolStripMenuItem1 = new ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Selecting += new TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(32, 19);
            // 
            // analysisLogToolStripMenuItem
            // 
            this.analysisLogToolStripMenuItem.Name = "analysisLogToolStripMenuItem";
            this.analysisLogToolStripMenuItem.Size = new Size(163, 22);
            this.analysisLogToolStripMenuItem.Text = "Analysis Log";
            this.analysisLogToolStripMenuItem.Click += new System.EventHandler(this.analysisLogToolStripMenuItem_Click);
            // 
            // analysisResultsToolStripMenuItem
            // 
            this.analysisResultsToolStripMenuItem.Name = "analysisResultsToolStripMenuItem";
            this.analysisResultsToolStripMenuItem.Size = new Size(163, 22);
            this.analysisResultsToolStripMenuItem.Text = "Analysis Results";
            this.analysisResultsToolStripMenuItem.Click += new System.EventHandler(this.analysisResultsToolStripMenuItem_Click);
            // 
            // pyrogramMenuItem
            // 
            this.pyrogramMenuItem.Name = "pyrogramMenuItem";
            this.pyrogramMenuItem.Size = new Size(163, 22);
            this.pyrogramMenuItem.Text = "Pyrogram";
            this.pyrogramMenuItem.Click += new System.EventHandler(this.pyrogramMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(32, 19);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(32, 19);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(32, 19);
            // 
            // fullReportToolStripMenuItem
            // 
            this.fullReportToolStripMenuItem.Name = "fullReportToolStripMenuItem";
            this.fullReportToolStripMenuItem.Size = new Size(163, 22);
            this.fullReportToolStripMenuItem.Text = "Full Report";
            this.fullReportToolStripMenuItem.Click += new System.EventHandler(this.fullReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new Size(32, 19);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new Size(32, 19);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new Size(32, 19);
            // 
            // exportAsfastatoolStripMenuItem1
            // 
            this.exportAsfastatoolStripMenuItem1.Name = "exportAsfastatoolStripMenuItem1";
            this.exportAsfastatoolStripMenuItem1.Size = new Size(206, 22);
            this.exportAsfastatoolStripMenuItem1.Text = "Export as FASTA";
            this.exportAsfastatoolStripMenuItem1.Click += new System.EventHandler(this.exportAsfastatoolStripMenuItem1_Click);
            // 
            // SQAAnalysisControl
            // 
            this.helpProvider1.HelpNamespace = superstring.d("60E57055D2DC0E1B1CAF5813F9A23FDD");
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.helpProvider1.SetHelpKeyword(this, superstring.d("C4DE12D6A5D551CD3DD663FD1C9DDDF6C8C29219DC95CEA68B77629C003B4F7A22AD6A785D363257"));
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, superstring.d("3C7DF81B13D11BC2167A1B924904A747215F23947E2FC9F0DFEBF2"));
            this.Name = "SQAAnalysisControl";
            this.helpProvider1.SetShowHelp(this, false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

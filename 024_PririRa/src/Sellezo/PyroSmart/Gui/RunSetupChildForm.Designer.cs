namespace Sellezo.PyroSmart.Gui
{
	partial class RunSetupChildForm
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
            if (disposing)
            {
                if (this.ContextMenuStrip != null)
                {
                    this.ContextMenuStrip.Dispose();
                    this.ContextMenuStrip = null;
                }
                if (_controller != null)
                {
                    _controller.OnDirtyChanged -= new System.EventHandler(_controller_OnDirtyChanged);
                    _controller.MdiController.OnRunEnabled -= new Sellezo.PyroSmart.Gui.Base.base_MDIController.runEnableChangedDelegate(MdiController_OnRunEnabled);
                    _controller.Dispose();
                    _controller = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunSetupChildForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumeInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.childFormHeader1 = new Sellezo.PyroSmart.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(295, 68);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(87, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.MergeIndex = 0;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreBackupToolStripMenuItem,
            this.volumeInformationToolStripMenuItem});
            this.toolsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolsToolStripMenuItem.MergeIndex = 2;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // restoreBackupToolStripMenuItem
            // 
            this.restoreBackupToolStripMenuItem.Name = "restoreBackupToolStripMenuItem";
            this.restoreBackupToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.restoreBackupToolStripMenuItem.Text = "&Restore Run Data";
            this.restoreBackupToolStripMenuItem.Visible = false;
            this.restoreBackupToolStripMenuItem.Click += new System.EventHandler(this.restoreBackupToolStripMenuItem_Click);
            // 
            // volumeInformationToolStripMenuItem
            // 
            this.volumeInformationToolStripMenuItem.Name = "volumeInformationToolStripMenuItem";
            this.volumeInformationToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.volumeInformationToolStripMenuItem.Text = "&Pre Run Information";
            this.volumeInformationToolStripMenuItem.Click += new System.EventHandler(this.volumeInformationToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.childFormHeader1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(699, 30);
            this.panel1.TabIndex = 2;
            // 
            // childFormHeader1
            // 
            this.childFormHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.childFormHeader1.Location = new System.Drawing.Point(0, 0);
            this.childFormHeader1.Name = "childFormHeader1";
            this.childFormHeader1.Size = new System.Drawing.Size(699, 30);
            this.childFormHeader1.TabIndex = 0;
            this.childFormHeader1.TabStop = false;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // RunSetupChildForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 621);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.helpProvider1.SetHelpKeyword(this,"1002");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "RunSetupChildForm";
            this.helpProvider1.SetShowHelp(this, false);
            this.Text = "RunSetupChildForm";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreBackupToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private Sellezo.PyroSmart.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader childFormHeader1;
        private System.Windows.Forms.ToolStripMenuItem volumeInformationToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}

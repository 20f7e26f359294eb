namespace PririRa.Gui
{
    partial class EntryChildForm
    {

		/// <summary>
		/// Nödvändig designervariabel.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Rensa alla använda resurser.
		/// </summary>
		/// <param name="disposing">sant om hanterade resurser ska kasseras; annars falskt.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Controller!=null)
				{
					Controller.OnDirtyChanged -= new System.EventHandler(_controller_OnDirtyChanged);
					Controller.UpdateScrollBar -= new PririRa.Gui.Base.BaseEntryController.UpdateScrollBarEventHandler(_controller_UpdateScrollBar);
					
					if (Controller.Document!=null)
					{
						Controller.Document.Close();
					}
					Controller = null;
				}

				if (EntryChildUsercontrolView != null)
				{
					EntryChildUsercontrolView.ControllerChanged -=new PririRa.Gui.Base.ControllerChangedEvent(entryChildUsercontrolView_ControllerChanged);
				}
				entryChildUsercontrolView = null;

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form-designer generierad kod
		/// <summary>
		/// Obligatorisk metod för designerstöd.
		/// Ändra inte innehållet i metoden med kodredigeraren.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PririRa.Gui.EntryChildForm));
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.WorkFlowHeader = new PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.PanelBottom = new System.Windows.Forms.Panel();
            this.btTraceLog = new System.Windows.Forms.Button();
            this.btLockAssay = new System.Windows.Forms.Button();
            this.btRevertToDefault = new System.Windows.Forms.Button();
            this.lblLocked = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.HeaderPanel.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaderPanel.Controls.Add(this.WorkFlowHeader);
            this.helpProvider.SetHelpKeyword(this.HeaderPanel, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.HeaderPanel, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.HeaderPanel, "To switch between SNP, allele frequency (%) and dNTP protocol, please proceed usi" +
                    "ng the software wizard.");
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.helpProvider.SetShowHelp(this.HeaderPanel, true);
            this.HeaderPanel.Size = new System.Drawing.Size(652, 30);
            this.HeaderPanel.TabIndex = 3;
            // 
            // WorkFlowHeader
            // 
            this.WorkFlowHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpKeyword(this.WorkFlowHeader, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.WorkFlowHeader, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.WorkFlowHeader, "To switch between SNP, allele frequency (%) and dNTP protocol, please proceed usi" +
                    "ng the software wizard.");
            this.WorkFlowHeader.Location = new System.Drawing.Point(0, 0);
            this.WorkFlowHeader.Name = "workFlowHeader";
            this.helpProvider.SetShowHelp(this.WorkFlowHeader, true);
            this.WorkFlowHeader.Size = new System.Drawing.Size(652, 30);
            this.WorkFlowHeader.TabIndex = 0;
            this.WorkFlowHeader.TabStop = false;
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel.AutoSize = true;
            this.helpProvider.SetHelpKeyword(this.MainPanel, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.MainPanel, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.MainPanel, "Select the reliability threshold that is most appropriate for your analysis. Pleas" +
                    "e refer to the user manual for details.");
            this.MainPanel.Location = new System.Drawing.Point(0, 33);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainPanel.Name = "mainPanel";
            this.MainPanel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.helpProvider.SetShowHelp(this.MainPanel, true);
            this.MainPanel.Size = new System.Drawing.Size(652, 528);
            this.MainPanel.TabIndex = 0;
            // 
            // PanelBottom
            // 
            this.PanelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelBottom.Controls.Add(this.btTraceLog);
            this.PanelBottom.Controls.Add(this.btLockAssay);
            this.PanelBottom.Controls.Add(this.btRevertToDefault);
            this.PanelBottom.Controls.Add(this.lblLocked);
            this.helpProvider.SetHelpKeyword(this.PanelBottom, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.PanelBottom, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.PanelBottom, "");
            this.PanelBottom.Location = new System.Drawing.Point(0, 564);
            this.PanelBottom.Name = "panelBottom";
            this.helpProvider.SetShowHelp(this.PanelBottom, true);
            this.PanelBottom.Size = new System.Drawing.Size(652, 32);
            this.PanelBottom.TabIndex = 1;
            // 
            // btTraceLog
            // 
            this.btTraceLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpProvider.SetHelpKeyword(this.btTraceLog, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.btTraceLog, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.btTraceLog, "Select the reliability threshold that is most appropriate for your analysis. Pleas" +
                    "e refer to the user manual for details.");
            this.btTraceLog.Location = new System.Drawing.Point(240, 6);
            this.btTraceLog.Name = "btTraceLog";
            this.helpProvider.SetShowHelp(this.btTraceLog, true);
            this.btTraceLog.Size = new System.Drawing.Size(110, 23);
            this.btTraceLog.TabIndex = 3;
            this.btTraceLog.Text = "Trace Log";
            this.btTraceLog.UseVisualStyleBackColor = true;
            this.btTraceLog.Click += new System.EventHandler(this.TraceLogButton_Click);
            // 
            // btLockAssay
            // 
            this.btLockAssay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpProvider.SetHelpKeyword(this.btLockAssay, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.btLockAssay, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.btLockAssay, "");
            this.btLockAssay.Location = new System.Drawing.Point(133, 6);
            this.btLockAssay.Name = "btLockAssay";
            this.helpProvider.SetShowHelp(this.btLockAssay, true);
            this.btLockAssay.Size = new System.Drawing.Size(101, 23);
            this.btLockAssay.TabIndex = 2;
            this.btLockAssay.Text = "Lock &Assay";
            this.btLockAssay.UseVisualStyleBackColor = true;
            this.btLockAssay.Click += new System.EventHandler(this.btLockAssay_Click);
            // 
            // btRevertToDefault
            // 
            this.btRevertToDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpProvider.SetHelpKeyword(this.btRevertToDefault, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.btRevertToDefault, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.btRevertToDefault, "");
            this.btRevertToDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btRevertToDefault.Location = new System.Drawing.Point(12, 6);
            this.btRevertToDefault.Name = "btRevertToDefault";
            this.helpProvider.SetShowHelp(this.btRevertToDefault, true);
            this.btRevertToDefault.Size = new System.Drawing.Size(115, 23);
            this.btRevertToDefault.TabIndex = 1;
            this.btRevertToDefault.Text = "Revert To Default";
            this.btRevertToDefault.UseVisualStyleBackColor = true;
            this.btRevertToDefault.Click += new System.EventHandler(this.btRevertToDefault_Click);
            // 
            // lblLocked
            // 
            this.lblLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpKeyword(this.lblLocked, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this.lblLocked, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.lblLocked, "");
            this.lblLocked.ImageIndex = 0;
            this.lblLocked.ImageList = this.imageList1;
            this.lblLocked.Location = new System.Drawing.Point(620, 0);
            this.lblLocked.Margin = new System.Windows.Forms.Padding(0);
            this.lblLocked.Name = "labelLocked";
            this.helpProvider.SetShowHelp(this.lblLocked, true);
            this.lblLocked.Size = new System.Drawing.Size(32, 32);
            this.lblLocked.TabIndex = 0;
            this.toolTip.SetToolTip(this.lblLocked, "This Assay is Locked");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "padlock.bmp");
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "Help_Files/PyroMark_Q24_User_Manual_1.0.10.chm";
            // 
            // EntryChildForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(652, 596);
            this.Controls.Add(this.HeaderPanel);
            this.Controls.Add(this.PanelBottom);
            this.Controls.Add(this.MainPanel);
            this.helpProvider.SetHelpKeyword(this, "Quantitative_Methylation");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this, "This window allows for inspection and modification of a setup. Select a tab to m" +
                    "odify the parameters of the PCR, sequencing or nucleotide dispensation reaction" +
                    ".");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EntryChildForm";
            this.helpProvider.SetShowHelp(this, true);
            this.HeaderPanel.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.Panel PanelBottom;
        private System.Windows.Forms.Panel MainPanel;
        protected System.Windows.Forms.Label lblLocked;
        protected System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btLockAssay;
        private UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader WorkFlowHeader;
        private System.Windows.Forms.Button btRevertToDefault;
        private System.Windows.Forms.Button btTraceLog;
        private System.Windows.Forms.HelpProvider helpProvider;
        protected System.Windows.Forms.ToolTip toolTip;
    }
}

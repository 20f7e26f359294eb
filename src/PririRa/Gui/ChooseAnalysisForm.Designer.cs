// using PyroMark; (no type of it stands anywhere; nothing here uses it)
using PririRa.Gui;

namespace PririRa.Gui
{
	partial class ChooseAnalysisForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imgListAssay;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ImageList imgListAssayHigh;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Button btnCpG;
		private System.Windows.Forms.Button btnSQA;
		private System.Windows.Forms.Button btnAQ;
		private System.Windows.Forms.Button btnSNP;
        private System.Windows.Forms.FlowLayoutPanel FlowLayout;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseAnalysisForm));
			this.imgListAssay = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.imgListAssayHigh = new System.Windows.Forms.ImageList(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.btnCpG = new System.Windows.Forms.Button();
			this.btnSQA = new System.Windows.Forms.Button();
			this.btnAQ = new System.Windows.Forms.Button();
			this.btnSNP = new System.Windows.Forms.Button();
			this.FlowLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.FlowLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgListAssay
			// 
            this.imgListAssay.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListAssay.ImageStream")));
			this.imgListAssay.TransparentColor = System.Drawing.Color.White;
			this.imgListAssay.Images.SetKeyName(0, "btnAQ_old.gif");
			this.imgListAssay.Images.SetKeyName(1, "btnSNP_old.gif");
			// 
			// imgListAssayHigh
			// 
			this.imgListAssayHigh.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListAssayHigh.ImageStream")));
			this.imgListAssayHigh.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListAssayHigh.Images.SetKeyName(0, "btnAQ_new.gif");
			this.imgListAssayHigh.Images.SetKeyName(1, "btnSNP_new.gif");
			this.imgListAssayHigh.Images.SetKeyName(2, "btnCpG_old.gif");
			this.imgListAssayHigh.Images.SetKeyName(3, "btnSQA_old.gif");
			this.imgListAssayHigh.Images.SetKeyName(4, "btnCpG_new.gif");
			this.imgListAssayHigh.Images.SetKeyName(5, "btnSQA_new.gif");
			// 
			// helpProvider
			// 
			resources.ApplyResources(this.helpProvider, "helpProvider");
			// 
			// btnCpG
			// 
			resources.ApplyResources(this.btnCpG, "btnCpG");
			this.btnCpG.ForeColor = System.Drawing.SystemColors.Control;
			this.helpProvider.SetHelpKeyword(this.btnCpG, resources.GetString("btnCpG.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.btnCpG, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCpG.HelpNavigator"))));
			this.btnCpG.Image = global::PririRa.Gui.Properties.Resources.BtnCpG_new;
			this.btnCpG.Name = "btnCpG";
			this.helpProvider.SetShowHelp(this.btnCpG, ((bool)(resources.GetObject("btnCpG.ShowHelp"))));
			this.btnCpG.Click += new System.EventHandler(this.btnCpG_Click);
			// 
			// btnSQA
			// 
			resources.ApplyResources(this.btnSQA, "btnSQA");
			this.btnSQA.ForeColor = System.Drawing.SystemColors.Control;
			this.helpProvider.SetHelpKeyword(this.btnSQA, resources.GetString("btnSQA.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.btnSQA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSQA.HelpNavigator"))));
			this.btnSQA.Image = global::PririRa.Gui.Properties.Resources.BtnSEQ;
			this.btnSQA.Name = "btnSQA";
			this.helpProvider.SetShowHelp(this.btnSQA, ((bool)(resources.GetObject("btnSQA.ShowHelp"))));
			this.btnSQA.Click += new System.EventHandler(this.btnSQA_Click);
			// 
			// btnAQ
			// 
			this.btnAQ.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.btnAQ, "btnAQ");
			this.btnAQ.ForeColor = System.Drawing.SystemColors.Control;
			this.helpProvider.SetHelpKeyword(this.btnAQ, resources.GetString("btnAQ.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.btnAQ, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAQ.HelpNavigator"))));
			this.btnAQ.Image = global::PririRa.Gui.Properties.Resources.BtnAQ;
			this.btnAQ.Name = "btnAQ";
			this.helpProvider.SetShowHelp(this.btnAQ, ((bool)(resources.GetObject("btnAQ.ShowHelp"))));
			this.btnAQ.UseVisualStyleBackColor = false;
			this.btnAQ.Click += new System.EventHandler(this.btnAQ_Click);
			// 
			// btnSNP
			// 
			resources.ApplyResources(this.btnSNP, "btnSNP");
			this.btnSNP.ForeColor = System.Drawing.SystemColors.Control;
			this.helpProvider.SetHelpKeyword(this.btnSNP, resources.GetString("btnSNP.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.btnSNP, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSNP.HelpNavigator"))));
			this.btnSNP.Image = global::PririRa.Gui.Properties.Resources.BtnSNP;
			this.btnSNP.Name = "btnSNP";
			this.helpProvider.SetShowHelp(this.btnSNP, ((bool)(resources.GetObject("btnSNP.ShowHelp"))));
			this.btnSNP.UseVisualStyleBackColor = true;
			this.btnSNP.Click += new System.EventHandler(this.btnSNP_Click);
			// 
			// FlowLayout
			// 
			resources.ApplyResources(this.FlowLayout, "FlowLayout");
			this.FlowLayout.Controls.Add(this.btnAQ);
			this.FlowLayout.Controls.Add(this.btnSNP);
			this.FlowLayout.Controls.Add(this.btnCpG);
			this.FlowLayout.Controls.Add(this.btnSQA);
			this.helpProvider.SetHelpKeyword(this.FlowLayout, resources.GetString("FlowLayout.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.FlowLayout, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("FlowLayout.HelpNavigator"))));
			this.FlowLayout.MaximumSize = new System.Drawing.Size(306, 500);
			this.FlowLayout.Name = "FlowLayout";
			this.helpProvider.SetShowHelp(this.FlowLayout, ((bool)(resources.GetObject("FlowLayout.ShowHelp"))));
			// 
			// ChooseAnalysisForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.FlowLayout);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.Transparent;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChooseAnalysisForm";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.FlowLayout.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

using PririRa.Gui.Base.Reports;
namespace PririRa.Gui.AQ.Reports
{
    partial class SNPOverviewReportForm 
    {
            
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SNPOverviewReportForm));
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.btPreview = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.wellsReportControl = new Gui.Base.Reports.Report.FullReportControl();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(175, 90);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btSave.Location = new System.Drawing.Point(94, 90);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "&Save";
            this.btSave.UseVisualStyleBackColor = true;
            // 
            // btPreview
            // 
            this.btPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPreview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btPreview.Location = new System.Drawing.Point(13, 90);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new System.Drawing.Size(75, 23);
            this.btPreview.TabIndex = 1;
            this.btPreview.Text = "&Preview";
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // wellsReportControl
            // 
            this.wellsReportControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.wellsReportControl.Location = new System.Drawing.Point(0, 0);
            this.wellsReportControl.Name = "wellsReportControl";
            this.wellsReportControl.Size = new System.Drawing.Size(262, 89);
            this.wellsReportControl.TabIndex = 0;
            // 
            // SNPOverviewReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 121);
            this.Controls.Add(this.wellsReportControl);
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.helpProvider1.SetHelpKeyword(this, "1010");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SNPOverviewReportForm";
            this.helpProvider1.SetShowHelp(this, false);
            this.Text = "SNP Overview Report";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btPreview;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Gui.Base.Reports.Report.FullReportControl wellsReportControl;
    }
}

namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    partial class StatisticsReportForm
    {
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsReportForm));
            this.statisticsReportControl1 = new Sellezo.PyroSmart.Gui.Base.Reports.StatisticsReportControl();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.btPreview = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statisticsReportControl1
            // 
            this.statisticsReportControl1.EntryOnly = true;
            resources.ApplyResources(this.statisticsReportControl1, "statisticsReportControl1");
            this.statisticsReportControl1.Name = "statisticsReportControl1";
            this.statisticsReportControl1.QualitiesToincludeInReport = Sellezo.PyroSmart.Gui.Base.Reports.QualitiesToIncludeInReportFlag.Passed;
            this.statisticsReportControl1.SelectedWells = true;
            this.helpProvider1.SetShowHelp(this.statisticsReportControl1, ((bool)(resources.GetObject("statisticsReportControl1.ShowHelp"))));
            // 
            // btSave
            // 
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.helpProvider1.SetShowHelp(this.btSave, ((bool)(resources.GetObject("btSave.ShowHelp"))));
            this.btSave.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.helpProvider1.SetShowHelp(this.btCancel, ((bool)(resources.GetObject("btCancel.ShowHelp"))));
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // btPreview
            // 
            resources.ApplyResources(this.btPreview, "btPreview");
            this.btPreview.Name = "btPreview";
            this.helpProvider1.SetShowHelp(this.btPreview, ((bool)(resources.GetObject("btPreview.ShowHelp"))));
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            // 
            // StatisticsReportForm
            // 
            this.AcceptButton = this.btSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.statisticsReportControl1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "StatisticsReportForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.StatisticsReportForm_HelpButtonClicked);
            this.ResumeLayout(false);

        }

        #endregion

        private StatisticsReportControl statisticsReportControl1;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btPreview;
    }
}

namespace PririRa.Gui.GT {
    partial class GTAnalysisButtons {

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GTAnalysisButtons));
            this.gtWellOptions1 = new PririRa.Gui.GT.GTWellOptions();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.Images.SetKeyName(0, "");
            this.ButtonImageList.Images.SetKeyName(1, "");
            this.ButtonImageList.Images.SetKeyName(2, "");
            // 
            // groupBox2
            // 
            this.helpProvider1.SetHelpKeyword(this.groupBox2, resources.GetString("groupBox2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.groupBox2, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("groupBox2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox2, resources.GetString("groupBox2.HelpString"));
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool) (resources.GetObject("groupBox2.ShowHelp"))));
            resources.ApplyResources(this.groupBox2, "groupBox2");
            // 
            // btAnalyzeSelected
            // 
            this.helpProvider1.SetHelpKeyword(this.btAnalyzeSelected, resources.GetString("btAnalyzeSelected.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btAnalyzeSelected, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("btAnalyzeSelected.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btAnalyzeSelected, resources.GetString("btAnalyzeSelected.HelpString"));
            this.helpProvider1.SetShowHelp(this.btAnalyzeSelected, ((bool) (resources.GetObject("btAnalyzeSelected.ShowHelp"))));
            resources.ApplyResources(this.btAnalyzeSelected, "btAnalyzeSelected");
            this.toolTip1.SetToolTip(this.btAnalyzeSelected, resources.GetString("btAnalyzeSelected.ToolTip"));
            // 
            // gtWellOptions1
            // 
            resources.ApplyResources(this.gtWellOptions1, "gtWellOptions1");
            this.helpProvider1.SetHelpKeyword(this.gtWellOptions1, resources.GetString("gtWellOptions1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.gtWellOptions1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("gtWellOptions1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.gtWellOptions1, resources.GetString("gtWellOptions1.HelpString"));
            this.gtWellOptions1.MaximumSize = new System.Drawing.Size(118, 91);
            this.gtWellOptions1.Name = "gtWellOptions1";
            this.helpProvider1.SetShowHelp(this.gtWellOptions1, ((bool) (resources.GetObject("gtWellOptions1.ShowHelp"))));
            this.gtWellOptions1.TabStop = false;
            // 
            // GTAnalysisButtons
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gtWellOptions1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "GTAnalysisButtons";
            this.helpProvider1.SetShowHelp(this, ((bool) (resources.GetObject("$this.ShowHelp"))));
            this.Controls.SetChildIndex(this.gtWellOptions1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public PririRa.Gui.GT.GTWellOptions gtWellOptions1;
    }
}

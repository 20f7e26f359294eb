/*
 * Adds a well-options control to the inherited analysis-button panel, applying its help, tooltip
 * and layout settings from embedded resources.
 */
using PririRa.Gui.Base;
using System.ComponentModel;
using System.Windows.Forms;
namespace PririRa.Gui.SQA
{
    public class SQAAnalysisButtons : BaseAnalysisButton
    {
        public SQAWellOptions sQAWellOptions1;
        public SQAAnalysisButtons()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Layout stays suspended while resources are applied, and the last SetChildIndex call
        /// leaves groupBox2 frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SQAAnalysisButtons));
            this.sQAWellOptions1 = new PririRa.Gui.SQA.SQAWellOptions();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.ButtonImageList.ImageStream = (ImageListStreamer)resources.GetObject("ButtonImageList.ImageStream");
            this.ButtonImageList.Images.SetKeyName(0, "");
            this.ButtonImageList.Images.SetKeyName(1, "");
            this.ButtonImageList.Images.SetKeyName(2, "");
            // 
            // groupBox2
            // 
            this.helpProvider1.SetHelpKeyword(this.groupBox2, resources.GetString("groupBox2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.groupBox2, ((HelpNavigator)(resources.GetObject("groupBox2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox2, resources.GetString("groupBox2.HelpString"));
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            resources.ApplyResources(this.groupBox2, "groupBox2");
            // 
            // btAnalyzeSelected
            // 
            this.helpProvider1.SetHelpKeyword(this.btAnalyzeSelected, resources.GetString("btAnalyzeSelected.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btAnalyzeSelected, ((HelpNavigator)(resources.GetObject("btAnalyzeSelected.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btAnalyzeSelected, resources.GetString("btAnalyzeSelected.HelpString"));
            this.helpProvider1.SetShowHelp(this.btAnalyzeSelected, ((bool)(resources.GetObject("btAnalyzeSelected.ShowHelp"))));
            resources.ApplyResources(this.btAnalyzeSelected, "btAnalyzeSelected");
            this.toolTip1.SetToolTip(this.btAnalyzeSelected, resources.GetString("btAnalyzeSelected.ToolTip"));
            // 
            // sQAWellOptions1
            // 
            resources.ApplyResources(this.sQAWellOptions1, "sQAWellOptions1");
            this.helpProvider1.SetHelpKeyword(this.sQAWellOptions1, resources.GetString("sQAWellOptions1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.sQAWellOptions1, ((HelpNavigator)(resources.GetObject("sQAWellOptions1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.sQAWellOptions1, resources.GetString("sQAWellOptions1.HelpString"));
            this.sQAWellOptions1.MaximumSize = new System.Drawing.Size(118, 91);
            this.sQAWellOptions1.Name = "sQAWellOptions1";
            this.helpProvider1.SetShowHelp(this.sQAWellOptions1, ((bool)(resources.GetObject("sQAWellOptions1.ShowHelp"))));
            this.sQAWellOptions1.TabStop = false;
            // 
            // SQAAnalysisButtons
            // 
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.sQAWellOptions1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "SQAAnalysisButtons";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            base.Controls.SetChildIndex(this.sQAWellOptions1, 0);
            base.Controls.SetChildIndex(this.groupBox2, 0);
            groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

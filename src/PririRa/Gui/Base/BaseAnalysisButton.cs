/*
 * Builds a 140-wide group box holding two 120 by 23 buttons that share one image list. The image
 * list and tool tip are owned by the components container, which Dispose releases.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Base of the analysis button panels (AQ, GT, Meth, SQA): a group box holding the
    /// "analyze selected" button, with the image list, help provider and tool tip the panels use.
    /// </summary>
    public class BaseAnalysisButton : UserControl
    {
        protected IContainer components;
        protected GroupBox groupBox2;
        public Button btAnalyzeSelected;
        public Button btAnalyzeAll;
        protected ImageList ButtonImageList;
        protected HelpProvider helpProvider1;
        protected ToolTip toolTip1;

        public BaseAnalysisButton()
        {
            this.components = new Container();
            this.groupBox2 = new GroupBox();
            this.btAnalyzeSelected = new Button();
            this.btAnalyzeAll = new Button();
            this.ButtonImageList = new ImageList(this.components);
            this.helpProvider1 = new HelpProvider();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox2.SetBounds(0, 0, 140, 50);
            this.btAnalyzeSelected.SetBounds(8, 16, 120, 23);
            this.btAnalyzeSelected.ImageList = this.ButtonImageList;
            // Both buttons start at (8, 16). Only btAnalyzeSelected is moved down, so Analyze All
            // keeps the top slot.
            this.btAnalyzeAll.SetBounds(8, 16, 120, 23);
            this.btAnalyzeAll.ImageList = this.ButtonImageList;
            this.btAnalyzeAll.Text = "Analyze All";
            // 45 leaves a 6-pixel gap under Analyze All (16 + 23 = 39). The selected button then
            // ends at 68, inside the box, which is made 76 high next.
            this.btAnalyzeSelected.Top = 45;
            this.groupBox2.Height = 76;
            this.groupBox2.Controls.Add(this.btAnalyzeAll);
            this.groupBox2.Controls.Add(this.btAnalyzeSelected);
            this.Controls.Add(this.groupBox2);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * A Windows Forms analysis-button control derived from BaseAnalysisButton that adds an
 * SQAWellOptions panel beside the inherited analyze buttons. Button images, tooltips and layout
 * are loaded from resources in InitializeComponent.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.BusinessLayer.Preferences;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.SQA
{
	public class SQAAnalysisButtons : BaseAnalysisButton
	{

		#region Constructor
		/// <summary>
		/// Create the control.
		/// </summary>
		public SQAAnalysisButtons()
		{
			InitializeComponent();
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Created and added to Controls in InitializeComponent, with a size limited to 118 by 91.
		/// </summary>
		public SQAWellOptions sQAWellOptions1;

		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQAAnalysisButtons));
			this.sQAWellOptions1 = new Sellezo.PyroSmart.Gui.SQA.SQAWellOptions();

			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonImageList
			// 
			this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
			this.ButtonImageList.Images.SetKeyName(0, "Analyze.bmp");
			this.ButtonImageList.Images.SetKeyName(1, "AnalyzeSelected.bmp");
			this.ButtonImageList.Images.SetKeyName(2, "AnalyzeAll.bmp");
			// 
			// groupBox2
			// 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            resources.ApplyResources(this.btAnalyzeAll, "btAnalyzeAll");
            this.toolTip1.SetToolTip(this.btAnalyzeAll, resources.GetString("btAnalyzeAll.ToolTip"));
            resources.ApplyResources(this.btAnalyzeSelected, "btAnalyzeSelected");
            this.toolTip1.SetToolTip(this.btAnalyzeSelected, resources.GetString("btAnalyzeSelected.ToolTip"));
            resources.ApplyResources(this.sQAWellOptions1, "aqWellOptions1");
			this.sQAWellOptions1.MaximumSize = new System.Drawing.Size(118, 91);
            this.sQAWellOptions1.Name = "aqWellOptions1";
            resources.ApplyResources(this, "$this");
			this.Controls.Add(this.sQAWellOptions1);
			this.Name = "AQAnalysisButtons";
			this.Controls.SetChildIndex(this.sQAWellOptions1, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


	}
}

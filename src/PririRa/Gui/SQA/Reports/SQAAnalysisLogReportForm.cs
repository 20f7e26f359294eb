/*
 * Subclasses the base analysis log report form, and its designer method only repositions the
 * inherited Preview, Save and Cancel buttons in one row and sets the form's size, name and icon.
 */
using System.Windows.Forms;
using PyroReportNameSpace = PririRa.Gui.Base.Reports.Report;

namespace PririRa.Gui.SQA.Reports
{
    public class SQAAnalysisLogReportForm : PyroReportNameSpace.AnalysisLogReportForm
    {
        public SQAAnalysisLogReportForm()
            : base()
        {
            InitializeComponent();
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQAAnalysisLogReportForm));
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(195, 14);
            this.btCancel.TabIndex = 3;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(114, 14);
            this.btSave.TabIndex = 2;
            // 
            // btPreview
            // 
            this.btPreview.Location = new System.Drawing.Point(33, 14);
            this.btPreview.TabIndex = 1;
            // 
            // SQAAnalysisLogReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(282, 49);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SQAAnalysisLogReportForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}

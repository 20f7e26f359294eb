#region Using directives
using Sellezo.PyroSmart.Gui.Base.Reports.Report;
#endregion
namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    partial class SQAPyrogramReportForm
    {
        /// <summary>
        /// The designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rbCompPyrogram;
        private System.Windows.Forms.RadioButton rbRawPyrogram;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		
		#region Windows Forms Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.rbRawPyrogram = new System.Windows.Forms.RadioButton();
            this.rbCompPyrogram = new System.Windows.Forms.RadioButton();
            this.grbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(281, 425);
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(200, 425);
            // 
            // btPreview
            // 
            this.btPreview.Location = new System.Drawing.Point(119, 425);
            // 
            // grbOptions
            // 
            this.grbOptions.Controls.Add(this.rbRawPyrogram);
            this.grbOptions.Controls.Add(this.rbCompPyrogram);
            this.grbOptions.Location = new System.Drawing.Point(12, 282);
            this.grbOptions.Size = new System.Drawing.Size(340, 89);
            this.grbOptions.Controls.SetChildIndex(this.rbCompPyrogram, 0);
            this.grbOptions.Controls.SetChildIndex(this.pyrogramReportHighlightControl, 0);
            this.grbOptions.Controls.SetChildIndex(this.rbRawPyrogram, 0);
            // 
            // pyrogramReportPapersizeControl
            // 
            this.pyrogramReportPapersizeControl.BackColor = System.Drawing.SystemColors.Control;
            this.pyrogramReportPapersizeControl.Location = new System.Drawing.Point(19, 377);
            // 
            // pyrogramReportHighlightControl
            // 
            this.pyrogramReportHighlightControl.BackColor = System.Drawing.SystemColors.Control;
            this.pyrogramReportHighlightControl.Location = new System.Drawing.Point(7, 16);
            this.pyrogramReportHighlightControl.Size = new System.Drawing.Size(298, 24);
            this.pyrogramReportHighlightControl.TabIndex = 0;
            // 
            // rbRawPyrogram
            // 
            this.rbRawPyrogram.AutoSize = true;
            this.rbRawPyrogram.Checked = true;
            this.rbRawPyrogram.Location = new System.Drawing.Point(13, 43);
            this.rbRawPyrogram.Name = "rbRawPyrogram";
            this.rbRawPyrogram.Size = new System.Drawing.Size(93, 17);
            this.rbRawPyrogram.TabIndex = 1;
            this.rbRawPyrogram.TabStop = true;
            this.rbRawPyrogram.Text = "Raw pyrogram";
            this.rbRawPyrogram.UseVisualStyleBackColor = true;
            this.rbRawPyrogram.CheckedChanged += new System.EventHandler(this.rbRawPyrogram_CheckedChanged);
            // 
            // rbCompPyrogram
            // 
            this.rbCompPyrogram.AutoSize = true;
            this.rbCompPyrogram.Location = new System.Drawing.Point(13, 62);
            this.rbCompPyrogram.Name = "rbCompPyrogram";
            this.rbCompPyrogram.Size = new System.Drawing.Size(136, 17);
            this.rbCompPyrogram.TabIndex = 2;
            this.rbCompPyrogram.TabStop = true;
            this.rbCompPyrogram.Text = "Compensated pyrogram";
            this.rbCompPyrogram.UseVisualStyleBackColor = true;
            this.rbCompPyrogram.CheckedChanged += new System.EventHandler(this.rbCompPyrogram_CheckedChanged);
            // 
            // SQAPyrogramReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(368, 461);
            this.helpProvider1.SetHelpKeyword(this, "1009");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Name = "SQAPyrogramReportForm";
            this.helpProvider1.SetShowHelp(this, false);
            this.grbOptions.ResumeLayout(false);
            this.grbOptions.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}

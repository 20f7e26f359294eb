namespace PririRa.Gui.SQA.Reports
{
    partial class SQAPyrogramReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.rbRawPyrogram.Text = "UnpolishedGraph";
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
            this.rbCompPyrogram.Text = "PolishedGraphOnly";
            this.rbCompPyrogram.UseVisualStyleBackColor = true;
            this.rbCompPyrogram.CheckedChanged += new System.EventHandler(this.rbCompPyrogram_CheckedChanged);
            // 
            // PyroReportForm
            // 
            this.ClientSize = new System.Drawing.Size(368, 461);
            this.helpProvider1.SetHelpKeyword(this, "General.html#print");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "");
            this.Name = "PyroReportForm";
            this.PreviewButtonVisible = true;
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "PrintReport";
            this.grbOptions.ResumeLayout(false);
            this.grbOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RadioButton rbRawPyrogram;
        private System.Windows.Forms.RadioButton rbCompPyrogram;

    }
}

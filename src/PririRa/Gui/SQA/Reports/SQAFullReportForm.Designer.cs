namespace PririRa.Gui.SQA.Reports
{
    partial class SQAFullReportForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.rbCompPyrogram = new System.Windows.Forms.RadioButton();
            this.rbRawPyrogram = new System.Windows.Forms.RadioButton();
            this.gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(210, 175);
            this.btCancel.TabIndex = 4;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(129, 175);
            this.btSave.TabIndex = 3;
            // 
            // btPreview
            // 
            this.btPreview.Location = new System.Drawing.Point(48, 175);
            this.btPreview.TabIndex = 2;
            // 
            // fullReportControl1
            // 
            this.fullReportControl1.Size = new System.Drawing.Size(297, 98);
            // 
            // gbOptions
            // 
            this.gbOptions.Controls.Add(this.rbCompPyrogram);
            this.gbOptions.Controls.Add(this.rbRawPyrogram);
            this.gbOptions.Location = new System.Drawing.Point(12, 92);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(271, 70);
            this.gbOptions.TabIndex = 1;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "Options";
            // 
            // rbCompPyrogram
            // 
            this.rbCompPyrogram.AutoSize = true;
            this.rbCompPyrogram.Location = new System.Drawing.Point(7, 44);
            this.rbCompPyrogram.Name = "rbCompPyrogram";
            this.rbCompPyrogram.Size = new System.Drawing.Size(136, 17);
            this.rbCompPyrogram.TabIndex = 1;
            this.rbCompPyrogram.Text = "Compensated pyrogram";
            this.rbCompPyrogram.UseVisualStyleBackColor = true;
            // 
            // rbRawPyrogram
            // 
            this.rbRawPyrogram.AutoSize = true;
            this.rbRawPyrogram.Checked = true;
            this.rbRawPyrogram.Location = new System.Drawing.Point(7, 20);
            this.rbRawPyrogram.Name = "rbRawPyrogram";
            this.rbRawPyrogram.Size = new System.Drawing.Size(93, 17);
            this.rbRawPyrogram.TabIndex = 0;
            this.rbRawPyrogram.TabStop = true;
            this.rbRawPyrogram.Text = "Raw pyrogram";
            this.rbRawPyrogram.UseVisualStyleBackColor = true;
            // 
            // SQAFullReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(297, 210);
            this.Controls.Add(this.gbOptions);
            this.helpProvider1.SetHelpKeyword(this, "1008");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Name = "SQAFullReportForm";
            this.helpProvider1.SetShowHelp(this, false);
            this.Controls.SetChildIndex(this.btSave, 0);
            this.Controls.SetChildIndex(this.btCancel, 0);
            this.Controls.SetChildIndex(this.btPreview, 0);
            this.Controls.SetChildIndex(this.fullReportControl1, 0);
            this.Controls.SetChildIndex(this.gbOptions, 0);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.RadioButton rbCompPyrogram;
        private System.Windows.Forms.RadioButton rbRawPyrogram;
    }
}

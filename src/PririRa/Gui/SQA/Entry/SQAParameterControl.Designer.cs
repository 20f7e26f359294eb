namespace PririRa.Gui.SQA.Entry
{
    partial class SQAParameterControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbHomopolymer;
        private System.Windows.Forms.CheckBox cbShiftMinus;
        private System.Windows.Forms.CheckBox cbShiftPlus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private PririRa.Gui.SQA.Analysis.SQAKnownBasesHistogramView knownBasesHistogram1;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbShiftPlus = new System.Windows.Forms.CheckBox();
            this.cbShiftMinus = new System.Windows.Forms.CheckBox();
            this.cbHomopolymer = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.knownBasesHistogram1 = new PririRa.Gui.SQA.Analysis.SQAKnownBasesHistogramView();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCpgSumDeviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCpGPatternStringency)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownRLUCutOffFailed
            // 
            this.numericUpDownRLUCutOffFailed.Location = new System.Drawing.Point(245, 50);
            this.numericUpDownRLUCutOffFailed.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 52);
            this.label6.TabIndex = 2;
            // 
            // numericUpDownRLUCutOffCheck
            // 
            this.numericUpDownRLUCutOffCheck.Location = new System.Drawing.Point(245, 20);
            this.numericUpDownRLUCutOffCheck.TabIndex = 1;
            // 
            // labelRequiredSignalToNoiseValueForPeaks
            // 
            this.labelRequiredSignalToNoiseValueForPeaks.Location = new System.Drawing.Point(6, 22);
            this.labelRequiredSignalToNoiseValueForPeaks.TabIndex = 0;
            this.groupBox3.Location = new System.Drawing.Point(13, 3);
            this.groupBox3.Size = new System.Drawing.Size(347, 86);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(13, 431);
            this.groupBox1.Visible = false;
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.cbHomopolymer);
            this.groupBoxParameters.Controls.Add(this.cbShiftMinus);
            this.groupBoxParameters.Controls.Add(this.cbShiftPlus);
            this.groupBoxParameters.Controls.Add(this.label5);
            this.groupBoxParameters.Controls.Add(this.label4);
            this.groupBoxParameters.Controls.Add(this.label2);
            this.groupBoxParameters.Location = new System.Drawing.Point(13, 95);
            this.groupBoxParameters.Size = new System.Drawing.Size(347, 118);
            this.groupBoxParameters.TabIndex = 1;
            this.groupBoxParameters.Controls.SetChildIndex(this.labelApeakReductionFactor, 0);
            this.groupBoxParameters.Controls.SetChildIndex(this.numericUpDownAPeakReductionFactor, 0);
            this.groupBoxParameters.Controls.SetChildIndex(this.label2, 0);
            this.groupBoxParameters.Controls.SetChildIndex(this.label4, 0);
            this.groupBoxParameters.Controls.SetChildIndex(this.label5, 0);
            this.groupBoxParameters.Controls.SetChildIndex(this.cbShiftPlus, 0);
            this.groupBoxParameters.Controls.SetChildIndex(this.cbShiftMinus, 0);
            this.groupBoxParameters.Controls.SetChildIndex(this.cbHomopolymer, 0);
            // 
            // numericUpDownAPeakReductionFactor
            // 
            this.numericUpDownAPeakReductionFactor.Location = new System.Drawing.Point(245, 24);
            this.labelApeakReductionFactor.Location = new System.Drawing.Point(6, 28);
            this.numericUpDownAPeakReductionFactor.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Minus Shift Compensation";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Plus Shift Compensation";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Stringent Homopolymer Scoring";
            // 
            // cbShiftPlus
            // 
            this.cbShiftPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShiftPlus.AutoSize = true;
            this.cbShiftPlus.Location = new System.Drawing.Point(307, 52);
            this.cbShiftPlus.Name = "cbShiftPlus";
            this.cbShiftPlus.Size = new System.Drawing.Size(15, 14);
            this.cbShiftPlus.TabIndex = 3;
            this.cbShiftPlus.UseVisualStyleBackColor = true;
            this.cbShiftPlus.CheckedChanged += new System.EventHandler(this.cbShiftPlus_CheckedChanged);
            // 
            // cbShiftMinus
            // 
            this.cbShiftMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShiftMinus.AutoSize = true;
            this.cbShiftMinus.Location = new System.Drawing.Point(307, 73);
            this.cbShiftMinus.Name = "cbShiftMinus";
            this.cbShiftMinus.Size = new System.Drawing.Size(15, 14);
            this.cbShiftMinus.TabIndex = 5;
            this.cbShiftMinus.UseVisualStyleBackColor = true;
            this.cbShiftMinus.CheckedChanged += new System.EventHandler(this.cbShiftMinus_CheckedChanged);
            // 
            // cbHomopolymer
            // 
            this.cbHomopolymer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHomopolymer.AutoSize = true;
            this.cbHomopolymer.Location = new System.Drawing.Point(307, 94);
            this.cbHomopolymer.Name = "cbHomopolymer";
            this.cbHomopolymer.Size = new System.Drawing.Size(15, 14);
            this.cbHomopolymer.TabIndex = 7;
            this.cbHomopolymer.UseVisualStyleBackColor = true;
            this.cbHomopolymer.CheckedChanged += new System.EventHandler(this.cbHomopolymer_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.knownBasesHistogram1);
            this.groupBox2.Location = new System.Drawing.Point(13, 219);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(347, 141);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Known Bases";
            // 
            // knownBasesHistogram1
            // 
            this.knownBasesHistogram1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.knownBasesHistogram1.Location = new System.Drawing.Point(6, 19);
            this.knownBasesHistogram1.Name = "knownBasesHistogram1";
            this.knownBasesHistogram1.Size = new System.Drawing.Size(335, 113);
            this.knownBasesHistogram1.TabIndex = 0;
            // 
            // SQAParameterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "SQAParameterControl";
            this.Size = new System.Drawing.Size(375, 371);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBoxParameters, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCpgSumDeviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCpGPatternStringency)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

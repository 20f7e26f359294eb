namespace PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader
{
    partial class ChildFormHeader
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.AppLabel = new System.Windows.Forms.Label();
            this.pyroWorkFlowHeader1 = new PririRa.Gui.UserControls.PyroWorkFlowHeader();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.AppLabel);
            this.splitContainer1.Panel1MinSize = 67;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pyroWorkFlowHeader1);
            this.splitContainer1.Size = new System.Drawing.Size(1155, 30);
            this.splitContainer1.SplitterDistance = 67;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // AppLabel
            // 
            this.AppLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AppLabel.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AppLabel.Location = new System.Drawing.Point(0, 0);
            this.AppLabel.Name = "AppLabel";
            this.AppLabel.Size = new System.Drawing.Size(67, 30);
            this.AppLabel.TabIndex = 0;
            this.AppLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pyroWorkFlowHeader1
            // 
            this.pyroWorkFlowHeader1.ActiveElement = 0;
            this.pyroWorkFlowHeader1.BackColor = System.Drawing.Color.White;
            this.pyroWorkFlowHeader1.Color = System.Drawing.Color.LightGray;
            this.pyroWorkFlowHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pyroWorkFlowHeader1.FontSize = 12F;
            this.pyroWorkFlowHeader1.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
            this.pyroWorkFlowHeader1.Location = new System.Drawing.Point(0, 0);
            this.pyroWorkFlowHeader1.Name = "pyroWorkFlowHeader1";
            this.pyroWorkFlowHeader1.Size = new System.Drawing.Size(1084, 30);
            this.pyroWorkFlowHeader1.TabIndex = 1;
            this.pyroWorkFlowHeader1.TabStop = false;
            this.pyroWorkFlowHeader1.TextColor = System.Drawing.Color.White;
            // 
            // ChildFormHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ChildFormHeader";
            this.Size = new System.Drawing.Size(1155, 30);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label AppLabel;
        public PririRa.Gui.UserControls.PyroWorkFlowHeader pyroWorkFlowHeader1;
    }
}

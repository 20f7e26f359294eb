namespace PririRa.Gui.UserControls
{
    partial class WellInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._warningInfoTBox = new System.Windows.Forms.TextBox();
            this.btnWarningInfo = new System.Windows.Forms.Button();
            this.frameBrowser = new System.Windows.Forms.WebBrowser();
            this._infoMessageTextB = new System.Windows.Forms.TextBox();
            this.helpProviderWellInfo = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProviderWellInfo.SetHelpKeyword(this.groupBox1, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this.groupBox1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this.groupBox1, "PyroMark-Q24 Advanced");
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.helpProviderWellInfo.SetShowHelp(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(151, 381);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Well Information";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProviderWellInfo.SetHelpKeyword(this.splitContainer1, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this.splitContainer1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this.splitContainer1, "PyroMark-Q24 Advanced");
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnWarningInfo);
            this.splitContainer1.Panel2.Controls.Add(this.frameBrowser);
            this.helpProviderWellInfo.SetHelpNavigator(this.splitContainer1.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this.splitContainer1.Panel2, "PyroMark-Q24 Advanced");
            this.helpProviderWellInfo.SetShowHelp(this.splitContainer1.Panel2, true);
            this.helpProviderWellInfo.SetShowHelp(this.splitContainer1, true);
            this.splitContainer1.Size = new System.Drawing.Size(145, 362);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProviderWellInfo.SetHelpKeyword(this.splitContainer2, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this.splitContainer2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this.splitContainer2, "PyroMark-Q24 Advanced");
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.helpProviderWellInfo.SetHelpNavigator(this.splitContainer2.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this.splitContainer2.Panel1, "PyroMark-Q24 Advanced");
            this.helpProviderWellInfo.SetShowHelp(this.splitContainer2.Panel1, true);
            this.splitContainer2.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel1_Paint);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this._warningInfoTBox);
            this.helpProviderWellInfo.SetShowHelp(this.splitContainer2, true);
            this.splitContainer2.Size = new System.Drawing.Size(145, 30);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // _warningInfoTBox
            // 
            this._warningInfoTBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._warningInfoTBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProviderWellInfo.SetHelpKeyword(this._warningInfoTBox, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this._warningInfoTBox, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this._warningInfoTBox, "PyroMark-Q24 Advanced");
            this._warningInfoTBox.Location = new System.Drawing.Point(0, 0);
            this._warningInfoTBox.Margin = new System.Windows.Forms.Padding(0);
            this._warningInfoTBox.Multiline = true;
            this._warningInfoTBox.Name = "_warningInfoTBox";
            this._warningInfoTBox.ReadOnly = true;
            this.helpProviderWellInfo.SetShowHelp(this._warningInfoTBox, true);
            this._warningInfoTBox.Size = new System.Drawing.Size(116, 30);
            this._warningInfoTBox.TabIndex = 0;
            this._warningInfoTBox.TabStop = false;
            this._warningInfoTBox.Text = "WarningInfo";
            // 
            // btnWarningInfo
            // 
            this.btnWarningInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWarningInfo.Enabled = false;
            this.helpProviderWellInfo.SetHelpKeyword(this.btnWarningInfo, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this.btnWarningInfo, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this.btnWarningInfo, "PyroMark-Q24 Advanced");
            this.btnWarningInfo.Location = new System.Drawing.Point(53, 302);
            this.btnWarningInfo.MaximumSize = new System.Drawing.Size(77, 23);
            this.btnWarningInfo.Name = "btnWarningInfo";
            this.helpProviderWellInfo.SetShowHelp(this.btnWarningInfo, true);
            this.btnWarningInfo.Size = new System.Drawing.Size(77, 23);
            this.btnWarningInfo.TabIndex = 1;
            this.btnWarningInfo.Text = "Warning Info";
            this.btnWarningInfo.UseVisualStyleBackColor = true;
            this.btnWarningInfo.Click += new System.EventHandler(this.btnWarningInfo_Click);
            // 
            // frameBrowser
            // 
            this.frameBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProviderWellInfo.SetHelpKeyword(this.frameBrowser, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this.frameBrowser, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this.frameBrowser, "PyroMark-Q24 Advanced");
            this.frameBrowser.IsWebBrowserContextMenuEnabled = false;
            this.frameBrowser.Location = new System.Drawing.Point(0, 0);
            this.frameBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.frameBrowser.Name = "frameBrowser";
            this.helpProviderWellInfo.SetShowHelp(this.frameBrowser, true);
            this.frameBrowser.Size = new System.Drawing.Size(145, 299);
            this.frameBrowser.TabIndex = 0;
            // 
            // _infoMessageTextB
            // 
            this._infoMessageTextB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._infoMessageTextB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProviderWellInfo.SetHelpKeyword(this._infoMessageTextB, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this._infoMessageTextB, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this._infoMessageTextB, "PyroMark-Q24 Advanced");
            this._infoMessageTextB.Location = new System.Drawing.Point(0, 0);
            this._infoMessageTextB.Multiline = true;
            this._infoMessageTextB.Name = "_infoMessageTextB";
            this._infoMessageTextB.ReadOnly = true;
            this.helpProviderWellInfo.SetShowHelp(this._infoMessageTextB, true);
            this._infoMessageTextB.Size = new System.Drawing.Size(192, 25);
            this._infoMessageTextB.TabIndex = 0;
            this._infoMessageTextB.Text = "InfoMessage";
            // 
            // helpProviderWellInfo
            // 
            this.helpProviderWellInfo.HelpNamespace = "Software User Guide.chm";
            // 
            // WellInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.helpProviderWellInfo.SetHelpKeyword(this, "Analysis_warnings.html");
            this.helpProviderWellInfo.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderWellInfo.SetHelpString(this, "PyroMark-Q24 Advanced");
            this.Name = "WellInfo";
            this.helpProviderWellInfo.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(151, 381);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.WebBrowser frameBrowser;
        private System.Windows.Forms.TextBox _warningInfoTBox;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox _infoMessageTextB;
        private System.Windows.Forms.Button btnWarningInfo;
        private System.Windows.Forms.HelpProvider helpProviderWellInfo;
    }
}

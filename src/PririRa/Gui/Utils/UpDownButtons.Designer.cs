namespace PririRa.Gui.Utils
{
    partial class UpDownButtons
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.ImageList imageListUpDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.ToolTip tooltipUpDown;
        private System.Windows.Forms.Button buttonDScaleBack;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDownButtons));
            this.panel = new System.Windows.Forms.Panel();
            this.buttonDScaleBack = new System.Windows.Forms.Button();
            this.imageListUpDown = new System.Windows.Forms.ImageList(this.components);
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.tooltipUpDown = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.buttonDScaleBack);
            this.panel.Controls.Add(this.buttonDown);
            this.panel.Controls.Add(this.buttonUp);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(24, 72);
            this.panel.TabIndex = 2;
            // 
            // buttonScaleBack
            // 
            this.buttonDScaleBack.ImageIndex = 13;
            this.buttonDScaleBack.ImageList = this.imageListUpDown;
            this.buttonDScaleBack.Location = new System.Drawing.Point(0, 24);
            this.buttonDScaleBack.Name = "buttonScaleBack";
            this.buttonDScaleBack.Size = new System.Drawing.Size(24, 24);
            this.buttonDScaleBack.TabIndex = 1;
            this.tooltipUpDown.SetToolTip(this.buttonDScaleBack, "Skalierung zurücksetzen");
            this.buttonDScaleBack.UseVisualStyleBackColor = true;
            // 
            // imageListUpDown
            // 
            this.imageListUpDown.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListUpDown.ImageStream")));
            this.imageListUpDown.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUpDown.Images.SetKeyName(0, "");
            this.imageListUpDown.Images.SetKeyName(1, "");
            this.imageListUpDown.Images.SetKeyName(2, "");
            this.imageListUpDown.Images.SetKeyName(3, "");
            this.imageListUpDown.Images.SetKeyName(4, "");
            this.imageListUpDown.Images.SetKeyName(5, "");
            this.imageListUpDown.Images.SetKeyName(6, "");
            this.imageListUpDown.Images.SetKeyName(7, "");
            this.imageListUpDown.Images.SetKeyName(8, "");
            this.imageListUpDown.Images.SetKeyName(9, "");
            this.imageListUpDown.Images.SetKeyName(10, "");
            this.imageListUpDown.Images.SetKeyName(11, "");
            this.imageListUpDown.Images.SetKeyName(12, "");
            this.imageListUpDown.Images.SetKeyName(13, "");
            this.imageListUpDown.Images.SetKeyName(14, "");
            this.imageListUpDown.Images.SetKeyName(15, "");
            // 
            // buttonDown
            // 
            this.buttonDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonDown.ImageIndex = 14;
            this.buttonDown.ImageList = this.imageListUpDown;
            this.buttonDown.Location = new System.Drawing.Point(0, 48);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(24, 24);
            this.buttonDown.TabIndex = 2;
            this.tooltipUpDown.SetToolTip(this.buttonDown, "Verfeinern");
            this.buttonDown.UseVisualStyleBackColor = true;
            // 
            // buttonUp
            // 
            this.buttonUp.AutoSize = true;
            this.buttonUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonUp.ImageIndex = 15;
            this.buttonUp.ImageList = this.imageListUpDown;
            this.buttonUp.Location = new System.Drawing.Point(0, 0);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(24, 24);
            this.buttonUp.TabIndex = 0;
            this.tooltipUpDown.SetToolTip(this.buttonUp, "Vergroessern");
            this.buttonUp.UseVisualStyleBackColor = true;
            // 
            // UpDownButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "UpDownButtons";
            this.Size = new System.Drawing.Size(24, 72);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

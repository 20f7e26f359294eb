namespace PririRa.Gui.Base
{
    partial class BaseWellOptions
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWellOptions));
            this.imageListViewOptions = new System.Windows.Forms.ImageList(this.components);
            this.wellDropDownListCell3 = new PririRa.Gui.Base.WellDropDownList();
            this.wellDropDownListCell2 = new PririRa.Gui.Base.WellDropDownList();
            this.wellDropDownListCell1 = new PririRa.Gui.Base.WellDropDownList();
            this.SuspendLayout();
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListViewOptions.Images.SetKeyName(0, "");
            this.imageListViewOptions.Images.SetKeyName(1, "");
            this.imageListViewOptions.Images.SetKeyName(2, "");
            this.imageListViewOptions.Images.SetKeyName(3, "");
            this.imageListViewOptions.Images.SetKeyName(4, "");
            this.imageListViewOptions.Images.SetKeyName(5, "");
            this.imageListViewOptions.Images.SetKeyName(6, "");
            this.imageListViewOptions.Images.SetKeyName(7, "");
            this.imageListViewOptions.Images.SetKeyName(8, "");
            this.imageListViewOptions.Images.SetKeyName(9, "");
            this.imageListViewOptions.Images.SetKeyName(10, "");
            this.imageListViewOptions.Images.SetKeyName(11, "");
            // 
            // wellDropDownListCell3
            // 
            this.wellDropDownListCell3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wellDropDownListCell3.AutoSize = true;
            this.wellDropDownListCell3.BackColor = System.Drawing.Color.Transparent;
            this.wellDropDownListCell3.Location = new System.Drawing.Point(3, 64);
            this.wellDropDownListCell3.MinimumSize = new System.Drawing.Size(75, 20);
            this.wellDropDownListCell3.Name = "wellDropDownListCell3";
            this.wellDropDownListCell3.Size = new System.Drawing.Size(112, 20);
            this.wellDropDownListCell3.TabIndex = 2;
            // 
            // wellDropDownListCell2
            // 
            this.wellDropDownListCell2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wellDropDownListCell2.AutoSize = true;
            this.wellDropDownListCell2.BackColor = System.Drawing.Color.Transparent;
            this.wellDropDownListCell2.Location = new System.Drawing.Point(3, 35);
            this.wellDropDownListCell2.MinimumSize = new System.Drawing.Size(75, 20);
            this.wellDropDownListCell2.Name = "wellDropDownListCell2";
            this.wellDropDownListCell2.Size = new System.Drawing.Size(112, 20);
            this.wellDropDownListCell2.TabIndex = 1;
            // 
            // wellDropDownListCell1
            // 
            this.wellDropDownListCell1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wellDropDownListCell1.AutoSize = true;
            this.wellDropDownListCell1.BackColor = System.Drawing.Color.Transparent;
            this.wellDropDownListCell1.Location = new System.Drawing.Point(3, 8);
            this.wellDropDownListCell1.MinimumSize = new System.Drawing.Size(75, 20);
            this.wellDropDownListCell1.Name = "wellDropDownListCell1";
            this.wellDropDownListCell1.Size = new System.Drawing.Size(112, 20);
            this.wellDropDownListCell1.TabIndex = 0;
            // 
            // BaseWellOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PririRa.Gui.Base.Properties.Resources.well;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.wellDropDownListCell3);
            this.Controls.Add(this.wellDropDownListCell2);
            this.Controls.Add(this.wellDropDownListCell1);
            this.MaximumSize = new System.Drawing.Size(118, 91);
            this.Name = "BaseWellOptions";
            this.Size = new System.Drawing.Size(118, 91);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ImageList imageListViewOptions;
        public WellDropDownList wellDropDownListCell1;
        public WellDropDownList wellDropDownListCell2;
        public WellDropDownList wellDropDownListCell3;
    }
}

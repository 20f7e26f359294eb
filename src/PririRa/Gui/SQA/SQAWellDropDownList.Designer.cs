namespace PririRa.Gui.SQA
{
    partial class SQAWellDropDownList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQAWellDropDownList));
            this.pictureBox = new System.Windows.Forms.Label();
            this.IconList = new System.Windows.Forms.ImageList(this.components);
            this.DropDownBox = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox.ImageIndex = 0;
            this.pictureBox.ImageList = this.IconList;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(23, 22);
            this.pictureBox.TabIndex = 0;
            // 
            // IconList
            // 
            this.IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IconList.ImageStream")));
            this.IconList.TransparentColor = System.Drawing.Color.Magenta;
            this.IconList.Images.SetKeyName(0, "");
            this.IconList.Images.SetKeyName(1, "");
            // 
            // DropDownBox
            // 
            this.DropDownBox.BackColor = System.Drawing.Color.Transparent;
            this.DropDownBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.DropDownBox.ImageIndex = 1;
            this.DropDownBox.ImageList = this.IconList;
            this.DropDownBox.Location = new System.Drawing.Point(52, 0);
            this.DropDownBox.Name = "DropDownBox";
            this.DropDownBox.Size = new System.Drawing.Size(23, 22);
            this.DropDownBox.TabIndex = 1;
            this.DropDownBox.Click += new System.EventHandler(this.DropDownBox_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(23, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "Text";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SQAWellDropDownList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DropDownBox);
            this.Controls.Add(this.pictureBox);
            this.MinimumSize = new System.Drawing.Size(75, 20);
            this.Name = "WellDropDownList";
            this.Size = new System.Drawing.Size(75, 22);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label pictureBox;
        private System.Windows.Forms.Label DropDownBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList IconList;
    }
}

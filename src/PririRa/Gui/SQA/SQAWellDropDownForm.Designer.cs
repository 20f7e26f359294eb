using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Utils;
using PririRa.Gui.Base;

namespace PririRa.Gui.SQA
{
	public class SQAWellDropDownForm : Form
	{
		private IContainer components;

		protected Label PicBox1;

		protected Label TextBox1;

		protected ImageList IconList;

		protected Label TextBox2;

		protected Label PicBox2;

		protected Panel item1;

		protected Panel item2;

		protected Panel item3;

		protected Panel panel5;

		protected Label label6;

		protected Label label7;

		protected Label PicBox3;

		protected Label TextBox3;

		protected Panel item4;

		protected Panel panel7;

		protected Label label10;

		protected Label label11;

		protected Label PicBox4;

		protected Label TextBox4;

		protected ImageList imageListViewOptions;

		protected Panel item5;

		protected Panel panel2;

		protected Label label1;

		protected Label label2;

		protected Label PicBox5;

		protected Label TextBox5;

		protected Panel panel3;

		protected Label label3;

		protected Label label4;

		protected Color HighlightColorItem;

		public event ChangeWellItemEventHandler ChangeWellItem;

		public SQAWellDropDownForm(Point loc, Size size)
		{
			HighlightColorItem = Color.FromArgb(107, 171, 255);
			InitializeComponent();
			Location = loc;
		}

		protected void Fire_ChangeWellItem(Image image, string text, WellOptions.WellParamters option)
		{
			ChangeWellItem(image, text, option);
		}

		private void Item1_Click(object sender, EventArgs e)
		{
			ChangeWellItem(null, TextBox1.Text, WellOptions.WellParamters.WELL_OPTION_EMPTY);
		}

		private void Item2_Click(object sender, EventArgs e)
		{
			ChangeWellItem(imageListViewOptions.Images[1], TextBox2.Text, WellOptions.WellParamters.WELL_OPTION_SAMPLE);
		}

		private void Item3_Click(object sender, EventArgs e)
		{
			ChangeWellItem(imageListViewOptions.Images[3], TextBox3.Text, WellOptions.WellParamters.WELL_OPTION_DEFINED_REFERENCE);
		}

		private void Item4_Click(object sender, EventArgs e)
		{
			ChangeWellItem(imageListViewOptions.Images[5], TextBox4.Text, WellOptions.WellParamters.WELL_OPTION_DILUTION_SERIES);
		}

		private void item5_Click(object sender, EventArgs e)
		{
			ChangeWellItem(imageListViewOptions.Images[9], TextBox5.Text, WellOptions.WellParamters.WELL_OPTION_UNDEFINED_REFERENCE);
		}

		private void item1_MouseEnter(object sender, EventArgs e)
		{
			item1.BackColor = HighlightColorItem;
		}

		private void item2_MouseEnter(object sender, EventArgs e)
		{
			item2.BackColor = HighlightColorItem;
		}

		private void item3_MouseEnter(object sender, EventArgs e)
		{
			item3.BackColor = HighlightColorItem;
		}

		private void item4_MouseEnter(object sender, EventArgs e)
		{
			item4.BackColor = HighlightColorItem;
		}

		private void item1_MouseLeave(object sender, EventArgs e)
		{
			item1.BackColor = Color.Transparent;
		}

		private void item2_MouseLeave(object sender, EventArgs e)
		{
			item2.BackColor = Color.Transparent;
		}

		private void item3_MouseLeave(object sender, EventArgs e)
		{
			item3.BackColor = Color.Transparent;
		}

		private void item4_MouseLeave(object sender, EventArgs e)
		{
			item4.BackColor = Color.Transparent;
		}

		private void item5_Leave(object sender, EventArgs e)
		{
			item5.BackColor = Color.Transparent;
		}

		private void item5_Enter(object sender, EventArgs e)
		{
			item5.BackColor = HighlightColorItem;
		}

		private void WellDropDownForm_Deactivate(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SQAWellDropDownForm));
			this.PicBox1 = new Label();
			this.imageListViewOptions = new ImageList(this.components);
			this.IconList = new ImageList(this.components);
			this.TextBox1 = new Label();
			this.TextBox2 = new Label();
			this.PicBox2 = new Label();
			this.item1 = new Panel();
			this.item2 = new Panel();
			this.item3 = new Panel();
			this.panel5 = new Panel();
			this.label6 = new Label();
			this.label7 = new Label();
			this.PicBox3 = new Label();
			this.TextBox3 = new Label();
			this.item4 = new Panel();
			this.panel7 = new Panel();
			this.label10 = new Label();
			this.label11 = new Label();
			this.PicBox4 = new Label();
			this.TextBox4 = new Label();
			this.item5 = new Panel();
			this.panel2 = new Panel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.PicBox5 = new Label();
			this.TextBox5 = new Label();
			this.panel3 = new Panel();
			this.label3 = new Label();
			this.label4 = new Label();
			this.item1.SuspendLayout();
			this.item2.SuspendLayout();
			this.item3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.item4.SuspendLayout();
			this.panel7.SuspendLayout();
			this.item5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.PicBox1.Anchor = AnchorStyles.Left;
			this.PicBox1.BackColor = Color.Transparent;
			this.PicBox1.ImageList = this.imageListViewOptions;
			this.PicBox1.Location = new Point(9, 3);
			this.PicBox1.Size = new Size(16, 16);
			this.PicBox1.TabIndex = 0;
			this.PicBox1.Click += this.Item1_Click;
			this.PicBox1.MouseEnter += this.item1_MouseEnter;
			this.PicBox1.MouseLeave += this.item1_MouseLeave;
			this.imageListViewOptions.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageListViewOptions.ImageStream");
			this.imageListViewOptions.TransparentColor = Color.Magenta;
			this.imageListViewOptions.Images.SetKeyName(0, "");
			this.imageListViewOptions.Images.SetKeyName(1, "AnalysisCalibratorStatusFlag20.png");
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
			this.imageListViewOptions.Images.SetKeyName(12, "Resources.BlueReferenceIcon.png");
			this.imageListViewOptions.Images.SetKeyName(13, "");
			this.IconList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("IconList.ImageStream");
			this.IconList.TransparentColor = Color.Magenta;
			this.IconList.Images.SetKeyName(0, "RedReference16x.png");
			this.IconList.Images.SetKeyName(1, "YellowReference16x.png");
			this.IconList.Images.SetKeyName(2, "GreenReference16x.png");
			this.TextBox1.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.TextBox1.BackColor = Color.Transparent;
			this.TextBox1.Location = new Point(35, 4);
			this.TextBox1.Size = new Size(76, 16);
			this.TextBox1.TabIndex = 1;
			this.TextBox1.Text = "Clear";
			this.TextBox1.Click += this.Item1_Click;
			this.TextBox1.MouseEnter += this.item1_MouseEnter;
			this.TextBox1.MouseLeave += this.item1_MouseLeave;
			this.TextBox2.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.TextBox2.BackColor = Color.Transparent;
			this.TextBox2.Location = new Point(35, 2);
			this.TextBox2.Size = new Size(77, 16);
			this.TextBox2.TabIndex = 3;
			this.TextBox2.Text = "Sample";
			this.TextBox2.Click += this.Item2_Click;
			this.TextBox2.MouseEnter += this.item2_MouseEnter;
			this.TextBox2.MouseLeave += this.item2_MouseLeave;
			this.PicBox2.Anchor = AnchorStyles.Left;
			this.PicBox2.BackColor = Color.Transparent;
			this.PicBox2.ImageIndex = 1;
			this.PicBox2.ImageList = this.imageListViewOptions;
			this.PicBox2.Location = new Point(9, 1);
			this.PicBox2.Size = new Size(16, 16);
			this.PicBox2.TabIndex = 2;
			this.PicBox2.Click += this.Item2_Click;
			this.PicBox2.MouseEnter += this.item2_MouseEnter;
			this.PicBox2.MouseLeave += this.item2_MouseLeave;
			this.item1.BackColor = Color.WhiteSmoke;
			this.item1.Controls.Add(this.TextBox1);
			this.item1.Controls.Add(this.PicBox1);
			this.item1.Dock = DockStyle.Top;
			this.item1.Location = new Point(0, 0);
			this.item1.Size = new Size(114, 20);
			this.item1.TabIndex = 6;
			this.item1.Click += this.Item1_Click;
			this.item1.MouseEnter += this.item1_MouseEnter;
			this.item1.MouseLeave += this.item1_MouseLeave;
			this.item2.BackColor = Color.WhiteSmoke;
			this.item2.Controls.Add(this.PicBox2);
			this.item2.Controls.Add(this.TextBox2);
			this.item2.Location = new Point(0, 20);
			this.item2.Size = new Size(115, 20);
			this.item2.TabIndex = 7;
			this.item2.Click += this.Item2_Click;
			this.item2.MouseEnter += this.item2_MouseEnter;
			this.item2.MouseLeave += this.item2_MouseLeave;
			this.item3.BackColor = Color.WhiteSmoke;
			this.item3.Controls.Add(this.panel5);
			this.item3.Controls.Add(this.PicBox3);
			this.item3.Controls.Add(this.TextBox3);
			this.item3.Location = new Point(0, 40);
			this.item3.Size = new Size(115, 20);
			this.item3.TabIndex = 9;
			this.item3.Click += this.Item3_Click;
			this.item3.MouseEnter += this.item3_MouseEnter;
			this.item3.MouseLeave += this.item3_MouseLeave;
			this.panel5.BackColor = Color.Transparent;
			this.panel5.Controls.Add(this.label6);
			this.panel5.Controls.Add(this.label7);
			this.panel5.Location = new Point(1, 26);
			this.panel5.Size = new Size(115, 20);
			this.panel5.TabIndex = 8;
			this.label6.Anchor = AnchorStyles.Left;
			this.label6.BackColor = Color.Transparent;
			this.label6.ImageIndex = 0;
			this.label6.ImageList = this.IconList;
			this.label6.Location = new Point(9, 1);
			this.label6.Size = new Size(16, 16);
			this.label6.TabIndex = 2;
			this.label7.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label7.BackColor = Color.Transparent;
			this.label7.Location = new Point(35, 2);
			this.label7.Size = new Size(77, 16);
			this.label7.TabIndex = 3;
			this.label7.Text = "Well Reference";
			this.PicBox3.Anchor = AnchorStyles.Left;
			this.PicBox3.BackColor = Color.Transparent;
			this.PicBox3.ImageIndex = 3;
			this.PicBox3.ImageList = this.imageListViewOptions;
			this.PicBox3.Location = new Point(9, 1);
			this.PicBox3.Size = new Size(16, 16);
			this.PicBox3.TabIndex = 2;
			this.PicBox3.Click += this.Item3_Click;
			this.PicBox3.MouseEnter += this.item3_MouseEnter;
			this.PicBox3.MouseLeave += this.item3_MouseLeave;
			this.TextBox3.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.TextBox3.BackColor = Color.Transparent;
			this.TextBox3.Location = new Point(35, 2);
			this.TextBox3.Size = new Size(77, 16);
			this.TextBox3.TabIndex = 3;
			this.TextBox3.Text = "Reference";
			this.TextBox3.Click += this.Item3_Click;
			this.TextBox3.MouseEnter += this.item3_MouseEnter;
			this.TextBox3.MouseLeave += this.item3_MouseLeave;
			this.item4.BackColor = Color.WhiteSmoke;
			this.item4.Controls.Add(this.panel7);
			this.item4.Controls.Add(this.PicBox4);
			this.item4.Controls.Add(this.TextBox4);
			this.item4.Location = new Point(0, 60);
			this.item4.Size = new Size(115, 20);
			this.item4.TabIndex = 10;
			this.item4.Click += this.Item4_Click;
			this.item4.MouseEnter += this.item4_MouseEnter;
			this.item4.MouseLeave += this.item4_MouseLeave;
			this.panel7.BackColor = Color.Transparent;
			this.panel7.Controls.Add(this.label10);
			this.panel7.Controls.Add(this.label11);
			this.panel7.Location = new Point(1, 26);
			this.panel7.Size = new Size(115, 20);
			this.panel7.TabIndex = 8;
			this.label10.Anchor = AnchorStyles.Left;
			this.label10.BackColor = Color.Transparent;
			this.label10.ImageIndex = 0;
			this.label10.ImageList = this.IconList;
			this.label10.Location = new Point(9, 1);
			this.label10.Size = new Size(16, 16);
			this.label10.TabIndex = 2;
			this.label11.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label11.BackColor = Color.Transparent;
			this.label11.Location = new Point(35, 2);
			this.label11.Size = new Size(77, 16);
			this.label11.TabIndex = 3;
			this.label11.Text = "Upper Limit";
			this.PicBox4.Anchor = AnchorStyles.Left;
			this.PicBox4.BackColor = Color.Transparent;
			this.PicBox4.ImageIndex = 5;
			this.PicBox4.ImageList = this.imageListViewOptions;
			this.PicBox4.Location = new Point(9, 1);
			this.PicBox4.Size = new Size(16, 16);
			this.PicBox4.TabIndex = 2;
			this.PicBox4.Click += this.Item4_Click;
			this.PicBox4.MouseEnter += this.item4_MouseEnter;
			this.PicBox4.MouseLeave += this.item4_MouseLeave;
			this.TextBox4.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.TextBox4.BackColor = Color.Transparent;
			this.TextBox4.Location = new Point(35, 2);
			this.TextBox4.Size = new Size(77, 16);
			this.TextBox4.TabIndex = 3;
			this.TextBox4.Text = "Limits";
			this.TextBox4.Click += this.Item4_Click;
			this.TextBox4.MouseEnter += this.item4_MouseEnter;
			this.TextBox4.MouseLeave += this.item4_MouseLeave;
			this.item5.BackColor = Color.WhiteSmoke;
			this.item5.Controls.Add(this.panel2);
			this.item5.Controls.Add(this.PicBox5);
			this.item5.Controls.Add(this.TextBox5);
			this.item5.Location = new Point(0, 80);
			this.item5.Size = new Size(115, 20);
			this.item5.TabIndex = 11;
			this.item5.Click += this.item5_Click;
			this.item5.MouseEnter += this.item5_Enter;
			this.item5.MouseLeave += this.item5_Leave;
			this.panel2.BackColor = Color.Transparent;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Location = new Point(1, 26);
			this.panel2.Size = new Size(115, 20);
			this.panel2.TabIndex = 8;
			this.label1.Anchor = AnchorStyles.Left;
			this.label1.BackColor = Color.Transparent;
			this.label1.ImageIndex = 0;
			this.label1.ImageList = this.IconList;
			this.label1.Location = new Point(9, 1);
			this.label1.Size = new Size(16, 16);
			this.label1.TabIndex = 2;
			this.label2.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label2.BackColor = Color.Transparent;
			this.label2.Location = new Point(35, 2);
			this.label2.Size = new Size(77, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Lower Limit";
			this.PicBox5.Anchor = AnchorStyles.Left;
			this.PicBox5.BackColor = Color.Transparent;
			this.PicBox5.ImageIndex = 9;
			this.PicBox5.ImageList = this.imageListViewOptions;
			this.PicBox5.Location = new Point(9, 1);
			this.PicBox5.Size = new Size(16, 16);
			this.PicBox5.TabIndex = 2;
			this.PicBox5.Click += this.item5_Click;
			this.PicBox5.MouseEnter += this.item5_Enter;
			this.PicBox5.MouseLeave += this.item5_Leave;
			this.TextBox5.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.TextBox5.BackColor = Color.Transparent;
			this.TextBox5.Location = new Point(35, 2);
			this.TextBox5.Size = new Size(77, 16);
			this.TextBox5.TabIndex = 3;
			this.TextBox5.Text = "Limits";
			this.TextBox5.Click += this.item5_Click;
			this.TextBox5.MouseEnter += this.item5_Enter;
			this.TextBox5.MouseLeave += this.item5_Leave;
			this.panel3.BackColor = Color.Transparent;
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Location = new Point(1, 26);
			this.panel3.Size = new Size(115, 20);
			this.panel3.TabIndex = 8;
			this.label3.Anchor = AnchorStyles.Left;
			this.label3.BackColor = Color.Transparent;
			this.label3.ImageIndex = 0;
			this.label3.ImageList = this.IconList;
			this.label3.Location = new Point(9, 1);
			this.label3.Size = new Size(16, 16);
			this.label3.TabIndex = 2;
			this.label4.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label4.BackColor = Color.Transparent;
			this.label4.Location = new Point(35, 2);
			this.label4.Size = new Size(77, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Dilution Series";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(114, 100);
			this.ControlBox = false;
			base.Controls.Add(this.item5);
			base.Controls.Add(this.item4);
			base.Controls.Add(this.item3);
			base.Controls.Add(this.item2);
			base.Controls.Add(this.item1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "SQAWellDropDownForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Deactivate += this.WellDropDownForm_Deactivate;
			this.item1.ResumeLayout(false);
			this.item2.ResumeLayout(false);
			this.item3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.item4.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.item5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}

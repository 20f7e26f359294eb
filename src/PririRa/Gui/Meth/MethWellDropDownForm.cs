/*
 * A small tool window that lists seven stacked rows, each a panel holding an icon label and a text
 * label. Clicking a row's panel, icon or text raises ChangeWellItem with an image from
 * imageListViewOptions, that row's text and a WellParamters value. Hovering over the same three
 * controls paints the panel with HighlightColorItem, and leaving sets it back to Transparent. The
 * form closes itself as soon as it loses activation. The click handlers invoke ChangeWellItem
 * directly, so a subscriber must be attached before the form is shown.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using static PririRa.Utils.WellOptions;
using PririRa.Gui.Base;


#endregion Using directives

namespace PririRa.Gui.Meth
{
	/// <summary>
	/// Summary description for WellDropDownForm.
	/// </summary>
	public class MethWellDropDownForm : System.Windows.Forms.Form
	{
		#region Colors

		/// <summary>
		/// Applied by every MouseEnter handler. The leave handlers set Transparent rather than
		/// WhiteSmoke, which lets the form's WhiteSmoke background show through.
		/// </summary>
		protected Color HighlightColorItem = Color.FromArgb(107, 171, 255);

		#endregion Colors

		#region designer controls

		/////Design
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
		private System.ComponentModel.IContainer components;
		/////Design

		#endregion designer controls

		/////Design
		protected Panel item5;
		protected Panel panel2;
		protected Label label1;
		protected Label label2;
		protected Label PicBox5;
		protected Label TextBox5;
		protected Panel item6;
		protected Panel panel4;
		protected Label label5;
		protected Label label8;
		protected Label PicBox6;
		protected Label TextBox6;
		protected Panel item7;
		protected Panel panel8;
		protected Label label13;
		protected Label label14;
		protected Label PicBox7;
		protected Label TextBox7;
		/////Design

		#region Fields

		#region Delegates

		/// <summary>
		/// A delegate type for hooking up the ChangeWellItem event.
		/// </summary>
		public event ChangeWellItemEventHandler ChangeWellItem;

		#endregion Delegates

		#endregion Fields

		#region Construction and Destruction 

		/// <summary>
		/// loc is in screen coordinates.
		/// StartPosition is Manual, so the Location set here is kept when the form is shown.
		/// </summary>
		public MethWellDropDownForm(Point loc, Size size)
		{
			// Builds the rows at y = 0, 20, …, 120, each 20 high. That fills the 141-pixel-high
			// client area: 7 × 20 = 140.
			InitializeComponent();
			this.Location = loc;
		}
		
		#region Methods

		#region Paint

		/// <summary>
		/// Forwards its arguments unchanged to ChangeWellItem. The click handlers below raise the
		/// event themselves rather than calling this method.
		/// </summary>
		protected void Fire_ChangeWellItem(Image image, string text, WellParamters option )
		{
			ChangeWellItem(image, text, option);
		}
    
		#endregion Paint

		#endregion Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Clearing the event drops this form's references to the subscribers' delegates.
			// Disposing components also disposes both ImageLists, because they were created with
			// this container.
			if( disposing )
			{
				ChangeWellItem = null;
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
    }
    #endregion Construction and Destruction 

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethWellDropDownForm));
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

			this.item6 = new Panel();
			this.panel4 = new Panel();
			this.label5 = new Label();
			this.label8 = new Label();
			this.PicBox6 = new Label();
			this.TextBox6 = new Label();

			this.item7 = new Panel();
			this.panel8 = new Panel();
			this.label13 = new Label();
			this.label14 = new Label();
			this.PicBox7 = new Label();
			this.TextBox7 = new Label();

			this.item1.SuspendLayout();
			this.item2.SuspendLayout();
			this.item3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.item4.SuspendLayout();
			this.panel7.SuspendLayout();
			this.item5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.item6.SuspendLayout();
			this.panel4.SuspendLayout();
			this.item7.SuspendLayout();
			this.panel8.SuspendLayout();

			this.SuspendLayout();
			// 
			// PicBox1
			// 
			this.PicBox1.Anchor = ((AnchorStyles)(AnchorStyles.Left));
			this.PicBox1.BackColor = Color.Transparent;
			this.PicBox1.ImageList = this.imageListViewOptions;
			this.PicBox1.Location = new Point(9, 3);
			this.PicBox1.Name = "PicBox1";
			this.PicBox1.Size = new Size(16, 16);
			this.PicBox1.TabIndex = 0;
			this.PicBox1.Click += new EventHandler(this.Item1_Click);
			this.PicBox1.MouseEnter += new EventHandler(item1_MouseEnter);
			this.PicBox1.MouseLeave += new EventHandler(item1_MouseLeave);
			// 
			// imageListViewOptions
			// 
			this.imageListViewOptions.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
			this.imageListViewOptions.TransparentColor = Color.Magenta;
			this.imageListViewOptions.Images.SetKeyName(0, "");
			this.imageListViewOptions.Images.SetKeyName(1, "Sample.gif");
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
			this.imageListViewOptions.Images.SetKeyName(12, "");

			this.IconList.ImageStream = ((ImageListStreamer)(resources.GetObject("IconList.ImageStream")));
			this.IconList.TransparentColor = Color.Magenta;
			this.IconList.Images.SetKeyName(0, "2_19.ico");
			this.IconList.Images.SetKeyName(1, "2_27.ico");
			// 
			// TextBox1
			// 
			this.TextBox1.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.TextBox1.BackColor = Color.Transparent;
			this.TextBox1.Location = new Point(35, 4);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new Size(76, 16);
			this.TextBox1.TabIndex = 1;
			this.TextBox1.Text = "Set to Ladder";
			this.TextBox1.Click += new EventHandler(this.Item1_Click);
			this.TextBox1.MouseEnter += new EventHandler(item1_MouseEnter);
			this.TextBox1.MouseLeave += new EventHandler(item1_MouseLeave);
			// 
			// TextBox2
			// 
			this.TextBox2.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.TextBox2.BackColor = Color.Transparent;
			this.TextBox2.Location = new Point(35, 2);
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new Size(77, 16);
			this.TextBox2.TabIndex = 3;
			this.TextBox2.Text = "Set to Sample";
			this.TextBox2.Click += new EventHandler(this.Item2_Click);
			this.TextBox2.MouseEnter += new EventHandler(item2_MouseEnter);
			this.TextBox2.MouseLeave += new EventHandler(item2_MouseLeave);
			// 
			// PicBox2
			// 
			this.PicBox2.Anchor = AnchorStyles.Left;
			this.PicBox2.BackColor = Color.Transparent;
			this.PicBox2.ImageIndex = 1;
			this.PicBox2.ImageList = this.imageListViewOptions;
			this.PicBox2.Location = new Point(9, 1);
			this.PicBox2.Name = "PicBox2";
			this.PicBox2.Size = new Size(16, 16);
			this.PicBox2.TabIndex = 2;
			this.PicBox2.Click += new EventHandler(this.Item2_Click);
			this.PicBox2.MouseEnter += new EventHandler(item2_MouseEnter);
			this.PicBox2.MouseLeave += new EventHandler(item2_MouseLeave);
			// 
			// item1
			// 
			this.item1.BackColor = Color.WhiteSmoke;
			this.item1.Controls.Add(this.TextBox1);
			this.item1.Controls.Add(this.PicBox1);
			this.item1.Dock = DockStyle.Top;
			this.item1.Location = new Point(0, 0);
			this.item1.Name = "item1";
			this.item1.Size = new Size(114, 20);
			this.item1.TabIndex = 6;
			this.item1.Click += new EventHandler(this.Item1_Click);
			this.item1.MouseEnter += new EventHandler(item1_MouseEnter);
			this.item1.MouseLeave += new EventHandler(item1_MouseLeave);
			// 
			// item2
			// 
			this.item2.BackColor = Color.WhiteSmoke;
			this.item2.Controls.Add(this.PicBox2);
			this.item2.Controls.Add(this.TextBox2);
			this.item2.Location = new Point(0, 20);
			this.item2.Name = "item2";
			this.item2.Size = new Size(115, 20);
			this.item2.TabIndex = 7;
			this.item2.Click += new EventHandler(this.Item2_Click);
			this.item2.MouseEnter += new EventHandler(item2_MouseEnter);
			this.item2.MouseLeave += new EventHandler(item2_MouseLeave);
			// 
			// item3
			// 
			this.item3.BackColor = Color.WhiteSmoke;
			this.item3.Controls.Add(this.panel5);
			this.item3.Controls.Add(this.PicBox3);
			this.item3.Controls.Add(this.TextBox3);
			this.item3.Location = new Point(0, 40);
			this.item3.Name = "item3";
			this.item3.Size = new Size(115, 20);
			this.item3.TabIndex = 9;
			this.item3.Click += new EventHandler(this.Item3_Click);
			this.item3.MouseEnter += new EventHandler(item3_MouseEnter);
			this.item3.MouseLeave += new EventHandler(item3_MouseLeave);
			// 
			// panel5
			// 
			this.panel5.BackColor = Color.Transparent;
			this.panel5.Controls.Add(this.label6);
			this.panel5.Controls.Add(this.label7);
			this.panel5.Location = new Point(1, 26);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(115, 20);
			this.panel5.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.Anchor = ((AnchorStyles)(AnchorStyles.Left));
			this.label6.BackColor = Color.Transparent;
			this.label6.ImageIndex = 0;
			this.label6.ImageList = this.IconList;
			this.label6.Location = new Point(9, 1);
			this.label6.Name = "label6";
			this.label6.Size = new Size(16, 16);
			this.label6.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.label7.BackColor = Color.Transparent;
			this.label7.Location = new Point(35, 2);
			this.label7.Name = "label7";
			this.label7.Size = new Size(77, 16);
			this.label7.TabIndex = 3;
			this.label7.Text = "Set to NONE";
			// 
			// PicBox3
			// 
			this.PicBox3.Anchor = AnchorStyles.Left;
			this.PicBox3.BackColor = Color.Transparent;
			this.PicBox3.ImageIndex = 3;
			this.PicBox3.ImageList = this.imageListViewOptions;
			this.PicBox3.Location = new Point(9, 1);
			this.PicBox3.Name = "PicBox3";
			this.PicBox3.Size = new Size(16, 16);
			this.PicBox3.TabIndex = 2;
			this.PicBox3.Click += new EventHandler(this.Item3_Click);
			this.PicBox3.MouseEnter += new EventHandler(item3_MouseEnter);
			this.PicBox3.MouseLeave += new EventHandler(item3_MouseLeave);
			// 
			// TextBox3
			// 
			this.TextBox3.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.TextBox3.BackColor = Color.Transparent;
			this.TextBox3.Location = new Point(35, 2);
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Size = new Size(77, 16);
			this.TextBox3.TabIndex = 3;
			this.TextBox3.Text = "Set to Main";
			this.TextBox3.Click += new EventHandler(this.Item3_Click);
			this.TextBox3.MouseEnter += new EventHandler(item3_MouseEnter);
			this.TextBox3.MouseLeave += new EventHandler(item3_MouseLeave);
			// 
			// item4
			// 
			this.item4.BackColor = Color.WhiteSmoke;
			this.item4.Controls.Add(this.panel7);
			this.item4.Controls.Add(this.PicBox4);
			this.item4.Controls.Add(this.TextBox4);
			this.item4.Location = new Point(0, 60);
			this.item4.Name = "item4";
			this.item4.Size = new Size(115, 20);
			this.item4.TabIndex = 10;
			this.item4.Click += new EventHandler(this.Item4_Click);
			this.item4.MouseEnter += new EventHandler(item4_MouseEnter);
			this.item4.MouseLeave += new EventHandler(item4_MouseLeave);
			// 
			// panel7
			// 
			this.panel7.BackColor = Color.Transparent;
			this.panel7.Controls.Add(this.label10);
			this.panel7.Controls.Add(this.label11);
			this.panel7.Location = new Point(1, 26);
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(115, 20);
			this.panel7.TabIndex = 8;
			// 
			// label10
			// 
			this.label10.Anchor = ((AnchorStyles)(AnchorStyles.Left));
			this.label10.BackColor = Color.Transparent;
			this.label10.ImageIndex = 0;
			this.label10.ImageList = this.IconList;
			this.label10.Location = new Point(9, 1);
			this.label10.Name = "label10";
			this.label10.Size = new Size(16, 16);
			this.label10.TabIndex = 2;
			// 
			// label11
			// 
			this.label11.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.label11.BackColor = Color.Transparent;
			this.label11.Location = new Point(35, 2);
			this.label11.Name = "label11";
			this.label11.Size = new Size(77, 16);
			this.label11.TabIndex = 3;
			this.label11.Text = "Set to MARK";
			// 
			// PicBox4
			// 
			this.PicBox4.Anchor = AnchorStyles.Left;
			this.PicBox4.BackColor = Color.Transparent;
			this.PicBox4.ImageIndex = 5;
			this.PicBox4.ImageList = this.imageListViewOptions;
			this.PicBox4.Location = new Point(9, 1);
			this.PicBox4.Name = "PicBox4";
			this.PicBox4.Size = new Size(16, 16);
			this.PicBox4.TabIndex = 2;
			this.PicBox4.Click += new EventHandler(this.Item4_Click);
			this.PicBox4.MouseEnter += new EventHandler(item4_MouseEnter);
			this.PicBox4.MouseLeave += new EventHandler(item4_MouseLeave);
			// 
			// TextBox4
			// 
			this.TextBox4.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.TextBox4.BackColor = Color.Transparent;
			this.TextBox4.Location = new Point(35, 2);
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Size = new Size(77, 16);
			this.TextBox4.TabIndex = 3;
			this.TextBox4.Text = "Set to Value";
			this.TextBox4.Click += new EventHandler(this.Item4_Click);
			this.TextBox4.MouseEnter += new EventHandler(item4_MouseEnter);
			this.TextBox4.MouseLeave += new EventHandler(item4_MouseLeave);
			// 
			// item5
			// 
			this.item5.BackColor = Color.WhiteSmoke;
			this.item5.Controls.Add(this.panel2);
			this.item5.Controls.Add(this.PicBox5);
			this.item5.Controls.Add(this.TextBox5);
			this.item5.Location = new Point(0, 80);
			this.item5.Name = "item5";
			this.item5.Size = new Size(115, 20);
			this.item5.TabIndex = 11;
			this.item5.Click += new System.EventHandler(this.item5_Click);
			this.item5.MouseEnter += new System.EventHandler(this.item5_Enter);
			this.item5.MouseLeave += new System.EventHandler(this.item5_Leave);
			// 
			// panel2
			// 
			this.panel2.BackColor = Color.Transparent;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Location = new Point(1, 26);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(115, 20);
			this.panel2.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Anchor = ((AnchorStyles)(AnchorStyles.Left));
			this.label1.BackColor = Color.Transparent;
			this.label1.ImageIndex = 0;
			this.label1.ImageList = this.IconList;
			this.label1.Location = new Point(9, 1);
			this.label1.Name = "label1";
			this.label1.Size = new Size(16, 16);
			this.label1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.label2.BackColor = Color.Transparent;
			this.label2.Location = new Point(35, 2);
			this.label2.Name = "label2";
			this.label2.Size = new Size(77, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Set to REF";
			// 
			// PicBox5
			// 
			this.PicBox5.Anchor = AnchorStyles.Left;
			this.PicBox5.BackColor = Color.Transparent;
			this.PicBox5.ImageIndex = 9;
			this.PicBox5.ImageList = this.imageListViewOptions;
			this.PicBox5.Location = new Point(9, 1);
			this.PicBox5.Name = "PicBox5";
			this.PicBox5.Size = new Size(16, 16);
			this.PicBox5.TabIndex = 2;
			this.PicBox5.Click += new System.EventHandler(this.item5_Click);
			this.PicBox5.MouseEnter += new System.EventHandler(this.item5_Enter);
			this.PicBox5.MouseLeave += new System.EventHandler(this.item5_Leave);
			// 
			// TextBox5
			// 
			this.TextBox5.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.TextBox5.BackColor = Color.Transparent;
			this.TextBox5.Location = new Point(35, 2);
			this.TextBox5.Name = "TextBox5";
			this.TextBox5.Size = new Size(77, 16);
			this.TextBox5.TabIndex = 3;
			this.TextBox5.Text = "Set to 5";
			this.TextBox5.Click += new System.EventHandler(this.item5_Click);
			this.TextBox5.MouseEnter += new System.EventHandler(this.item5_Enter);
			this.TextBox5.MouseLeave += new System.EventHandler(this.item5_Leave);
			// 
			// item6
			// 
			this.item6.BackColor = Color.WhiteSmoke;
			this.item6.Controls.Add(this.panel4);
			this.item6.Controls.Add(this.PicBox6);
			this.item6.Controls.Add(this.TextBox6);
			this.item6.Location = new Point(0, 100);
			this.item6.Name = "item6";
			this.item6.Size = new Size(115, 20);
			this.item6.TabIndex = 12;
			this.item6.Click += new System.EventHandler(this.item6_Click);
			this.item6.MouseEnter += new System.EventHandler(this.item6_Enter);
			this.item6.MouseLeave += new System.EventHandler(this.item6_Leave);
			// 
			// panel4
			// 
			this.panel4.BackColor = Color.Transparent;
			this.panel4.Controls.Add(this.label5);
			this.panel4.Controls.Add(this.label8);
			this.panel4.Location = new Point(1, 26);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(115, 20);
			this.panel4.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.Anchor = ((AnchorStyles)(AnchorStyles.Left));
			this.label5.BackColor = Color.Transparent;
			this.label5.ImageIndex = 0;
			this.label5.ImageList = this.IconList;
			this.label5.Location = new Point(9, 1);
			this.label5.Name = "label5";
			this.label5.Size = new Size(16, 16);
			this.label5.TabIndex = 2;
			// 
			// label8
			// 
			this.label8.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.label8.BackColor = Color.Transparent;
			this.label8.Location = new Point(35, 2);
			this.label8.Name = "label8";
			this.label8.Size = new Size(77, 16);
			this.label8.TabIndex = 3;
			this.label8.Text = "Set to NOM";
			// 
			// PicBox6
			// 
			this.PicBox6.Anchor = AnchorStyles.Left;
			this.PicBox6.BackColor = Color.Transparent;
			this.PicBox6.ImageIndex = 7;
			this.PicBox6.ImageList = this.imageListViewOptions;
			this.PicBox6.Location = new Point(9, 1);
			this.PicBox6.Name = "PicBox6";
			this.PicBox6.Size = new Size(16, 16);
			this.PicBox6.TabIndex = 2;
			this.PicBox6.Click += new System.EventHandler(this.item6_Click);
			this.PicBox6.MouseEnter += new System.EventHandler(this.item6_Enter);
			this.PicBox6.MouseLeave += new System.EventHandler(this.item6_Leave);
			// 
			// TextBox6
			// 
			this.TextBox6.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.TextBox6.BackColor = Color.Transparent;
			this.TextBox6.Location = new Point(35, 2);
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Size = new Size(77, 16);
			this.TextBox6.TabIndex = 3;
			this.TextBox6.Text = "Set to 6";
			this.TextBox6.Click += new System.EventHandler(this.item6_Click);
			this.TextBox6.MouseEnter += new System.EventHandler(this.item6_Enter);
			this.TextBox6.MouseLeave += new System.EventHandler(this.item6_Leave);
			// 
			// item7
			// 
			this.item7.BackColor = Color.WhiteSmoke;
			this.item7.Controls.Add(this.panel8);
			this.item7.Controls.Add(this.PicBox7);
			this.item7.Controls.Add(this.TextBox7);
			this.item7.Location = new Point(0, 120);
			this.item7.Name = "item7";
			this.item7.Size = new Size(115, 20);
			this.item7.TabIndex = 13;
			this.item7.Click += new System.EventHandler(this.item7_Click);
			this.item7.MouseEnter += new System.EventHandler(this.item7_Enter);
			this.item7.MouseLeave += new System.EventHandler(this.item7_Leave);
			// 
			// panel8
			// 
			this.panel8.BackColor = Color.Transparent;
			this.panel8.Controls.Add(this.label13);
			this.panel8.Controls.Add(this.label14);
			this.panel8.Location = new Point(1, 26);
			this.panel8.Name = "panel8";
			this.panel8.Size = new Size(115, 20);
			this.panel8.TabIndex = 8;
			// 
			// label13
			// 
			this.label13.Anchor = ((AnchorStyles)(AnchorStyles.Left));
			this.label13.BackColor = Color.Transparent;
			this.label13.ImageIndex = 0;
			this.label13.ImageList = this.IconList;
			this.label13.Location = new Point(9, 1);
			this.label13.Name = "label5";
			this.label13.Size = new Size(16, 16);
			this.label13.TabIndex = 2;
			// 
			// label14
			// 
			this.label14.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.label14.BackColor = Color.Transparent;
			this.label14.Location = new Point(35, 2);
			this.label14.Name = "label14";
			this.label14.Size = new Size(77, 16);
			this.label14.TabIndex = 3;
			this.label14.Text = "Set to BIO";
			// 
			// PicBox7
			// 
			this.PicBox7.Anchor = AnchorStyles.Left;
			this.PicBox7.BackColor = Color.Transparent;
			this.PicBox7.ImageIndex = 11;
			this.PicBox7.ImageList = this.imageListViewOptions;
			this.PicBox7.Location = new Point(9, 1);
			this.PicBox7.Name = "PicBox7";
			this.PicBox7.Size = new Size(16, 16);
			this.PicBox7.TabIndex = 2;
			this.PicBox7.Click += new System.EventHandler(this.item7_Click);
			this.PicBox7.MouseEnter += new System.EventHandler(this.item7_Enter);
			this.PicBox7.MouseLeave += new System.EventHandler(this.item7_Leave);
			// 
			// TextBox7
			// 
			this.TextBox7.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
			this.TextBox7.BackColor = Color.Transparent;
			this.TextBox7.Location = new Point(35, 2);
			this.TextBox7.Name = "TextBox7";
			this.TextBox7.Size = new Size(77, 16);
			this.TextBox7.TabIndex = 3;
			this.TextBox7.Text = "Set to 7";
			this.TextBox7.Click += new System.EventHandler(this.item7_Click);
			this.TextBox7.MouseEnter += new System.EventHandler(this.item7_Enter);
			this.TextBox7.MouseLeave += new System.EventHandler(this.item7_Leave);
			// 
			// WellDropDownForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(114, 141);
			this.ControlBox = false;
			this.Controls.Add(this.item7);
			this.Controls.Add(this.item6);
			this.Controls.Add(this.item5);
			this.Controls.Add(this.item4);
			this.Controls.Add(this.item3);
			this.Controls.Add(this.item2);
			this.Controls.Add(this.item1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "WellDropDownForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Deactivate += new System.EventHandler(this.WellDropDownForm_Deactivate);
			this.item1.ResumeLayout(false);
			this.item2.ResumeLayout(false);
			this.item3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.item4.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.item5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.item6.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.item7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);

			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		#region Handlers

    /// <summary>
    /// PicBox1 has no ImageIndex, so the Ladder row shows no icon and sends a null image.
    /// Subscribers must accept null here.
    /// </summary>
    private void Item1_Click(object sender, EventArgs e)
    {
      ChangeWellItem(null, TextBox1.Text, WellParamters.Ladder );
		}

		private void Item2_Click(object sender, EventArgs e)
		{
			// Index 1 matches PicBox2.ImageIndex, so the image sent is the icon the row shows.
			// Rows 3 to 7 follow the same pairing with indices 3, 5, 9, 7 and 11. The text sent is
			// the label's current Text, so editing a label changes what subscribers receive.
			ChangeWellItem(this.imageListViewOptions.Images[1], TextBox2.Text, WellParamters.Sample);
		}

		private void Item3_Click(object sender, EventArgs e)
		{
			ChangeWellItem(this.imageListViewOptions.Images[3], TextBox3.Text, WellParamters.None);			
		}

		private void Item4_Click(object sender, EventArgs e)
		{
			ChangeWellItem(this.imageListViewOptions.Images[5], TextBox4.Text, WellParamters.Mark);
		}

		/// <summary>
		/// The icon and text labels share these enter and leave handlers with their panel. Moving
		/// from the panel onto a label fires the panel's leave and then the label's enter, so the
		/// highlight is put back.
		/// </summary>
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

		/// <summary>
		/// Clicking elsewhere or switching windows dismisses the drop-down. A row click raises
		/// ChangeWellItem but does not close the form itself.
		/// </summary>
		private void WellDropDownForm_Deactivate(object sender, EventArgs e)
		{
			this.Close();
		}

		private void item5_Click(object sender, System.EventArgs e)
		{
			// The Column5, Column6 and Column7 rows use the same pattern as rows 2 to 4. Their
			// handlers carry different names, and each is also wired to its panel, icon and text.
			ChangeWellItem(this.imageListViewOptions.Images[9], TextBox5.Text, WellParamters.Column5 );
		}

		private void item6_Click(object sender, System.EventArgs e)
		{
			ChangeWellItem(this.imageListViewOptions.Images[7], TextBox6.Text, WellParamters.Column6 );
		}

		private void item7_Click(object sender, System.EventArgs e)
		{
			ChangeWellItem(this.imageListViewOptions.Images[11], TextBox7.Text, WellParamters.Column7 );
		}

		private void item5_Leave(object sender, System.EventArgs e)
		{
			this.item5.BackColor = Color.Transparent;
		}

		private void item6_Leave(object sender, System.EventArgs e)
		{
			this.item6.BackColor = Color.Transparent;
		}

		private void item7_Leave(object sender, System.EventArgs e)
		{
			this.item7.BackColor = Color.Transparent;
		}

		private void item5_Enter(object sender, System.EventArgs e)
		{
			this.item5.BackColor = HighlightColorItem;
		}

		private void item6_Enter(object sender, System.EventArgs e)
		{
			this.item6.BackColor = HighlightColorItem;
		}

		private void item7_Enter(object sender, System.EventArgs e)
		{
			this.item7.BackColor = HighlightColorItem;
		}
		#endregion Handlers
	}
}

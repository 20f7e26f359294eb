/*
 * Shows a small borderless popup listing five well-view choices, each row being a panel holding an
 * icon label and a text label. InitializeComponent wires a row's panel and both its labels to the
 * same click, enter and leave handlers, so the whole row acts as one target. A click raises
 * ChangeWellItem with the row's icon, its text and a WellParamters value, and the handlers invoke
 * the event directly, so a subscriber must be attached before the form is shown. Hovering tints a
 * row with HighlightColorItem, and the form closes itself as soon as it loses activation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PririRa.Gui.Base;


namespace PririRa.Gui.AQ
{
    public class AQWellDropDownForm : Form
    {
        private System.ComponentModel.IContainer components;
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
        private HelpProvider helpProvider;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing the event drops the form's references to its subscribers.
                ChangeWellItem = null;

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AQWellDropDownForm));
            this.PicBox1 = new System.Windows.Forms.Label();
            this.imageListViewOptions = new System.Windows.Forms.ImageList(this.components);
            this.IconList = new System.Windows.Forms.ImageList(this.components);
            this.TextBox1 = new System.Windows.Forms.Label();
            this.TextBox2 = new System.Windows.Forms.Label();
            this.PicBox2 = new System.Windows.Forms.Label();
            this.item1 = new System.Windows.Forms.Panel();
            this.item2 = new System.Windows.Forms.Panel();
            this.item3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.PicBox3 = new System.Windows.Forms.Label();
            this.TextBox3 = new System.Windows.Forms.Label();
            this.item4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.PicBox4 = new System.Windows.Forms.Label();
            this.TextBox4 = new System.Windows.Forms.Label();
            this.item5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PicBox5 = new System.Windows.Forms.Label();
            this.TextBox5 = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.item1.SuspendLayout();
            this.item2.SuspendLayout();
            this.item3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.item4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.item5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PicBox1
            // 
            this.PicBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PicBox1.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.PicBox1, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.PicBox1, System.Windows.Forms.HelpNavigator.Topic);
            this.PicBox1.ImageList = this.imageListViewOptions;
            this.PicBox1.Location = new System.Drawing.Point(9, 3);
            this.PicBox1.Name = "PicBox1";
            this.helpProvider.SetShowHelp(this.PicBox1, true);
            this.PicBox1.Size = new System.Drawing.Size(16, 16);
            this.PicBox1.TabIndex = 0;
            this.PicBox1.Click += new System.EventHandler(this.Item1_Click);
            this.PicBox1.MouseEnter += new System.EventHandler(this.item1_MouseEnter);
            this.PicBox1.MouseLeave += new System.EventHandler(this.item1_MouseLeave);
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListViewOptions.Images.SetKeyName(0, "");
            this.imageListViewOptions.Images.SetKeyName(1, "Options");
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
            // 
            // IconList
            // 
            this.IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IconList.ImageStream")));
            this.IconList.TransparentColor = System.Drawing.Color.Magenta;
            this.IconList.Images.SetKeyName(0, "Details.ico");
            this.IconList.Images.SetKeyName(1, "Report.ico");
            // 
            // TextBox1
            // 
            this.TextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox1.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.TextBox1, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.TextBox1, System.Windows.Forms.HelpNavigator.Topic);
            this.TextBox1.Location = new System.Drawing.Point(35, 4);
            this.TextBox1.Name = "TextBox1";
            this.helpProvider.SetShowHelp(this.TextBox1, true);
            this.TextBox1.Size = new System.Drawing.Size(76, 16);
            this.TextBox1.TabIndex = 1;
            this.TextBox1.Text = "Details";
            this.TextBox1.Click += new System.EventHandler(this.Item1_Click);
            this.TextBox1.MouseEnter += new System.EventHandler(this.item1_MouseEnter);
            this.TextBox1.MouseLeave += new System.EventHandler(this.item1_MouseLeave);
            // 
            // TextBox2
            // 
            this.TextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox2.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.TextBox2, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.TextBox2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.TextBox2, "");
            this.TextBox2.Location = new System.Drawing.Point(35, 2);
            this.TextBox2.Name = "TextBox2";
            this.helpProvider.SetShowHelp(this.TextBox2, true);
            this.TextBox2.Size = new System.Drawing.Size(77, 16);
            this.TextBox2.TabIndex = 3;
            this.TextBox2.Text = "Quality";
            this.TextBox2.Click += new System.EventHandler(this.Item2_Click);
            this.TextBox2.MouseEnter += new System.EventHandler(this.item2_MouseEnter);
            this.TextBox2.MouseLeave += new System.EventHandler(this.item2_MouseLeave);
            // 
            // PicBox2
            // 
            this.PicBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PicBox2.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.PicBox2, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.PicBox2, System.Windows.Forms.HelpNavigator.Topic);
            this.PicBox2.ImageIndex = 1;
            this.PicBox2.ImageList = this.imageListViewOptions;
            this.PicBox2.Location = new System.Drawing.Point(9, 1);
            this.PicBox2.Name = "PicBox2";
            this.helpProvider.SetShowHelp(this.PicBox2, true);
            this.PicBox2.Size = new System.Drawing.Size(16, 16);
            this.PicBox2.TabIndex = 2;
            this.PicBox2.Click += new System.EventHandler(this.Item2_Click);
            this.PicBox2.MouseEnter += new System.EventHandler(this.item2_MouseEnter);
            this.PicBox2.MouseLeave += new System.EventHandler(this.item2_MouseLeave);
            // 
            // item1
            // 
            this.item1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.item1.Controls.Add(this.TextBox1);
            this.item1.Controls.Add(this.PicBox1);
            this.item1.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpKeyword(this.item1, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.item1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.item1, "");
            this.item1.Location = new System.Drawing.Point(0, 0);
            this.item1.Name = "item1";
            this.helpProvider.SetShowHelp(this.item1, true);
            this.item1.Size = new System.Drawing.Size(114, 20);
            this.item1.TabIndex = 6;
            this.item1.Click += new System.EventHandler(this.Item1_Click);
            this.item1.MouseEnter += new System.EventHandler(this.item1_MouseEnter);
            this.item1.MouseLeave += new System.EventHandler(this.item1_MouseLeave);
            // 
            // item2
            // 
            this.item2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.item2.Controls.Add(this.PicBox2);
            this.item2.Controls.Add(this.TextBox2);
            this.helpProvider.SetHelpKeyword(this.item2, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.item2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.item2, "");
            this.item2.Location = new System.Drawing.Point(0, 20);
            this.item2.Name = "item2";
            this.helpProvider.SetShowHelp(this.item2, true);
            this.item2.Size = new System.Drawing.Size(115, 20);
            this.item2.TabIndex = 7;
            this.item2.Click += new System.EventHandler(this.Item2_Click);
            this.item2.MouseEnter += new System.EventHandler(this.item2_MouseEnter);
            this.item2.MouseLeave += new System.EventHandler(this.item2_MouseLeave);
            // 
            // item3
            // 
            this.item3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.item3.Controls.Add(this.panel5);
            this.item3.Controls.Add(this.PicBox3);
            this.item3.Controls.Add(this.TextBox3);
            this.helpProvider.SetHelpKeyword(this.item3, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.item3, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.item3, "");
            this.item3.Location = new System.Drawing.Point(0, 40);
            this.item3.Name = "item3";
            this.helpProvider.SetShowHelp(this.item3, true);
            this.item3.Size = new System.Drawing.Size(115, 20);
            this.item3.TabIndex = 9;
            this.item3.Click += new System.EventHandler(this.Item3_Click);
            this.item3.MouseEnter += new System.EventHandler(this.item3_MouseEnter);
            this.item3.MouseLeave += new System.EventHandler(this.item3_MouseLeave);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.label7);
            this.helpProvider.SetHelpKeyword(this.panel5, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.panel5, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.panel5, "");
            this.panel5.Location = new System.Drawing.Point(1, 26);
            this.panel5.Name = "panel5";
            this.helpProvider.SetShowHelp(this.panel5, true);
            this.panel5.Size = new System.Drawing.Size(115, 20);
            this.panel5.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.label6, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.label6, System.Windows.Forms.HelpNavigator.Topic);
            this.label6.ImageIndex = 0;
            this.label6.ImageList = this.IconList;
            this.label6.Location = new System.Drawing.Point(9, 1);
            this.label6.Name = "label6";
            this.helpProvider.SetShowHelp(this.label6, true);
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.label7, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.label7, System.Windows.Forms.HelpNavigator.Topic);
            this.label7.Location = new System.Drawing.Point(35, 2);
            this.label7.Name = "label7";
            this.helpProvider.SetShowHelp(this.label7, true);
            this.label7.Size = new System.Drawing.Size(77, 16);
            this.label7.TabIndex = 3;
            this.label7.Text = "Report";
            // 
            // PicBox3
            // 
            this.PicBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PicBox3.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.PicBox3, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.PicBox3, System.Windows.Forms.HelpNavigator.Topic);
            this.PicBox3.ImageIndex = 3;
            this.PicBox3.ImageList = this.imageListViewOptions;
            this.PicBox3.Location = new System.Drawing.Point(9, 1);
            this.PicBox3.Name = "PicBox3";
            this.helpProvider.SetShowHelp(this.PicBox3, true);
            this.PicBox3.Size = new System.Drawing.Size(16, 16);
            this.PicBox3.TabIndex = 2;
            this.PicBox3.Click += new System.EventHandler(this.Item3_Click);
            this.PicBox3.MouseEnter += new System.EventHandler(this.item3_MouseEnter);
            this.PicBox3.MouseLeave += new System.EventHandler(this.item3_MouseLeave);
            // 
            // TextBox3
            // 
            this.TextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox3.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.TextBox3, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.TextBox3, System.Windows.Forms.HelpNavigator.Topic);
            this.TextBox3.Location = new System.Drawing.Point(35, 2);
            this.TextBox3.Name = "TextBox3";
            this.helpProvider.SetShowHelp(this.TextBox3, true);
            this.TextBox3.Size = new System.Drawing.Size(77, 16);
            this.TextBox3.TabIndex = 3;
            this.TextBox3.Text = "Scale Up";
            this.TextBox3.Click += new System.EventHandler(this.Item3_Click);
            this.TextBox3.MouseEnter += new System.EventHandler(this.item3_MouseEnter);
            this.TextBox3.MouseLeave += new System.EventHandler(this.item3_MouseLeave);
            // 
            // item4
            // 
            this.item4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.item4.Controls.Add(this.panel7);
            this.item4.Controls.Add(this.PicBox4);
            this.item4.Controls.Add(this.TextBox4);
            this.helpProvider.SetHelpKeyword(this.item4, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.item4, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.item4, "");
            this.item4.Location = new System.Drawing.Point(0, 60);
            this.item4.Name = "item4";
            this.helpProvider.SetShowHelp(this.item4, true);
            this.item4.Size = new System.Drawing.Size(115, 20);
            this.item4.TabIndex = 10;
            this.item4.Click += new System.EventHandler(this.Item4_Click);
            this.item4.MouseEnter += new System.EventHandler(this.item4_MouseEnter);
            this.item4.MouseLeave += new System.EventHandler(this.item4_MouseLeave);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.label11);
            this.helpProvider.SetHelpKeyword(this.panel7, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.panel7, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.panel7, "");
            this.panel7.Location = new System.Drawing.Point(1, 26);
            this.panel7.Name = "panel7";
            this.helpProvider.SetShowHelp(this.panel7, true);
            this.panel7.Size = new System.Drawing.Size(115, 20);
            this.panel7.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.label10, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.label10, System.Windows.Forms.HelpNavigator.Topic);
            this.label10.ImageIndex = 0;
            this.label10.ImageList = this.IconList;
            this.label10.Location = new System.Drawing.Point(9, 1);
            this.label10.Name = "label10";
            this.helpProvider.SetShowHelp(this.label10, true);
            this.label10.Size = new System.Drawing.Size(16, 16);
            this.label10.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.label11, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.label11, System.Windows.Forms.HelpNavigator.Topic);
            this.label11.Location = new System.Drawing.Point(35, 2);
            this.label11.Name = "label11";
            this.helpProvider.SetShowHelp(this.label11, true);
            this.label11.Size = new System.Drawing.Size(77, 16);
            this.label11.TabIndex = 3;
            this.label11.Text = "Report";
            // 
            // PicBox4
            // 
            this.PicBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PicBox4.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.PicBox4, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.PicBox4, System.Windows.Forms.HelpNavigator.Topic);
            this.PicBox4.ImageIndex = 5;
            this.PicBox4.ImageList = this.imageListViewOptions;
            this.PicBox4.Location = new System.Drawing.Point(9, 1);
            this.PicBox4.Name = "PicBox4";
            this.helpProvider.SetShowHelp(this.PicBox4, true);
            this.PicBox4.Size = new System.Drawing.Size(16, 16);
            this.PicBox4.TabIndex = 2;
            this.PicBox4.Click += new System.EventHandler(this.Item4_Click);
            this.PicBox4.MouseEnter += new System.EventHandler(this.item4_MouseEnter);
            this.PicBox4.MouseLeave += new System.EventHandler(this.item4_MouseLeave);
            // 
            // TextBox4
            // 
            this.TextBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox4.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.TextBox4, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.TextBox4, System.Windows.Forms.HelpNavigator.Topic);
            this.TextBox4.Location = new System.Drawing.Point(35, 2);
            this.TextBox4.Name = "TextBox4";
            this.helpProvider.SetShowHelp(this.TextBox4, true);
            this.TextBox4.Size = new System.Drawing.Size(77, 16);
            this.TextBox4.TabIndex = 3;
            this.TextBox4.Text = "Import";
            this.TextBox4.Click += new System.EventHandler(this.Item4_Click);
            this.TextBox4.MouseEnter += new System.EventHandler(this.item4_MouseEnter);
            this.TextBox4.MouseLeave += new System.EventHandler(this.item4_MouseLeave);
            // 
            // item5
            // 
            this.item5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.item5.Controls.Add(this.panel2);
            this.item5.Controls.Add(this.PicBox5);
            this.item5.Controls.Add(this.TextBox5);
            this.helpProvider.SetHelpKeyword(this.item5, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.item5, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.item5, "");
            this.item5.Location = new System.Drawing.Point(0, 80);
            this.item5.Name = "item5";
            this.helpProvider.SetShowHelp(this.item5, true);
            this.item5.Size = new System.Drawing.Size(115, 20);
            this.item5.TabIndex = 11;
            this.item5.Click += new System.EventHandler(this.item5_Click);
            this.item5.MouseEnter += new System.EventHandler(this.item5_Enter);
            this.item5.MouseLeave += new System.EventHandler(this.item5_Leave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.helpProvider.SetHelpKeyword(this.panel2, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.panel2, "");
            this.panel2.Location = new System.Drawing.Point(1, 26);
            this.panel2.Name = "panel2";
            this.helpProvider.SetShowHelp(this.panel2, true);
            this.panel2.Size = new System.Drawing.Size(115, 20);
            this.panel2.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ImageIndex = 0;
            this.label1.ImageList = this.IconList;
            this.label1.Location = new System.Drawing.Point(9, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.label2, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.label2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.label2, "");
            this.label2.Location = new System.Drawing.Point(35, 2);
            this.label2.Name = "label2";
            this.helpProvider.SetShowHelp(this.label2, true);
            this.label2.Size = new System.Drawing.Size(77, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Custom";
            // 
            // PicBox5
            // 
            this.PicBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PicBox5.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.PicBox5, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.PicBox5, System.Windows.Forms.HelpNavigator.Topic);
            this.PicBox5.ImageIndex = 9;
            this.PicBox5.ImageList = this.imageListViewOptions;
            this.PicBox5.Location = new System.Drawing.Point(9, 1);
            this.PicBox5.Name = "PicBox5";
            this.helpProvider.SetShowHelp(this.PicBox5, true);
            this.PicBox5.Size = new System.Drawing.Size(16, 16);
            this.PicBox5.TabIndex = 2;
            this.PicBox5.Click += new System.EventHandler(this.item5_Click);
            this.PicBox5.MouseEnter += new System.EventHandler(this.item5_Enter);
            this.PicBox5.MouseLeave += new System.EventHandler(this.item5_Leave);
            // 
            // TextBox5
            // 
            this.TextBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox5.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.TextBox5, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this.TextBox5, System.Windows.Forms.HelpNavigator.Topic);
            this.TextBox5.Location = new System.Drawing.Point(35, 2);
            this.TextBox5.Name = "TextBox5";
            this.helpProvider.SetShowHelp(this.TextBox5, true);
            this.TextBox5.Size = new System.Drawing.Size(77, 16);
            this.TextBox5.TabIndex = 3;
            this.TextBox5.Text = "Analysis";
            this.TextBox5.Click += new System.EventHandler(this.item5_Click);
            this.TextBox5.MouseEnter += new System.EventHandler(this.item5_Enter);
            this.TextBox5.MouseLeave += new System.EventHandler(this.item5_Leave);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "RALSATRAPyroMark_RunHelp.chm";
            // 
            // AQWellDropDownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(114, 101);
            this.ControlBox = false;
            this.Controls.Add(this.item5);
            this.Controls.Add(this.item4);
            this.Controls.Add(this.item3);
            this.Controls.Add(this.item2);
            this.Controls.Add(this.item1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.helpProvider.SetHelpKeyword(this, "34_AB_create_run");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this, "");
            this.Name = "AQWellDropDownForm";
            this.helpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.WellDropDownForm_Deactivate);
            this.item1.ResumeLayout(false);
            this.item2.ResumeLayout(false);
            this.item3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.item4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.item5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public event ChangeWellItemEventHandler ChangeWellItem;

        /// <summary>
        /// HighlightColorItem is assigned before InitializeComponent. loc is mapped through
        /// PointToScreen, and the Manual start position set in InitializeComponent keeps that
        /// Location when the form is shown.
        /// </summary>
        public AQWellDropDownForm(Point loc, Size size)
        {
            HighlightColorItem = Color.FromArgb(107, 171, 255);
            InitializeComponent();

            /*
             * Set the location
             */
            Location = PointToScreen(loc);
        }

        /// <summary>
        /// C# lets only the declaring class invoke an event, so this protected wrapper lets derived
        /// forms raise ChangeWellItem.
        /// </summary>
        protected void Fire_ChangeWellItem(Image image, string text, PririRa.Utils.WellOptions.WellParamters option)
        {
            ChangeWellItem(image, text, option);
        }

        /// <summary>
        /// Each click handler passes the imageListViewOptions entry at the index its row's icon
        /// label displays: 1, 3, 5 and 9 for rows two to five. Row one sets no ImageIndex and sends
        /// a null image.
        /// </summary>
        private void Item1_Click(object sender, EventArgs e)
        {
            ChangeWellItem(null, TextBox1.Text, PririRa.Utils.WellOptions.WellParamters.Details);
        }

        private void Item2_Click(object sender, EventArgs e)
        {
            ChangeWellItem(imageListViewOptions.Images[1], TextBox2.Text, PririRa.Utils.WellOptions.WellParamters.Quality);
        }

        private void Item3_Click(object sender, EventArgs e)
        {
            ChangeWellItem(imageListViewOptions.Images[3], TextBox3.Text, PririRa.Utils.WellOptions.WellParamters.ScaleUp);
        }

        private void Item4_Click(object sender, EventArgs e)
        {
            ChangeWellItem(imageListViewOptions.Images[5], TextBox4.Text, PririRa.Utils.WellOptions.WellParamters.MiAIport);
        }

        protected Color HighlightColorItem;


        //onmouseenter
        private void item1_MouseEnter(object sender, EventArgs e)
        {
            // The panel and its labels share these handlers, so moving from the panel onto a label
            // resets the colour and the label's enter sets it again, keeping the row lit.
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
        //onmouseleave
        private void item1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving sets Transparent rather than WhiteSmoke, so the form's WhiteSmoke background
            // shows through.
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

        private void WellDropDownForm_Deactivate(object sender, EventArgs e)
        {
            // Closing on Deactivate dismisses the popup once another window takes focus.
            Close();
        }

        private void item5_Click(object sender, EventArgs e)
        {
            ChangeWellItem(imageListViewOptions.Images[9], TextBox5.Text, PririRa.Utils.WellOptions.WellParamters.AQCustomization);
        }

        private void item5_Leave(object sender, EventArgs e)
        {
            item5.BackColor = Color.Transparent;
        }

        private void item5_Enter(object sender, EventArgs e)
        {
            item5.BackColor = HighlightColorItem;
        }

    }
}

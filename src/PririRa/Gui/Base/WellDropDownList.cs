/*
 * Shows the current well option as an icon and a text, with an arrow label that opens a
 * WellDropDownForm list just below the control. A pick from that list and a write to ActiveItem
 * both go through Frm_ChangeWellItem. That method stores the image, text and parameters, raises
 * WellOptionChanged and closes the open list. Frm holds one list form at a time, and each arrow
 * click closes the previous form before making a new one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static PririRa.Utils.WellOptions;

namespace PririRa.Gui.Base
{
	/// <summary>
	/// Summary description for WellDropDownList.
	/// </summary>
	public class WellDropDownList : System.Windows.Forms.UserControl
	{
		#region Events
		/// <summary>
		/// Raised with the new parameters on every change through Frm_ChangeWellItem, including
		/// writes to ActiveItem, not only picks from the list.
		/// </summary>
		public event WellOptionEventHandler WellOptionChanged;
		#endregion
		#region Class Variables
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label ImageLable;
		private System.Windows.Forms.Label DropDownLable;
		private System.Windows.Forms.Label TextLable;
		private System.Windows.Forms.ImageList Images;
		#endregion
		#region  Variables
		protected WellDropDownForm Frm;	
		protected WellParamters option;
		#endregion
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public WellDropDownList()
		{
			InitializeComponent();
		}
		#endregion

		#region  Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// Clears the subscriber list so the disposed control keeps no references to its
				// listeners.
				this.WellOptionChanged = null;
				
				if(components != null)
					components.Dispose();
				
				this.Frm = null;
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
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WellDropDownList));
			this.ImageLable = new System.Windows.Forms.Label();
			this.Images = new System.Windows.Forms.ImageList(this.components);
			this.DropDownLable = new System.Windows.Forms.Label();
			this.TextLable = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ImageLable
			// 
			this.ImageLable.BackColor = System.Drawing.Color.Transparent;
			this.ImageLable.Dock = System.Windows.Forms.DockStyle.Left;
			this.ImageLable.ImageIndex = 0;
			this.ImageLable.ImageList = this.Images;
			this.ImageLable.Location = new System.Drawing.Point(0, 0);
			this.ImageLable.Name = "ImageLable";
			this.ImageLable.Size = new System.Drawing.Size(23, 22);
			this.ImageLable.TabIndex = 0;
			// 
			// Images
			// 
			this.Images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Images.ImageStream")));
			this.Images.TransparentColor = System.Drawing.Color.Magenta;
			this.Images.Images.SetKeyName(0, "");
			this.Images.Images.SetKeyName(1, "");
			// 
			// DropDownLable
			// 
			this.DropDownLable.BackColor = System.Drawing.Color.Transparent;
			this.DropDownLable.Dock = System.Windows.Forms.DockStyle.Right;
			this.DropDownLable.ImageIndex = 1;
			this.DropDownLable.ImageList = this.Images;
			this.DropDownLable.Location = new System.Drawing.Point(52, 0);
			this.DropDownLable.Name = "DropDownLable";
			this.DropDownLable.Size = new System.Drawing.Size(23, 22);
			this.DropDownLable.TabIndex = 1;
			this.DropDownLable.Click += new System.EventHandler(this.DropDownBox_Click);
			// 
			// TextLable
			// 
			this.TextLable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextLable.Location = new System.Drawing.Point(23, 0);
			this.TextLable.Name = "TextLable";
			this.TextLable.Size = new System.Drawing.Size(29, 22);
			this.TextLable.TabIndex = 2;
			this.TextLable.Text = "label3";
			this.TextLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WellDropDownList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.TextLable);
			this.Controls.Add(this.DropDownLable);
			this.Controls.Add(this.ImageLable);
			this.MinimumSize = new System.Drawing.Size(75, 20);
			this.Name = "WellDropDownList";
			this.Size = new System.Drawing.Size(75, 22);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Eventhandler gets called when the Item on the dropdown box gets changed
		/// </summary>
		/// <param name="image">image belonging to the changed Item</param>
		/// <param name="text">text belonging to the changed Item</param>
		protected void Frm_ChangeWellItem(System.Drawing.Image image, string text, WellParamters wellOption)
		{
			this.TextLable.Text = text;
			this.ImageLable.Image = image;
			this.option = wellOption;
			
			if(this.WellOptionChanged != null)
			{
			   this.WellOptionChanged(wellOption);
			}

			if(this.Frm != null)
			{
				// Unsubscribes before closing so the closed form no longer calls back into this
				// control.
				this.Frm.ChangeWellItem -= new ChangeWellItemEventHandler(Frm_ChangeWellItem);
				this.Frm.Close();
			}
		}
		#region  Eventhandler
		/// <summary>
		/// Eventhandler gets called when the Dropdownbox is getting shown
		/// </summary>
		/// <param name="sender">the Controll where the event was appendet</param>
		/// <param name="e"></param>
		protected virtual void DropDownBox_Click(object sender, System.EventArgs e)
		{
			// Closes a list form still open from an earlier click, so clicking the arrow twice
			// does not leave two lists showing.
			if(this.Frm != null)
			{
				this.Frm.Close();
				this.Frm = null;
			}
			
			Rectangle Bounds = this.RectangleToScreen(this.ClientRectangle);
			// Places the form 3 px left of the control and 5 px above its bottom edge: for a
			// control at screen (100, 200) with height 22, the form opens at (97, 217), sized 200
			// by 200.
			this.Frm = new WellDropDownForm(new Point(Bounds.Location.X - 3, Bounds.Location.Y + (this.Size.Height - 5)), new Size(200, 200));
			this.Frm.ChangeWellItem += new ChangeWellItemEventHandler(Frm_ChangeWellItem);
			this.Frm.Show();
		}
		#endregion
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the selected Item as a WellDropDownListItem 
		/// </summary>
		public WellDropDownListItem ActiveItem
		{
			get
			{
				// Builds a new item on each read from what the labels currently show and the
				// stored option.
				return new WellDropDownListItem(this.ImageLable.Image, this.TextLable.Text, this.option);
			}
			set
			{
				// Takes the same path as a pick from the list, so setting this also raises
				// WellOptionChanged and closes any open list form.
				this.Frm_ChangeWellItem(value.Image, value.Text, value.Option);
			}
		}
		
		public WellParamters CurrentOption
		{
			get { return option; }
		}
		#endregion
	}
}

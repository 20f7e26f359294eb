/*
 * Shows a small plate thumbnail with four scroll arrows and a zoom toggle, turning clicks into
 * events for a host and drawing a marked region on the thumbnail while zoom is on. The host calls
 * SetController so that the controller's ZoomChanged event supplies the zoom position. The arrow
 * labels raise the scroll events, the zoom label toggles ZoomActive, and a click on the thumbnail
 * picks one of four quadrants. Redraws go through UpdateImage, which restores the plain plate
 * image and then, when zoom is active, pastes a 36 by 24 marked block at the current position.
 */
using System;
using System.Windows.Forms;
using PririRa.Utils;

namespace PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC
{
	/// <summary>
	/// Summary description for ZoomControl.
	/// </summary>
	public class ZoomControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The square value is 0 for upper-left, 1 for upper-right, 2 for lower-left and 3 for
		/// lower-right of the thumbnail, as chosen in panel1_MouseClick.
		/// </summary>
		public delegate void MoveDelegate(int square);

		public delegate void ScrollDelegate();

		public delegate void ZoomModeDelegate(bool ZoomIn);

		/// <summary>
		/// Decides whether UpdateImage pastes the marked block. Zoom_Click flips it, and a
		/// thumbnail click only ever sets it.
		/// </summary>
		private bool	ZoomActive = false;

		/// <summary>
		/// Zoom position in 6-pixel steps. UpdateImage multiplies it by 6 to get the block's pixel
		/// offset, and Zoom_Click resets it to 0 when zoom is turned off.
		/// </summary>
		private int		ZoomLocationX = 0;

		private int		ZoomLocationY = 0;

		public	event ZoomModeDelegate ZoomModeEvent;

		public	event ScrollDelegate ScrollLeftEvent;

		public	event ScrollDelegate ScrollRightEvent;

		public	event ScrollDelegate ScrollUpEvent;

		public	event ScrollDelegate ScrollDownEvent;

		public	event MoveDelegate MoveEvent;

		private System.Drawing.Bitmap backG;

		/// <summary>
		/// Source for the pasted block. UpdateImage reads only its top-left 36 by 24 pixels.
		/// </summary>
		private System.Drawing.Bitmap ZoomedPlate;
		private IPlateControllerInterface plateController;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ImageList imageListArrows;
		private System.Windows.Forms.Label ScrollDown;
		private System.Windows.Forms.Label ScrollUp;
		private System.Windows.Forms.Label ScrollLeft;
		private System.Windows.Forms.Label ScrollRight;
		private System.Windows.Forms.Label Zoom;
		private System.Windows.Forms.ImageList imageListZoom;

		public ZoomControl()
		{
			InitializeComponent();
			 
			this.panel2.BackColor = Colors.SellezoBlue;

			this.backG = new System.Drawing.Bitmap(72, 48);

			this.backG = PririRa.Gui.Base.Properties.Resources.smallPlate96;

			this.panel1.BackgroundImage = this.backG;

			// Create a copy in  memory of the image to be used for the zoom mode
      this.ZoomedPlate = PririRa.Gui.Base.Properties.Resources.smallPlate96marked;
		}

		/// <summary>
		/// Zoom position updates reach this control only after this call, through the ZoomChanged
		/// handler below.
		/// </summary>
		public void SetController(IPlateControllerInterface controller)
		{
			this.plateController = controller;
			controller.ZoomChanged += new EventHandler(controller_ZoomChanged);
		}

		private void controller_ZoomChanged(object sender, EventArgs e)
		{
			this.ZoomLocationX = this.plateController.ZoomPlateXPosition;
			this.ZoomLocationY = this.plateController.ZoomPlateYPosition;
			this.UpdateImage();
		}

		private void ClearImage()
		{
			this.backG	= PririRa.Gui.Base.Properties.Resources.smallPlate96;
			return;
		}

		/// <summary>
		/// ClearImage runs first so that a block pasted at an earlier position does not remain.
		/// With X=2 and Y=1, target pixels run over x 12..47 and y 6..29 and are read from
		/// ZoomedPlate at 0..35 and 0..23. The position must keep the block inside backG, since
		/// SetPixel rejects out-of-range coordinates.
		/// </summary>
		private void UpdateImage()
		{
			this.ClearImage();

			if (this.ZoomActive)
			{
				for (int x = this.ZoomLocationX * 6; x < this.ZoomLocationX * 6 + 36; x++)
				{
					for (int y = this.ZoomLocationY * 6; y < (this.ZoomLocationY*6 + 24); y++)
					{
						// Change the background according to well marked
						this.backG.SetPixel(x, y, this.ZoomedPlate.GetPixel(x - this.ZoomLocationX * 6, y - this.ZoomLocationY * 6));
					}
				}
			}

			// Reassigning the background and calling Refresh makes the panel repaint with the
			// edited bitmap.
			this.panel1.BackgroundImage = this.backG;
			this.Refresh();
		}

		#region ---------- Buttons -------------
		private void ScrollUp_Click(object sender, System.EventArgs e)
		{
			// Each arrow raises its event only when a handler is attached, so clicks are ignored
			// when nothing subscribes.
			if (this.ScrollUpEvent != null)
			{
				this.ScrollUpEvent();
			}
		}

		private void ScrollLeft_Click(object sender, System.EventArgs e)
		{
			if (this.ScrollLeftEvent != null)
			{
				this.ScrollLeftEvent();
			}
		}

		private void ScrollDown_Click(object sender, System.EventArgs e)
		{
			if (this.ScrollDownEvent != null)
			{
				this.ScrollDownEvent();
			}
		}

		private void ScrollRight_Click(object sender, System.EventArgs e)
		{
			if (this.ScrollRightEvent != null)
			{
				this.ScrollRightEvent();
			}
		}

		/// <summary>
		/// Tells subscribers the new mode. Image index 1 shows the zoom-in icon and 0 the zoom-out
		/// icon. UpdateImage runs in both branches, so the marked block appears or disappears.
		/// </summary>
		private void Zoom_Click(object sender, System.EventArgs e)
		{
			if (this.ZoomActive == true)
			{
				this.ZoomLocationX = 0;
				this.ZoomLocationY = 0;
				this.ZoomActive = false;
				if(this.ZoomModeEvent != null)
				{
					this.ZoomModeEvent(false);
				}
				this.Zoom.ImageIndex = 1;
			}
			else
			{
				this.ZoomActive = true;
				if(this.ZoomModeEvent != null)
				{
					this.ZoomModeEvent(true);
				}
				this.Zoom.ImageIndex = 0;
			}

			this.UpdateImage();
		}

		#endregion

		private void panel1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Switches zoom on if it was off, then reports the quadrant. The 72 by 48 panel splits
			// at x 36 and y 24, so exactly one test matches: a click at (40,10) raises
			// MoveEvent(1).
			if (this.ZoomActive == false)
			{
				this.ZoomActive = true;
				if(this.ZoomModeEvent != null)
				{
					this.ZoomModeEvent(true);
				}
				this.Zoom.ImageIndex = 0;
			}
			// if user clicked in uLeft
			if (e.X < 36 && e.Y < 24)
				if (this.MoveEvent != null)
			{
				this.MoveEvent(0);
			}
			// if user clicked in uRight
			if (e.X >= 36 && e.Y < 24)
				if (this.MoveEvent != null)
			{
				this.MoveEvent(1);
			}
			// if user clicked in bLeft
			if (e.X < 36 && e.Y >= 24)
				if (this.MoveEvent != null)
			{
				this.MoveEvent(2);
			}
			// if user clicked in bRight
			if (e.X >= 36 && e.Y >= 24)
				if (this.MoveEvent != null)
			{
				this.MoveEvent(3);
			}

		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes the image lists that InitializeComponent
			// created with it.
			if( disposing )
			{
				if(this.components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.Zoom = new System.Windows.Forms.Label();
			this.imageListZoom = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.imageListArrows = new System.Windows.Forms.ImageList(this.components);
			this.ScrollDown = new System.Windows.Forms.Label();
			this.ScrollUp = new System.Windows.Forms.Label();
			this.ScrollLeft = new System.Windows.Forms.Label();
			this.ScrollRight = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BackgroundImage = PririRa.Gui.Base.Properties.Resources.smallPlate96;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel1.Controls.Add(this.Zoom);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(72, 48);
			this.panel1.TabIndex = 0;
			this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick);
			// 
			// Zoom
			// 
			this.Zoom.BackColor = System.Drawing.Color.Transparent;
			this.Zoom.ImageIndex = 1;
			this.Zoom.ImageList = this.imageListZoom;
			this.Zoom.Location = new System.Drawing.Point(30, 13);
			this.Zoom.Name = "Zoom";
			this.Zoom.Size = new System.Drawing.Size(24, 24);
			this.Zoom.TabIndex = 0;
			this.Zoom.Click += new System.EventHandler(this.Zoom_Click);
			// 
			// imageListZoom
			// 
			this.imageListZoom.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListZoom.ImageStream")));
			this.imageListZoom.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListZoom.Images.SetKeyName(0, "ZoomOut.bmp");
			this.imageListZoom.Images.SetKeyName(1, "ZoomIn.bmp");
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(48)), ((System.Byte)(113)));
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Location = new System.Drawing.Point(14, 14);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(75, 51);
			this.panel2.TabIndex = 1;
			// 
			// imageListArrows
			// 
			this.imageListArrows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListArrows.ImageStream")));
			this.imageListArrows.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListArrows.Images.SetKeyName(0, "DropDownArrow.bmp");
			this.imageListArrows.Images.SetKeyName(1, "LeftZoomArrow.bmp");
			this.imageListArrows.Images.SetKeyName(2, "RightZoomArrow.bmp");
			this.imageListArrows.Images.SetKeyName(3, "UpZoomArrow.bmp");
			// 
			// ScrollDown
			// 
			this.ScrollDown.BackColor = System.Drawing.Color.Transparent;
			this.ScrollDown.ImageIndex = 0;
			this.ScrollDown.ImageList = this.imageListArrows;
			this.ScrollDown.Location = new System.Drawing.Point(18, 67);
			this.ScrollDown.Name = "ScrollDown";
			this.ScrollDown.Size = new System.Drawing.Size(76, 10);
			this.ScrollDown.TabIndex = 3;
			this.ScrollDown.Click += new System.EventHandler(this.ScrollDown_Click);
			// 
			// ScrollUp
			// 
			this.ScrollUp.BackColor = System.Drawing.Color.Transparent;
			this.ScrollUp.ImageIndex = 3;
			this.ScrollUp.ImageList = this.imageListArrows;
			this.ScrollUp.Location = new System.Drawing.Point(17, 3);
			this.ScrollUp.Name = "ScrollUp";
			this.ScrollUp.Size = new System.Drawing.Size(76, 10);
			this.ScrollUp.TabIndex = 4;
			this.ScrollUp.Click += new System.EventHandler(this.ScrollUp_Click);
			// 
			// ScrollLeft
			// 
			this.ScrollLeft.BackColor = System.Drawing.Color.Transparent;
			this.ScrollLeft.ImageIndex = 1;
			this.ScrollLeft.ImageList = this.imageListArrows;
			this.ScrollLeft.Location = new System.Drawing.Point(1, 17);
			this.ScrollLeft.Name = "ScrollLeft";
			this.ScrollLeft.Size = new System.Drawing.Size(12, 48);
			this.ScrollLeft.TabIndex = 5;
			this.ScrollLeft.Click += new System.EventHandler(this.ScrollLeft_Click);
			// 
			// ScrollRight
			// 
			this.ScrollRight.BackColor = System.Drawing.Color.Transparent;
			this.ScrollRight.ImageIndex = 2;
			this.ScrollRight.ImageList = this.imageListArrows;
			this.ScrollRight.Location = new System.Drawing.Point(91, 17);
			this.ScrollRight.Name = "ScrollRight";
			this.ScrollRight.Size = new System.Drawing.Size(17, 48);
			this.ScrollRight.TabIndex = 6;
			this.ScrollRight.Click += new System.EventHandler(this.ScrollRight_Click);
			// 
			// ZoomControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ScrollRight);
			this.Controls.Add(this.ScrollLeft);
			this.Controls.Add(this.ScrollUp);
			this.Controls.Add(this.ScrollDown);
			this.Controls.Add(this.panel2);
			this.Name = "ZoomControl";
			this.Size = new System.Drawing.Size(107, 78);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}

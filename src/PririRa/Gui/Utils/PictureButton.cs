using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
	///<summary>
	///This class implements picture buttons. Picture buttons can be pushed and released
	///or have keyboard focus without having any text. The difference to the regular button
	///class is that you can specify more than one background image used for the 
	///different button states.
	///</summary>
	public class PictureButton : Button
	{
		private System.ComponentModel.Container components = null;

		///<summary>
		///Initializes a new instance of the PictureButton class.
		///</summary>
		public PictureButton(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}


		///<summary>
		///Initializes a new instance of the PictureButton class not associated
		///with an IContainer instance.
		///</summary>
		public PictureButton() : base()
		{
			// Runs after InitializeComponent cleared BackgroundImage; the active image is still
			// null at this point, so the setter is what assigns it later.
			InitializeComponent();

			//set the default Mouse_up image to ActiveImage
			if (this.Enabled) this.BackgroundImage = activeImage;
		}

        // The image to be used when the button is active.
        private Image activeImage = null;
		///<summary>
		///The image to be used when the button is not in pushed state.
		///</summary>
		public Image ActiveImage
		{
			get
			{
				return activeImage;
			}
			set
			{
				activeImage = value;
				// A disabled button keeps its background until MouseUp or a new assignment while
				// enabled.
				if (this.Enabled)
					this.BackgroundImage = activeImage;
				this.Invalidate();
			}
		}

        // The image to be used when the button is down.
        private Image mouseDownImage = null;
		///<summary>
		///The image to be used when the button is in the pushed state.
		///</summary>
		public Image MouseDownImage
		{
			get
			{
				return mouseDownImage;
			}
			set
			{
				mouseDownImage = value;
				this.Invalidate();
			}
		}

		///<summary>
		///Releases the resources allocated to this instance of the class.
		///</summary>
		///<param name="disposing">
		///Indicates if function is called within the process of removing an 
		///instance of the class.
		///</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.MouseUp -= new MouseEventHandler(this.PictureButton_MouseUp);
				this.MouseDown -= new MouseEventHandler(this.PictureButton_MouseDown);
				if (components != null)
					components.Dispose();

				//Disposes necessary resources.
				if (activeImage != null) activeImage.Dispose();
				if (mouseDownImage != null) mouseDownImage.Dispose();
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureButton));
			this.SuspendLayout();
			// 
			// PictureButton
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureButton_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureButton_MouseUp);
			this.ResumeLayout(false);
		}


		#region PB drawing
		/// <summary>
		/// Left empty so the base class does not erase the area before OnPaint fills it, which
		/// avoids flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// don't paint the background
		}


		protected override void OnPaint(PaintEventArgs e)
		{
            // Skips custom painting in the designer, so the button shows no images at design time.
            if (DesignMode == true) return;

            System.Drawing.Graphics g = e.Graphics;            

            // button background 
            g.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);

            // grayscale buttons by drawing image disabled
            if (Enabled == false)
            {
                // Local, so it starts null on every paint and a grey image is rebuilt each time
                // rather than cached.
                Bitmap bmp = null;

                // if button size has changed, throw grey image away
                if (bmp != null && bmp.Size != this.Size)
                {
                    bmp.Dispose();
                    bmp = null;
                }

                // if grey button doesn't exist, create it
                if (bmp == null && activeImage != null)
                {
                    bmp = new Bitmap(activeImage, Size);
                    Graphics gBmp = Graphics.FromImage(bmp);
                    // Draws the grayed copy straight onto the control surface at the origin, so
                    // the disabled look comes from this call rather than from the bitmap drawn
                    // next.
                    ControlPaint.DrawImageDisabled(g, bmp, 0, 0, Color.Transparent);
                    bmp.Dispose();
                    bmp = new Bitmap(Width, Height, gBmp);
                    g.DrawImage(bmp, this.ClientRectangle);
                    gBmp.Dispose();
                }

                if (bmp != null) bmp.Dispose();
            }

            // paint the image used for the button
            // While pressed, MouseDown has made the mouse-down image the background; otherwise
            // the active image is drawn.
            Image img = (mouseDownImage != null && this.BackgroundImage == mouseDownImage) ? mouseDownImage : this.ActiveImage;
            if (Enabled == true && img != null)
                g.DrawImage(img, this.ClientRectangle);

            // draw focus rectangle if button has keyboard focus
            if (this.ContainsFocus)
                ControlPaint.DrawFocusRectangle(g, this.ClientRectangle);
		}
		#endregion

        private void PictureButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The image is swapped only while enabled, so pressing a disabled button keeps its
            // current background.
            if (this.Enabled) this.BackgroundImage = mouseDownImage;
        }

        private void PictureButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the active image on release; a null active image leaves the background
            // empty.
            if (this.Enabled) this.BackgroundImage = activeImage;
        }
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.Utils
{
	/// <summary>
	/// PictureButton is a skinnable button
	/// </summary>
	public class PictureButton : System.Windows.Forms.Button
	{
		/// <summary> Required designer variable.</summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Images given to the button belong to it: Dispose releases both of them.
		/// </summary>
		private Image _active = null;
		private Image _mouse_down = null;

		/// <summary>
		/// Shortcut constructor for PictureButton and adds it to a container
		/// </summary>
		/// <param name="container">Container to add the PictureButton to.</param>
		public PictureButton(IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Standard Constructor for PictureButton
		/// </summary>
		public PictureButton() : base()
		{
			InitializeComponent();

			if (Enabled)
			{
				// _active is still null at this point, so this line only clears the background
				// image.
				BackgroundImage = _active;
			}
		}

		/// <summary>
		/// Gets or sets the image to show when button is enabled and active
		/// </summary>
		public Image ActiveImage
		{
			get
			{
				return _active;
			}
			// The new image appears straight away only while the button is enabled. A disabled
			// button picks it up on its next mouse-up after being enabled again.
			set
			{
				_active = value;
				if (Enabled)
				{
					BackgroundImage = _active;
				}

				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the image to show when the button is enabled and the mouse button is down
		/// </summary>
		public Image MouseDownImage
		{
			get
			{
				return _mouse_down;
			}
			set
			{
				_mouse_down = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// Both handlers are removed before the images are disposed, so a late mouse event
				// cannot set a disposed image as the background.
				MouseUp -= new MouseEventHandler(PictureButton_MouseUp);
				MouseDown -= new MouseEventHandler(PictureButton_MouseDown);

				if (components != null)
				{
					components.Dispose();
				}

				//remove all the assigned images and dispose of them

				if (_active != null)
				{
					_active.Dispose();
				}

				if (_mouse_down != null)
				{
					_mouse_down.Dispose();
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
		#endregion

		/// <summary>
		/// Suppresses the default background painting; OnPaint fills the background
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			
		}

		/// <summary>
		/// Paints the button image and the focus rectangle
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The whole client area is painted here because OnPaintBackground does nothing.
			Graphics graph = e.Graphics;

			//fill in the background

			graph.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

			//Start drawing the button
			if (!Enabled)
			{
				Bitmap t_bmp = null;

				if (t_bmp != null && t_bmp.Size != Size)
				{
					t_bmp.Dispose();
					t_bmp = null;
				}

				if (t_bmp == null && _active != null)
				{
					// The active image is scaled to the button size and drawn greyed out. This
					// needs an ActiveImage; if it is null, nothing is drawn here.
					t_bmp = new Bitmap(_active, Size);

					Graphics tgraph = Graphics.FromImage(t_bmp);

					ControlPaint.DrawImageDisabled(graph, t_bmp, 0, 0, Color.Transparent);
					
					t_bmp.Dispose();

					t_bmp = new Bitmap(Width, Height, tgraph);

					graph.DrawImage(t_bmp, ClientRectangle);

					tgraph.Dispose();
				}

				if (t_bmp != null)
				{
					t_bmp.Dispose();
					t_bmp = null;
				}
			}

			if (Enabled)
			{
				// ActiveImage is drawn, or the mouse-down image while MouseDown has made it the
				// BackgroundImage.
				Image t_img = (_mouse_down != null && BackgroundImage == _mouse_down) ? _mouse_down : ActiveImage;
				if (t_img != null)
				{
					graph.DrawImage(t_img, ClientRectangle);
				}
			}

			if (ContainsFocus)
			{
				ControlPaint.DrawFocusRectangle(graph, ClientRectangle);
			}
		}

		private void PictureButton_MouseDown(object sender, MouseEventArgs e)
		{
			// Swapping images only while enabled keeps a disabled button looking disabled.
			if (Enabled)
			{
				BackgroundImage = _mouse_down;
			}
		}

		private void PictureButton_MouseUp(object sender, MouseEventArgs e)
		{
			if (Enabled)
			{
				BackgroundImage = _active;
			}
		}
	}
}

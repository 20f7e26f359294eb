/*
 * A blank user control whose background colour, set through the write-only SplitterColor property,
 * gives the visible dividing bar.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion 

namespace PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader
{
	public class Splitter : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // Splitter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Splitter";
            this.Size = new System.Drawing.Size(817, 51);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public Splitter()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Write-only and simply forwards to BackColor, so reading the current colour must go
		/// through BackColor.
		/// </summary>
		public Color SplitterColor
		{
			set
			{
				this.BackColor = value;
			}
		}
    }
}

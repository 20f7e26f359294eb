/*
 * Splash window shown during startup: a designer-built form with three labels, kept on top and out
 * of the taskbar, with no control box. The caller creates it, shows it, calls SetProductTitle and
 * closes it. The title adds ApplicationInfo.RevisionVersion, so ApplicationInfo must be set up
 * before SetProductTitle is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PririRa.Utils;

namespace Sellezo.PyroSmart.Application
{
	public class SplashForm : System.Windows.Forms.Form
	{
      private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label4;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      //------------------------------------------------
      /// <summary>
      /// The only available constructor.
      /// </summary>
      public SplashForm ()
      {
         InitializeComponent();
      }
      //------------------------------------------------
      /// <summary>
      /// Writes the product name and version number
      /// below the logo image.
      /// </summary>
      /// <param name="productNameAndVersion">The string to write</param>
      public void SetProductTitle (string productNameAndVersion)
      {
         // For example, "Name v2.1.5" with revision 9 becomes "Name v2.1.5  Build 9", with two
         // spaces before Build.
         lblProductName.Text = productNameAndVersion +
            "  Build " + ApplicationInfo.RevisionVersion;
      }
      //------------------------------------------------
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Components are released only on an explicit Dispose, not during finalization;
         // components stays null unless designer code creates it.
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      //------------------------------------------------
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
         this.lblProductName = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // lblProductName
         // 
         resources.ApplyResources(this.lblProductName, "lblProductName");
         this.lblProductName.BackColor = System.Drawing.Color.Transparent;
         this.lblProductName.ForeColor = System.Drawing.Color.Black;
         this.lblProductName.Name = "lblProductName";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.BackColor = System.Drawing.Color.Transparent;
         this.label1.ForeColor = System.Drawing.Color.Black;
         this.label1.Name = "label1";
         // 
         // label4
         // 
         this.label4.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.label4, "label4");
         this.label4.ForeColor = System.Drawing.Color.Black;
         this.label4.Name = "label4";
         // 
         // SplashForm
         // 
         this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(218)), ((System.Byte)(184)));
         resources.ApplyResources(this, "$this");
         this.ControlBox = false;
         this.Controls.Add(this.label4);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.lblProductName);
         this.DoubleBuffered = true;
         this.MinimizeBox = false;
         this.Name = "SplashForm";
         this.ShowInTaskbar = false;
         this.TopMost = true;
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      //------------------------------------------------
      private void lblClassIDisclaimer_Click(object sender, EventArgs e)
      {}
	}
}

/*
 * A base form that pins its scaling mode and font: both property setters ignore the value given,
 * and Browsable(false) keeps them out of the designer's property grid.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PririRa.Gui.Utils
{
  public class PyroSmartForm : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components = null;

    public PyroSmartForm()
      : base()
    {
      InitializeComponent();
    }

    [System.ComponentModel.Browsable(false)]
    public new AutoScaleMode AutoScaleMode
    {
      get { return base.AutoScaleMode; }
      set { base.AutoScaleMode = AutoScaleMode.None; }
    }

    [System.ComponentModel.Browsable(false)]
    public new Font Font
    {
      get { return base.Font; }
      // Any assigned font is replaced by Tahoma 8.25 point regular.
      set { base.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PyroSmartForm));
      this.SuspendLayout();
      // 
      // PyroSmartForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "PyroSmartForm";
      this.Text = "PyroSmartForm";
      this.ResumeLayout(false);
    }
  }
}

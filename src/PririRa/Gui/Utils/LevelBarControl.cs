/*
 * A user control that hands all drawing and mouse handling to a LevelBar helper built with the
 * control as its owner, and passes that helper's Low and High through as its own properties.
 * Painting is double buffered and done wholly by user code, which keeps redraws during mouse drags
 * from flickering.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace PririRa.Gui.Utils
{
  public class LevelBarControl : UserControl
  {
    private LevelBar levelBar;

    public LevelBarControl()
    {
      levelBar = new LevelBar(this);
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.UserPaint, true);
      InitializeComponent();
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
      // Width and height are cut by one so that an outline drawn at these bounds stays inside the
      // control's pixels.
      System.Drawing.Rectangle rect = new System.Drawing.Rectangle(new Point(0, 0), 
                                                                   new Size(this.Width - 1,
                                                                            this.Height - 1));

      levelBar.ClientRect = rect;
      levelBar.Draw(pe.Graphics);
      base.OnPaint(pe);
    }

    public int Low
    {
      get { return levelBar.Low; }
      set { levelBar.Low = value; }
    }

    public int High
    {
      get { return levelBar.High; }
      set { levelBar.High = value; }
    }

    private void LevelBarControl_Resize(object sender, EventArgs e)
    {
      Invalidate();
    }

    private void LevelBarControl_MouseMove(object sender, MouseEventArgs e)
    {
      MouseButtons button;
      Point pt;

      button = e.Button;
      pt = new Point(e.X, e.Y);

      levelBar.MouseMove(pt, button);
      // Refresh repaints at once rather than waiting for a queued paint, so the bar follows the
      // pointer while it moves.
      Refresh();
    }

    private void LevelBarControl_MouseClick(object sender, MouseEventArgs e)
    {
      levelBar.MouseClick(new Point(e.X, e.Y));
    }

    private void LevelBarControl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      levelBar.MouseDoubleClick();
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelBarControl));
      this.SuspendLayout();
      // 
      // LevelBarControl
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Font = null;
      this.Name = "LevelBarControl";
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LevelBarControl_MouseMove);
      this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LevelBarControl_MouseClick);
      this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LevelBarControl_MouseDoubleClick);
      this.ResumeLayout(false);

    }
  }
}

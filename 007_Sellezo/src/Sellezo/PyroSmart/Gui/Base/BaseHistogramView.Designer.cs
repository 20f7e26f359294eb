namespace Sellezo.PyroSmart.Gui.Base
{
  public partial class BaseHistogramView : BasePyroPlotView
  {
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseHistogramView));
      this.contextMenuStripHistogram = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.copyAsImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.showReferencePeaksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStripHistogram.SuspendLayout();
      this.SuspendLayout();
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStripHistogram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomOutToolStripMenuItem,
            this.toolStripSeparator2,
            this.copyAsImageToolStripMenuItem,
            this.toolStripSeparator1,
            this.showReferencePeaksToolStripMenuItem});
      this.contextMenuStripHistogram.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStripHistogram, "contextMenuStripHistogram");
      // 
      // zoomOutToolStripMenuItem
      // 
      resources.ApplyResources(this.zoomOutToolStripMenuItem, "zoomOutToolStripMenuItem");
      this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
      this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // copyAsImageToolStripMenuItem
      // 
      resources.ApplyResources(this.copyAsImageToolStripMenuItem, "copyAsImageToolStripMenuItem");
      this.copyAsImageToolStripMenuItem.Name = "copyAsImageToolStripMenuItem";
      this.copyAsImageToolStripMenuItem.Click += new System.EventHandler(this.copyAsImageToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // showReferencePeaksToolStripMenuItem
      // 
      this.showReferencePeaksToolStripMenuItem.CheckOnClick = true;
      this.showReferencePeaksToolStripMenuItem.Name = "showReferencePeaksToolStripMenuItem";
      resources.ApplyResources(this.showReferencePeaksToolStripMenuItem, "showReferencePeaksToolStripMenuItem");
      this.showReferencePeaksToolStripMenuItem.Click += new System.EventHandler(this.showReferencePeaksToolStripMenuItem_Click);
      // 
      // BaseHistogramView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.ContextMenuStrip = this.contextMenuStripHistogram;
      this.Name = "BaseHistogramView";
      this.contextMenuStripHistogram.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStripMenuItem copyAsImageToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem showReferencePeaksToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    protected System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
    protected System.Windows.Forms.ContextMenuStrip contextMenuStripHistogram;

  }
}

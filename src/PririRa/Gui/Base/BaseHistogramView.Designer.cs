namespace PririRa.Gui.Base
{
    public partial class BaseHistogramView : BasePyroPlotView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem copyAsImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showReferencePeaksToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorReferencePeaks;
        protected System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStripHistogram;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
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
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyAsImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorReferencePeaks = new System.Windows.Forms.ToolStripSeparator();
            this.showReferencePeaksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHistogram.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripHistogram
            // 
            this.contextMenuStripHistogram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomOutToolStripMenuItem,
            this.toolStripMenuItem1,
            this.copyAsImageToolStripMenuItem,
            this.toolStripSeparatorReferencePeaks,
            this.showReferencePeaksToolStripMenuItem});
            this.contextMenuStripHistogram.Name = "contextMenuStripPlot";
            resources.ApplyResources(this.contextMenuStripHistogram, "contextMenuStripHistogram");
            // 
            // zoomOutToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomOutToolStripMenuItem, "zoomOutToolStripMenuItem");
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // copyAsImageToolStripMenuItem
            // 
            resources.ApplyResources(this.copyAsImageToolStripMenuItem, "copyAsImageToolStripMenuItem");
            this.copyAsImageToolStripMenuItem.Name = "copyAsImageToolStripMenuItem";
            this.copyAsImageToolStripMenuItem.Click += new System.EventHandler(this.copyAsImageToolStripMenuItem_Click);
            // 
            // toolStripSeparatorReferencePeaks
            // 
            this.toolStripSeparatorReferencePeaks.Name = "toolStripSeparatorReferencePeaks";
            resources.ApplyResources(this.toolStripSeparatorReferencePeaks, "toolStripSeparatorReferencePeaks");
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
    }
}

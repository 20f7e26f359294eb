namespace PririRa.Gui.GT.Pyrogram {
    partial class GTPyrogramView {
        /// <summary>
        /// The view holds one GT pyrogram control filling it, with the view's context menu.
        /// </summary>
        private void InitializeComponent() {
            this.gtPyrogramControl1 = new PririRa.Gui.GT.UserControls.PyroPlot.GTPyrogramControl();
            this.SuspendLayout();
            this.gtPyrogramControl1.BackColor = System.Drawing.Color.White;
            this.gtPyrogramControl1.ContextMenuStrip = this.contextMenuStripPyrogram;
            this.gtPyrogramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gtPyrogramControl1.Name = "gtPyrogramControl1";
            this.gtPyrogramControl1.TabStop = false;
            this.gtPyrogramControl1.ReferencePeaksChanged += new PririRa.Gui.UserControls.PyroPlot.referencePeaksDelegate(this.pyrogramControl1_ReferencePeaksChanged);
            this.gtPyrogramControl1.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.gtPyrogramControl1_ZoomChanged);
            this.Controls.Add(this.gtPyrogramControl1);
            this.Name = "GTPyrogramView";
            this.ResumeLayout(false);
        }
    }
}

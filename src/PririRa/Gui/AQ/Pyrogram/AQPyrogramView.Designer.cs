namespace PririRa.Gui.AQ.Pyrogram {
    partial class AQPyrogramView {
        /// <summary>
        /// The view holds one AQ pyrogram control filling it, with the view's context menu.
        /// </summary>
        private void InitializeComponent() {
            this.aqPyrogramControl1 = new PririRa.Gui.AQ.UserControls.PyroPlot.AQPyrogramControl();
            this.SuspendLayout();
            this.aqPyrogramControl1.BackColor = System.Drawing.Color.White;
            this.aqPyrogramControl1.ContextMenuStrip = this.contextMenuStripPyrogram;
            this.aqPyrogramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aqPyrogramControl1.Name = "aqPyrogramControl1";
            this.aqPyrogramControl1.TabStop = false;
            this.aqPyrogramControl1.ReferencePeaksChanged += new PririRa.Gui.UserControls.PyroPlot.referencePeaksDelegate(this.pyrogramControl1_ReferencePeaksChanged);
            this.aqPyrogramControl1.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.aqPyrogramControl1_ZoomChanged);
            this.Controls.Add(this.aqPyrogramControl1);
            this.Name = "AQPyrogramView";
            this.ResumeLayout(false);
        }
    }
}

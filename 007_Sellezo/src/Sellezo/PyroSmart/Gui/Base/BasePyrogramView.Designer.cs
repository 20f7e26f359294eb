namespace Sellezo.PyroSmart.Gui.Base
{
    partial class BasePyrogramView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _controller = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePyrogramView));
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border border1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border border2 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.HistogramPlot histogramPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.HistogramPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.PyrogramPlot pyrogramPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.PyrogramPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot2 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.DispensationAxis dispensationAxis1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.DispensationAxis();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis axis1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btApply = new System.Windows.Forms.Button();
            this.imageListChains = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbLinkPyrograms = new System.Windows.Forms.CheckBox();
            this.contextMenuStripPyrogram = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyAsImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHistogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showReferencePeaksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tbWell = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbS2A = new System.Windows.Forms.RichTextBox();
            this.pyrogramControl1 = new Sellezo.PyroSmart.Gui.UserControls.PyroPlot.PyrogramControl();
            this.contextMenuStripPyrogram.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "OK.bmp");
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btApply.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.btApply.ImageKey = "OK.bmp";
            this.btApply.ImageList = this.imageList1;
            this.btApply.Location = new System.Drawing.Point(0, 0);
            this.btApply.Margin = new System.Windows.Forms.Padding(0);
            this.btApply.Name = "btApply";
            this.btApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btApply.Size = new System.Drawing.Size(24, 24);
            this.btApply.TabIndex = 0;
            this.btApply.TabStop = false;
            this.btApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.btApply, "Apply analysis setup changes and re-analyze. ");
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Visible = false;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // imageListChains
            // 
            this.imageListChains.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChains.ImageStream")));
            this.imageListChains.TransparentColor = System.Drawing.Color.White;
            this.imageListChains.Images.SetKeyName(0, "lockClosed.bmp");
            this.imageListChains.Images.SetKeyName(1, "lockOpen.bmp");
            this.imageListChains.Images.SetKeyName(2, "kedja-inaktiv.gif");
            this.imageListChains.Images.SetKeyName(3, "kedja-inaktiv.gif");
            this.imageListChains.Images.SetKeyName(4, "link_active16x16.bmp");
            this.imageListChains.Images.SetKeyName(5, "link_inactive16x16.bmp");
            // 
            // cbLinkPyrograms
            // 
            this.cbLinkPyrograms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLinkPyrograms.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbLinkPyrograms.ImageIndex = 1;
            this.cbLinkPyrograms.ImageList = this.imageListChains;
            this.cbLinkPyrograms.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbLinkPyrograms.Location = new System.Drawing.Point(0, 24);
            this.cbLinkPyrograms.Margin = new System.Windows.Forms.Padding(0);
            this.cbLinkPyrograms.MaximumSize = new System.Drawing.Size(24, 24);
            this.cbLinkPyrograms.Name = "cbLinkPyrograms";
            this.cbLinkPyrograms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbLinkPyrograms.Size = new System.Drawing.Size(24, 24);
            this.cbLinkPyrograms.TabIndex = 1;
            this.cbLinkPyrograms.TabStop = false;
            this.toolTip1.SetToolTip(this.cbLinkPyrograms, "Enable/Disable linked zooming. ");
            this.cbLinkPyrograms.UseVisualStyleBackColor = true;
            this.cbLinkPyrograms.Visible = false;
            this.cbLinkPyrograms.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // contextMenuStripPyrogram
            // 
            this.contextMenuStripPyrogram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomOutToolStripMenuItem,
            this.toolStripSeparator1,
            this.copyAsImageToolStripMenuItem,
            this.showHistogramToolStripMenuItem,
            this.showReferencePeaksToolStripMenuItem});
            this.contextMenuStripPyrogram.Name = "contextMenuStrip1";
            this.contextMenuStripPyrogram.Size = new System.Drawing.Size(196, 120);
            this.contextMenuStripPyrogram.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPyrogram_Opening);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutToolStripMenuItem.Image")));
            this.zoomOutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // copyAsImageToolStripMenuItem
            // 
            this.copyAsImageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyAsImageToolStripMenuItem.Image")));
            this.copyAsImageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyAsImageToolStripMenuItem.Name = "copyAsImageToolStripMenuItem";
            this.copyAsImageToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.copyAsImageToolStripMenuItem.Text = "Copy as Image";
            this.copyAsImageToolStripMenuItem.Click += new System.EventHandler(this.copyAsImageToolStripMenuItem_Click);
            // 
            // showHistogramToolStripMenuItem
            // 
            this.showHistogramToolStripMenuItem.CheckOnClick = true;
            this.showHistogramToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showHistogramToolStripMenuItem.Image")));
            this.showHistogramToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showHistogramToolStripMenuItem.Name = "showHistogramToolStripMenuItem";
            this.showHistogramToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.showHistogramToolStripMenuItem.Text = "Show Histogram";
            this.showHistogramToolStripMenuItem.Visible = false;
            this.showHistogramToolStripMenuItem.Click += new System.EventHandler(this.showHistogramToolStripMenuItem_Click);
            // 
            // showReferencePeaksToolStripMenuItem
            // 
            this.showReferencePeaksToolStripMenuItem.CheckOnClick = true;
            this.showReferencePeaksToolStripMenuItem.Name = "showReferencePeaksToolStripMenuItem";
            this.showReferencePeaksToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.showReferencePeaksToolStripMenuItem.Text = "Show Reference Peaks";
            this.showReferencePeaksToolStripMenuItem.Visible = false;
            this.showReferencePeaksToolStripMenuItem.Click += new System.EventHandler(this.showReferencePeaksToolStripMenuItem_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btApply);
            this.flowLayoutPanel1.Controls.Add(this.cbLinkPyrograms);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(395, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(24, 131);
            this.flowLayoutPanel1.TabIndex = 8;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // tbWell
            // 
            this.tbWell.BackColor = System.Drawing.SystemColors.Window;
            this.tbWell.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbWell.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbWell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbWell.Location = new System.Drawing.Point(0, 0);
            this.tbWell.Name = "tbWell";
            this.tbWell.ReadOnly = true;
            this.tbWell.Size = new System.Drawing.Size(20, 14);
            this.tbWell.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.tbS2A);
            this.panel1.Controls.Add(this.tbWell);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(395, 21);
            this.panel1.TabIndex = 0;
            // 
            // tbS2A
            // 
            this.tbS2A.BackColor = System.Drawing.SystemColors.Window;
            this.tbS2A.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbS2A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbS2A.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tbS2A.Location = new System.Drawing.Point(20, 0);
            this.tbS2A.Name = "tbS2A";
            this.tbS2A.ReadOnly = true;
            this.tbS2A.Size = new System.Drawing.Size(375, 21);
            this.tbS2A.TabIndex = 0;
            this.tbS2A.TabStop = false;
            this.tbS2A.Text = "";
            // 
            // pyrogramControl1
            // 
            this.pyrogramControl1.AutoScaleEnd = 2147483647;
            this.pyrogramControl1.AutoScaleStart = -2147483648;
            this.pyrogramControl1.BackColor = System.Drawing.Color.White;
            border1.BorderColor = System.Drawing.Color.Empty;
            border1.BottomMargin = 0;
            border1.FillBorder = false;
            border1.LeftMargin = 0;
            border1.RightMargin = 0;
            border1.TopMargin = 0;
            border1.Visible = false;
            this.pyrogramControl1.ChartBorder = border1;
            this.pyrogramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pyrogramControl1.EnableSelection = true;
            this.pyrogramControl1.EnableZoom = true;
            border2.BorderColor = System.Drawing.Color.Empty;
            border2.BottomMargin = 0;
            border2.FillBorder = false;
            border2.LeftMargin = 0;
            border2.RightMargin = 0;
            border2.TopMargin = 0;
            border2.Visible = false;
            this.pyrogramControl1.FocusBorder = border2;
            histogramPlot1.BarAlignment = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Alignment.BOTTOM;
            histogramPlot1.CapColor = System.Drawing.Color.Black;
            histogramPlot1.Color = System.Drawing.Color.Black;
            histogramPlot1.EnableSelectableDispensations = false;
            histogramPlot1.Filled = true;
            histogramPlot1.SelectableDispensations = null;
            histogramPlot1.Width = 0F;
            this.pyrogramControl1.Histogram = histogramPlot1;
            this.pyrogramControl1.HistogramWidth = 15000F;
            this.pyrogramControl1.Location = new System.Drawing.Point(0, 21);
            this.pyrogramControl1.Name = "pyrogramControl1";
            pyrogramPlot1.Color = System.Drawing.Color.Black;
            this.pyrogramControl1.Pyrogram = pyrogramPlot1;
            this.pyrogramControl1.ReferenceMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
            this.pyrogramControl1.ResultContextMenu = null;
            this.pyrogramControl1.ResultFont = new System.Drawing.Font("Courier New", 8.25F);
            backgroundPlot1.Color = System.Drawing.Color.LightGray;
            backgroundPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot1.Transparent = true;
            this.pyrogramControl1.SelectionPlot = backgroundPlot1;
            this.pyrogramControl1.ShowHistograms = false;
            this.pyrogramControl1.ShowReferencePeaks = false;
            this.pyrogramControl1.Size = new System.Drawing.Size(395, 110);
            this.pyrogramControl1.TabIndex = 9;
            this.pyrogramControl1.Title = "";
            this.pyrogramControl1.TitleAlignment = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Alignment.LEFT;
            backgroundPlot2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            backgroundPlot2.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot2.Transparent = false;
            this.pyrogramControl1.VariableRegionPlot = backgroundPlot2;
            dispensationAxis1.AxisColor = System.Drawing.Color.Black;
            dispensationAxis1.AxisFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dispensationAxis1.BeginMargin = 0;
            dispensationAxis1.DispensationCountInterval = 5;
            dispensationAxis1.DispMoments = null;
            dispensationAxis1.EnableSelectableDispensations = false;
            dispensationAxis1.EndMargin = 0;
            dispensationAxis1.FixedMaxValue = 0F;
            dispensationAxis1.FixedMinValue = 0F;
            dispensationAxis1.FixedScale = false;
            dispensationAxis1.FontColor = System.Drawing.Color.Black;
            dispensationAxis1.MaxValue = 0F;
            dispensationAxis1.MinValue = 0F;
            dispensationAxis1.Orientation = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis.AxisType.HORIZONTAL;
            dispensationAxis1.Reagents = null;
            dispensationAxis1.ScaleOffSet = 0F;
            dispensationAxis1.SelectableDispensations = null;
            dispensationAxis1.ShowDispensationNumber = true;
            dispensationAxis1.TickSize = 0F;
            dispensationAxis1.WorldMax = 0F;
            dispensationAxis1.WorldMin = 0F;
            this.pyrogramControl1.XAxis = dispensationAxis1;
            axis1.AxisColor = System.Drawing.Color.Black;
            axis1.AxisFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            axis1.BeginMargin = 0;
            axis1.EndMargin = 0;
            axis1.FixedMaxValue = 0F;
            axis1.FixedMinValue = 0F;
            axis1.FixedScale = false;
            axis1.FontColor = System.Drawing.Color.Black;
            axis1.MaxValue = 0F;
            axis1.MinValue = 0F;
            axis1.Orientation = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis.AxisType.VERTICAL;
            axis1.ScaleOffSet = 0F;
            axis1.TickSize = 0F;
            axis1.WorldMax = 0F;
            axis1.WorldMin = 0F;
            this.pyrogramControl1.YAxis = axis1;
            this.pyrogramControl1.ZoomChanged += new Sellezo.PyroSmart.Gui.UserControls.PyroPlot.zoomDelegate(this.pyrogramControl1_ZoomChanged);
            // 
            // BasePyrogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ContextMenuStrip = this.contextMenuStripPyrogram;
            this.Controls.Add(this.pyrogramControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "BasePyrogramView";
            this.Size = new System.Drawing.Size(419, 131);
            this.contextMenuStripPyrogram.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Button btApply;
        protected System.Windows.Forms.ToolTip toolTip1;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStripPyrogram;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem copyAsImageToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem showHistogramToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem showReferencePeaksToolStripMenuItem;
        protected System.Windows.Forms.CheckBox cbLinkPyrograms;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.TextBox tbWell;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.RichTextBox tbS2A;
        private Sellezo.PyroSmart.Gui.UserControls.PyroPlot.PyrogramControl pyrogramControl1;
        protected System.Windows.Forms.ImageList imageListChains;
    }
}

/*
 * A WinForms user control that shows one pyrogram. It has a header holding the well name and a
 * read-only text box, a right-hand button column (apply, link toggle, Y-axis up/down scaling) and
 * a context menu for zoom-out, setting or resetting the Y-axis max, clipboard copy and the
 * histogram and reference-peak toggles. SetController creates a BasePyrogramController for a well
 * and hands it this view to load. The controller's Dirty flag then decides whether the apply
 * button shows. User actions are either applied straight to the plot and repainted, or forwarded
 * as events (link changed, Y-axis scale changed, set or reset, parameters changed) so an owner can
 * act across several views. The Y-axis scaling handlers step the axis maximum on a background
 * thread every 50 ms until that thread is aborted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.CustomGUIEventArgs;
using PririRa.Utils;
using PririRa.Exceptions;
using System.Threading;

namespace PririRa.Gui.Base
{
    public class BasePyrogramView : BasePyroPlotView
    {
        #region Variables

        /// <summary>
        /// Raised by the apply button before the controller reapplies the setup, so listeners run
        /// first.
        /// </summary>
        public event CheckIfParamertersChangedHandler CheckIfParamertersChangedEvent;
        public event analysisQualityChangedDelegate OnAnalysisQualityChanged;
        public event LinkButtonCheckChanged LinkButtonCheckChangedEvent;
        public event ButtonUpDownButtonScaleOptMaxPressed ButtonUpDownButtonScaleOptMaxPressedEvent;
        public event YAxisScaleChanged YAxisScaleChangedEvent;
        public event YAxisValueSet YAxisValueSetEvent;
        public event YAxisValueReset YAxisValueResetEvent;
        /// <summary>
        /// Forwarded from the context menu's Opening with the same CancelEventArgs, so a listener
        /// can set Cancel to keep the menu closed.
        /// </summary>
        public event CancelEventHandler ContextMenuOpening;

        private IContainer components;
        protected Button btApply;
        protected ContextMenuStrip contextMenuStripPyrogram;
        protected ToolStripSeparator toolStripSeparator1;
        protected ToolStripMenuItem zoomOutToolStripMenuItem;
        protected ToolStripMenuItem copyAsImageToolStripMenuItem;
        protected ToolStripMenuItem showHistogramToolStripMenuItem;
        protected ToolStripMenuItem showReferencePeaksToolStripMenuItem;
        protected CheckBox cbLinkPyrograms;
        protected FlowLayoutPanel flowLayoutPanel1;
        protected ImageList imageList1;
        protected System.Windows.Forms.TextBox tbWell;
        private Panel panelHeader;
        protected System.Windows.Forms.RichTextBox tbS2A;
        private UserControls.PyroPlot.PyrogramControl pyrogramControl;
        protected ImageList imageListChains;
        private ToolTip toolTipLeft;
        private UpDownButtons upDownButtonsScale;
        private ToolStripMenuItem setMaxYAxisValueToolStripMenuItem;
        private ToolStripTextBox toolStripTextBoxSetYAxisValue;
        private ToolStripMenuItem resetMaxYAxisValueToolStripMenuItem;

        /// <summary>
        /// Holds only the most recently started scaling thread; each MouseDown overwrites it, and
        /// MouseUp or LostFocus aborts whatever it references.
        /// </summary>
        private Thread scaleThread;
        /// <summary>
        /// Null until SetController runs; while null, UpdateControlState keeps the apply button
        /// hidden and the clipboard copy does nothing.
        /// </summary>
        protected BasePyrogramController _controller = null;
        public delegate void CheckIfParamertersChangedHandler();
        public delegate void analysisQualityChangedDelegate();
        public delegate void LinkButtonCheckChanged(object sender);
        public delegate void ButtonUpDownButtonScaleOptMaxPressed(object sender);
        public delegate void YAxisScaleChanged(object sender, YAxisEventArgs e);
        public delegate void YAxisValueSet(object sender);
        public delegate void YAxisValueReset(object sender);
        /// <summary>
        /// Used to marshal Pyrogram.Refresh onto the UI thread from the scaling thread.
        /// </summary>
        private delegate void delPyrogramRefresh();
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Clearing the events drops this view's references to subscriber delegates, so
                // subscribers are not kept reachable through a disposed view.
                CheckIfParamertersChangedEvent = null;
                OnAnalysisQualityChanged = null;
                LinkButtonCheckChangedEvent = null;
                ButtonUpDownButtonScaleOptMaxPressedEvent = null;
                YAxisScaleChangedEvent = null;
                YAxisValueSetEvent = null;
                YAxisValueResetEvent = null;

                this._controller = null;
            }
            base.Dispose(disposing);
        }

        public BasePyrogramView()
        {
            // UpdateControlState runs here with no controller yet, so the apply button starts
            // hidden and disabled.
            InitializeComponent();
            UpdateControlState();
            // Must come after InitializeComponent, which creates pyrogramControl; the Pyrogram
            // property reads the plot back through the inherited pyroPlot field.
            pyroPlot = pyrogramControl;
        }

        #region Designer generated code

        /// <summary>
        /// The plot docks Fill, the header docks Top and the button column docks Right; the apply
        /// button, link toggle and scale buttons all start hidden. The Y-axis text box accepts at
        /// most three characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePyrogramView));
            PririRa.Gui.UserControls.PyroChartControl.Border border1 = new PririRa.Gui.UserControls.PyroChartControl.Border();
            PririRa.Gui.UserControls.PyroChartControl.Border border2 = new PririRa.Gui.UserControls.PyroChartControl.Border();
            PririRa.Gui.UserControls.PyroChartControl.HistogramPlot histogram1 = new PririRa.Gui.UserControls.PyroChartControl.HistogramPlot();
            PririRa.Gui.UserControls.PyroChartControl.PyrogramPlot pyrogram1 = new PririRa.Gui.UserControls.PyroChartControl.PyrogramPlot();
            PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot1 = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
            PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot2 = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
            PririRa.Gui.UserControls.PyroChartControl.DispensationAxis xAxis1 = new PririRa.Gui.UserControls.PyroChartControl.DispensationAxis();
            PririRa.Gui.UserControls.PyroChartControl.Axis yAxis1 = new PririRa.Gui.UserControls.PyroChartControl.Axis();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btApply = new System.Windows.Forms.Button();
            this.imageListChains = new System.Windows.Forms.ImageList(this.components);
            this.cbLinkPyrograms = new System.Windows.Forms.CheckBox();
            this.contextMenuStripPyrogram = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setMaxYAxisValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxSetYAxisValue = new System.Windows.Forms.ToolStripTextBox();
            this.resetMaxYAxisValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyAsImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHistogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showReferencePeaksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.upDownButtonsScale = new PririRa.Gui.Utils.UpDownButtons();
            this.tbWell = new System.Windows.Forms.TextBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.tbS2A = new System.Windows.Forms.RichTextBox();
            this.toolTipLeft = new System.Windows.Forms.ToolTip(this.components);
            this.pyrogramControl = new PririRa.Gui.UserControls.PyroPlot.PyrogramControl();
            this.contextMenuStripPyrogram.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // btApply
            // 
            this.btApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btApply.Font = new System.Drawing.Font("Arial", 6F);
            this.btApply.ImageKey = "";
            this.btApply.ImageList = this.imageList1;
            this.btApply.Location = new System.Drawing.Point(0, 0);
            this.btApply.Margin = new System.Windows.Forms.Padding(0);
            this.btApply.MaximumSize = new System.Drawing.Size(24, 24);
            this.btApply.Name = "btApply";
            this.btApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btApply.Size = new System.Drawing.Size(24, 24);
            this.btApply.TabIndex = 0;
            this.btApply.TabStop = false;
            this.btApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Visible = false;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // imageListChains
            // 
            this.imageListChains.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChains.ImageStream")));
            this.imageListChains.TransparentColor = System.Drawing.Color.White;
            this.imageListChains.Images.SetKeyName(0, "");
            this.imageListChains.Images.SetKeyName(1, "");
            this.imageListChains.Images.SetKeyName(2, "");
            this.imageListChains.Images.SetKeyName(3, "");
            this.imageListChains.Images.SetKeyName(4, "");
            this.imageListChains.Images.SetKeyName(5, "");
            // 
            // cbLinkPyrograms
            // 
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
            this.toolTipLeft.SetToolTip(this.cbLinkPyrograms, "Toggles linking the zoom level and the total number of dispensations to the Y-Axis" +
        "");
            this.cbLinkPyrograms.UseVisualStyleBackColor = true;
            this.cbLinkPyrograms.Visible = false;
            this.cbLinkPyrograms.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // contextMenuStripPyrogram
            // 
            this.contextMenuStripPyrogram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomOutToolStripMenuItem,
            this.setMaxYAxisValueToolStripMenuItem,
            this.resetMaxYAxisValueToolStripMenuItem,
            this.toolStripSeparator1,
            this.copyAsImageToolStripMenuItem,
            this.showHistogramToolStripMenuItem,
            this.showReferencePeaksToolStripMenuItem});
            this.contextMenuStripPyrogram.Name = "contextMenuStripMap";
            this.contextMenuStripPyrogram.Size = new System.Drawing.Size(194, 164);
            this.contextMenuStripPyrogram.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPyrogram_Opening);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Enabled = false;
            this.zoomOutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutToolStripMenuItem.Image")));
            this.zoomOutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // setMaxYAxisValueToolStripMenuItem
            // 
            this.setMaxYAxisValueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxSetYAxisValue});
            this.setMaxYAxisValueToolStripMenuItem.Name = "setMaxYAxisValueToolStripMenuItem";
            this.setMaxYAxisValueToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.setMaxYAxisValueToolStripMenuItem.Text = "Set max Y-Axis value";
            // 
            // toolStripTextBoxSetYAxisValue
            // 
            this.toolStripTextBoxSetYAxisValue.MaxLength = 3;
            this.toolStripTextBoxSetYAxisValue.Name = "toolStripTextBoxSetYAxisValue";
            this.toolStripTextBoxSetYAxisValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripTextBoxSetYAxisValue.Size = new System.Drawing.Size(40, 23);
            this.toolStripTextBoxSetYAxisValue.ToolTipText = "Reset Y-axis";
            // 
            // resetMaxYAxisValueToolStripMenuItem
            // 
            this.resetMaxYAxisValueToolStripMenuItem.Name = "resetMaxYAxisValueToolStripMenuItem";
            this.resetMaxYAxisValueToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.resetMaxYAxisValueToolStripMenuItem.Text = "Reset Y-Axis";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // copyAsImageToolStripMenuItem
            // 
            this.copyAsImageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyAsImageToolStripMenuItem.Image")));
            this.copyAsImageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyAsImageToolStripMenuItem.Name = "copyAsImageToolStripMenuItem";
            this.copyAsImageToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.copyAsImageToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyAsImageToolStripMenuItem.Click += new System.EventHandler(this.copyAsImageToolStripMenuItem_Click);
            // 
            // showHistogramToolStripMenuItem
            // 
            this.showHistogramToolStripMenuItem.CheckOnClick = true;
            this.showHistogramToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showHistogramToolStripMenuItem.Image")));
            this.showHistogramToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showHistogramToolStripMenuItem.Name = "showHistogramToolStripMenuItem";
            this.showHistogramToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.showHistogramToolStripMenuItem.Text = "Show quality histogram";
            this.showHistogramToolStripMenuItem.Visible = false;
            this.showHistogramToolStripMenuItem.Click += new System.EventHandler(this.showHistogramToolStripMenuItem_Click);
            // 
            // showReferencePeaksToolStripMenuItem
            // 
            this.showReferencePeaksToolStripMenuItem.CheckOnClick = true;
            this.showReferencePeaksToolStripMenuItem.Name = "showReferencePeaksToolStripMenuItem";
            this.showReferencePeaksToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.showReferencePeaksToolStripMenuItem.Text = "Show reference peaks";
            this.showReferencePeaksToolStripMenuItem.Visible = false;
            this.showReferencePeaksToolStripMenuItem.Click += new System.EventHandler(this.showReferencePeaksToolStripMenuItem_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btApply);
            this.flowLayoutPanel1.Controls.Add(this.cbLinkPyrograms);
            this.flowLayoutPanel1.Controls.Add(this.upDownButtonsScale);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(395, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(24, 131);
            this.flowLayoutPanel1.TabIndex = 8;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // upDownButtonsScale
            // 
            this.upDownButtonsScale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.upDownButtonsScale.Enabled = false;
            this.upDownButtonsScale.Location = new System.Drawing.Point(0, 48);
            this.upDownButtonsScale.Margin = new System.Windows.Forms.Padding(0);
            this.upDownButtonsScale.MaximumSize = new System.Drawing.Size(24, 72);
            this.upDownButtonsScale.Name = "upDownButtonsScale";
            this.upDownButtonsScale.Size = new System.Drawing.Size(24, 72);
            this.upDownButtonsScale.TabIndex = 2;
            this.upDownButtonsScale.Visible = false;
            // 
            // tbWell
            // 
            this.tbWell.BackColor = System.Drawing.SystemColors.Window;
            this.tbWell.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbWell.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbWell.Location = new System.Drawing.Point(0, 0);
            this.tbWell.Name = "tbWell";
            this.tbWell.ReadOnly = true;
            this.tbWell.Size = new System.Drawing.Size(25, 14);
            this.tbWell.TabIndex = 1;
            this.tbWell.TabStop = false;
            // 
            // panelHeader
            // 
            this.panelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHeader.Controls.Add(this.tbS2A);
            this.panelHeader.Controls.Add(this.tbWell);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(395, 21);
            this.panelHeader.TabIndex = 0;
            // 
            // tbS2A
            // 
            this.tbS2A.BackColor = System.Drawing.SystemColors.Window;
            this.tbS2A.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbS2A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbS2A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbS2A.Location = new System.Drawing.Point(25, 0);
            this.tbS2A.Name = "tbS2A";
            this.tbS2A.ReadOnly = true;
            this.tbS2A.Size = new System.Drawing.Size(370, 21);
            this.tbS2A.TabIndex = 0;
            this.tbS2A.TabStop = false;
            this.tbS2A.Text = "";
            this.tbS2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbS2A_KeyDown);
            // 
            // toolTipLeft
            // 
            this.toolTipLeft.ShowAlways = true;
            // 
            // pyrogramControl
            // 
            this.pyrogramControl.AutoScaleEnd = 2147483647;
            this.pyrogramControl.AutoScaleStart = -2147483648;
            this.pyrogramControl.BackColor = System.Drawing.Color.White;
            border1.BorderColor = System.Drawing.Color.Empty;
            border1.BottomMargin = 0;
            border1.FillBorder = false;
            border1.LeftMargin = 0;
            border1.RightMargin = 0;
            border1.TopMargin = 0;
            border1.Visible = false;
            this.pyrogramControl.ChartBorder = border1;
            this.pyrogramControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pyrogramControl.EnableSelection = true;
            this.pyrogramControl.EnableZoom = true;
            border2.BorderColor = System.Drawing.Color.Empty;
            border2.BottomMargin = 0;
            border2.FillBorder = false;
            border2.LeftMargin = 25;
            border2.RightMargin = 0;
            border2.TopMargin = 0;
            border2.Visible = false;
            this.pyrogramControl.FocusBorder = border2;
            histogram1.BarAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Middle;
            histogram1.CapColor = System.Drawing.Color.Black;
            histogram1.Color = System.Drawing.Color.Black;
            histogram1.EnableSelectableDispensations = false;
            histogram1.Filled = true;
            histogram1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            histogram1.SelectableDispensations = null;
            histogram1.Transparent = false;
            histogram1.Width = 0F;
            this.pyrogramControl.Histogram = histogram1;
            this.pyrogramControl.HistogramWidth = 15000F;
            this.pyrogramControl.Location = new System.Drawing.Point(0, 21);
            this.pyrogramControl.Name = "pyrogramControl";
            pyrogram1.Color = System.Drawing.Color.Black;
            this.pyrogramControl.Pyrogram = pyrogram1;
            this.pyrogramControl.ReferenceMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
            this.pyrogramControl.ResultContextMenu = ((System.Windows.Forms.ContextMenuStrip)(null));
            this.pyrogramControl.ResultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            backgroundPlot1.Color = System.Drawing.Color.LightGray;
            backgroundPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot1.Transparent = true;
            this.pyrogramControl.SelectionPlot = backgroundPlot1;
            this.pyrogramControl.ShowHistograms = false;
            this.pyrogramControl.ShowReferencePeaks = false;
            this.pyrogramControl.Size = new System.Drawing.Size(395, 110);
            this.pyrogramControl.TabIndex = 9;
            this.pyrogramControl.TabStop = false;
            this.pyrogramControl.Title = "";
            this.pyrogramControl.TitleAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Left;
            backgroundPlot2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            backgroundPlot2.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot2.Transparent = false;
            this.pyrogramControl.VariableRegionPlot = backgroundPlot2;
            xAxis1.AxisColor = System.Drawing.Color.Black;
            xAxis1.AxisFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xAxis1.BeginMargin = 0;
            xAxis1.DispensationCountInterval = 5;
            xAxis1.DispMoments = null;
            xAxis1.EnableSelectableDispensations = false;
            xAxis1.EndMargin = 0;
            xAxis1.FixedMaxValue = 0F;
            xAxis1.FixedMinValue = 0F;
            xAxis1.FixedScale = false;
            xAxis1.FontColor = System.Drawing.Color.Black;
            xAxis1.MaxValue = 0F;
            xAxis1.MinValue = 0F;
            xAxis1.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.bottom;
            xAxis1.Reagents = null;
            xAxis1.ScaleOffSet = 0F;
            xAxis1.SelectableDispensations = null;
            xAxis1.ShowDispensationNumber = true;
            xAxis1.TickSize = 0F;
            xAxis1.WorldMax = 0F;
            xAxis1.WorldMin = 0F;
            this.pyrogramControl.XAxis = xAxis1;
            yAxis1.AxisColor = System.Drawing.Color.Black;
            yAxis1.AxisFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            yAxis1.BeginMargin = 0;
            yAxis1.EndMargin = 0;
            yAxis1.FixedMaxValue = 0F;
            yAxis1.FixedMinValue = 0F;
            yAxis1.FixedScale = false;
            yAxis1.FontColor = System.Drawing.Color.Black;
            yAxis1.MaxValue = 0F;
            yAxis1.MinValue = 0F;
            yAxis1.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.left;
            yAxis1.ScaleOffSet = 0F;
            yAxis1.TickSize = 0F;
            yAxis1.WorldMax = 0F;
            yAxis1.WorldMin = 0F;
            this.pyrogramControl.YAxis = yAxis1;
            this.pyrogramControl.YAxisScaleManually = false;
            this.pyrogramControl.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.pyrogramControl1_ZoomChanged);
            // 
            // BasePyrogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ContextMenuStrip = this.contextMenuStripPyrogram;
            this.Controls.Add(this.pyrogramControl);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "BasePyrogramView";
            this.Size = new System.Drawing.Size(419, 131);
            this.contextMenuStripPyrogram.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// A subclass's own plot (AQ, CpG, GT, SQA) takes the place of this view's plot, which
        /// would otherwise lie over it; it is docked last so the header and buttons keep their room.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The pyrogramControl field is never cleared, so every later, different plot added
            // also triggers this. Removing a control that is no longer in the collection leaves
            // the collection unchanged.
            if (e.Control is PyroPlotControl && e.Control != pyrogramControl && pyrogramControl != null)
            {
                Controls.Remove(pyrogramControl);
                e.Control.BringToFront();
            }
        }

        #region Override of analysis view
        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            // Replaces any earlier controller; LoadPyrogram receives this view so the controller
            // can fill it in.
            _controller = new BasePyrogramController(wellNr, analysisController);
            _controller.LoadPyrogram(this);
        }

        public BasePyrogramController Controller
        {
            get
            {
                return this._controller;
            }
            protected set
            {
                this._controller = value;
            }
        }
        /// <summary>
        /// Uses a type check, so this returns null if pyroPlot has been set to a plot that is not a
        /// PyrogramControl; virtual so subclasses can return their own plot.
        /// </summary>
        public virtual UserControls.PyroPlot.PyrogramControl Pyrogram { get { return this.pyroPlot as UserControls.PyroPlot.PyrogramControl; } }
        public string S2A
        {
            get { return tbS2A.Text; }
            set
            {
                this.tbS2A.Text = value;
                // An empty value hides the text box so the header shows no blank field; a
                // non-empty value shows it again.
                this.tbS2A.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public string Well
        {
            get
            {
                return this.tbWell.Text;
            }
            set
            {
                this.tbWell.Text = value;
                // Same rule as S2A: the well box is shown only while it has text.
                this.tbWell.Visible = !string.IsNullOrEmpty(value);
            }
        }
        public bool Linked
        {
            get { return cbLinkPyrograms.Checked; }
            set
            {
                cbLinkPyrograms.Checked = value;
                // Setting Checked raises CheckedChanged only when the value changes, and that
                // handler already calls HandleCheckChanged and raises the link event. This
                // explicit call updates the image, tooltip and scaling buttons even when the value
                // is unchanged.
                this.HandleCheckChanged();
                cbLinkPyrograms.Refresh();
            }
        }
        public bool LinkVisible
        {
            get { return this.cbLinkPyrograms.Visible; }
            set { this.cbLinkPyrograms.Visible = value; }
        }
        public bool LinkEnabled
        {
            get { return this.cbLinkPyrograms.Enabled; }
            set { this.cbLinkPyrograms.Enabled = value; }
        }
        public bool LinkVisibleAndEnabled
        {
            get { return this.cbLinkPyrograms.Visible && this.cbLinkPyrograms.Enabled; }
            // Also sets Checked. When that changes the value, CheckedChanged shows or hides Y-axis
            // scaling and raises LinkButtonCheckChangedEvent.
            set { this.cbLinkPyrograms.Visible = value; this.cbLinkPyrograms.Enabled = value; this.cbLinkPyrograms.Checked = value; }
        }
        public bool YAxisScalingVisibleAndEnabled
        {
            get { return this.upDownButtonsScale.Visible && this.upDownButtonsScale.Enabled; }
            set { this.upDownButtonsScale.Visible = value; this.upDownButtonsScale.Enabled = value; }
        }
        public override void Redraw()
        {
            // Re-reads the controller's Dirty flag before repainting, so the apply button matches
            // the current setup.
            this.UpdateControlState();
            this.Pyrogram.Refresh();

            // Only disables the zoom-out item here; enabling it is left to the ZoomChanged
            // handler.
            if (!this.Pyrogram.IsZoomed() && this.zoomOutToolStripMenuItem.Enabled)
                this.zoomOutToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// This method is called when a pyrogramview has analyzed
        /// (and not after the first dispensation, only after the entire analysis).
        /// </summary>
        /// <param name="analyzed">
        /// True if the pyrogram has been analyzed.
        /// </param>
        public virtual void UpdateToolStripMenuAfterAnalysis(bool analyzed)
        {
            // The histogram and reference-peak menu items are visible only after a full analysis
            // and hidden again otherwise.
            if (analyzed)
            {
                this.showHistogramToolStripMenuItem.Visible = true;
                this.showReferencePeaksToolStripMenuItem.Visible = true;
            }
            else
            {
                this.showHistogramToolStripMenuItem.Visible = false;
                this.showReferencePeaksToolStripMenuItem.Visible = false;
            }
        }


        public override bool ZoomOutMenuItemEnable
        {
            get { return zoomOutToolStripMenuItem.Enabled; }
            set { zoomOutToolStripMenuItem.Enabled = value; }
        }
        public override void ZoomOutToStart()
        {
            // Disables the menu item directly rather than waiting for a ZoomChanged notification.
            this.Pyrogram.CleanZoomStack();
            this.zoomOutToolStripMenuItem.Enabled = false;
        }
        #endregion

        protected void FireOnAnalysisQualityChanged()
        {
            if (OnAnalysisQualityChanged != null)
                OnAnalysisQualityChanged();
        }
        #region Event-triggering methods

        protected virtual void btApply_Click(object sender, EventArgs e)
        {
            // Listeners run before ApplyAnalysisSetupAndReanalyze, so their changes are in place
            // when reanalysis starts; UpdateControlState afterwards hides the button once the
            // controller is no longer Dirty.
            if ((CheckIfParamertersChangedEvent != null))
            {
                CheckIfParamertersChangedEvent();
            }
            if (this.Controller != null)
            {
                this.Controller.ApplyAnalysisSetupAndReanalyze();
            }
            this.UpdateControlState();
        }
        /// <summary>
        /// The apply button is visible and enabled only when a controller exists and reports Dirty;
        /// in every other case it is hidden and disabled.
        /// </summary>
        protected void UpdateControlState()
        {
            if (_controller != null)
            {
                if (_controller.Dirty)
                {
                    btApply.Visible = true;
                    btApply.Enabled = true;
                }
                else
                {
                    btApply.Visible = false;
                    btApply.Enabled = false;
                }
            }
            else
            {
                btApply.Visible = false;
                btApply.Enabled = false;
            }
        }

        /// <summary>
        /// The base view always reports no results; subclasses override this.
        /// </summary>
        public virtual bool HasAnalysisResults()
        {
            return false;
        }
        #endregion Event-triggering methods

        #region Private Methods

        private void SetYAxisValue()
        {
            // An empty box leaves the axis unchanged. Otherwise manual scaling is switched on and
            // the entered number, shifted by ScaleOffSet, becomes the axis maximum, and then
            // listeners are told.
            if (!toolStripTextBoxSetYAxisValue.Text.Equals(string.Empty))
            {
                Pyrogram.YAxisScaleManually = true;
                Pyrogram.YAxis.MaxValue = CalculateMaxValueFromScaleValue(float.Parse(toolStripTextBoxSetYAxisValue.Text));
                Pyrogram.Refresh();
                RaiseYAxisValueSetEvent();
            }
        }

        private float CalculateMaxValueFromScaleValue(float enteredYValue)
        {
            // Converts the user's scale value into an axis maximum: an entry of 50 with
            // ScaleOffSet 10 gives a MaxValue of 60.
            float yMaxValue = enteredYValue + Pyrogram.YAxis.ScaleOffSet;
            return yMaxValue;
        }
        private float CalculateScaleValueFromMaxValue()
        {
            // Inverse of the calculation above: MaxValue 60 with offset 10 gives 50.
            // Convert.ToInt16 rounds to the nearest even number on halves (50.5 gives 50, 51.5
            // gives 52) and throws OverflowException outside the Int16 range.
            int scaleValue = Convert.ToInt16(Pyrogram.YAxis.MaxValue - Pyrogram.YAxis.ScaleOffSet);
            return scaleValue;
        }

        private void RaiseYAxisValueSetEvent()
        {
            if (YAxisValueSetEvent != null)
            {
                YAxisValueSetEvent(this);
            }
        }

        private void RaiseYAxisValueResetEvent()
        {
            // When a listener subscribes, it owns the reset. With no listener, the view itself
            // returns to automatic scaling and repaints.
            if (YAxisValueResetEvent != null)
            {
                YAxisValueResetEvent(this);
            }
            else
            {
                this.Pyrogram.YAxisScaleManually = false;
                this.Pyrogram.Refresh();
            }
        }

        private void ScaleUpYAxis()
        {
            while (true)
            {
                Pyrogram.YAxisScaleManually = true;
                // The step is one seventh of the axis range and chooses the increment. Min 0 and
                // Max 10 give a step of about 1.43, which is below 2, so Max grows by 1. Max 70
                // gives a step of 10, so Max grows by 5.
                float step = (float)((Pyrogram.YAxis.MaxValue - Pyrogram.YAxis.MinValue) / 7);
                if ((step - 1) < 1)
                {
                    Pyrogram.YAxis.MaxValue = Pyrogram.YAxis.MaxValue + 1;
                }
                else
                {
                    Pyrogram.YAxis.MaxValue = Pyrogram.YAxis.MaxValue + 5;
                }
                // The axis values and YAxisScaleChangedEvent are handled on this background
                // thread; only the repaint goes through Invoke, which blocks until the UI thread
                // has run it.
                RaiseYAxisEvent();
                this.Invoke(new delPyrogramRefresh(delegate
                {
                    Pyrogram.Refresh();
                }));
                // The loop has no exit of its own; it repeats about 20 times a second until the
                // thread is aborted.
                System.Threading.Thread.Sleep(50);
            }
        }

        private void ScaleDownYAxis()
        {
            while (true)
            {
                Pyrogram.YAxisScaleManually = true;
                float step = (float)((Pyrogram.YAxis.MaxValue - Pyrogram.YAxis.MinValue) / 7);
                // A step below 1 means a range under 7, and then Max is left alone, so shrinking
                // stops there. For example, Max 10 and Min 0 drop by 1 to 9, but at Max 6 the step
                // is about 0.86 and nothing changes. The event and repaint still happen on each
                // pass.
                if (step >= 1)
                {
                    if ((step - 1) < 1)
                    {
                        Pyrogram.YAxis.MaxValue = Pyrogram.YAxis.MaxValue - 1;
                    }
                    else
                    {
                        Pyrogram.YAxis.MaxValue = Pyrogram.YAxis.MaxValue - 5;
                    }
                }
                RaiseYAxisEvent();
                this.Invoke(new delPyrogramRefresh(delegate
                {
                    Pyrogram.Refresh();
                }));
                System.Threading.Thread.Sleep(50);
            }
        }

        private void LostFocus(object sender, System.EventArgs e)
        {
            // Stops any scaling still running when focus leaves, then repaints on the UI thread.
            if (scaleThread != null)
                if (scaleThread.IsAlive)
                    scaleThread.Abort();

            this.Pyrogram.Refresh();
        }

        private void RaiseYAxisEvent()
        {
            // The event args carry the axis maximum and minimum as they stand at the moment of
            // raising.
            YAxisEventArgs e = new YAxisEventArgs(Pyrogram.YAxis.MaxValue, Pyrogram.YAxis.MinValue);
            if (YAxisScaleChangedEvent != null)
            {
                YAxisScaleChangedEvent(this, e);
            }
        }

        private void RaiseLinkButtonCheckChangedEvent()
        {
            if (LinkButtonCheckChangedEvent != null)
            {
                LinkButtonCheckChangedEvent(this);
            }
        }

        #endregion Private Methods

        #region contextmenu raisers and other event handlers
        private void zoomOutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Pyrogram.ZoomOut();
            }
            catch (Exception ex)
            {
                // Errors are reported through HandledExceptionManager and not passed on to the
                // caller.
                HandledExceptionManager.HandleException("An exception occurred when zooming out in a Pyrogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }


        private void copyAsImageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_controller != null)
                {
                    // The title is set only for the copy, so the clipboard image carries the
                    // controller's header; it is cleared right after, so the on-screen plot stays
                    // untitled. Nothing is copied without a controller.
                    this.Pyrogram.Title = _controller.GetWellAndS2AHeader();
                    this.Pyrogram.CopyToClipboard();
                    this.Pyrogram.Title = String.Empty;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occurred when copying a Pyrogram to the Clipboard.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void showHistogramToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With CheckOnClick, Checked has already toggled when Click fires, so this reads
                // the new state.
                this.Pyrogram.ShowHistograms = this.showHistogramToolStripMenuItem.Checked;
                this.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occurred when changing the histogram settings for a Pyrogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void showReferencePeaksToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Pyrogram.ShowReferencePeaks = this.showReferencePeaksToolStripMenuItem.Checked;
                this.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occurred when changing the reference peak settings for a Pyrogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        protected virtual void pyrogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            // Stores the peak flags on the controller, then re-reads Dirty so the apply button
            // reflects the change.
            this._controller.ReferencePeaks = referencePeaks;
            this.UpdateControlState();
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Updates the button look first, then notifies listeners of the user's toggle.
            HandleCheckChanged();
            RaiseLinkButtonCheckChangedEvent();
        }

        private void HandleCheckChanged()
        {
            if (this.cbLinkPyrograms.Checked)
            {
                // Image 0 marks the linked state and image 1 marks the unlinked state; Y-axis
                // scaling buttons are shown only while linked.
                this.cbLinkPyrograms.Image = this.imageListChains.Images[0];
                this.toolTipLeft.SetToolTip(this.cbLinkPyrograms, "Pyrograms are linked and in-sync. Click here to unlink and allow manual zoom.");
                this.YAxisScalingVisibleAndEnabled = true;
                // PostZoomEvent is called on the plot only on linking, not on unlinking.
                this.Pyrogram.PostZoomEvent();
            }
            else
            {
                this.cbLinkPyrograms.Image = this.imageListChains.Images[1];
                this.toolTipLeft.SetToolTip(this.cbLinkPyrograms, "Pyrograms are unlinked. Manual zoom is performed. Click here to link and enable automatic zoom synchronization.");
                this.YAxisScalingVisibleAndEnabled = false;
            }
        }

        private void pyrogramControl1_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Keeps the zoom-out item in step with the plot after each zoom change.
            if (Pyrogram.IsZoomed())
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
        }

        private void contextMenuStripPyrogram_Opening(object sender, CancelEventArgs e)
        {
            // Pre-fills the box with the current scale value before listeners see the Opening
            // event.
            toolStripTextBoxSetYAxisValue.Text = CalculateScaleValueFromMaxValue().ToString();
            if (ContextMenuOpening != null) ContextMenuOpening(this, e);
        }

        /// <summary>
        /// This inhibits the triggering of messagebeep at Entering of
        /// E character in the text-area.
        /// Got this code from:
        /// http://www.eggheadcafe.com/software/aspnet/28991734/preventing-messagebeep-when.aspx
        /// </summary>
        private void tbS2A_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.Control) && (e.Alt) && (e.KeyValue == 69))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void ButtonUpSize_MouseDown(object sender, MouseEventArgs e)
        {
            ThreadStart threadStart = new ThreadStart(this.ScaleUpYAxis);
            // Each press starts a new thread and overwrites the reference, so only the latest
            // thread can later be aborted here.
            scaleThread = new Thread(threadStart);
            scaleThread.Start();
        }

        private void ButtonUpSize_MouseUp(object sender, MouseEventArgs e)
        {
            // Aborting ends the endless scaling loop; the final repaint then runs on the UI
            // thread.
            if (scaleThread != null)
                scaleThread.Abort();

            Pyrogram.Refresh();
        }

        private void ButtonDownSize_MouseDown(object sender, MouseEventArgs e)
        {
            ThreadStart threadStart = new ThreadStart(this.ScaleDownYAxis);
            scaleThread = new Thread(threadStart);
            scaleThread.Start();
        }

        private void ButtonDownSize_MouseUp(object sender, MouseEventArgs e)
        {
            if (scaleThread != null)
                scaleThread.Abort();

            Pyrogram.Refresh();
        }

        private void ButtonScaleBack_MouseClick(object sender, MouseEventArgs e)
        {
            if (ButtonUpDownButtonScaleOptMaxPressedEvent != null)
            {
                // Only forwarded; the view itself does not change the axis for this button.
                ButtonUpDownButtonScaleOptMaxPressedEvent(this);
            }
        }

        private void toolStripTextBoxSetYAxisValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A carriage return closes the menu instead of being typed into the box.
            if (Regex.IsMatch(e.KeyChar.ToString(), "^[\r]"))
            {
                this.contextMenuStripPyrogram.Close();
            }
            else
            {
                // Digits, space and backspace pass; any other character is marked handled and
                // never reaches the box.
                if (!Regex.IsMatch(e.KeyChar.ToString(), "([ \b0-9])$"))
                {
                    if (!Regex.IsMatch(e.KeyChar.ToString(), "^[\b]"))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void toolStripTextBoxSetYAxisValue_MouseDown(object sender, MouseEventArgs e)
        {
            // A box holding a single space is emptied on click, so typing starts from an empty
            // box.
            if (toolStripTextBoxSetYAxisValue.Text.Equals(" "))
            {
                this.toolStripTextBoxSetYAxisValue.Clear();
            }
        }

        private void toolStripTextBoxSetYAxisValue_LostFocus(object sender, System.EventArgs e)
        {
            // The value is applied when the box loses focus, not on each keystroke.
            SetYAxisValue();
        }

        private void resetMaxYAxisValueToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Delegates the reset to listeners, or falls back to automatic scaling when there are
            // none.
            RaiseYAxisValueResetEvent();
        }

        #endregion contextmenu raisers and other event handlers
    }
}

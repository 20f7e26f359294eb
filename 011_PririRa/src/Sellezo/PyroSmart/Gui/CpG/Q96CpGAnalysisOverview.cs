/*
 * Drives a CpG analysis overview screen made of a 96-well plate grid, an upper pyrogram for the
 * active well, an optional lower histogram or pyrogram list, a well-information HTML pane and a
 * note box. Most handlers read analysisController, so SetController has to run before the user
 * interacts; it binds the controller to the plate and zoom controls, fills the plate from the
 * controller's well lists and picks a first well when nothing is selected. Choosing a well goes
 * through HandleOnSelectedCellChanged to UpdateControls, which redraws the upper pyrogram,
 * refreshes the HTML and notes and realigns the lower view. Zoom and scroll events on either plot
 * call SetLowerZoomLevel or SetUpperZoomLevel, which copy the visible range to the other plot.
 * SetPyroView rebuilds the lower view on each mode change, switching between a histogram and a
 * closable pyrogram list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Analysis_GUI.AnalysisButtonUC;
using Sellezo.PyroSmart.Gui.Base.ListViews;
using Sellezo.PyroSmart.Gui.CpG.AnalysisGui.PlateControl;
using Sellezo.PyroSmart.Gui.CpG.Histogram;
using Sellezo.PyroSmart.Gui.CpG.Pyrogram;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.WellOptions;

namespace Sellezo.PyroSmart.Gui.CpG
{
    /// <summary>
    /// Decorator around a concrete overview passed to the constructor; it adds the CpG plate view,
    /// plots and analysis buttons and overrides SetController, UpdateView and UpdateCellStatus.
    /// </summary>
    public class Q96CpGAnalysisOverview : AbstractAnalysisOverViewGUIDecorator
    {
        #region Visual controls

        /// <summary>
        /// Attached to the plate control as its right-click menu; its Opening handler decides
        /// whether "Open in Lower Area" is shown.
        /// </summary>
        public ContextMenuStrip contextMenuStripPlateNavigator;
        private ToolStripMenuItem openSelectionToolStripMenuItem;
        protected ToolStripMenuItem copyToolStripMenuItem;
        protected ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem runInformationPlateToolStripMenuItem;
        private System.ComponentModel.IContainer components;
        protected ToolTip toolTip1;
        protected HelpProvider helpProvider1;
        /// <summary>
        /// Acts as a one-shot delay: started in the constructor with a 500 ms interval and stopped
        /// inside its own first Tick, so the well-information pane is refreshed once after the
        /// control appears.
        /// </summary>
        private Timer UpdateFrameBrowser;

        private SplitContainer splitContainer2;
        /// <summary>
        /// The 8 by 12 plate grid; the constructor also assigns it to PlateNavigator, which the
        /// zoom and scroll handlers use.
        /// </summary>
        protected Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup_control;

        private SplitContainer splitContainer5;
        private UserControls.FrameBrowser frameBrowser1;
        private SplitContainer splitContainer3;
        /// <summary>
        /// Holds whatever control currently fills the lower panel (splitContainer3.Panel2);
        /// SetPyroView removes, disposes and replaces it on every mode change.
        /// </summary>
        protected PyroPlotViewDecorator pyroPlotViewDecorator1;
        private SplitContainer splitContainer1;
        private InformationDisplay informationDisplay;
        private SplitContainer splitContainer4;
        private ZoomControl zoomControl1;
        private ImageList imageList1;
        private Button AnalyzeSelected;
        private Button AnalyzeAll;
        private GroupBox groupBox1;
        private ToolStripMenuItem analyzeSelectedToolStripMenuItem;
        private CpGWellOptions cpGWellOptions1;
        private CpGPyrogramView cpGPyrogramView1;
        /// <summary>
        /// Replaced by every SetPyroView call; the zoom and selection handlers read its
        /// ViewComponent to find out whether the lower plot is a histogram or a pyrogram.
        /// </summary>
        protected PyroViewListContainer pyroViewListContainer1;
        #endregion

        #region Lifetimecontrol

        /// <summary>
        /// Disposes the designer's components container, which owns the context menu, tool tip,
        /// timer and image list, only on an explicit Dispose, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout: splitContainer4 splits left and right; the left side stacks the plate
        /// grid over splitContainer3, whose upper panel holds the main pyrogram and whose lower
        /// panel starts collapsed. The right side stacks zoom control, well options and Analyze
        /// buttons over the well-information browser and note display. It also wires every designer
        /// event handler and loads selected_cells from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q96CpGAnalysisOverview));
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.cpGWellOptions1 = new Sellezo.PyroSmart.Gui.CpG.CpGWellOptions();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.AnalyzeSelected = new System.Windows.Forms.Button();
            this.AnalyzeAll = new System.Windows.Forms.Button();
            this.zoomControl1 = new Sellezo.PyroSmart.Gui.Base.Analysis_GUI.AnalysisButtonUC.ZoomControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.frameBrowser1 = new Sellezo.PyroSmart.Gui.UserControls.FrameBrowser();
            this.informationDisplay = new Sellezo.PyroSmart.Gui.Base.InformationDisplay();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.UpdateFrameBrowser = new System.Windows.Forms.Timer(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._plate_setup_control = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.cpGPyrogramView1 = new Sellezo.PyroSmart.Gui.CpG.Pyrogram.CpGPyrogramView();
            this.pyroPlotViewDecorator1 = new Sellezo.PyroSmart.Gui.Base.PyroPlotViewDecorator();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripPlateNavigator.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripPlateNavigator
            // 
            this.contextMenuStripPlateNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analyzeSelectedToolStripMenuItem,
            this.openSelectionToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator1,
            this.runInformationPlateToolStripMenuItem});
            this.contextMenuStripPlateNavigator.Name = "contextMenuStrip2";
            this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(181, 120);
            this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlateNavigator_Opening);
            // 
            // analyzeSelectedToolStripMenuItem
            // 
            this.analyzeSelectedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("analyzeSelectedToolStripMenuItem.Image")));
            this.analyzeSelectedToolStripMenuItem.Name = "analyzeSelectedToolStripMenuItem";
            this.analyzeSelectedToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.analyzeSelectedToolStripMenuItem.Text = "Analyze Selected";
            this.analyzeSelectedToolStripMenuItem.Click += new System.EventHandler(this.analyzeSelectedToolStripMenuItem_Click);
            // 
            // openSelectionToolStripMenuItem
            // 
            this.openSelectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSelectionToolStripMenuItem.Image")));
            this.openSelectionToolStripMenuItem.Name = "openSelectionToolStripMenuItem";
            this.openSelectionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openSelectionToolStripMenuItem.Text = "Open in Lower Area";
            this.openSelectionToolStripMenuItem.Visible = false;
            this.openSelectionToolStripMenuItem.Click += new System.EventHandler(this.openSelectionToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyToolStripMenuItem.Text = "Copy as Image ";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click_1);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printToolStripMenuItem.Text = "Print ";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // runInformationPlateToolStripMenuItem
            // 
            this.runInformationPlateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationPlateToolStripMenuItem.Image")));
            this.runInformationPlateToolStripMenuItem.Name = "runInformationPlateToolStripMenuItem";
            this.runInformationPlateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.runInformationPlateToolStripMenuItem.Text = "Run Information";
            this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.runInformationPlateToolStripMenuItem_Click);
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.cpGWellOptions1);
            this.splitContainer5.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer5.Panel1.Controls.Add(this.zoomControl1);
            this.toolTip1.SetToolTip(this.splitContainer5.Panel1, "Analyze All Wells");
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer5.Size = new System.Drawing.Size(248, 818);
            this.splitContainer5.SplitterDistance = 160;
            this.splitContainer5.TabIndex = 1;
            // 
            // cpGWellOptions1
            // 
            this.cpGWellOptions1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cpGWellOptions1.BackgroundImage")));
            this.cpGWellOptions1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cpGWellOptions1.Location = new System.Drawing.Point(123, 3);
            this.cpGWellOptions1.MaximumSize = new System.Drawing.Size(118, 91);
            this.cpGWellOptions1.Name = "cpGWellOptions1";
            this.cpGWellOptions1.Size = new System.Drawing.Size(118, 91);
            this.cpGWellOptions1.TabIndex = 16;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.AnalyzeSelected);
            this.groupBox1.Controls.Add(this.AnalyzeAll);
            this.groupBox1.Location = new System.Drawing.Point(6, 92);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 59);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Analyze";
            // 
            // AnalyzeSelected
            // 
            this.AnalyzeSelected.Image = ((System.Drawing.Image)(resources.GetObject("AnalyzeSelected.Image")));
            this.AnalyzeSelected.Location = new System.Drawing.Point(6, 15);
            this.AnalyzeSelected.Name = "AnalyzeSelected";
            this.AnalyzeSelected.Size = new System.Drawing.Size(110, 37);
            this.AnalyzeSelected.TabIndex = 14;
            this.toolTip1.SetToolTip(this.AnalyzeSelected, "Analyze selected wells");
            this.AnalyzeSelected.UseVisualStyleBackColor = true;
            this.AnalyzeSelected.Click += new System.EventHandler(this.AnalyzeSelected_Click);
            // 
            // AnalyzeAll
            // 
            this.AnalyzeAll.Image = ((System.Drawing.Image)(resources.GetObject("AnalyzeAll.Image")));
            this.AnalyzeAll.Location = new System.Drawing.Point(118, 15);
            this.AnalyzeAll.Name = "AnalyzeAll";
            this.AnalyzeAll.Size = new System.Drawing.Size(110, 37);
            this.AnalyzeAll.TabIndex = 13;
            this.toolTip1.SetToolTip(this.AnalyzeAll, "Analyze all wells");
            this.AnalyzeAll.UseVisualStyleBackColor = true;
            this.AnalyzeAll.Click += new System.EventHandler(this.AnalyzeAll_Click);
            // 
            // zoomControl1
            // 
            this.zoomControl1.Location = new System.Drawing.Point(12, 9);
            this.zoomControl1.Name = "zoomControl1";
            this.zoomControl1.Size = new System.Drawing.Size(105, 79);
            this.zoomControl1.TabIndex = 12;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.frameBrowser1);
            this.splitContainer1.Panel1MinSize = 95;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.informationDisplay);
            this.splitContainer1.Size = new System.Drawing.Size(248, 654);
            this.splitContainer1.SplitterDistance = 495;
            this.splitContainer1.TabIndex = 3;
            // 
            // frameBrowser1
            // 
            this.frameBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameBrowser1.DocumentText = "";
            this.frameBrowser1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.frameBrowser1.ForeColor = System.Drawing.Color.White;
            this.frameBrowser1.Location = new System.Drawing.Point(0, 0);
            this.frameBrowser1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.frameBrowser1.Name = "frameBrowser1";
            this.frameBrowser1.Size = new System.Drawing.Size(244, 491);
            this.frameBrowser1.TabIndex = 0;
            this.frameBrowser1.Tag = "Well Information";
            this.frameBrowser1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.frameBrowser1.TitleText = "Well Information";
            // 
            // informationDisplay
            // 
            this.informationDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationDisplay.Location = new System.Drawing.Point(0, 0);
            this.informationDisplay.MaximumSize = new System.Drawing.Size(10000000, 150);
            this.informationDisplay.Name = "informationDisplay";
            this.informationDisplay.Note = "";
            this.informationDisplay.ReadOnlyNote = "";
            this.informationDisplay.Size = new System.Drawing.Size(244, 150);
            this.informationDisplay.TabIndex = 2;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // UpdateFrameBrowser
            // 
            this.UpdateFrameBrowser.Interval = 500;
            this.UpdateFrameBrowser.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._plate_setup_control);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(902, 818);
            this.splitContainer2.SplitterDistance = 387;
            this.splitContainer2.TabIndex = 1;
            // 
            // _plate_setup_control
            // 
            this._plate_setup_control.BackColor = System.Drawing.SystemColors.Control;
            this._plate_setup_control.CellSpacing = 2;
            this._plate_setup_control.ColumnHeaderHeight = 20;
            this._plate_setup_control.Columns = 12;
            this._plate_setup_control.ContextMenuStrip = this.contextMenuStripPlateNavigator;
            this._plate_setup_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this._plate_setup_control.DragSelectionMode = false;
            this._plate_setup_control.Location = new System.Drawing.Point(0, 0);
            this._plate_setup_control.MinimumSize = new System.Drawing.Size(150, 75);
            this._plate_setup_control.MultiSelection = true;
            this._plate_setup_control.Name = "_plate_setup_control";
            this._plate_setup_control.RowHeaderWidth = 20;
            this._plate_setup_control.Rows = 8;
            this._plate_setup_control.SelectionWidth = 4;
            this._plate_setup_control.Size = new System.Drawing.Size(898, 383);
            this._plate_setup_control.TabIndex = 1;
            this._plate_setup_control.ViewableColumns = 12;
            this._plate_setup_control.ViewableRows = 8;
            this._plate_setup_control.ZoomViewStartColumn = 0;
            this._plate_setup_control.ZoomViewStartRow = 0;
            this._plate_setup_control.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.HandleOnSelectedCellChanged);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.cpGPyrogramView1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Size = new System.Drawing.Size(902, 427);
            this.splitContainer3.SplitterDistance = 212;
            this.splitContainer3.TabIndex = 0;
            // 
            // cpGPyrogramView1
            // 
            this.cpGPyrogramView1.AutoSize = true;
            this.cpGPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.cpGPyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpGPyrogramView1.Linked = false;
            this.cpGPyrogramView1.LinkEnabled = true;
            this.cpGPyrogramView1.Location = new System.Drawing.Point(0, 0);
            this.cpGPyrogramView1.Name = "cpGPyrogramView1";
            this.cpGPyrogramView1.S2A = "";
            this.cpGPyrogramView1.Size = new System.Drawing.Size(898, 423);
            this.cpGPyrogramView1.TabIndex = 0;
            this.cpGPyrogramView1.Well = "";
            this.cpGPyrogramView1.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.BasePyrogramView.analysisQualityChangedDelegate(this._aqPyrogram_view__OnAnalysisQualityChanged);
            // 
            // pyroPlotViewDecorator1
            // 
            this.pyroPlotViewDecorator1.BackColor = System.Drawing.SystemColors.Window;
            this.pyroPlotViewDecorator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pyroPlotViewDecorator1.Location = new System.Drawing.Point(0, 0);
            this.pyroPlotViewDecorator1.Name = "pyroPlotViewDecorator1";
            this.pyroPlotViewDecorator1.Size = new System.Drawing.Size(146, 42);
            this.pyroPlotViewDecorator1.TabIndex = 1;
            this.pyroPlotViewDecorator1.TabStop = false;
            this.pyroPlotViewDecorator1.ViewComponent = null;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(1154, 818);
            this.splitContainer4.SplitterDistance = 902;
            this.splitContainer4.TabIndex = 2;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "AnalyzeAll.ico");
            // 
            // Q96CpGAnalysisOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer4);
            this.Name = "Q96CpGAnalysisOverview";
            this.selected_cells = ((System.Collections.Generic.List<int>)(resources.GetObject("$this.selected_cells")));
            this.Size = new System.Drawing.Size(1154, 818);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters: controls must exist before events are attached, and
        /// SetPyroViewListContainer runs before the pyrogram zoom handlers are hooked, so
        /// pyroViewListContainer1 is never null when those handlers fire.
        /// </summary>
        public Q96CpGAnalysisOverview( BaseAnalysisOverViewInterface concrete ) : base( concrete )
        {
            InitializeComponent();
            informationDisplay.NoteChanged += new InformationDisplay.noteChangedDelegete( informationDisplay_NoteChanged );
            // Gives the note display its full height at the bottom of the right-hand column.
            SetInfoSplitterDistance();

            // Each of the three well-option drop-downs controls one display slot on every well in
            // the plate.
            cpGWellOptions1.wellDropDownListCell1.WellOptionChanged += new WellOptionEventHandler(wellDropDownListCell1_WellOptionChanged);
            cpGWellOptions1.wellDropDownListCell2.WellOptionChanged += new WellOptionEventHandler(wellDropDownListCell2_WellOptionChanged);
            cpGWellOptions1.wellDropDownListCell3.WellOptionChanged += new WellOptionEventHandler(wellDropDownListCell3_WellOptionChanged);            

            // Starts with the lower panel holding a histogram; the panel stays collapsed until
            // plate zoom mode is turned on.
            SetPyroViewListContainer( PyroViewListContainerMode.FrameList );

            // Makes the plate create AnalyzedWell cells; InitializePlateController casts every
            // cell to AnalyzedWell without a check and depends on this.
            _plate_setup_control.SetCellType( new AnalyzedWell() );
            this.PlateNavigator = _plate_setup_control;

            UpdateFrameBrowser.Start();

            // Zooming or scrolling the upper pyrogram pushes its visible range down to the lower
            // plot through SetLowerZoomLevel.
            cpGPyrogramView1.Pyrogram.ZoomChanged += new UserControls.PyroPlot.zoomDelegate( _pyrogram_view_ZoomChanged );
            cpGPyrogramView1.Pyrogram.ScrollChanged += new UserControls.PyroPlot.zoomDelegate( _pyrogram_view_ScrollChanged );
            // Overrides the designer's LinkEnabled = true; linking is turned back on only when a
            // selection is opened in the lower area.
            cpGPyrogramView1.LinkEnabled = false;

            // Plate navigation arrows, quadrant buttons and the zoom toggle all act on
            // PlateNavigator, then refresh it.
            zoomControl1.ZoomModeEvent += new ZoomControl.ZoomModeDelegate(zoomControl1_ZoomModeEvent);
            zoomControl1.ScrollDownEvent += new ZoomControl.ScrollDelegate(zoomControl1_ScrollDownEvent);            
            zoomControl1.ScrollUpEvent += new ZoomControl.ScrollDelegate(zoomControl1_ScrollUpEvent);
            zoomControl1.ScrollLeftEvent += new ZoomControl.ScrollDelegate(zoomControl1_ScrollLeftEvent);
            zoomControl1.ScrollRightEvent += new ZoomControl.ScrollDelegate(zoomControl1_ScrollRightEvent);
            zoomControl1.MoveEvent += new ZoomControl.MoveDelegate(zoomControl1_MoveEvent);            
        }

        /// <summary>
        /// Null when the controller is not a CpGAnalysisController; UpdateCellStatus uses it to get
        /// the mean methylation text.
        /// </summary>
        private CpGAnalysisController CpGController
        {
            get { return analysisController as CpGAnalysisController; }
        }
        #endregion

        #region Control Delegates

        /// <summary>
        /// Applies the chosen option to the first display slot of every AnalyzedWell on the plate,
        /// not just the selected ones, then repaints once. Any failure is shown through
        /// HandledExceptionManager instead of being thrown to the drop-down.
        /// </summary>
        private void wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                 List<Cell> cells = _plate_setup_control.Cells;                                        
                 foreach (Cell cell in cells)
                 {                    
                     if (cell is AnalyzedWell)
                     {
                         AnalyzedWell well = (AnalyzedWell)cell;                         
                         well.OptionFirstCell = wellOption;                          
                     }
                 }                
                 _plate_setup_control.Refresh();  

            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(String.Empty,ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the first-slot handler but sets OptionSecondCell on every AnalyzedWell.
        /// </summary>
        private void wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;
                foreach (Cell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionSecondCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();

            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(String.Empty, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the first-slot handler but sets OptionThirdCell on every AnalyzedWell.
        /// </summary>
        private void wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;
                foreach (Cell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionThirdCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();

            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(String.Empty, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Call order matters: the plate and zoom control need the controller before
        /// InitializePlateController reads well lists, and colours must be set before the overview
        /// HTML is generated.
        /// </summary>
        public override void SetController(AnalysisPolymorphismController controller)
        {
            this.analysisController = controller;
            _plate_setup_control.SetController( controller );
            zoomControl1.SetController(controller);

            InitializePlateController();
            UpdateAnalysisColorsAndMethylation();

            // Shows the overview for whatever active_cell holds at this point, before any default
            // well is picked below.
            frameBrowser1.DocumentText = this.analysisController.GenerateOverviewInfo(active_cell, false);
            List<Cell> selectedCells = _plate_setup_control.GetSelectedCells();
            // A default well is chosen only when the plate has no selection. The first enabled
            // cell, in Cells order, whose number is in the used-well list wins.
            if (selectedCells.Count == 0)
            {
                selectedCells = _plate_setup_control.Cells;

                // continue with the first of the cells with a well in it
                foreach (Cell cell in selectedCells)
                {
                    // Fetched again for every cell; IsMemberOfArray then checks whether the cell's
                    // number is among the used wells.
                    int[] usedWells = analysisController.GetUsedWells();
                    if (cell.Enabled && ArrayFunctions.IsMemberOfArray(usedWells, cell.CellNumber))
                    {
                        // HandleOnSelectedCellChanged runs first so the pyrogram and panes are
                        // drawn for that well, then the plate highlights it; return stops after
                        // the first match.
                        HandleOnSelectedCellChanged(cell.CellNumber);
                        _plate_setup_control.SelectCell(cell);
                        _plate_setup_control.SetActiveCell(cell.CellNumber);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Resets every cell, then walks three controller lists in turn: used wells, active wells
        /// with an analysis setup, and active wells with a result. A well in several lists is
        /// written more than once, and the last pass wins. Each pass shows the entry id, fills
        /// entry, sample and note, and enables the cell.
        /// </summary>
        protected void InitializePlateController()
        {

            foreach (Cell cell in _plate_setup_control.Cells)
            {
                // Every cell starts disabled-looking in the system control colour with no text;
                // only wells named by the controller are brought back below.
                cell.BackColor = SystemColors.Control;
                AnalyzedWell well = (AnalyzedWell)cell;
                well.ShowEntry = false;
                well.ShowNote = false;
                well.ShowSample = false;
            }


            // Only used wells get the default well colour; the two later passes do not recolour.
            int[] usedWells = this.analysisController.GetUsedWells();            
	        foreach (int cell_number in usedWells)
	        {
              Cell cell = _plate_setup_control.GetCell(cell_number);
		        if (cell is AnalyzedWell)
		        {
			        AnalyzedWell well = (AnalyzedWell) cell;
			        well.ShowEntry = true;
			        well.ShowNote = false;
			        well.ShowSample = false;
			        cell.BackColor = Colors.DefaultWellColor;
		        }

        	    string entry_id    = analysisController.GetEntryID(cell_number);
                string sample_id   = analysisController.GetSampleID(cell_number);
                string note        = analysisController.GetWellNote(cell_number);
        	    SetWellContents(cell_number, entry_id, sample_id, note, 0, null, null);
        	    cell.Enabled = true;
                UpdateCellStatus(cell_number);
	        }

	        //
	        // set those that are not active but still done
	        //
            usedWells = this.analysisController.GetActiveWellsWithAnalysisSetup(); 
	        // Wells with an analysis setup are enabled and labelled but get no status update, so
	        // they keep whatever quality colour they already had.
	        foreach (int cell_number in usedWells)
	        {
              Cell cell = _plate_setup_control.GetCell(cell_number);
		        if (cell is AnalyzedWell)
		        {
			        AnalyzedWell well = (AnalyzedWell) cell;
			        well.ShowEntry = true;
			        well.ShowNote = false;
			        well.ShowSample = false;
		        }
	        
        	    string entry_id    = analysisController.GetEntryID(cell_number);
                string sample_id   = analysisController.GetSampleID(cell_number);
                string note        = analysisController.GetWellNote(cell_number);
        	    SetWellContents(cell_number, entry_id, sample_id, note, 0, null, null);
        	    cell.Enabled = true;
	        }

	       //
	       // set those that are not active but still done
	       //
	        usedWells = this.analysisController.GetActiveWellsWithAnalysisResult(); 
	        // Wells with a result are labelled again and get UpdateCellStatus, which sets quality
	        // colour, icons and methylation bars.
	        foreach (int cell_number in usedWells)
	        {
             Cell cell = _plate_setup_control.GetCell(cell_number);
		        if (cell is AnalyzedWell)
		        {
			        AnalyzedWell well = (AnalyzedWell) cell;
			        well.ShowEntry = true;
			        well.ShowNote = false;
			        well.ShowSample = false;
		        }
        	    string entry_id    = analysisController.GetEntryID(cell_number);
                string sample_id   = analysisController.GetSampleID(cell_number);
                string note        = analysisController.GetWellNote(cell_number);
        	    SetWellContents(cell_number, entry_id, sample_id, note, 0, null, null);
        	    cell.Enabled = true;
        	    UpdateCellStatus( cell_number );
	        }
            
            // Re-applies the current drop-down choices to the freshly reset wells; each call also
            // repaints the plate.
            this.wellDropDownListCell3_WellOptionChanged(cpGWellOptions1.wellDropDownListCell3.CurrentOption);
            this.wellDropDownListCell2_WellOptionChanged(cpGWellOptions1.wellDropDownListCell2.CurrentOption);
            this.wellDropDownListCell1_WellOptionChanged(cpGWellOptions1.wellDropDownListCell1.CurrentOption);
            _plate_setup_control.Refresh();
        }

        /// <summary>
        /// Registers this view with the controller, then refreshes colours, the active well's
        /// panels when one is active, and the lower list.
        /// </summary>
        public override void UpdateView()
        {
            analysisController.View = this;
            UpdateAnalysisColorsAndMethylation();
            // The plate reports -1 when no cell is active.
            if (_plate_setup_control.ActiveCell != -1)
            {
                UpdateControls(_plate_setup_control.ActiveCell);
            }
            pyroViewListContainer1.UpdateView();
        }

        /// <summary>
        /// Recomputes status only for wells that have a result, then regenerates the overview HTML
        /// for the current cell.
        /// </summary>
        public void UpdateAnalysisColorsAndMethylation()
        {
            int[] active_wells = this.analysisController.GetActiveWellsWithAnalysisResult();
            foreach (int well_nr in active_wells)
            {
                UpdateCellStatus(well_nr);
            }

            // CurrentCell below zero means no current cell; the overview then falls back to the
            // plate's first cell.
            if (_plate_setup_control.CurrentCell >= 0)
            {
                int cell_number = _plate_setup_control.CurrentCell;
                frameBrowser1.DocumentText = analysisController.GenerateOverviewInfo(cell_number);                
                _plate_setup_control.Refresh();
            }
            else
            {
                // Reading Cells[0] requires the plate to hold at least one cell.
                int cell_number = _plate_setup_control.Cells[0].CellNumber;
                frameBrowser1.DocumentText = analysisController.GenerateOverviewInfo(cell_number);
                _plate_setup_control.Refresh();
            }            
        }
        
        /// <summary>
        /// Only entry, sample and note are written to the cell. A null cell or one that is not an
        /// AnalyzedWell fails the is-check and raises PyroSmartException.
        /// </summary>
        public void SetWellContents(int well_nr, string entry_id, string sample_id, string note, decimal methylation, Quality[] qualities, MetyhlationLevelFlag[] metylations)
        {
            Cell cell = _plate_setup_control.GetCell(well_nr);

            if (cell is AnalyzedWell)
            {
                AnalyzedWell initializedWell = (AnalyzedWell)cell;
                initializedWell.Entry = entry_id;
                initializedWell.Sample = sample_id;
                initializedWell.Note = note;
            }
            else
                throw new PyroSmartException("Invalid cell type");
        }

        #endregion
        #region Control Delegates

        /// <summary>
        /// Reselecting the already active well does nothing; any other well is redrawn through
        /// UpdateControls.
        /// </summary>
        protected virtual void HandleOnSelectedCellChanged(int cell_number)
        {
            if (this.active_cell != cell_number)
            {
                UpdateControls(cell_number);
            }
        }

        /// <summary>
        /// Does nothing until a controller is set. active_cell is updated first because
        /// DrawPyrogram, the timer tick and the lower views all read it.
        /// </summary>
        protected void UpdateControls(int cell_number)
        {
            if (analysisController != null)
            {
                this.active_cell = cell_number;
                DrawPyrogram(cell_number);
                this.frameBrowser1.DocumentText = analysisController.GenerateOverviewInfo(cell_number);
                // The read-only note comes from the run document; the editable note is the
                // analysis note, which informationDisplay_NoteChanged writes back.
                informationDisplay.ReadOnlyNote = analysisController.RunDocument.Note;
                informationDisplay.Note = analysisController.AnalysisNote;

                // Both lower updaters are called; each acts only when the lower view is of its own
                // type.
                UpdateLowerPyrogram(cell_number); 
                UpdateLowerHistogram(cell_number);
            }
        }

        /// <summary>
        /// A lower pyrogram list is only zoomed back to its start range; its wells are not changed
        /// here.
        /// </summary>
        protected virtual void UpdateLowerPyrogram(int cell_number)
        {
            if (pyroViewListContainer1 != null && pyroViewListContainer1.ViewComponent is BasePyrogramView)
            {
                this.pyroViewListContainer1.PyroPlot.ZoomOutToStart();
            }
        }

        /// <summary>
        /// A lower histogram is reloaded for the new well. The zoom sync below runs whatever the
        /// lower view is, and always links histograms.
        /// </summary>
        protected virtual void UpdateLowerHistogram(int cell_number)
        {
            if (pyroViewListContainer1 != null && pyroViewListContainer1.ViewComponent is BaseHistogramView)
            {
                pyroViewListContainer1.ShowPyroView( this.analysisController, cell_number );
            }
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetLowerZoomLevel( this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true );
        }

        /// <summary>
        /// A negative cell number, such as no active well, leaves the upper pyrogram untouched;
        /// otherwise the plot is cleared, rebound to the well and redrawn.
        /// </summary>
        protected void DrawPyrogram(int cell_number)
        {
            if (cell_number < 0)
            {
                return;
            }
            this.cpGPyrogramView1.Pyrogram.Clear();
            this.cpGPyrogramView1.SetController(cell_number, analysisController);
            this.cpGPyrogramView1.Redraw();
        }

        #endregion

                        #region EventHandlers

        /// <summary>
        /// Refreshes the overview HTML only when the plate has cells and a well is active, then
        /// stops the timer so it never fires again.
        /// </summary>
        private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            if (_plate_setup_control.Cells.Count > 0)
            {
                if (this.active_cell >= 0)
                {
                    frameBrowser1.DocumentText = analysisController.GenerateOverviewInfo(this.active_cell);
                }
            }
            UpdateFrameBrowser.Stop();
        }

        /// <summary>
        /// "Open in Lower Area" appears only when at least one cell is selected and the plate is in
        /// zoom mode; in every other case it is hidden.
        /// </summary>
        private void contextMenuStripPlateNavigator_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_plate_setup_control.GetSelectedCells().Count > 0)
            {
                if (_plate_setup_control.ZoomActivated)
                {
                    openSelectionToolStripMenuItem.Visible = true;                    
                }
                else
                 openSelectionToolStripMenuItem.Visible = false;
            }
            else
                openSelectionToolStripMenuItem.Visible = false;

        }

        /// <summary>
        /// Turns linking on before opening, so SetLowerZoomLevel and SetUpperZoomLevel can sync
        /// pyrogram ranges when the upper view reports Linked.
        /// </summary>
        private void openSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cpGPyrogramView1.LinkEnabled = true;            
            HandleOpenSelection();
        }

        /// <summary>
        /// Switches the lower panel to a pyrogram list and loads the enabled selected wells into
        /// it. Disabled wells are dropped; with none left the list stays empty but is still shown.
        /// </summary>
        protected virtual void HandleOpenSelection()
        {
            SetPyroViewListContainer(PyroViewListContainerMode.CompleteView);

            List<Cell> selectedCells = _plate_setup_control.GetSelectedCells();
            List<Cell> enabledCells = new List<Cell>();
            //
            // filter none analysed wells from the selection
            foreach (Cell cell in selectedCells)
            {
                if (cell.Enabled)
                    enabledCells.Add(cell);
            }

            if (enabledCells != null && enabledCells.Count > 0)
            {
                // CellOrderComparer puts the wells into a fixed order before the list shows them
                // from index 0.
                enabledCells.Sort( new CellOrderComparer() );
                pyroViewListContainer1.ShowPyroView( analysisController, enabledCells, 0 );
            }
            pyroPlotViewDecorator1.Refresh();
        }

        /// <summary>
        /// Builds a fresh lower plot for the requested mode and hands it to SetPyroView. Histogram
        /// and pyrogram views get zoom and scroll handlers that push changes back to the upper
        /// pyrogram.
        /// </summary>
        protected virtual void SetPyroViewListContainer( PyroViewListContainerMode pyroViewListContainerMode )
        {
            switch (pyroViewListContainerMode)
            {
                // Histogram mode: the histogram is read-only but selectable and zoomable.
                case PyroViewListContainerMode.FrameList:
                   CpGHistogramView cpGHistogram = new CpGHistogramView();
                   cpGHistogram.ReferencePeaksEnabled = false;
                   cpGHistogram.CpGHistogram.EnableModifyHistogram = false;
                   cpGHistogram.CpGHistogram.EnableSelection = true;
                   cpGHistogram.CpGHistogram.EnableZoom = true;
                   cpGHistogram.CpGHistogram.ZoomChanged += new UserControls.PyroPlot.zoomDelegate(this._aqHistogram_view_ZoomChanged);
                   cpGHistogram.CpGHistogram.ScrollChanged += new UserControls.PyroPlot.zoomDelegate(this._aqHistogram_view_ScrollChanged);                    
                   SetPyroView( cpGHistogram );
                   break;
               // List mode: quality changes in a listed pyrogram also refresh the upper pyrogram
               // and the plate cell.
               case PyroViewListContainerMode.CompleteView:
                   CpGPyrogramView cpGPyrogram = new CpGPyrogramView();
                   cpGPyrogram.OnAnalysisQualityChanged += this._aqPyrogram_view__OnAnalysisQualityChanged;
                   cpGPyrogram.CpGPyrogram.ZoomChanged += new UserControls.PyroPlot.zoomDelegate(this._listPyrogram_view_ZoomChanged);
                   cpGPyrogram.CpGPyrogram.ScrollChanged += new UserControls.PyroPlot.zoomDelegate(this._listPyrogram_view_ScrollChanged);
                   cpGPyrogram.LinkEnabled = false;
                   SetPyroView(cpGPyrogram);
                   break;
               // Any other mode installs a plain view with no handlers.
               default:
                   SetPyroView(new BasePyroPlotView());
                   break;
            }
        }

        /// <summary>
        /// Each call creates a new list container, so selection handlers are attached once per
        /// container. Pyrogram views are wrapped in a decorator with a close button, and histograms
        /// are not. The old decorator is removed from the panel and disposed before the new one is
        /// docked in its place.
        /// </summary>
        protected virtual void SetPyroView( BasePyroPlotView view )
        {
            this.pyroViewListContainer1 = InitializePyroViewListContainer();
            this.pyroViewListContainer1.SetViewComponent(view);
            PyroPlotViewDecorator pyroPlotView;
            if ( view is BasePyrogramView )
            {
                pyroPlotView = InitializePyroViewListContainerWithCloseButton(pyroViewListContainer1);                
            }
            else
            {
                pyroPlotView = pyroViewListContainer1;
            }
            if (this.pyroPlotViewDecorator1 != null)
            {
                this.splitContainer3.Panel2.Controls.Remove(this.pyroPlotViewDecorator1);
                this.pyroPlotViewDecorator1.Dispose();
            }

            if (pyroPlotView != null)
            {
                this.pyroPlotViewDecorator1 = pyroPlotView;
                this.splitContainer3.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
                this.pyroPlotViewDecorator1.Dock = DockStyle.Fill;
                this.pyroPlotViewDecorator1.Refresh();
            }
        }

        /// <summary>
        /// The container's selection events call the virtual
        /// HandleOnSelectedCellChanged/ChangingInPyroList hooks.
        /// </summary>
        private PyroViewListContainer InitializePyroViewListContainer()
        {
            PyroViewListContainer pyroViewListContainer = new PyroViewListContainer();            
            pyroViewListContainer.OnSelectedCellChanged += new PyroViewListContainer.selectedCellChangedDelegate( pyroViewListContainer_OnSelectedCellChanged );
            pyroViewListContainer.OnSelectedCellChanging += new PyroViewListContainer.selectedCellChangedDelegate( pyroViewListContainer_OnSelectedCellChanging );                
            return pyroViewListContainer;
        }

        /// <summary>
        /// Closing the wrapper calls HandleCloseLowerView, which returns the lower panel to
        /// histogram mode.
        /// </summary>
        private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton(ComponentInterface pyroViewListContainer)
        {
            CloseDecoratedPyroPlotView decoratedPlotView = new CloseDecoratedPyroPlotView();
            decoratedPlotView.SetViewComponent( pyroViewListContainer );
            decoratedPlotView.ClosedViewComponent += new CloseDecoratedPyroPlotView.onCloseViewComponentDelegate( closeDecoratedPyroPlotView_ClosedViewComponent );
            return decoratedPlotView;
        }

        private void closeDecoratedPyroPlotView_ClosedViewComponent()
        {
            HandleCloseLowerView();
        }
        
        /// <summary>
        /// Undoes HandleOpenSelection: linking off, histogram back in, and the histogram reloaded
        /// and zoom-synced for the active well.
        /// </summary>
        protected virtual void HandleCloseLowerView()
        {
            cpGPyrogramView1.LinkEnabled = false;
            SetPyroViewListContainer( PyroViewListContainerMode.FrameList );
            UpdateLowerHistogram( active_cell );
        }

        /// <summary>
        /// Redraws the current lower plot if there is one.
        /// </summary>
        protected void RedrawLowerPlot()
        {
            if (pyroViewListContainer1.ViewComponent != null)
            {
                pyroViewListContainer1.ViewComponent.Redraw();
            }
        }

/// <summary>
/// Copies the lower plot's range to the upper pyrogram. Pyrogram syncing needs linkPyrogram and a
/// lower CpGPyrogramView; histogram syncing needs linkHistogram and a lower CpGHistogramView. At
/// most one branch applies because the lower plot has one type.
/// </summary>
protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
{
    CpGPyrogramView lowerPyrogram = lowerPlot as CpGPyrogramView;
    if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
    {
        // The upper pyrogram's own scroll handler is detached while its range is set and
        // reattached after the redraw.
        upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
        PyrogramHistogramHelper.SyncPyrogramZoomLevels(lowerPyrogram, upperPyrogram);
        upperPyrogram.Redraw();
        upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
    }
    
    CpGHistogramView lowerHistogram = lowerPlot as CpGHistogramView;
    if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
    {
        // Both upper handlers are detached so the range change made by the sync does not call
        // SetLowerZoomLevel and send the range back down.
        upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
        upperPyrogram.Pyrogram.ZoomChanged -= _pyrogram_view_ZoomChanged;
        PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, false, pyroViewListContainer1);
        upperPyrogram.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
        upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
    }
}

/// <summary>
/// Mirror of SetUpperZoomLevel: copies the upper pyrogram's range to the lower plot, with the same
/// type and flag checks.
/// </summary>
protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
{
    CpGPyrogramView lowerPyrogram = lowerPlot as CpGPyrogramView;
    if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
    {
        // Detaches and reattaches _pyrogram_view_ScrollChanged on the lower pyrogram around the
        // sync and the lower redraw.
        lowerPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged; 
        PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, lowerPyrogram);
        RedrawLowerPlot();       
        lowerPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;                   
    }
    
    CpGHistogramView lowerHistogram = lowerPlot as CpGHistogramView;
    if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
    {
        // The histogram's own handlers are detached so the sync's change does not call
        // SetUpperZoomLevel and push the range back to the upper pyrogram.
        lowerHistogram.Histogram.ScrollChanged -= _aqHistogram_view_ScrollChanged;
        lowerHistogram.Histogram.ZoomChanged -= _aqHistogram_view_ZoomChanged;
        PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, true, pyroViewListContainer1);
        lowerHistogram.Histogram.ZoomChanged += _aqHistogram_view_ZoomChanged;
        lowerHistogram.Histogram.ScrollChanged += _aqHistogram_view_ScrollChanged;        
    }
}
        

        /// <summary>
        /// Empty hook for subclasses; the lower list's selection change does nothing here.
        /// </summary>
        protected virtual void HandleOnSelectedCellChangedInPyroList(int cell_number)
        {
        }

        /// <summary>
        /// Before the lower list switches wells, the lower plot is aligned to the upper pyrogram's
        /// range.
        /// </summary>
        protected virtual void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetLowerZoomLevel( this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true );
        }

        /// <summary>
        /// Upper pyrogram zoomed or scrolled: the lower plot follows, with pyrogram linking taken
        /// from the upper view's Linked flag.
        /// </summary>
        protected virtual void _pyrogram_view_ZoomChanged( object obj, StretchF visibleStretch )
        {
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetLowerZoomLevel( this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true );
        }

        protected virtual void _pyrogram_view_ScrollChanged( object obj, StretchF visibleStretch )
        {
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetLowerZoomLevel( this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true );
        }

        /// <summary>
        /// Lower list pyrogram scrolled or zoomed: the upper pyrogram follows through
        /// SetUpperZoomLevel.
        /// </summary>
        protected virtual void _listPyrogram_view_ScrollChanged( object obj, StretchF visibleStretch )
        {
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetUpperZoomLevel( this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true );
        }        
        protected virtual void _listPyrogram_view_ZoomChanged( object obj, StretchF visibleStretch )
        {
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetUpperZoomLevel( this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true );
        }


        /// <summary>
        /// Lower histogram scrolled or zoomed: the upper pyrogram follows; histogram linking is
        /// always on.
        /// </summary>
        protected virtual void _aqHistogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetUpperZoomLevel(this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true);
        }


        protected virtual void _aqHistogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroPlotView = (pyroViewListContainer1.ViewComponent as BasePyroPlotView);
            this.SetUpperZoomLevel(this.cpGPyrogramView1, pyroPlotView, cpGPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Called by quality changes in the upper pyrogram and in any lower list pyrogram. It
        /// always acts on the plate's current cell, rebinding and redrawing the upper pyrogram and
        /// recolouring that cell.
        /// </summary>
        private void _aqPyrogram_view__OnAnalysisQualityChanged()
        {
            int cell_number = _plate_setup_control.CurrentCell;
            // -1 means no current cell, so there is nothing to redraw.
            if (cell_number == -1)
                return;            
            this.cpGPyrogramView1.SetController(cell_number, analysisController);
            this.cpGPyrogramView1.Redraw();
            UpdateCellStatus(_plate_setup_control.CurrentCell);
            _plate_setup_control.Refresh();
        }

        private void pyroViewListContainer_OnSelectedCellChanged( int cell_number )
        {            
           HandleOnSelectedCellChangedInPyroList( cell_number );
        }

        private void pyroViewListContainer_OnSelectedCellChanging( int cell_number )
        {
            HandleOnSelectedCellChangingInPyroList( cell_number );
        }

        /// <summary>
        /// Copies the plate drawing to the clipboard; failures are reported, not thrown.
        /// </summary>
        private void copyToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                this._plate_setup_control.CopyToClipboard();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when copying plate setup.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Opens a print preview of the plate. A missing printer gets its own message; any other
        /// failure goes to HandledExceptionManager.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocumentWithPrinterSetup pd = new PrintDocumentWithPrinterSetup();

                pd.PrintPage += new PrintPageEventHandler(OnPrintPlateSetup);
                PrintPreviewDialog dp = new PrintPreviewDialog();
                dp.Document = pd;

                {
                    try
                    {
                        // Printing itself happens from the preview dialog, which raises PrintPage
                        // and calls OnPrintPlateSetup.
                        dp.ShowDialog();
                    }
                    catch (InvalidPrinterException)
                    {
                        Gui.Utils.PyroSmartMessageBox.Show("No printer is selected.", "Print Run Overview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when printing page.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the plate into the page's margin rectangle. HasMorePages is left at its default of
        /// false, so output is always one page.
        /// </summary>
        private void OnPrintPlateSetup(Object sender, PrintPageEventArgs ev)
        {                        
           Graphics g = ev.Graphics;
            Rectangle rect = ev.MarginBounds;

            _plate_setup_control.Draw(g, rect);
        }

        /// <summary>
        /// Delegates the run information report to BaseAnalysisControl with this controller.
        /// </summary>
        private void runInformationPlateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseAnalysisControl.GetRunInformationReport( analysisController );
        }

        

        /// <summary>
        /// Each arrow moves the zoomed plate window one step and repaints; the four arrow handlers
        /// differ only in direction.
        /// </summary>
        private void zoomControl1_ScrollRightEvent()
        {
            this.PlateNavigator.MovePlateRight();
            this.PlateNavigator.Refresh();
        }

        private void zoomControl1_ScrollLeftEvent()
        {
            this.PlateNavigator.MovePlateLeft();
            this.PlateNavigator.Refresh();
        }

        private void zoomControl1_ScrollUpEvent()
        {
            this.PlateNavigator.MovePlateUp();
            this.PlateNavigator.Refresh();            
        }

        private void zoomControl1_ScrollDownEvent()
        {
            this.PlateNavigator.MovePlateDown();
            this.PlateNavigator.Refresh();
        }

        /// <summary>
        /// Squares 0 to 3 jump to the top-left, top-right, bottom-left and bottom-right part of the
        /// plate; any other value only repaints.
        /// </summary>
        private void zoomControl1_MoveEvent(int square)
        {
            switch(square)
            {
                case 0: this.PlateNavigator.MovePlateTopLeft();
                    break;
                case 1: this.PlateNavigator.MovePlateTopRight();
                    break;
                case 2: this.PlateNavigator.MovePlateBottomLeft();
                    break;
                case 3: this.PlateNavigator.MovePlateBottomRight();
                    break;
            }
            PlateNavigator.Refresh();
        }

        /// <summary>
        /// Toggles by the current ViewableColumns rather than by the ZoomIn argument. From 12
        /// columns it shows 6 by 4 wells, a quarter of the 12 by 8 plate, and opens the lower
        /// panel; otherwise it restores 12 by 8, resets the zoom and collapses the lower panel.
        /// </summary>
        private void zoomControl1_ZoomModeEvent( Boolean ZoomIn)
        {
            if (this.PlateNavigator.ViewableColumns == 12)
            {
                this.PlateNavigator.ViewableColumns = 6;
                this.PlateNavigator.ViewableRows = 4;
                this.splitContainer3.Panel2Collapsed = false;
            }
            else
            {
                this.PlateNavigator.ViewableColumns = 12;
                this.PlateNavigator.ViewableRows = 8;                
                this.PlateNavigator.ResetZoom();
                this.splitContainer3.Panel2Collapsed = true;
            }
            this.PlateNavigator.Refresh();
        }

        #endregion

        

        
        #region Updates

        /// <summary>
        /// Sets the quality colour, then for CpG wells rebuilds the methylation text, info and
        /// warning icons, and bar colours from the latest analysis result.
        /// </summary>
        public override void UpdateCellStatus( int well_nr )
        {
            // Well numbers at or above the run's NrWells are ignored, as is every call made before
            // a controller is set.
            if (analysisController != null && well_nr < analysisController.RunDocument.NrWells)
            {
                // A well without a result casts to null; it still gets a quality colour below but
                // keeps an empty methylation text and its old icons.
                ICpGWellAnalysisResult analysis_result = (ICpGWellAnalysisResult)(this.analysisController.GetLatestAnalysisResult(well_nr));
                // The largest polymorphism count in the run sets the bar field count for every
                // well, so bars line up across the plate.
                int max_nr_polymorphisms_in_run = this.analysisController.MaxNrPolymorphisms();
                Quality analysis_quality = this.analysisController.GetAnalysisQuality(analysis_result);
                SetWellQuality(well_nr, analysis_quality);
                Cell cell = _plate_setup_control.GetCell(well_nr);
                // The quality colour above applies to any AnalyzedWell, but the methylation fields
                // exist only on AnalyzedCpGWell.
                if (cell is AnalyzedCpGWell)
                {
                    AnalyzedCpGWell initializedWell = (AnalyzedCpGWell)cell;
                    // Cleared before the result check, so a well whose result disappears no longer
                    // shows an old value.
                    initializedWell.Methylation = String.Empty;
                    if (analysis_result != null)
                    {
                        // Old icons are removed before new ones are added, so repeated status
                        // updates do not stack icons.
                        initializedWell.ClearImages();
                        //
                        // get the indexes for teh polymorphism set with some sequencing
                        int[] nrP_indexes = analysis_result.GetIndexesForCpGpolymorphismsInDispensation();
                        //                        
                        // for the others that has no sequecing as error messages, the error messages are in the polymorphismresults
                        string info_messages = this.analysisController.GetInfoMessages(nrP_indexes, analysis_result);

                        // The info icon is added only when the controller returns a non-empty
                        // message text, and it uses that text as its tooltip.
                        if (!String.IsNullOrEmpty(info_messages))
                        {
                            initializedWell.AddImage(Base.Properties.Resources.Information12x12, info_messages);
                        }
                        // find out what has changed in this sample...
                        if (analysis_result.IsEdited() && Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                        {
                            // The edit checks form an if/else-if chain, so a well gets at most one
                            // warning icon, whose text says whether quality, assay parameters or
                            // both were edited.
                            initializedWell.AddImage(Base.Properties.Resources.Warning12x12, "Quality has been edited.\nAssay parameters has been edited. ");

                        }
                        else if (analysis_result.IsEdited())
                            initializedWell.AddImage(Base.Properties.Resources.Warning12x12, "Quality has been edited.");
                        else if (Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                        {
                            initializedWell.AddImage(Base.Properties.Resources.Warning12x12, "Assay parameters has been edited.");
                        }                        

                        // Mean methylation text comes from CpGController; this relies on the
                        // controller being a CpGAnalysisController.
                        initializedWell.Methylation = CpGController.GetMeanValue(analysis_result, true);
                        initializedWell.QualityColors = analysis_result.GetQualityiesForAllDispensatedPolymorphisms();
                        initializedWell.MetylationColors = analysis_result.GetMethylationLevels();
                        initializedWell.Edited = analysis_result.IsEdited();
                        // The gradient background and bar count are set only for wells with a
                        // result.
                        initializedWell.GradientBackground = true;
                        initializedWell.SetMaxNrBarFields(max_nr_polymorphisms_in_run);
                    }
                }
            }
        }

        /// <summary>
        /// Non-AnalyzedWell or missing cells are skipped.
        /// </summary>
        public void SetWellQuality(int well, Quality quality)
        {
            Cell cell = _plate_setup_control.GetCell(well);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                analyzedWell.SetQualityColor(quality);
            }
        }

        #endregion

        #region Analysis

        /// <summary>
        /// Shows the wait cursor during analysis; finally restores it even when analysis throws.
        /// </summary>
        private void AnalyzeSelected_Click(object sender, EventArgs e)
        {
             try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                HandleAnalyzeSelected();

            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }

             finally
             {
                 this.Cursor = Cursors.Default;
             }
        }


        /// <summary>
        /// AnalysisException is shown as a warning with an OK button, any other exception as an
        /// error; the cursor is restored in every case.
        /// </summary>
        private void AnalyzeAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                bool analyse_all = HandleAnalyzeAll();
                // A false result from HandleAnalyzeAll shows a message box.
                if (analyse_all == false)
                {
                    Sellezo.PyroSmart.Gui.Utils.PyroSmartMessageBox.Show("");
                }
            }
            catch (AnalysisException f)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, f, MessageBoxIcon.Warning, ErrorDialogButtons.OK);
                
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }

            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        

        /// <summary>
        /// Analyzes all wells, then redraws the upper pyrogram for the active well; DrawPyrogram
        /// skips this when no well is active.
        /// </summary>
        protected bool HandleAnalyzeAll()
        {
            bool res = this.analysisController.AnalyzeAll(AssayTypeFlag.Analysis);
            DrawPyrogram(this.active_cell);
            return res;
         }

        

        /// <summary>
        /// Same as HandleAnalyzeAll but for the selected wells only.
        /// </summary>
        protected bool HandleAnalyzeSelected()
        {
            bool res = this.analysisController.AnalyzeSelected(AssayTypeFlag.Analysis);
            DrawPyrogram(this.active_cell);
            return res;
        }

        #endregion

        /// <summary>
        /// Calls HandleAnalyzeSelected directly, without the button's wait cursor or exception
        /// handling.
        /// </summary>
        private void analyzeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleAnalyzeSelected();
        }

        /// <summary>
        /// Copies the display's Note into the controller's analysis note on every change; the
        /// delegate's argument is not used.
        /// </summary>
        private void informationDisplay_NoteChanged( String note )
        {
            analysisController.AnalysisNote = informationDisplay.Note;
        }

        /// <summary>
        /// Puts the splitter so the lower panel is the note display's height plus 10 pixels, for
        /// example 654 - 150 - 10 = 494. Errors from an out-of-range SplitterDistance, such as on a
        /// very small control, are caught and the layout is left as designed.
        /// </summary>
        private void SetInfoSplitterDistance()
        {
            try
            {
                splitContainer1.SplitterDistance = splitContainer1.Height - informationDisplay.Height - 10;
            }
            catch
            { }
        }
    }
}

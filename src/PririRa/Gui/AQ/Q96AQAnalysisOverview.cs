/*
 * A polymorphism (AQ) analysis overview that wraps another overview and lays out several panels: a
 * 96-well plate navigator, an upper pyrogram for the active well, a lower panel holding either a
 * histogram or a list of pyrograms, a well info pane and a run-note box. Selecting a well on the
 * plate leads to UpdateControls, which redraws the upper pyrogram, rebuilds the info and warning
 * text, and refreshes the lower view. The lower view is rebuilt by SetPyroViewListContainer, which
 * replaces both pyroViewListContainer1 and pyroPlotViewDecorator1, so handlers read those fields
 * fresh on every call. Zoom and scroll between the upper and lower plots are synced by detaching a
 * handler, syncing, then reattaching it, so a sync does not echo back. SetController must run
 * before most members, because they read analysisController.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PririRa.Analysis;
using PririRa.BusinessLayer;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.AQ;
using PririRa.Exceptions;
using PririRa.Gui.AQ.Histogram;
using PririRa.Gui.AQ.Pyrogram;
using PririRa.Gui.Base;
using PririRa.Gui.Utils;
using PririRa.Gui.UserControls;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Utils.CustomGUIEventArgs;
using PririRa.Utils;
using System.Drawing;
using System.Collections.Generic;
using PririRa.Gui.AQ.Properties;
using PririRa.Interfaces;
using static PririRa.Utils.WellOptions;
using System.Drawing.Printing;

namespace PririRa.Gui.AQ
{

    #region Using directives
    #endregion

    /// <summary>
    /// Overview area for AQ polymorphisms
    /// </summary>
    public partial class Q96AQAnalysisOverview : AbstractAnalysisOverViewGUIDecorator
    {
        /// <summary>
        /// Decorates the given overview (as the base Q96 overview does): builds the designer
        /// layout, then hooks the well options, plate, pyrogram and zoom control handlers.
        /// </summary>
        public Q96AQAnalysisOverview(BaseAnalysisOverViewInterface concrete)
            : base(concrete)
        {
            // InitializeComponent must run first, because every control whose events are hooked
            // below is created there.
            InitializeComponent();

            // Each of the three drop-downs chooses what one of the three text cells in a well
            // shows; its handler pushes that choice to every analyzed well on the plate.
            aqWellOptions1.wellDropDownListCell1.WellOptionChanged += AqWellOptions1_wellDropDownListCell1_WellOptionChanged;
            aqWellOptions1.wellDropDownListCell2.WellOptionChanged += AqWellOptions1_wellDropDownListCell2_WellOptionChanged;
            aqWellOptions1.wellDropDownListCell3.WellOptionChanged += AqWellOptions1_wellDropDownListCell3_WellOptionChanged;

            // Creates pyroViewListContainer1, which the pyrogram handlers below use.
            SetPyroViewListContainer(PyroViewListContainerMode.Empty);
            // Plate cells are built as AnalyzedPolyWell. InitializePlateController casts every
            // cell to that type, so this call must stay before SetController is used.
            plateSetupControl.SetCellType(new AnalyzedPolyWell());
            // The plate raises this when pending pyrogram edits may need applying;
            // HandleApplyChanges answers it with a Yes/No/Cancel prompt.
            plateSetupControl.CheckIfApplyChangesEvent += PlateSetupControl_CheckIfApplyChangesEvent;
            // The timer fires once after 500 ms, writes the info pane for the active cell and then
            // stops itself, so the pane is filled shortly after the control is built.
            UpdateFrameBrowser.Start();

            // Zoom and scroll changes on the upper pyrogram are copied to the lower plot through
            // SetLowerZoomLevel.
            aqPyrogramView1.Pyrogram.ZoomChanged += UpperPyrogram_Pyrogram_ZoomChanged;
            aqPyrogramView1.Pyrogram.ScrollChanged += UpperPyrogram_Pyrogram_ScrollChanged;
            aqPyrogramView1.LinkButtonCheckChangedEvent += aqPyrogramView1_linkButtonCheckChangedEvent;
            aqPyrogramView1.ButtonUpDownButtonScaleOptMaxPressedEvent += aqPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent;
            aqPyrogramView1.YAxisScaleChangedEvent += aqPyrogramView1_ScaleOfYAxisChangedEvent;
            // The link button stays hidden for now. ZoomControl1_ZoomModeEvent reveals it on zoom
            // in only when LinkEnabled is true, and OpenSelectionToolStripMenuItem_Click turns it
            // on through LinkVisibleAndEnabled.
            aqPyrogramView1.LinkEnabled = false;

            // The zoom control moves the visible window of the plate, and its zoom-mode event also
            // opens or collapses the lower plot panel.
            zoomControl1.ZoomModeEvent += ZoomControl1_ZoomModeEvent;
            zoomControl1.ScrollDownEvent += ZoomControl1_ScrollDownEvent;
            zoomControl1.ScrollUpEvent += ZoomControl1_ScrollUpEvent;
            zoomControl1.ScrollLeftEvent += ZoomControl1_ScrollLeftEvent;
            zoomControl1.ScrollRightEvent += ZoomControl1_ScrollRightEvent;
            zoomControl1.MoveEvent += ZoomControl1_MoveEvent;
            // Places the splitter so the information display keeps its own height plus a 10-pixel
            // gap at the bottom of the navigator area.
            SetInfoSplitterDistance();
        }

        #region Windows.Forms Designer generated controls

        #region Windows.Forms Designer generated fields

        /// <summary>
        /// Owns the menu, tooltip, timer and image list created with it; Dispose releases them
        /// through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        


        protected ToolTip toolTip1;
        protected HelpProvider helpProvider1;
        /// <summary>
        /// One-shot timer: UpdateFrameBrowser_Tick stops it after the first tick, so it runs again
        /// only if Start is called again.
        /// </summary>
        private System.Windows.Forms.Timer UpdateFrameBrowser;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripPlateNavigator;
        private System.Windows.Forms.ToolStripMenuItem openSelectionToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem runInformationPlateToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainerOverView;
        protected PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl plateSetupControl;
        private System.Windows.Forms.SplitContainer splitContainerOverViewLeft;
        private System.Windows.Forms.SplitContainer splitContainerPyrogram;
        /// <summary>
        /// The control currently shown in the lower half of splitContainerPyrogram. SetPyroView
        /// removes and disposes it whenever the lower view mode changes.
        /// </summary>
        protected PririRa.Gui.Base.PyroPlotViewDecorator pyroPlotViewDecorator1;
        private System.Windows.Forms.SplitContainer splitContainerPlateNavigator;
        private PririRa.Gui.Base.InformationDisplay informationDisplay;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private PririRa.Gui.AQ.Pyrogram.AQPyrogramView aqPyrogramView1;
        private AQWellOptions aqWellOptions1;
        private PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC.ZoomControl zoomControl1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button btAnalyzeSelected;
        private System.Windows.Forms.Button btAnalyzeAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripMenuItem analyzeSelectedToolStripMenuItem;
        private PririRa.Gui.UserControls.WellInfo BBB_WellInfo;
        /// <summary>
        /// Holds the lower view component: a histogram, a pyrogram list or an empty plot.
        /// SetPyroView creates a new instance on every mode change, so a reference kept across a
        /// change points to a disposed view.
        /// </summary>
        protected PririRa.Gui.Base.PyroViewListContainer pyroViewListContainer1;


        #endregion
        
        #region Windows.Forms Designer generated methods

        /// <summary>
        /// Disposes the resources used by this window.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls in the Controls
            // collection are disposed by the base Control.Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        //This method is needed to initialize this control for use with any Visual Studio designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q96AQAnalysisOverview));
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btAnalyzeSelected = new System.Windows.Forms.Button();
            this.btAnalyzeAll = new System.Windows.Forms.Button();
            this.splitContainerOverViewLeft = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zoomControl1 = new PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC.ZoomControl();
            this.aqWellOptions1 = new PririRa.Gui.AQ.AQWellOptions();
            this.splitContainerPlateNavigator = new System.Windows.Forms.SplitContainer();
            this.BBB_WellInfo = new PririRa.Gui.UserControls.WellInfo();
            this.informationDisplay = new PririRa.Gui.Base.InformationDisplay();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.splitContainerOverView = new System.Windows.Forms.SplitContainer();
            this.plateSetupControl = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.splitContainerPyrogram = new System.Windows.Forms.SplitContainer();
            this.aqPyrogramView1 = new PririRa.Gui.AQ.Pyrogram.AQPyrogramView();
            this.pyroPlotViewDecorator1 = new PririRa.Gui.Base.PyroPlotViewDecorator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.UpdateFrameBrowser = new System.Windows.Forms.Timer(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripPlateNavigator.SuspendLayout();
            this.splitContainerOverViewLeft.Panel1.SuspendLayout();
            this.splitContainerOverViewLeft.Panel2.SuspendLayout();
            this.splitContainerOverViewLeft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainerPlateNavigator.Panel1.SuspendLayout();
            this.splitContainerPlateNavigator.Panel2.SuspendLayout();
            this.splitContainerPlateNavigator.SuspendLayout();
            this.splitContainerOverView.Panel1.SuspendLayout();
            this.splitContainerOverView.Panel2.SuspendLayout();
            this.splitContainerOverView.SuspendLayout();
            this.splitContainerPyrogram.Panel1.SuspendLayout();
            this.splitContainerPyrogram.Panel2.SuspendLayout();
            this.splitContainerPyrogram.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripPlateNavigator
            // 
            this.contextMenuStripPlateNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analyzeSelectedToolStripMenuItem,
            this.openSelectionToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripMenuItem1,
            this.runInformationPlateToolStripMenuItem});
            this.contextMenuStripPlateNavigator.Name = "contextMenuStripPlateNavigator";
            this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(179, 142);
            this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripPlateNavigator_Opening);
            // 
            // analyzeSelectedToolStripMenuItem
            // 
            this.analyzeSelectedToolStripMenuItem.Image = global::PririRa.Gui.AQ.Properties.Resources.Blå_pilen;
            this.analyzeSelectedToolStripMenuItem.Name = "analyzeSelectedToolStripMenuItem";
            this.analyzeSelectedToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.analyzeSelectedToolStripMenuItem.Text = "Analyze Selected";
            this.analyzeSelectedToolStripMenuItem.Click += new System.EventHandler(this.AnalyzeSelectedToolStripMenuItem_Click);
            // 
            // openSelectionToolStripMenuItem
            // 
            this.openSelectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSelectionToolStripMenuItem.Image")));
            this.openSelectionToolStripMenuItem.Name = "openSelectionToolStripMenuItem";
            this.openSelectionToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.openSelectionToolStripMenuItem.Text = "Open Selection";
            this.openSelectionToolStripMenuItem.Visible = false;
            this.openSelectionToolStripMenuItem.Click += new System.EventHandler(this.OpenSelectionToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // runInformationPlateToolStripMenuItem
            // 
            this.runInformationPlateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationPlateToolStripMenuItem.Image")));
            this.runInformationPlateToolStripMenuItem.Name = "runInformationPlateToolStripMenuItem";
            this.runInformationPlateToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.runInformationPlateToolStripMenuItem.Text = "Run Information";
            this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.RunInformationPlateToolStripMenuItem_Click);
            // 
            // btAnalyzeSelected
            // 
            this.helpProvider1.SetHelpKeyword(this.btAnalyzeSelected, "Analysis.htm#controlpanel");
            this.helpProvider1.SetHelpNavigator(this.btAnalyzeSelected, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.btAnalyzeSelected, "The Control panel contains buttons for analyzing one or all wells and for plate nav" +
                    "igation");
            this.btAnalyzeSelected.Image = global::PririRa.Gui.AQ.Properties.Resources.btAnalyzeSelected_Image;
            this.btAnalyzeSelected.Location = new System.Drawing.Point(6, 15);
            this.btAnalyzeSelected.Name = "btAnalyzeSelected";
            this.helpProvider1.SetShowHelp(this.btAnalyzeSelected, true);
            this.btAnalyzeSelected.Size = new System.Drawing.Size(110, 37);
            this.btAnalyzeSelected.Text = "Analyze Selected";
            this.btAnalyzeSelected.TabIndex = 14;
            this.toolTip1.SetToolTip(this.btAnalyzeSelected, "Analyze Selected wells");
            this.btAnalyzeSelected.UseVisualStyleBackColor = true;
            this.btAnalyzeSelected.Click += new System.EventHandler(this.AnalyzeSelected_Click);
            // 
            // btAnalyzeAll
            // 
            this.helpProvider1.SetHelpKeyword(this.btAnalyzeAll, "Analysis.htm#controlpanel");
            this.helpProvider1.SetHelpNavigator(this.btAnalyzeAll, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.btAnalyzeAll, "The Control panel contains buttons for analyzing one or all wells and for plate nav" +
                    "igation");
            this.btAnalyzeAll.Image = global::PririRa.Gui.AQ.Properties.Resources.btAnalyzeAll_Image;
            this.btAnalyzeAll.Location = new System.Drawing.Point(118, 15);
            this.btAnalyzeAll.Name = "btAnalyzeAll";
            this.helpProvider1.SetShowHelp(this.btAnalyzeAll, true);
            this.btAnalyzeAll.Size = new System.Drawing.Size(110, 37);
            this.btAnalyzeAll.Text = "Analyze All";
            this.btAnalyzeAll.TabIndex = 13;
            this.toolTip1.SetToolTip(this.btAnalyzeAll, "Analyze all wells");
            this.btAnalyzeAll.UseVisualStyleBackColor = true;
            this.btAnalyzeAll.Click += new System.EventHandler(this.AnalyzeAll_Click);
            // 
            // splitContainerOverViewLeft
            // 
            this.splitContainerOverViewLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerOverViewLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerOverViewLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.helpProvider1.SetHelpKeyword(this.splitContainerOverViewLeft, "Analysis.htm#controlpanel");
            this.helpProvider1.SetHelpNavigator(this.splitContainerOverViewLeft, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerOverViewLeft, "The Control panel contains buttons for analyzing one or all wells and for plate nav" +
                    "igation");
            this.splitContainerOverViewLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerOverViewLeft.Name = "splitContainerOverViewLeft";
            this.splitContainerOverViewLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerOverViewLeft.Panel1
            // 
            this.splitContainerOverViewLeft.Panel1.Controls.Add(this.groupBox1);
            this.splitContainerOverViewLeft.Panel1.Controls.Add(this.zoomControl1);
            this.splitContainerOverViewLeft.Panel1.Controls.Add(this.aqWellOptions1);
            this.helpProvider1.SetHelpKeyword(this.splitContainerOverViewLeft.Panel1, "Analysis.htm#controlpanel");
            this.helpProvider1.SetHelpNavigator(this.splitContainerOverViewLeft.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerOverViewLeft.Panel1, "The Control panel contains buttons for analyzing one or all wells and for plate nav" +
                    "igation");
            this.helpProvider1.SetShowHelp(this.splitContainerOverViewLeft.Panel1, true);
            // 
            // splitContainerOverViewLeft.Panel2
            // 
            this.splitContainerOverViewLeft.Panel2.Controls.Add(this.splitContainerPlateNavigator);
            this.helpProvider1.SetHelpKeyword(this.splitContainerOverViewLeft.Panel2, "Analysis.htm#information");
            this.helpProvider1.SetHelpNavigator(this.splitContainerOverViewLeft.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerOverViewLeft.Panel2, "The information panel displays detailed sequence information for the currently sel" +
                    "ected well together with template, entry and sample identification. Messages spe" +
                    "cific for the well are displayed.");
            this.helpProvider1.SetShowHelp(this.splitContainerOverViewLeft.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainerOverViewLeft, true);
            this.splitContainerOverViewLeft.Size = new System.Drawing.Size(248, 818);
            this.splitContainerOverViewLeft.SplitterDistance = 160;
            this.splitContainerOverViewLeft.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btAnalyzeSelected);
            this.groupBox1.Controls.Add(this.btAnalyzeAll);
            this.helpProvider1.SetHelpKeyword(this.groupBox1, "Analysis.htm#controlpanel");
            this.helpProvider1.SetHelpNavigator(this.groupBox1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.groupBox1, "The Control panel contains buttons for analyzing one or all wells and for plate nav" +
                    "igation");
            this.groupBox1.Location = new System.Drawing.Point(6, 95);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(235, 59);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Analysis";
            // 
            // zoomControl1
            // 
            this.helpProvider1.SetHelpKeyword(this.zoomControl1, "Analysis.htm#controlpanel");
            this.helpProvider1.SetHelpNavigator(this.zoomControl1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.zoomControl1, "The Control panel contains buttons for analyzing one or all wells and for plate nav" +
                    "igation");
            this.zoomControl1.Location = new System.Drawing.Point(12, 9);
            this.zoomControl1.Name = "zoomControl1";
            this.helpProvider1.SetShowHelp(this.zoomControl1, true);
            this.zoomControl1.Size = new System.Drawing.Size(105, 79);
            this.zoomControl1.TabIndex = 12;
            // 
            // aqWellOptions1
            // 
            this.aqWellOptions1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aqWellOptions1.BackgroundImage")));
            this.aqWellOptions1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.helpProvider1.SetHelpKeyword(this.aqWellOptions1, "Analysis.htm#display");
            this.helpProvider1.SetHelpNavigator(this.aqWellOptions1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.aqWellOptions1, "This control allows the user to set what information to be displayed in the wells." +
                    " Select the information to be displayed in the first, second and third cell in " +
                    "each well.");
            this.aqWellOptions1.Location = new System.Drawing.Point(123, 3);
            this.aqWellOptions1.MaximumSize = new System.Drawing.Size(118, 91);
            this.aqWellOptions1.Name = "aqWellOptions1";
            this.helpProvider1.SetShowHelp(this.aqWellOptions1, true);
            this.aqWellOptions1.Size = new System.Drawing.Size(118, 91);
            this.aqWellOptions1.TabIndex = 11;
            // 
            // splitContainerPlateNavigator
            // 
            this.splitContainerPlateNavigator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerPlateNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPlateNavigator.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.helpProvider1.SetHelpKeyword(this.splitContainerPlateNavigator, "Analysis.htm#information");
            this.helpProvider1.SetHelpNavigator(this.splitContainerPlateNavigator, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerPlateNavigator, "The information panel displays detailed sequence information for the currently sel" +
                    "ected well together with template, entry and sample identification. Messages spe" +
                    "cific for the well are displayed.");
            this.splitContainerPlateNavigator.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPlateNavigator.Name = "splitContainerPlateNavigator";
            this.splitContainerPlateNavigator.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPlateNavigator.Panel1
            // 
            this.splitContainerPlateNavigator.Panel1.Controls.Add(this.BBB_WellInfo);
            this.helpProvider1.SetHelpKeyword(this.splitContainerPlateNavigator.Panel1, "Analysis.htm#sequencing");
            this.helpProvider1.SetHelpNavigator(this.splitContainerPlateNavigator.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerPlateNavigator.Panel1, "This control displays detailed information of the analysis result of the currently" +
                    " selected well.");
            this.helpProvider1.SetShowHelp(this.splitContainerPlateNavigator.Panel1, true);
            this.splitContainerPlateNavigator.Panel1MinSize = 95;
            // 
            // splitContainerPlateNavigator.Panel2
            // 
            this.splitContainerPlateNavigator.Panel2.Controls.Add(this.informationDisplay);
            this.helpProvider1.SetHelpKeyword(this.splitContainerPlateNavigator.Panel2, "Analysis.htm#infocontrol");
            this.helpProvider1.SetHelpNavigator(this.splitContainerPlateNavigator.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerPlateNavigator.Panel2, "The information control displays information about the active well like sample ID," +
                    " entry ID and notes.");
            this.helpProvider1.SetShowHelp(this.splitContainerPlateNavigator.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainerPlateNavigator, true);
            this.splitContainerPlateNavigator.Size = new System.Drawing.Size(248, 654);
            this.splitContainerPlateNavigator.SplitterDistance = 495;
            this.splitContainerPlateNavigator.TabIndex = 3;
            // 
            // BBB_WellInfo
            // 
            this.BBB_WellInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BBB_WellInfo.DocumentText = "";
            this.helpProvider1.SetHelpKeyword(this.BBB_WellInfo, "Analysis.htm#sequencing");
            this.helpProvider1.SetHelpNavigator(this.BBB_WellInfo, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.BBB_WellInfo, "This control displays detailed information of the analysis result of the currently" +
                    " selected well.");
            this.BBB_WellInfo.InfoMessageText = "";
            this.BBB_WellInfo.Location = new System.Drawing.Point(0, 0);
            this.BBB_WellInfo.Name = "BBB_WellInfo";
            this.helpProvider1.SetShowHelp(this.BBB_WellInfo, true);
            this.BBB_WellInfo.Size = new System.Drawing.Size(244, 491);
            this.BBB_WellInfo.TabIndex = 0;
            this.BBB_WellInfo.TitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BBB_WellInfo.TitleText = "";
            this.BBB_WellInfo.WarningInfoText = "";
            // 
            // informationDisplay
            // 
            this.informationDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.informationDisplay, "Analysis.htm#infocontrol");
            this.helpProvider1.SetHelpNavigator(this.informationDisplay, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.informationDisplay, "The information control displays information about the active well like sample ID," +
                    " entry ID and notes.");
            this.informationDisplay.Location = new System.Drawing.Point(0, 0);
            this.informationDisplay.MaximumSize = new System.Drawing.Size(10000000, 150);
            this.informationDisplay.Name = "informationDisplay";
            this.informationDisplay.Note = "";
            this.informationDisplay.ReadOnlyNote = "";
            this.helpProvider1.SetShowHelp(this.informationDisplay, true);
            this.informationDisplay.Size = new System.Drawing.Size(244, 150);
            this.informationDisplay.TabIndex = 2;
            this.informationDisplay.Enter += new System.EventHandler(this.informationDisplay_Enter);
            this.informationDisplay.Leave += new System.EventHandler(this.informationDisplay_Leave);
            this.helpProvider1.HelpNamespace = "AQGUIHelp.chm";
            // 
            // splitContainerOverView
            // 
            this.splitContainerOverView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerOverView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainerOverView, "Analysis.htm");
            this.helpProvider1.SetHelpNavigator(this.splitContainerOverView, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerOverView, "The Analysis control enables navigation between wells, analysis of one well or all" +
                    " wells in the plate. Upon analysis the sample information and sequence informati" +
                    "on is displayed.");
            this.splitContainerOverView.Location = new System.Drawing.Point(0, 0);
            this.splitContainerOverView.Name = "splitContainerOverView";
            this.splitContainerOverView.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerOverView.Panel1
            // 
            this.splitContainerOverView.Panel1.Controls.Add(this.plateSetupControl);
            this.helpProvider1.SetHelpKeyword(this.splitContainerOverView.Panel1, "Analysis.htm#plate");
            this.helpProvider1.SetHelpNavigator(this.splitContainerOverView.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerOverView.Panel1, "The Plate Navigator displays all wells on the plate. With the Control panel follow" +
                    " process in each well. Zoom in to see specific wells of the plate.");
            this.helpProvider1.SetShowHelp(this.splitContainerOverView.Panel1, true);
            // 
            // splitContainerOverView.Panel2
            // 
            this.splitContainerOverView.Panel2.Controls.Add(this.splitContainerPyrogram);
            this.helpProvider1.SetHelpKeyword(this.splitContainerOverView.Panel2, "Analysis.htm#analysis");
            this.helpProvider1.SetHelpNavigator(this.splitContainerOverView.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerOverView.Panel2, "The information panel displays detailed sequence information for the currently sel" +
                    "ected well together with template, entry and sample identification.\r\n");
            this.helpProvider1.SetShowHelp(this.splitContainerOverView.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainerOverView, true);
            this.splitContainerOverView.Size = new System.Drawing.Size(902, 818);
            this.splitContainerOverView.SplitterDistance = 450;
            this.splitContainerOverView.TabIndex = 1;
            // 
            // plateSetupControl
            // 
            this.plateSetupControl.BackColor = System.Drawing.SystemColors.Control;
            this.plateSetupControl.CellSpacing = 2;
            this.plateSetupControl.ColumnHeaderHeight = 20;
            this.plateSetupControl.Columns = 12;
            this.plateSetupControl.ContextMenuStrip = this.contextMenuStripPlateNavigator;
            this.plateSetupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plateSetupControl.DragSelectionMode = false;
            this.helpProvider1.SetHelpKeyword(this.plateSetupControl, "Analysis.htm#plate");
            this.helpProvider1.SetHelpNavigator(this.plateSetupControl, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.plateSetupControl, "The Plate Navigator displays all wells on the plate. With the Control panel follow" +
                    " process in each well. Zoom in to see specific wells of the plate.");
            this.plateSetupControl.Location = new System.Drawing.Point(0, 0);
            this.plateSetupControl.MinimumSize = new System.Drawing.Size(150, 75);
            this.plateSetupControl.MultiSelection = true;
            this.plateSetupControl.Name = "plateSetupControl";
            this.plateSetupControl.RowHeaderWidth = 20;
            this.plateSetupControl.Rows = 8;
            this.plateSetupControl.SelectionWidth = 4;
            this.helpProvider1.SetShowHelp(this.plateSetupControl, true);
            this.plateSetupControl.Size = new System.Drawing.Size(898, 446);
            this.plateSetupControl.TabIndex = 1;
            this.plateSetupControl.ViewableColumns = 12;
            this.plateSetupControl.ViewableRows = 8;
            this.plateSetupControl.ZoomViewStartColumn = 0;
            this.plateSetupControl.ZoomViewStartRow = 0;
            this.plateSetupControl.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.PlateSetupControl_OnSelectedCellChanged);
            // 
            // splitContainerPyrogram
            // 
            this.splitContainerPyrogram.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerPyrogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainerPyrogram, "Analysis.htm#pyrogram");
            this.helpProvider1.SetHelpNavigator(this.splitContainerPyrogram, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerPyrogram, "The pyrogram will be displayed in this area upon analysis of a well.\r\n");
            this.splitContainerPyrogram.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPyrogram.Name = "splitContainerPyrogram";
            this.splitContainerPyrogram.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPyrogram.Panel1
            // 
            this.splitContainerPyrogram.Panel1.Controls.Add(this.aqPyrogramView1);
            this.helpProvider1.SetHelpKeyword(this.splitContainerPyrogram.Panel1, "Analysis.htm#pyrogram");
            this.helpProvider1.SetHelpNavigator(this.splitContainerPyrogram.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerPyrogram.Panel1, "The pyrogram will be displayed in this area upon analysis of a well.");
            this.helpProvider1.SetShowHelp(this.splitContainerPyrogram.Panel1, true);
            // 
            // splitContainerPyrogram.Panel2
            // 
            this.splitContainerPyrogram.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
            this.helpProvider1.SetHelpKeyword(this.splitContainerPyrogram.Panel2, "Analysis.htm#histogram");
            this.helpProvider1.SetHelpNavigator(this.splitContainerPyrogram.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerPyrogram.Panel2, "The histogram is displayed together with the pyrogram. Histogram will be displayed" +
                    " for a well upon analysing the well.AQ ");
            this.helpProvider1.SetShowHelp(this.splitContainerPyrogram.Panel2, true);
            this.splitContainerPyrogram.Panel2Collapsed = true;
            this.helpProvider1.SetShowHelp(this.splitContainerPyrogram, true);
            this.splitContainerPyrogram.Size = new System.Drawing.Size(902, 364);
            this.splitContainerPyrogram.SplitterDistance = 212;
            this.splitContainerPyrogram.TabIndex = 0;
            // 
            // aqPyrogramView1
            // 
            this.aqPyrogramView1.AutoSize = true;
            this.aqPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.aqPyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.aqPyrogramView1, "Analysis.htm#pyrogram");
            this.helpProvider1.SetHelpNavigator(this.aqPyrogramView1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.aqPyrogramView1, "The pyrogram will be displayed in this area upon analysis of a well.");
            this.aqPyrogramView1.Linked = false;
            this.aqPyrogramView1.LinkVisibleAndEnabled = true;
            this.aqPyrogramView1.Location = new System.Drawing.Point(0, 0);
            this.aqPyrogramView1.Name = "aqPyrogramView1";
            this.aqPyrogramView1.S2A = "";
            this.helpProvider1.SetShowHelp(this.aqPyrogramView1, true);
            this.aqPyrogramView1.Size = new System.Drawing.Size(898, 360);
            this.aqPyrogramView1.TabIndex = 0;
            this.aqPyrogramView1.Well = "";
            this.aqPyrogramView1.ZoomOutMenuItemEnable = false;
            this.aqPyrogramView1.OnAnalysisQualityChanged += new PririRa.Gui.Base.BasePyrogramView.analysisQualityChangedDelegate(this.AqPyrogramView_OnAnalysisQualityChanged);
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
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.helpProvider1.SetHelpKeyword(this.splitContainer1, "Analysis.htm");
            this.helpProvider1.SetHelpNavigator(this.splitContainer1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1, "The Analysis control enables navigation between wells, analysis of one well or all" +
                    " wells in the plate. Upon analysis the sample information and sequence informati" +
                    "on is displayed.");
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerOverView);
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, "Analysis.htm");
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel1, "The Analysis control enables navigation between wells, analysis of one well or all" +
                    " wells in the plate. Upon analysis the sample information and sequence informati" +
                    "on is displayed.");
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, true);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerOverViewLeft);
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, "Analysis.htm");
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel2, "The Analysis control enables navigation between wells, analysis of one well or all" +
                    " wells in the plate. Upon analysis the sample information and sequence informati" +
                    "on is displayed.\r\n");
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer1, true);
            this.splitContainer1.Size = new System.Drawing.Size(1154, 818);
            this.splitContainer1.SplitterDistance = 902;
            this.splitContainer1.TabIndex = 2;
            // 
            // UpdateFrameBrowser
            // 
            this.UpdateFrameBrowser.Interval = 500;
            this.UpdateFrameBrowser.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            // 
            // Q96AQAnalysisOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "Q96AQAnalysisOverview";
            this.selected_cells = ((List<int>)(resources.GetObject("resource.selected_cells")));
            this.Size = new System.Drawing.Size(1154, 818);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.splitContainerOverViewLeft.Panel1.ResumeLayout(false);
            this.splitContainerOverViewLeft.Panel2.ResumeLayout(false);
            this.splitContainerOverViewLeft.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainerPlateNavigator.Panel1.ResumeLayout(false);
            this.splitContainerPlateNavigator.Panel2.ResumeLayout(false);
            this.splitContainerPlateNavigator.ResumeLayout(false);
            this.splitContainerOverView.Panel1.ResumeLayout(false);
            this.splitContainerOverView.Panel2.ResumeLayout(false);
            this.splitContainerOverView.ResumeLayout(false);
            this.splitContainerPyrogram.Panel1.ResumeLayout(false);
            this.splitContainerPyrogram.Panel1.PerformLayout();
            this.splitContainerPyrogram.Panel2.ResumeLayout(false);
            this.splitContainerPyrogram.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// returns the info message 
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        public override string GetInfomessage(int wellNr)
        {
            // Stays empty when the well has no latest result or the result is not a polymorphism
            // result, because the as-cast then yields null.
            string infoMessage = "";

            PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult wellAnalysisResult = this.analysisController.GetLatestAnalysisResult(wellNr) as PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult;
            if (wellAnalysisResult != null)
            {
                // Messages are built only for the dispensation positions that hold polymorphisms,
                // and the controller turns those positions into one text.
                int[] dispensationIndexes = wellAnalysisResult.GetIndexesForPolymorphismsInDispensation();

                infoMessage = this.analysisController.GetInfoMessages(dispensationIndexes, wellAnalysisResult);
            }

            return infoMessage;

        }


        /// <summary>
        /// Update the warning panel wit the warning for the currently selected well
        /// </summary>
        /// <param name="wellNr">The number of the well to be displayed (0-).</param>
        /// <param name="setupChanged">True if the setup has changed; otherwise, false.</param>
        public override void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            // Both texts are cleared first, so a well without a result never shows messages left
            // over from the previously selected well.
            BBB_WellInfo.WarningInfoText = "";
            BBB_WellInfo.InfoMessageText = "";

            // A direct cast, so the latest result must be a polymorphism result or null; null
            // leaves both texts empty.
            IPolymorphismWellAnalysisResult wellAnalysisResult = (IPolymorphismWellAnalysisResult)this.analysisController.GetLatestAnalysisResult(wellNr);
            ICell cell = this.plateSetupControl.GetCell(wellNr);
            // Only analyzed wells get info and warnings; for any other cell type the panel stays
            // blank.
            if (cell is PririRa.Gui.UserControls.PlateSetupControl.AnalyzedWell)
            {
                PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell analyzedWell = (PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell)cell;
                if (wellAnalysisResult != null)
                {
                    BBB_WellInfo.InfoMessageText = this.GetInfomessage(wellNr);

                    System.Text.StringBuilder  warningString = new System.Text.StringBuilder ();

                    // Warnings are bullet lines, with an edited quality first and a changed setup
                    // second, joined by a newline only when both apply. Example: edited and
                    // setupChanged gives two bullet lines; setupChanged alone gives one line with
                    // no leading newline.
                    if (wellAnalysisResult.IsEdited())
                    {
                        warningString.Append("\u2022" + Gui.Base.Properties.Resources.QualityChanged);
                    }

                    if (setupChanged)
                    {
                        if (warningString.Length > 0)
                        {
                            warningString.Append(Environment.NewLine);
                        }
                        warningString.Append("\u2022" + Gui.Base.Properties.Resources.AssayParametersEdited);
                    }
                    BBB_WellInfo.WarningInfoText = warningString.ToString();
                }

                // Repainting is skipped when both texts are empty.
                if (BBB_WellInfo.WarningInfoText.Length > 0 || BBB_WellInfo.InfoMessageText.Length > 0)
                {
                    BBB_WellInfo.Refresh();
                }
            }
        }
        /// <summary>
        /// Has the well analysis setup changed since analysis for this well?
        /// NOTE: Delegated to method in AnalysisOverview
        /// </summary>
        /// <param name="wellNr">The well number of the well to be checked(0-).</param>
        /// <returns>
        /// True if the setup has change since the analysis was made, else false.
        /// </returns>
        public override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            // Passes false as the third argument, the same value UpdateCellStatus uses when it
            // picks warning icons, so the warning panel and the plate icons agree.
            return PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(this.analysisController.RunDocument, wellNr, false);
        }
        /// <summary>
        /// Gets the Plate view control.
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.UserControl GetPlateNavigatorControl()
        {
            // The plate control is returned as the plate navigator.
            return this.plateSetupControl;
        }


        /// <summary>
        /// Check to see if any well have been edited. If so apply setup and reanalyze.
        /// </summary>
        public override void  ApplyWellChangesWhenSaving()
        {
            ApplyChangesEventArg applyChanges = new ApplyChangesEventArg();
            // Saving offers only Yes and No, while a well change on the plate also offers Cancel.
            MessageBoxButtons answer = MessageBoxButtons.YesNo;
            HandleApplyChanges(applyChanges, answer);
        }
        /// <summary>
        /// Sets the controller.
        /// </summary>
        /// <param name="controller">The controller.</param>
        public override void  SetController(IAnalysisController controller)
        {
            // Only polymorphism controllers are accepted; any other type throws PyroSmartException
            // before any field or control is touched.
            if (!(controller is AnalysisPolymorphismController))
            {
                throw new PyroSmartException("Contoller is not instance of AQAnalysisController");
            }
            this.analysisController = controller as AnalysisPolymorphismController;

            // The plate and the zoom control get the controller before InitializePlateController
            // reads the well lists from it.
            plateSetupControl.SetController(this.analysisController);
            zoomControl1.SetController(this.analysisController);

            this.InitializePlateController();

            // Colors and quality bars are applied after the cells are configured; then the info
            // pane is filled for the active cell.
            this.UpdateAnalysisColorsAndMethylation();
            BBB_WellInfo.DocumentText = this.analysisController.GenerateOverviewInfo(this.active_cell, false);
            

            // Initialize the selected well
            List<ICell> selectedCells = plateSetupControl.GetSelectedCells();

            // When nothing is selected, the first enabled cell whose number is in the used-wells
            // list becomes selected and active, and the loop stops at that match. If no cell
            // matches, nothing is selected.
            if (selectedCells.Count == 0)
            {
                selectedCells = plateSetupControl.Cells;

                foreach (ICell cell in selectedCells)
                {
                    int[] wellIndxes = this.analysisController.GetUsedWells();
                    if (cell.Enabled)
                    {
                        if (ArrayFunctions.IsMemberOfArray(wellIndxes, cell.CellNumber))
                        {
                            // The selection handler runs before the plate marks the cell, so the
                            // pyrogram and panels are drawn for that well first.
                            this.PlateSetupControl_OnSelectedCellChanged(cell.CellNumber);
                            plateSetupControl.SelectCell(cell);
                            plateSetupControl.SetActiveCell(cell.CellNumber);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Set the contents of a well.
        /// </summary>
        /// <param name="well_nr">The number of the well (0-).</param>
        /// <param name="entry_id">The entry id.</param>
        /// <param name="sample_id">The sample id.</param>
        /// <param name="note">The note for this well.</param>
        /// <param name="methylation">The methylation.</param>
        public void SetWellContents(int well_nr, string entry_id, string sample_id, string note, decimal methylation,
            Quality[] qualities, MetyhlationLevelFlag[] metylations)
        {
            // Sets only entry, sample, note and quality colors. Callers in this class pass null
            // qualities, which clears the quality colors. A cell that is not an analyzed well
            // throws PyroSmartException.
            ICell cell = plateSetupControl.GetCell(well_nr);
            if (cell is AnalyzedWell)
            {
                // Cells are AnalyzedPolyWell because of the SetCellType call in the constructor.
                PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell analyzedWell = (PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell)cell;
                analyzedWell.Entry = entry_id;
                analyzedWell.Sample = sample_id;
                analyzedWell.Note = note;
                analyzedWell.QualityColors = qualities;
            }
            else
            {
                throw new PyroSmartException("Cell is not an Analyzed Well!");
            }
        }
        /// <summary>
        /// Colors one well by its analysis quality; a cell that is not an analyzed well is left
        /// unchanged, without an error.
        /// </summary>
        public void SetWellQuality(int well, Quality quality)
        {
            ICell cell = this.plateSetupControl.GetCell(well);

            if (cell is AnalyzedWell)
            {
                AnalyzedWell analyzedCell = (AnalyzedWell) cell;

                analyzedCell.SetQualityColor(quality);
            }

        }
        /// <summary>
        /// Updates the analysis colors and methylation.
        /// </summary>
        public void UpdateAnalysisColorsAndMethylation()
        {
            int cell_nr;


            // Only wells that have an analysis result are restyled; wells without one keep the
            // look InitializePlateController gave them.
            foreach (int well_nr in this.analysisController.GetActiveWellsWithAnalysisResult())
            {
                UpdateCellStatus(well_nr);
            }
            {
                // Uses the plate's current cell, or the first cell's number when CurrentCell is
                // negative. Example: with CurrentCell at -1 and a first cell numbered 0, the info
                // shown is for well 0.
                cell_nr = this.plateSetupControl.CurrentCell >= 0 ? this.plateSetupControl.CurrentCell : plateSetupControl.Cells[0].CellNumber;

                BBB_WellInfo.DocumentText = this.analysisController.GenerateOverviewInfo(cell_nr);

                plateSetupControl.Refresh();
            }
        }

        /// <summary>
        /// Update the overview for one well.
        /// </summary>
        /// <param name="well_nr">The well number of the well to be updated (0-).</param>
        public override void UpdateCellStatus(int well_nr)
        {
            // Well numbers at or beyond the run's NrWells are ignored, so a cell outside the run
            // is never restyled.
            if (well_nr < analysisController.RunDocument.NrWells)
            {
                // A direct cast to the AQ result interface. A well without a result gives null,
                // which is passed to GetAnalysisQuality as it is.
                PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisResult wellAnalysisResult = (PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisResult)this.analysisController.GetLatestAnalysisResult(well_nr);


                // Read once per call and applied through SetMaxNrBarFields, so every analyzed well
                // gets the same number of bar fields from the controller.
                int maxNrPolymorphisms = this.analysisController.MaxNrPolymorphisms();

                

                Quality quality = this.analysisController.GetAnalysisQuality(wellAnalysisResult);

                this.SetWellQuality(well_nr, quality);

                PririRa.Gui.UserControls.PlateSetupControl.Well wellCell = plateSetupControl.GetCell(well_nr) as PririRa.Gui.UserControls.PlateSetupControl.Well;

                // When the cell is not a Well, the method returns after setting the quality color
                // and before any icon is changed.
                if (wellCell == null)
                {
                    return;
                }

                // Icons are cleared and rebuilt on each call, so repeated updates do not stack
                // duplicate icons.
                wellCell.ClearImages();

                // The lock icon depends only on the well setup, so it is shown whether or not the
                // well has a result.
                if (this.analysisController.RunDocument.GetWellSetup(well_nr).Locked)
                {
                    wellCell.AddImage(PririRa.Gui.Base.Properties.Resources.Locked, "Locked well");
                }

                // AQ dependent
                if (wellCell is AnalyzedWell && wellAnalysisResult != null )
                {
                    AnalyzedPolyWell analyzedWell = (AnalyzedPolyWell)wellCell;

                    

                    int[] dispensationIndexes = wellAnalysisResult.GetIndexesForPolymorphismsInDispensation();

                    string infoMessage = this.analysisController.GetInfoMessages(dispensationIndexes, wellAnalysisResult);

                    // The info icon appears only when the controller returns a non-empty message,
                    // and the message itself is used as the icon text.
                    if (!string.IsNullOrEmpty(infoMessage))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Information12x12, infoMessage);
                    }
                    // At most one warning icon is added. It carries both texts when the result was
                    // edited and the setup changed, and otherwise the one text that applies.
                    if (wellAnalysisResult.IsEdited() && PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.QualityChanged + Environment.NewLine + PririRa.Gui.Base.Properties.Resources.AssayParametersEdited);
                    }
                    else if (wellAnalysisResult.IsEdited())
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.QualityChanged);
                    }
                    else if (PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.AssayParametersEdited);
                    }

                    // One quality color per dispensed polymorphism fills the well's bar fields.
                    analyzedWell.QualityColors = wellAnalysisResult.GetQualityiesForAllDispensatedPolymorphisms();

                    analyzedWell.Edited = wellAnalysisResult.IsEdited();

                    analyzedWell.GradientBackground = true;

                    // InitializePlateController gives used wells the default color first, and this
                    // call replaces it with the analyzed color and a gradient.
                    analyzedWell.BackColor = Colors.AnalyzedColor;

                    // AQ specific
                    analyzedWell.SetMaxNrBarFields(maxNrPolymorphisms);
                }
            }

        }




        #endregion
        #endregion Windows.Forms Designer generated controls

        #region Method - Overrides
        /// <summary>
        /// Updates the view.
        /// </summary>
        public override void UpdateView()
        {
            // set the y scaling off for the upper pyrogram.
            this.aqPyrogramView1.Pyrogram.YAxisScaleManually = false;

            // When the lower view is a histogram or an empty plot, this cast yields null, and only
            // the upper pyrogram's scaling is reset.
            BasePyrogramView dpv = this.pyroViewListContainer1.ViewComponent as BasePyrogramView;
            if (dpv != null)
            {
                // set the y scaling off in the pop up pyrogram
                dpv.Pyrogram.YAxisScaleManually = false;
            }

            // Registers this control as the controller's view before the wells are repainted.
            this.analysisController.View = this;
            this.UpdateAnalysisColorsAndMethylation();

            // ActiveCell is -1 when no cell is active; the per-well panels are then left as they
            // are.
            if (plateSetupControl.ActiveCell != -1)
            {
                UpdateControls(plateSetupControl.ActiveCell);
            }

            // Call update to reset scaling of y-axis.
            this.pyroViewListContainer1.UpdateView();

            // Change the optimal y-axis setting to both pyrogram
            // if link is checked
            if (aqPyrogramView1.LinkVisibleAndEnabled && aqPyrogramView1.Linked)
            {
                // With the link visible and checked, both pyrograms get the larger of their
                // optimal maximum Y values, computed in ScaleOptMaxYValue.
                ScaleOptMaxYValue();
            }
        }
        #endregion Method - Overrides

        #region Method - Event

        #region Information
        private void InformationDisplay_NoteChanged(string note)
        {
            // Gray text marks the placeholder prompt, so the prompt itself is never stored as the
            // analysis note.
            if (informationDisplay.TBNote.ForeColor != SystemColors.GrayText)
            {
                analysisController.AnalysisNote = informationDisplay.Note;
            }
        }

        private void SetInfoSplitterDistance()
        {
            // SplitContainer throws when a distance falls outside its allowed range, for example
            // while the control is still small. The exception is swallowed, and the splitter keeps
            // its previous position. Example: a height of 654 and a display height of 150 give 654
            // - 150 - 10 = 494.
            try
            {
                this.splitContainerPlateNavigator.SplitterDistance = this.splitContainerPlateNavigator.Height -
                    this.informationDisplay.Height - 10;
            }
            catch
            {
            }
        }
        #endregion Information

        #region ScaleOptMaxYValue

        /// <summary>
        /// Adapt the Y Axis scale of the two pyrograms.
        /// </summary>
        private void AdaptYAxisScaleOfPyrograms()
        {
            // Both plots switch to manual Y scaling, and the plot with the smaller maximum takes
            // the other's maximum and minimum. Example: lower max 120 and upper max 80 copy the
            // lower range to the upper plot; lower max 50 and upper max 80 copy the upper range
            // down. A tie copies lower to upper.
            pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            this.aqPyrogramView1.Pyrogram.YAxisScaleManually = true;

            if (pyroViewListContainer1.PyroPlot.YAxis.MaxValue >= aqPyrogramView1.Pyrogram.YAxis.MaxValue)
            {
                aqPyrogramView1.Pyrogram.YAxis.MaxValue = pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                aqPyrogramView1.Pyrogram.YAxis.MinValue = pyroViewListContainer1.PyroPlot.YAxis.MinValue;
            }
            else
            {
                pyroViewListContainer1.PyroPlot.YAxis.MaxValue = aqPyrogramView1.Pyrogram.YAxis.MaxValue;
                pyroViewListContainer1.PyroPlot.YAxis.MinValue = aqPyrogramView1.Pyrogram.YAxis.MinValue;
            }
        }
        #endregion ScaleOptMaxYValue

        #region Event handling - Histogram overview and pyrogram view.
        /// <summary>
        /// Event handling closedtecoated pyroplotview is closed.
        /// </summary>
        private void closeDecoratedPyroPlotView_ClosedViewComponent()
        {
            // Closing the lower pyrogram list with its close button puts the histogram back in the
            // lower panel.
            HandleCloseLowerView();
        }
        #endregion Event handling - Histogram overview and pyrogram view.

        #region Handle Events

        protected void DrawPyrogram(int cell_number)
        {
            // A negative cell number means no well, and the upper pyrogram keeps whatever it
            // shows.
            if (cell_number < 0)
            {
                return;
            }
            // The pyrogram is cleared, then bound to the new well, then redrawn, so the old well's
            // trace is not painted with the new controller.
            this.aqPyrogramView1.Pyrogram.Clear();
            this.aqPyrogramView1.SetController(cell_number, this.analysisController);
            this.aqPyrogramView1.Redraw();
        }

        protected bool HandleAnalyzeAll()
        {
            // Returns the controller's result unchanged; AnalyzeAll_Click treats false as no
            // analysis made and tells the user.
            bool perforemd = this.analysisController.AnalyzeAll(AssayTypeFlag.POLYMORPHISM);
            return perforemd;
        }

        protected bool HandleAnalyzeSelected()

        {
            // The same as HandleAnalyzeAll, but the controller analyzes only the selected wells.
            bool perforemd = this.analysisController.AnalyzeSelected(AssayTypeFlag.POLYMORPHISM);
            return perforemd;
        }

        /// <summary>
        /// Undoes HandleOpenSelection. The Y-axis handlers are detached while the lower pyrogram
        /// still exists, the link and Y-axis controls are hidden, and then SetPyroViewListContainer
        /// replaces the lower view with a histogram for the active cell. The detaching must come
        /// first, because the view whose events are hooked is disposed when it is replaced.
        /// </summary>
        protected virtual void HandleCloseLowerView()
        {
            // Remove event handlers for the y-axis
            // Remove YAxisVAlueSetEvent
            this.aqPyrogramView1.YAxisValueSetEvent -= new PririRa.Gui.Base.BasePyrogramView.YAxisValueSet(upperPyrogram_YAxisValueSetEvent);
            // Remove YAxisValueReset event
            this.aqPyrogramView1.YAxisValueResetEvent -= new PririRa.Gui.Base.BasePyrogramView.YAxisValueReset(upperPyrogram_YAxisValueResetEvent);

            // The lower view is a pyrogram only while a selection is open; for any other view the
            // cast gives null and nothing is detached.
            BasePyrogramView dpv = this.pyroViewListContainer1.ViewComponent as BasePyrogramView;
            if (dpv != null)
            {
                // Remove YAxisVAlueSetEvent
                dpv.YAxisValueSetEvent -= new PririRa.Gui.Base.BasePyrogramView.YAxisValueSet(lowerPyrogram_YAxisValueSetEvent);
                // Remove YAxisValueReset event
                dpv.YAxisValueResetEvent -= new PririRa.Gui.Base.BasePyrogramView.YAxisValueReset(lowerPyrogram_YAxisValueResetEvent);
            }


            // Turn off the y-axis settings for the upper pyrogram
            this.aqPyrogramView1.LinkVisibleAndEnabled = false;
            // With the link button hidden, the upper pyrogram returns to automatic Y scaling.
            this.aqPyrogramView1.YAxisScalingVisibleAndEnabled = false;
            this.aqPyrogramView1.Pyrogram.YAxisScaleManually = false;

            


            this.aqPyrogramView1.Refresh();

            this.SetPyroViewListContainer(PyroViewListContainerMode.Histogram);

            // The new histogram is loaded for the active cell and zoom-synced to the upper
            // pyrogram.
            UpdateLowerHistogram(this.active_cell);
        }

        protected virtual void HandleOpenSelection()
        {
            // The lower panel first gets an empty pyrogram view, and then the enabled selected
            // cells are shown in it, starting at index 0. The Y-axis handlers that link both plots
            // are attached only when at least one enabled cell is selected.
            this.SetPyroViewListContainer(PyroViewListContainerMode.Pyrogram);

            List<ICell> selected_cells = plateSetupControl.GetSelectedCells();

            List<ICell> enabled_selected_cells = new List<ICell>();
            foreach (ICell cell in selected_cells)
            {
                // Disabled cells are left out of the list.
                if (cell.Enabled)
                {
                    enabled_selected_cells.Add(cell);
                }
            }

            // With no enabled cell selected, the lower pyrogram stays empty and no Y-axis handlers
            // are attached.
            if (enabled_selected_cells != null && enabled_selected_cells.Count > 0)
            {
                // Sorted with CellOrderComparer, so the list follows plate order rather than the
                // order in which cells were selected.
                enabled_selected_cells.Sort(new PririRa.Gui.UserControls.PlateSetupControl.CellOrderComparer());

                this.pyroViewListContainer1.ShowPyroView(this.analysisController, enabled_selected_cells, 0);

                // Adding YAxisValueSetEvent to the pyrogram
                this.aqPyrogramView1.YAxisValueSetEvent += new PririRa.Gui.Base.BasePyrogramView.YAxisValueSet(upperPyrogram_YAxisValueSetEvent);
                // Adding YAxisValueReset event
                this.aqPyrogramView1.YAxisValueResetEvent += new PririRa.Gui.Base.BasePyrogramView.YAxisValueReset(upperPyrogram_YAxisValueResetEvent);

                BasePyrogramView dpv = this.pyroViewListContainer1.ViewComponent as BasePyrogramView;
                if (dpv != null)
                {
                    // Add YAxisValueSetEvent
                    dpv.YAxisValueSetEvent += new PririRa.Gui.Base.BasePyrogramView.YAxisValueSet(lowerPyrogram_YAxisValueSetEvent);
                    // Add YAxisValueReset event
                    dpv.YAxisValueResetEvent += new PririRa.Gui.Base.BasePyrogramView.YAxisValueReset(lowerPyrogram_YAxisValueResetEvent);
                }
            }

            // Check if link is checked
            if (this.aqPyrogramView1.Linked)
            {
                // When linked, the Y-axis option is forced visible and manual, and then both plots
                // share one Y range through AdaptYAxisScaleOfPyrograms.
                if (!this.aqPyrogramView1.YAxisScalingVisibleAndEnabled)
                {
                    // Make sure ythe checkbox is visible as sometimes it is hidden behing the zoomed image
                    this.aqPyrogramView1.YAxisScalingVisibleAndEnabled = true;
                    this.aqPyrogramView1.Pyrogram.YAxisScaleManually = true;
                }

                AdaptYAxisScaleOfPyrograms();

                // Repaint upper pyrogram view
                this.aqPyrogramView1.Refresh();
                // Repaint lower pyrogram view
                this.pyroViewListContainer1.Refresh();
            }

            // Repaint pyro plot data view
            this.pyroPlotViewDecorator1.Refresh();
        }


        /// <summary>
        /// An empty hook that subclasses can override; it is reached through
        /// PyroViewListContainer_OnSelectedCellChanged.
        /// </summary>
        protected virtual void HandleOnSelectedCellChangedInPyroList(int cell_number)
        {
        }

        protected virtual void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
            // Before the list switches wells, the lower plot's zoom is synced to the upper
            // pyrogram, so the next well opens at the same zoom.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }

        protected void InitializePlateController()
        {
            // Every cell is reset to a neutral color with all texts and the quality bar hidden.
            // Each cell is cast to AnalyzedPolyWell, which works because of the SetCellType call
            // in the constructor.
            foreach (ICell cell in plateSetupControl.Cells)
            {
                cell.BackColor = SystemColors.Control;
                cell.HighlightColor = Color.Transparent;
                PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell well = (PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell)cell;
                well.ShowEntry = false;
                well.ShowNote = false;
                well.ShowSample = false;
                well.ShowQualityBar = false;
            }

            // Three passes follow, and a well can be in more than one list, in which case the
            // later pass sets its flags last. Used wells show their entry, wells with an analysis
            // setup do too, and wells with a result also show the quality bar. Each pass loads
            // entry, sample and note and enables the cell. Example: a well with a result ends with
            // ShowQualityBar true.
            int[] activeWellsWithAnalysisSetup = this.analysisController.GetUsedWells();
            foreach (int well_nr in activeWellsWithAnalysisSetup)
            {
                ICell cell = plateSetupControl.GetCell(well_nr);

                if (cell is AnalyzedWell)
                {
                    PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell analyzedWell = (PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell)cell;
                    analyzedWell.ShowEntry = true;
                    analyzedWell.ShowNote = false;
                    analyzedWell.ShowSample = false;
                    analyzedWell.ShowQualityBar = false;

                    analyzedWell.BackColor = Colors.DefaultWellColor;
                }

                string entry_id = this.analysisController.GetEntryID(well_nr);
                string sample_id = this.analysisController.GetSampleID(well_nr);
                string note = this.analysisController.GetWellNote(well_nr);
                this.SetWellContents(well_nr, entry_id, sample_id, note, 0, null, null);

                cell.Enabled = true;
                // Runs for used wells even without a result; this sets the quality from a null
                // result and adds the lock icon to locked setups.
                UpdateCellStatus(well_nr);
            }

            // The same variable is reused for each list; it is only read inside the loop that
            // follows its assignment.
            activeWellsWithAnalysisSetup = this.analysisController.GetActiveWellsWithAnalysisSetup();

            foreach (int well_nr in activeWellsWithAnalysisSetup)
            {
                ICell cell = plateSetupControl.GetCell(well_nr);

                if (cell is AnalyzedWell)
                {
                    PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell analyzedWell = (PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell)cell;
                    analyzedWell.ShowEntry = true;
                    analyzedWell.ShowNote = false;
                    analyzedWell.ShowSample = false;
                    analyzedWell.ShowQualityBar = false;
                }

                string entry_id = this.analysisController.GetEntryID(well_nr);
                string sample_id = this.analysisController.GetSampleID(well_nr);
                string note = this.analysisController.GetWellNote(well_nr);
                this.SetWellContents(well_nr, entry_id, sample_id, note, 0, null, null);

                cell.Enabled = true;
            }

            activeWellsWithAnalysisSetup = this.analysisController.GetActiveWellsWithAnalysisResult();

            foreach (int well_nr in activeWellsWithAnalysisSetup)
            {
                ICell cell = plateSetupControl.GetCell(well_nr);

                if (cell is AnalyzedWell)
                {
                    PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell analyzedWell = (PririRa.Gui.UserControls.PlateSetupControl.AnalyzedPolyWell)cell;
                    analyzedWell.ShowEntry = true;
                    analyzedWell.ShowNote = false;
                    analyzedWell.ShowSample = false;
                    analyzedWell.ShowQualityBar = true;
                }

                string entry_id = this.analysisController.GetEntryID(well_nr);
                string sample_id = this.analysisController.GetSampleID(well_nr);
                string note = this.analysisController.GetWellNote(well_nr);
                this.SetWellContents(well_nr, entry_id, sample_id, note, 0, null, null);

                cell.Enabled = true;

                // Runs again after ShowQualityBar is turned on, so the bar gets its colors and
                // icons.
                UpdateCellStatus(well_nr);
            }

            // Reapplies the current drop-down choices to the newly configured cells, for the
            // third, second and first cell in turn, before the plate is repainted.
            AqWellOptions1_wellDropDownListCell3_WellOptionChanged(aqWellOptions1.wellDropDownListCell3.CurrentOption);
            AqWellOptions1_wellDropDownListCell2_WellOptionChanged(aqWellOptions1.wellDropDownListCell2.CurrentOption);
            AqWellOptions1_wellDropDownListCell1_WellOptionChanged(aqWellOptions1.wellDropDownListCell1.CurrentOption);

            plateSetupControl.Refresh();
        }

        private PyroViewListContainer InitializePyroViewListContainer()
        {
            // A new list container's selection-changing and changed events are routed to the
            // virtual Handle methods.
            PyroViewListContainer viewComponent = new PyroViewListContainer();
            viewComponent.OnSelectedCellChanged += new PyroViewListContainer.selectedCellChangedDelegate(this.PyroViewListContainer_OnSelectedCellChanged);
            viewComponent.OnSelectedCellChanging += new PyroViewListContainer.selectedCellChangedDelegate(this.PyroViewListContainer_OnSelectedCellChanging);
            return viewComponent;
        }

        private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton(ComponentInterface pyroViewListContainer)
        {

            // Wraps the list in a decorator with a close button; closing it calls
            // HandleCloseLowerView.
            CloseDecoratedPyroPlotView dView = new CloseDecoratedPyroPlotView();
            dView.SetViewComponent(pyroViewListContainer);
            // Add event handling for Close-button.
            dView.ClosedViewComponent += new CloseDecoratedPyroPlotView.onCloseViewComponentDelegate(this.closeDecoratedPyroPlotView_ClosedViewComponent);

            return dView;
        }
        protected void RedrawLowerPlot()
        {
            // Redraws only when a lower view component exists; otherwise it returns silently.
            if (this.pyroViewListContainer1.ViewComponent != null)
            {
                this.pyroViewListContainer1.ViewComponent.Redraw();
            }
            return;
        }

        /// <summary>
        /// Copies the upper pyrogram's zoom to the lower plot. Each sync first detaches one of the
        /// lower plot's handlers and reattaches it afterwards, so the change the sync makes does
        /// not trigger a sync in the other direction. The pyrogram branch runs only when linked;
        /// the histogram branch runs whenever linkHistogram is true, which every caller in this
        /// class passes.
        /// </summary>
        protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            AQPyrogramView lowerPyrogram = lowerPlot as AQPyrogramView;
            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {
                lowerPyrogram.Pyrogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
                // The upper pyrogram is the source and the lower one the target; the argument
                // order sets the direction.
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, lowerPyrogram);
                RedrawLowerPlot();
                lowerPyrogram.Pyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
            }

            AQHistogramView lowerHistogram = lowerPlot as AQHistogramView;

            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                lowerHistogram.Histogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqHistogramView_AQHistogram_ScrollChanged);
                lowerHistogram.Histogram.ZoomChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqHistogramView_AQHistogram_ZoomChanged);

                // SetUpperZoomLevel passes the plots in the same order but false for the third
                // argument.
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, true, pyroViewListContainer1);
                lowerHistogram.Histogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqHistogramView_AQHistogram_ZoomChanged);
                lowerHistogram.Histogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqHistogramView_AQHistogram_ScrollChanged);
            }
        }


        /// <summary>
        /// The reverse of SetLowerZoomLevel: the lower plot's zoom is copied to the upper pyrogram.
        /// The upper pyrogram's own scroll and zoom handlers are detached during the sync, so it
        /// does not push the zoom straight back down.
        /// </summary>
        protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {

            AQPyrogramView lowerPyrogram = lowerPlot as AQPyrogramView;
            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {
                upperPyrogram.Pyrogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
                // Here the lower pyrogram is the source and the upper one the target.
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(lowerPyrogram, upperPyrogram);
                upperPyrogram.Redraw();
                upperPyrogram.Pyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
            }

            AQHistogramView lowerHistogram = lowerPlot as AQHistogramView;

            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                upperPyrogram.Pyrogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
                upperPyrogram.Pyrogram.ZoomChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ZoomChanged);

                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, false, pyroViewListContainer1);
                upperPyrogram.Pyrogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ZoomChanged);
                upperPyrogram.Pyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
            }

        }

        /// <summary>
        /// Builds a new list container around the given view. Pyrogram views get a decorator with a
        /// close button; other views are used directly. The old decorator is removed from the panel
        /// and disposed before the new one is docked, so this must not be passed the view that is
        /// already shown.
        /// </summary>
        protected virtual void SetPyroView(BasePyroPlotView view)
        {
            this.pyroViewListContainer1 = InitializePyroViewListContainer();
            this.pyroViewListContainer1.SetViewComponent(view);

            PyroPlotViewDecorator viewDecorator;
            if (view is BasePyrogramView)
            {
                viewDecorator = InitializePyroViewListContainerWithCloseButton(this.pyroViewListContainer1);
            }
            else
            {
                viewDecorator = this.pyroViewListContainer1;
            }

            // Skipped only when no decorator exists yet.
            if (this.pyroPlotViewDecorator1 != null)
            {
                this.splitContainerPyrogram.Panel2.Controls.Remove(this.pyroPlotViewDecorator1);
                this.pyroPlotViewDecorator1.Dispose();
            }

            if (viewDecorator != null)
            {
                this.pyroPlotViewDecorator1 = viewDecorator;
                this.splitContainerPyrogram.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
                this.pyroPlotViewDecorator1.Dock = DockStyle.Fill;
                this.pyroPlotViewDecorator1.Refresh();
            }
        }

        protected virtual void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            switch (pyroViewListContainerMode)
            {
                case PyroViewListContainerMode.Histogram:
                    {
                        // The lower histogram has no reference peaks and cannot be edited, but it
                        // allows selection and zoom. Its zoom and scroll events move the upper
                        // pyrogram through SetUpperZoomLevel.
                        AQHistogramView histogramView = new AQHistogramView();
                        // allow only one peak and make the histogram read only
                        histogramView.ReferencePeaksEnabled = false;
                        histogramView.AQHistogram.EnableModifyHistogram = false;

                        // Enable zoom in the drill-down view
                        histogramView.AQHistogram.EnableSelection = true;
                        histogramView.AQHistogram.EnableZoom = true;
                        histogramView.AQHistogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqHistogramView_AQHistogram_ZoomChanged);
                        histogramView.AQHistogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqHistogramView_AQHistogram_ScrollChanged);

                        this.SetPyroView(histogramView);
                        break;
                    }
                case PyroViewListContainerMode.Pyrogram:
                    {
                        // Lower pyrogram: quality edits refresh the plate through
                        // AqPyrogramView_OnAnalysisQualityChanged, and zoom and scroll move the
                        // upper view. Its link and Y-axis menus are hidden because the upper
                        // pyrogram controls them.
                        AQPyrogramView pyrogramView = new AQPyrogramView();
                        pyrogramView.OnAnalysisQualityChanged += new PririRa.Gui.Base.BasePyrogramView.analysisQualityChangedDelegate(this.AqPyrogramView_OnAnalysisQualityChanged);
                        pyrogramView.AQPyrogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqPyrogramView_AQPyrogram_ZoomChanged);
                        pyrogramView.AQPyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.AqPyrogramView_AQPyrogram_ScrollChanged);
                        pyrogramView.ContextMenuOpening += new CancelEventHandler(PyrogramContextMenuOpening);

                        // Hide Link and Y-axis menu in lower pyrogram
                        pyrogramView.LinkVisibleAndEnabled = false;
                        pyrogramView.YAxisScalingVisibleAndEnabled = false;

                        this.SetPyroView(pyrogramView);
                        break;
                    }
                default:
                    {
                        // The empty mode, used by the constructor, places a plain plot view in the
                        // lower panel.
                        this.SetPyroView(new BasePyroPlotView());
                        break;
                    }
            }
        }

        protected void UpdateControls(int cell_number)
        {
            // Does nothing until SetController has set a controller.
            if (this.analysisController != null)
            {
                // The active cell is recorded first, because the lower histogram update and the
                // info timer read it.
                this.active_cell = cell_number;

                this.DrawPyrogram(cell_number);
                this.BBB_WellInfo.DocumentText = this.analysisController.GenerateOverviewInfo(cell_number);

                // The warning panel is rebuilt after the info text, using the same setup-change
                // check as the plate icons.
                this.UpdateWarningPanel(cell_number, this.HasTheWellAnalysisSetupChanged(cell_number));

                // The read-only note comes from the run document, while the editable note is the
                // analysis note.
                this.informationDisplay.ReadOnlyNote = this.analysisController.RunDocument.Note;

                // A null or whitespace-only analysis note shows the gray placeholder prompt, which
                // informationDisplay_Enter clears when the user clicks into the box.
                if (this.analysisController.AnalysisNote != null)
                {
                    string str = this.analysisController.AnalysisNote.Trim();
                    if (!str.Equals(string.Empty))
                    {
                        this.informationDisplay.Note = this.analysisController.AnalysisNote;
                    }
                    else
                    {
                        this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                        this.informationDisplay.Note = Base.Properties.LocalizedUserMessages.EnterRunNotes;
                    }
                }
                else
                {
                    this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                    this.informationDisplay.Note = Base.Properties.LocalizedUserMessages.EnterRunNotes;
                }

                if (plateSetupControl.Columns == 12 && PlateNavigator.ViewableColumns == 6)
                {
                    this.UpdateLowerPyrogram(cell_number);
                }
                else
                {
                    this.UpdateLowerPyrogram(cell_number);
                }

                // The histogram update runs for every well change, whatever is shown in the lower
                // panel.
                this.UpdateLowerHistogram(cell_number);
            }
        }


        protected virtual void UpdateLowerPyrogram(int cell_number)
        {
            // Runs only while the lower view is a pyrogram: the lower plot zooms out fully and,
            // when linked, takes the upper pyrogram's maximum Y value.
            if (this.pyroViewListContainer1 != null)
            {
                if (this.pyroViewListContainer1.ViewComponent is BasePyrogramView)
                {
                    this.pyroViewListContainer1.PyroPlot.ZoomOutToStart();
                    if (this.aqPyrogramView1.Linked)
                    {
                        this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.aqPyrogramView1.Pyrogram.YAxis.MaxValue;
                    }
                   
                }
            }
        }

        protected virtual void UpdateLowerHistogram(int cell_number)
        {
            if (this.pyroViewListContainer1 != null)
            {
                // A histogram view is reloaded for the cell; any other view is only zoom-synced
                // below.
                if (this.pyroViewListContainer1.ViewComponent is BaseHistogramView)
                {
                    this.pyroViewListContainer1.ShowPyroView(this.analysisController, cell_number);
                }
            }

            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }
        private void ScaleOptMaxYValue()
        {
            // Value2 of each pair is used as the optimal maximum Y; the minimums are not touched.
            PririRa.Utils.ValuePair<float, float> resultOptimal = this.aqPyrogramView1.Pyrogram.GetOptimalMinMaxYValues();
            PririRa.Utils.ValuePair<float, float> histogramOptimal = this.pyroViewListContainer1.PyroPlot.GetOptimalMinMaxYValues();

            this.aqPyrogramView1.Pyrogram.YAxisScaleManually = true;
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;

            // Both plots get the larger optimal maximum as a manual value. Example: upper 90 and
            // lower 110 set both to 110. A tie takes the lower plot's value, which is the same
            // number.
            if (resultOptimal.Value2 > histogramOptimal.Value2)
            {
                this.aqPyrogramView1.Pyrogram.YAxis.MaxValue = resultOptimal.Value2;
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = resultOptimal.Value2;
            }
            else
            {
                this.aqPyrogramView1.Pyrogram.YAxis.MaxValue = histogramOptimal.Value2;
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = histogramOptimal.Value2;
            }

            this.aqPyrogramView1.Pyrogram.Refresh();
            this.pyroViewListContainer1.PyroPlot.Refresh();
        }

        #endregion Handle Events

        #region Event handling - Analyse button, Analysis status and pyrogram

        private void AqWellOptions1_wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
        {
            // Exceptions are reported through HandledExceptionManager, so a failure does not
            // escape this handler.
            try
            {
                List<ICell> cells = this.plateSetupControl.Cells;

                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                        // Only analyzed wells have the option; any other cell type is skipped.
                        analyzedWell.OptionFirstCell = wellOption;
                    }
                }


                this.plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }

        }
        private void AqWellOptions1_wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cells = this.plateSetupControl.Cells;

                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                        // Same as the first-cell handler, but for the second text cell of each
                        // well.
                        analyzedWell.OptionSecondCell = wellOption;
                    }
                }


                this.plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        private void AqWellOptions1_wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cells = this.plateSetupControl.Cells;

                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                        // Same as the first-cell handler, but for the third text cell of each
                        // well.
                        analyzedWell.OptionThirdCell = wellOption;
                    }
                }


                this.plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void AnalyzeAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor shows while the analysis runs and is reset in finally, even when
                // the analysis throws.
                this.Cursor = Cursors.WaitCursor;

                // False from the controller means no analysis could be made, and the user gets a
                // message instead of an exception.
                if (!HandleAnalyzeAll())
                {
                    PyroSmartMessageBox.Show(Base.Properties.LocalizedUserMessages.NoAnalysisCanBeMade_VarPos);
                }

            }
            catch (AnalysisException ae)
            {
                // An AnalysisException is shown as a warning with only an OK button; any other
                // exception is shown as an error.
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ae, MessageBoxIcon.Warning, ErrorDialogButtons.OK);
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


        private void AnalyzeSelected_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The boolean result is not used here; only exceptions are reported.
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

        private void AnalyzeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same analysis as the Analyze Selected button.
            this.HandleAnalyzeSelected();

        }

        #endregion Event handling - Analyse button, Analysis status and pyrogram



        #region Event handling - PyroPlotControl

        // Called when update view menu is changed and single Y Axis is nchecked or checked
        private void aqPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent(object sender)
        {
            // Both pyrograms get the larger of their optimal maximum Y values.
            ScaleOptMaxYValue();
        }

        private void aqPyrogramView1_linkButtonCheckChangedEvent(object sender)
        {
            // Checking the link gives both plots one Y range through AdaptYAxisScaleOfPyrograms;
            // unchecking it returns both plots to automatic Y scaling.
            if (this.aqPyrogramView1.Linked)
            {
                this.AdaptYAxisScaleOfPyrograms();
            }
            else
            {
                this.aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
                this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
            }
            this.aqPyrogramView1.Refresh();
            this.pyroViewListContainer1.PyroPlot.Refresh();
        }
        private void aqPyrogramView1_ScaleOfYAxisChangedEvent(object sender, YAxisEventArgs e)
        {
            // The upper pyrogram's new Y range is copied to the lower plot as manual scaling.
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = e.YAxisMaxValue;
            this.pyroViewListContainer1.PyroPlot.YAxis.MinValue = e.YAxisMinValue;
            // Invoke runs the repaint on the thread that owns this control and waits until it is
            // done.
            this.Invoke(new refresh(() =>
            {
                this.pyroViewListContainer1.PyroPlot.Refresh();
            }));
        }

        #endregion Event handling - PyroPlotControl

        #region Event handling - Copy, print & context menu for overview

        private void AqPyrogramView_OnAnalysisQualityChanged()
        {
            // Raised after a quality edit in either the upper pyrogram or the lower list.
            int activeCellNumber = this.plateSetupControl.CurrentCell;
            // -1 means no current cell: nothing is redrawn and the controller is not marked dirty.
            if (activeCellNumber == -1)
            {
                return;
            }

            int cellNumberInSelectedList = this.pyroViewListContainer1.SelectedCellNumber;

            // When the lower list shows a different well than the plate's current one, that lower
            // well is rebound, redrawn and its plate cell restyled, but only if it is in the
            // list's selection. When the two match and the lower view is a pyrogram, only the
            // lower view is rebound and redrawn.
            if (cellNumberInSelectedList != activeCellNumber)
            {
                List<ICell> selectedCellInPyroList = this.pyroViewListContainer1.SelectionList;

                foreach (ICell cell in selectedCellInPyroList)
                {
                    if (cellNumberInSelectedList == cell.CellNumber)
                    {
                        this.pyroViewListContainer1.SetController(cellNumberInSelectedList, this.analysisController);
                        this.pyroViewListContainer1.Redraw();

                        this.UpdateCellStatus(cellNumberInSelectedList);
                        this.plateSetupControl.Refresh();
                        break;
                    }
                }
            }
            else if (this.pyroViewListContainer1.ViewComponent is AQPyrogramView)
            {
                this.pyroViewListContainer1.SetController(cellNumberInSelectedList, this.analysisController);
                this.pyroViewListContainer1.Redraw();
            }


            // Every quality change that gets past the cell check flags the controller dirty before
            // the current well is redrawn.
            this.analysisController.Dirty = true;
            //set new info message
            this.BBB_WellInfo.DocumentText = this.analysisController.GenerateOverviewInfo(activeCellNumber);


            // The warning panel, the upper pyrogram and the plate cell are rebuilt for the plate's
            // current well, whichever view raised the change.
            this.UpdateWarningPanel(activeCellNumber, this.HasTheWellAnalysisSetupChanged(activeCellNumber));

            // Update the current Pyrogram


            this.aqPyrogramView1.SetController(activeCellNumber, this.analysisController);
            this.aqPyrogramView1.Redraw();

            this.UpdateCellStatus(this.plateSetupControl.CurrentCell);
            this.plateSetupControl.Refresh();


        }



        protected virtual void AqPyrogramView_AQPyrogram_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Scrolling the lower pyrogram moves the upper one through SetUpperZoomLevel.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }

        protected virtual void AqPyrogramView_AQPyrogram_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Zooming the lower pyrogram moves the upper one in the same way.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            SetUpperZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }

        protected virtual void AqHistogramView_AQHistogram_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Scrolling the lower histogram moves the upper pyrogram.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            // Udate the pyrogram according to the histogram zoom level.
            SetUpperZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }

        protected virtual void AqHistogramView_AQHistogram_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Zooming the lower histogram moves the upper pyrogram.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            SetUpperZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The plate image goes to the clipboard, and any failure is shown with the
                // resources message.
                this.plateSetupControl.CopyToClipboard();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(" Do not have sufficient system resources to perfom this operation.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void ContextMenuStripPlateNavigator_Opening(object sender, CancelEventArgs e)
        {
            // Open Selection is shown only when at least one cell is selected and the plate is
            // zoomed in. Example: two cells selected on the full 12-column view leave it hidden.
            if (plateSetupControl.GetSelectedCells().Count > 0)
            {
                if (plateSetupControl.ZoomActivated)
                {
                    this.openSelectionToolStripMenuItem.Visible = true;
                    return;
                }

                this.openSelectionToolStripMenuItem.Visible = false;
                return;
            }

            this.openSelectionToolStripMenuItem.Visible = false;
        }


        #endregion Event handling - Copy, print & context menu for overview
        public override void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton)
        {
            // The lower pyrogram has its own controller and its own dirty state. Both it and the
            // upper pyrogram are checked, and each dirty one is reanalysed separately.
            // Neither pyrogram has a controller while no well is selected (no well setups).
            BasePyrogramView childPyroView = pyroViewListContainer1.ViewComponent as BasePyrogramView;
            // The lower pyrogram has its own controller; a lower view that is not a pyrogram, or
            // has no controller, counts as not dirty.
            bool childPyrogramIsDirty = false;
            if (childPyroView != null && childPyroView.Controller != null)
            {
                childPyrogramIsDirty = childPyroView.Controller.Dirty;
            }
            // The prompt appears only when one of the two controllers reports edits. Its answer
            // goes to e.Result, and ChangesMade tells the caller whether anything was pending.
            if ((aqPyrogramView1.Controller != null && aqPyrogramView1.Controller.Dirty) || childPyrogramIsDirty)
            {
                e.ChangesMade = true;
                e.Result = PyroSmartMessageBox.Show(e.Owner, Base.Properties.LocalizedUserMessages.ApplyChanges,
                    messageBoxButton, MessageBoxIcon.Exclamation);
                // On Yes, each dirty controller applies its setup and reanalyzes on its own; No or
                // Cancel applies nothing and leaves the edits in place.
                if (e.Result == DialogResult.Yes)
                {
                    if (aqPyrogramView1.Controller.Dirty)
                    {
                        aqPyrogramView1.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                    if (childPyrogramIsDirty)
                    {
                        childPyroView.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                }
            }
            else
            {
                e.ChangesMade = false;
            }
        }


        #region print

        private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            Rectangle marginRect = ev.MarginBounds;
            // The whole plate is drawn into the page's margin bounds, so the printout is a single
            // page.
            plateSetupControl.Draw(g, marginRect);
        }
        #endregion print

        private void OpenSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The link button is enabled before the lower list opens, so the upper pyrogram can be
            // linked to the new lower view.
            this.aqPyrogramView1.LinkVisibleAndEnabled = true;
            this.HandleOpenSelection();
        }

        /// <summary>
        /// Handles that there has been made changes to the well.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlateSetupControl_CheckIfApplyChangesEvent(object sender, ApplyChangesEventArg e)
        {
            // Cancel is offered here, unlike when saving, and the answer goes back to the plate in
            // e.Result.
            MessageBoxButtons yesNoCancel = MessageBoxButtons.YesNoCancel;
            HandleApplyChanges(e, yesNoCancel);
        }

        protected virtual void PlateSetupControl_OnSelectedCellChanged(int cell_number)
        {
            // Re-selecting the active cell does nothing, so no redraw happens.
            if (this.active_cell != cell_number)
            {
                // When the link is off or hidden, manual Y scaling on the upper pyrogram is turned
                // off, so the new well is scaled automatically.
                if (this.aqPyrogramView1.Linked == false || this.aqPyrogramView1.LinkVisible == false)
                {
                    if (this.aqPyrogramView1.Pyrogram.YAxisScaleManually)
                    {
                        this.aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
                    }
                }

                UpdateControls(cell_number);
            }
        }

        private void PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing printer raises InvalidPrinterException while the preview opens and
                // gets its own message; any other failure goes to the outer handler.
                PrintDocumentWithPrinterSetup print_plate_setup = new PrintDocumentWithPrinterSetup();

                print_plate_setup.PrintPage += new PrintPageEventHandler(this.OnPrintPlateSetup);

                PrintPreviewDialog pd = new PrintPreviewDialog();
                pd.Document = print_plate_setup;
                pd.Icon = PririRa.Gui.Base.Properties.Resources.Q24Adv;

                try
                {
                    pd.ShowDialog();
                }
                catch (InvalidPrinterException igore)
                {
                    PyroSmartMessageBox.Show("You have no valid printer installed. Cannot show print preview.",
                        "No printer installed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("You need a printer installed in order to print.",
                    ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }



        private void PyroViewListContainer_OnSelectedCellChanged(int cell_number)
        {
            // Forwards to the virtual hook so subclasses can react.
            this.HandleOnSelectedCellChangedInPyroList(cell_number);
        }

        private void PyroViewListContainer_OnSelectedCellChanging(int cell_number)
        {
            // Forwards to the virtual hook, which syncs the lower plot's zoom before the list
            // changes wells.
            this.HandleOnSelectedCellChangingInPyroList(cell_number);
        }


        private void RunInformationPlateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the run information report from the current controller.
            BaseAnalysisControl.GetRunInformationReport(this.analysisController);
        }

        /// <summary>
        /// Updates the bottom BBB-Information section with the current text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            // The info text is written only when the plate has cells and a cell is active; the
            // timer is stopped either way, so this runs once per Start.
            if (plateSetupControl.Cells.Count > 0 && this.active_cell >= 0)
            {
                BBB_WellInfo.DocumentText = this.analysisController.GenerateOverviewInfo(this.active_cell);
            }
            UpdateFrameBrowser.Stop();
        }

        protected virtual void UpperPyrogram_Pyrogram_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Zooming the upper pyrogram moves the lower plot through SetLowerZoomLevel.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }

        protected virtual void UpperPyrogram_Pyrogram_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Scrolling the upper pyrogram moves the lower plot in the same way.
            BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(this.aqPyrogramView1, lowerPlot, this.aqPyrogramView1.Linked, true);
        }

        private void ZoomControl1_ScrollRightEvent()
        {
            // Moves the zoomed plate window one step, then repaints it.
            this.PlateNavigator.MovePlateRight();
            this.PlateNavigator.Refresh();
        }

        private void ZoomControl1_ScrollLeftEvent()
        {
            // Moves the zoomed plate window one step to the left, then repaints.
            this.PlateNavigator.MovePlateLeft();
            this.PlateNavigator.Refresh();
        }

        private void ZoomControl1_ScrollUpEvent()
        {
            // Moves the zoomed plate window one step up, then repaints.
            this.PlateNavigator.MovePlateUp();
            this.PlateNavigator.Refresh();
        }

        private void ZoomControl1_ScrollDownEvent()
        {
            // Moves the zoomed plate window one step down, then repaints.
            this.PlateNavigator.MovePlateDown();
            this.PlateNavigator.Refresh();
        }

        private void ZoomControl1_MoveEvent(int square)
        {
            int squareNr = square;

            // Squares 0 to 3 jump to the top-left, top-right, bottom-left and bottom-right
            // quarters; any other value only repaints.
            switch (squareNr)
            {
                case 0:
                    this.PlateNavigator.MovePlateTopLeft();
                    break;
                case 1:
                    this.PlateNavigator.MovePlateTopRight();
                    break;
                case 2:
                    this.PlateNavigator.MovePlateBottomLeft();
                    break;
                case 3:
                    this.PlateNavigator.MovePlateBottomRight();
                    break;
                default:
                    break;
            }

            this.PlateNavigator.Refresh();
        }

        /// <summary>
        /// The plate splitter position is saved on zoom in and restored on zoom out.
        /// </summary>
        int previousSPlitterDistancePlateView = 0;
        int previousSPlitterDistanceResult = 0;

        /// <summary>
        /// Handles that the zoommode is changed.
        /// </summary>
        /// <param name="ZoomIn">If true then the plates is zoomed in else it is zoomed out</param>
        private void ZoomControl1_ZoomModeEvent(bool ZoomIn)
        {
            // The mode is chosen from the current view: at 12 viewable columns the plate zooms to
            // a 6 by 4 window and the lower plot panel opens. Otherwise the full 12 by 8 plate
            // comes back, the zoom is reset and the lower panel collapses.
            if (this.PlateNavigator.ViewableColumns == 12)
            {
                this.PlateNavigator.ViewableColumns = 6;
                this.PlateNavigator.ViewableRows = 4;

                this.splitContainerPyrogram.Panel2Collapsed = false;
                // The lower plot gets half the height of the pyrogram area. Example: a height of
                // 364 puts the splitter at 182.
                this.splitContainerPyrogram.SplitterDistance = this.splitContainerOverView.Panel2.Height / 2;

                this.previousSPlitterDistancePlateView = this.splitContainerOverView.SplitterDistance;
                // The plate area is set to a third of the primary monitor height. Example: 1080
                // gives Convert.ToInt32(356.4) = 356.
                this.splitContainerOverView.SplitterDistance =
                    Convert.ToInt32(SystemInformation.PrimaryMonitorSize.Height * 0.33);

                // The link button is revealed on zoom in only when link is enabled and the button
                // is not already visible. If the link is already checked, both plots share one Y
                // range at once.
                if (this.aqPyrogramView1.LinkEnabled && !this.aqPyrogramView1.LinkVisible)
                {

                    this.aqPyrogramView1.LinkVisible = true;
                    if (this.aqPyrogramView1.Linked)
                    {
                        this.aqPyrogramView1.YAxisScalingVisibleAndEnabled = true;
                        this.aqPyrogramView1.Pyrogram.YAxisScaleManually = true;
                        pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;

                        //Adapt the Y axis scale of the two pyrograms
                        AdaptYAxisScaleOfPyrograms();

                        // Repaint upper pyrogram view
                        this.aqPyrogramView1.Refresh();
                        // Repaint lower pyrogram view
                        this.pyroViewListContainer1.Refresh();
                    }
                }
            }
            else
            {

                this.PlateNavigator.ViewableColumns = 12;
                this.PlateNavigator.ViewableRows = 8;

                this.PlateNavigator.ResetZoom();


                this.splitContainerPyrogram.Panel2Collapsed = true;

                // Restores the plate height saved when zooming in.
                this.splitContainerOverView.SplitterDistance = this.previousSPlitterDistancePlateView;


                // Zooming out hides the link button, and a checked link also returns both plots to
                // automatic Y scaling.
                if (this.aqPyrogramView1.LinkVisible)
                {
                    // Hide Link and Y-axis menu in lower pyrogram
                    this.aqPyrogramView1.LinkVisible = false;
                    if (this.aqPyrogramView1.Linked)
                    {
                        this.aqPyrogramView1.YAxisScalingVisibleAndEnabled = false;
                        this.aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
                        pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
                        // Repaint upper pyrogram view
                        this.aqPyrogramView1.Refresh();
                    }
                }
            }

            this.PlateNavigator.Refresh();
        }


        private void informationDisplay_Enter(object sender, EventArgs e)
        {
            // The placeholder is cleared only when the text equals the prompt and is gray, so a
            // user note that reads the same as the prompt is kept.
            if (informationDisplay.Note.Equals(PririRa.Gui.Base.Properties.LocalizedUserMessages.EnterRunNotes))
            {
                if (informationDisplay.TBNote.ForeColor == SystemColors.GrayText)
                {
                    informationDisplay.Note = "";
                    informationDisplay.TBNote.ForeColor = SystemColors.WindowText;
                }
            }
        }

        private void informationDisplay_Leave(object sender, EventArgs e)
        {
            // A blank or whitespace-only note is emptied first, so the non-gray check in
            // InformationDisplay_NoteChanged stores an empty analysis note before the gray prompt
            // returns. A non-empty note is left as typed.
            string note = informationDisplay.Note.Trim();
            if (note.Equals(string.Empty))
            {
                informationDisplay.Note = string.Empty;
                InformationDisplay_NoteChanged(string.Empty);
                informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                informationDisplay.Note = PririRa.Gui.Base.Properties.LocalizedUserMessages.EnterRunNotes;
            }
        }

        private void PyrogramContextMenuOpening(object sender, CancelEventArgs e)
        {
            // The sender is cast to AQPyrogramView; only the lower pyrogram views made in
            // SetPyroViewListContainer subscribe here.
            this.UpdateToolStripMenuOfPyrogram(((AQPyrogramView)sender));
        }

        /// <summary>
        /// Update the Pyrogram tool strip Menu 
        /// </summary>
        /// <param name="pyrogram">The well number of the Pyrogram (0-) to update tool strip menu on</param>
        public override void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
        {

            // The well number comes from the pyrogram's controller. Analyzed wells get the menu
            // state for analyzed or not-yet-analyzed wells, depending on whether a latest result
            // exists; other cells leave the menu unchanged.
            if (pyrogram != null)
            {
                int wellNr = pyrogram.Controller.WellNr;
                ICell cell = plateSetupControl.GetCell(wellNr);
                if (cell is AnalyzedWell)
                {
                    IPolymorphismWellAnalysisResult wellAnalysisResult = (IPolymorphismWellAnalysisResult)this.analysisController.GetLatestAnalysisResult(wellNr);
                    if (wellAnalysisResult != null)
                    {
                        pyrogram.UpdateToolStripMenuAfterAnalysis(true);
                    }
                    else
                    {
                        pyrogram.UpdateToolStripMenuAfterAnalysis(false);
                    }
                }
            }

        }

        private void upperPyrogram_YAxisValueSetEvent(object sender)
        {
            // When linked, a manual maximum Y on the upper pyrogram is copied to the lower plot;
            // the minimum is not copied.
            if (this.aqPyrogramView1.Linked)
            {
                BasePyrogramView appf = sender as BasePyrogramView;
                if (appf != null)
                {
                    this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.aqPyrogramView1.Pyrogram.YAxis.MaxValue;
                    this.pyroViewListContainer1.Refresh();
                }
            }
        }

        private void upperPyrogram_YAxisValueResetEvent(object sender)
        {
            // Reset when linked gives both plots the shared optimal maximum; without the link,
            // only the upper plot returns to automatic scaling.
            if (aqPyrogramView1.Linked)
            {
                ScaleOptMaxYValue();
            }
            else
            {
                this.aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
                this.aqPyrogramView1.Refresh();
            }
        }

        private void lowerPyrogram_YAxisValueSetEvent(object sender)
        {
            // The mirror of the upper handler: when linked, the lower plot's maximum Y is copied
            // up to the upper pyrogram.
            if (aqPyrogramView1.Linked)
            {
                BasePyrogramView lpf = sender as BasePyrogramView;
                if (lpf != null)
                {
                    this.aqPyrogramView1.Pyrogram.YAxis.MaxValue = this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                    this.aqPyrogramView1.Refresh();
                }
            }
        }

        private void lowerPyrogram_YAxisValueResetEvent(object sender)
        {
            // Reset when linked gives both plots the shared optimal maximum; without the link,
            // only the lower plot returns to automatic scaling.
            if (aqPyrogramView1.Linked)
            {
                ScaleOptMaxYValue();
            }
            else
            {
                this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
                this.pyroViewListContainer1.PyroPlot.Refresh();
            }
        }
        #endregion Method - Event
    }
   
}
#pragma warning restore 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

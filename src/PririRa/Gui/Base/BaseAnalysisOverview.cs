/*
 * Implements a WinForms plate overview for polymorphism analysis, with a plate navigator, a lower
 * pyrogram or histogram panel, a well info and warning panel, and a run note editor. SetController
 * starts the flow: it hands the controller to the navigator, marks wells that have dispensations
 * as enabled and filled in, colours them, and selects the first usable well when none is selected.
 * A cell selection passes through HandleOnSelectedCellChanged to UpdateControls, which stores the
 * well in _currentWellNr and then refreshes the overview text, the warning panel, the note and the
 * lower view. The lower view is rebuilt by SetPyroView, which swaps both pyroViewListContainer1
 * and the control docked in splitContainer4.Panel2. A grey note colour marks the placeholder text,
 * and note edits reach the controller only while that colour is not grey. Many virtual methods are
 * empty or throw here, so subclasses supply the analysis-specific behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using PririRa.Gui.UserControls;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.Utils;

using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis;
using PririRa.GlobalResources;
using PririRa.BusinessLayer;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Shared state across the handlers is the current well number, the polymorphism controller and
    /// the lower list container, and most refresh paths read all three.
    /// </summary>
    public class BaseAnalysisOverView : BaseAnalysisOverViewInterface
    {
        #region Member variables

        /// <summary>
        /// Owns the context menu, image lists, tooltip and timer built against it, so disposing it
        /// in Dispose releases them together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Number of the well whose details are shown, or -1 before the first selection;
        /// HandleOnSelectedCellChanged compares against it to skip reselecting the same well.
        /// </summary>
        protected int                         _currentWellNr;
        protected SplitContainer          splitContainer1;
        protected SplitContainer          splitContainer2;
        protected SplitContainer          splitContainer3;
        protected SplitContainer          splitContainer4;
        protected WellInfo                wellInfo1;
        protected PlateSetupControl       _plate_setup_control;
        protected HelpProvider            helpProvider1;
        protected ToolTip                 toolTip1;
        public ImageList                  imageListViewOptions;
        protected ToolStripMenuItem       copyToolStripMenuItem;
        protected ToolStripMenuItem       printToolStripMenuItem;
        public ImageList ButtonImageList;
        public ContextMenuStrip contextMenuStripPlateNavigator;
        private ToolStripMenuItem         analyzeSelectedToolStripMenuItem;
        /// <summary>
        /// One-shot timer with a 500 ms interval: the constructor starts it, and its Tick handler
        /// stops it after the first tick.
        /// </summary>
        private Timer                     UpdateFrameBrowser;
        /// <summary>
        /// Whatever view currently fills splitContainer4.Panel2; SetPyroView removes and disposes
        /// it before docking a replacement.
        /// </summary>
        protected PyroPlotViewDecorator   pyroPlotViewDecorator1;
        private SplitContainer            splitContainer5;
        private InformationDisplay        informationDisplay; 
        private ToolStripMenuItem         runInformationToolStripMenuItem;
        private ToolStripMenuItem         openSelectionToolStripMenuItem;
        private ToolStripSeparator        toolStripSeparator1;

        /// <summary>
        /// Set by SetController or the analysisController property; most methods dereference it, so
        /// they must run only after one of those has been called.
        /// </summary>
        protected AnalysisPolymorphismController _controller;
        /// <summary>
        /// Recreated on every SetPyroView call, with its selection events wired to the virtual
        /// pyro-list hooks by InitializePyroViewListContainer.
        /// </summary>
        protected PyroViewListContainer pyroViewListContainer1;
        /// <summary>
        /// This class never assigns it; HandleApplyChanges and HandleOnSelectedCellChanged read it,
        /// and the latter checks it for null first.
        /// </summary>
        protected PolymorphismPyrogramView _pyrogramView;

        #endregion Member variables

        /// <summary>
        /// Releases the timer first so no Tick can run against half-disposed controls, then the
        /// component container, then the navigator and views, which are disposed and nulled one by
        /// one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (UpdateFrameBrowser != null)
                {
                    // Make sure to de-register and de-allocate the timer
                    UpdateFrameBrowser.Tick -= new EventHandler(UpdateFrameBrowser_Tick);
                    // Stop comes after unhooking the handler, so a pending tick cannot reach
                    // UpdateFrameBrowser_Tick.
                    UpdateFrameBrowser.Stop();
                    UpdateFrameBrowser.Dispose();
                    UpdateFrameBrowser = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }

                if (_plate_setup_control != null)
                {
                    _plate_setup_control.Dispose();
                    _plate_setup_control = null;
                }
                
                if (pyroViewListContainer1 != null)
                {
                    pyroViewListContainer1.Dispose();
                    pyroViewListContainer1 = null;
                }

                if (_pyrogramView != null)
                {
                    _pyrogramView.Dispose();
                    _pyrogramView = null;
                }
            }
            // The base class disposes last, after this class has released its own children.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAnalysisOverView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this._plate_setup_control = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pyroPlotViewDecorator1 = new PririRa.Gui.Base.PyroPlotViewDecorator();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.wellInfo1 = new PririRa.Gui.UserControls.WellInfo();
            this.informationDisplay = new PririRa.Gui.Base.InformationDisplay();
            this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListViewOptions = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.UpdateFrameBrowser = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuStripPlateNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.helpProvider1.SetHelpKeyword(this.splitContainer1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Overvi" +
        "ew");
            this.helpProvider1.SetHelpNavigator(this.splitContainer1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Overvi" +
        "ew");
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Overvi" +
        "ew");
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Overvi" +
        "ew");
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, true);
            this.splitContainer1.Panel1MinSize = 250;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, "ks_Plate_Info");
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel2, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Info");
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, true);
            this.splitContainer1.Panel2MinSize = 100;
            this.helpProvider1.SetShowHelp(this.splitContainer1, true);
            this.splitContainer1.Size = new System.Drawing.Size(750, 550);
            this.splitContainer1.SplitterDistance = 529;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainer3, "ks_Plate_Navigator");
            this.helpProvider1.SetHelpNavigator(this.splitContainer3, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer3, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Naviga" +
        "tor");
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this._plate_setup_control);
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel1, "ks_Plate_Navigator");
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer3.Panel1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Naviga" +
        "tor");
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, true);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel2, "ks_Run_Info");
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer3.Panel2, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Run_Info");
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer3, true);
            this.splitContainer3.Size = new System.Drawing.Size(529, 550);
            this.splitContainer3.SplitterDistance = 168;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.TabStop = false;
            // 
            // _plate_setup_control
            // 
            this._plate_setup_control.BackColor = System.Drawing.SystemColors.Control;
            this._plate_setup_control.CellSpacing = 2;
            this._plate_setup_control.ColumnHeaderHeight = 20;
            this._plate_setup_control.Columns = 8;
            this._plate_setup_control.ContextMenuStrip = this.contextMenuStripPlateNavigator;
            this._plate_setup_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this._plate_setup_control.DragSelectionMode = false;
            this.helpProvider1.SetHelpKeyword(this._plate_setup_control, "ks_Plate_Navigator");
            this.helpProvider1.SetHelpNavigator(this._plate_setup_control, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this._plate_setup_control, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Plate_Naviga" +
        "tor");
            this._plate_setup_control.Location = new System.Drawing.Point(0, 0);
            this._plate_setup_control.MinimumSize = new System.Drawing.Size(150, 75);
            this._plate_setup_control.MultiSelection = true;
            this._plate_setup_control.Name = "_plate_setup_control";
            this._plate_setup_control.RowHeaderWidth = 20;
            this._plate_setup_control.Rows = 3;
            this._plate_setup_control.SelectionWidth = 4;
            this.helpProvider1.SetShowHelp(this._plate_setup_control, true);
            this._plate_setup_control.Size = new System.Drawing.Size(525, 164);
            this._plate_setup_control.TabIndex = 0;
            this._plate_setup_control.ViewableColumns = 8;
            this._plate_setup_control.ViewableRows = 3;
            this._plate_setup_control.ZoomViewStartColumn = 0;
            this._plate_setup_control.ZoomViewStartRow = 0;
            this._plate_setup_control.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.plateSetupControl1_OnSelectedCellChanged);
            this._plate_setup_control.MouseClick += new System.Windows.Forms.MouseEventHandler(this._plate_setup_control_MouseClick);
            // 
            // contextMenuStripPlateNavigator
            // 
            this.contextMenuStripPlateNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSelectionToolStripMenuItem,
            this.analyzeSelectedToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator1,
            this.runInformationToolStripMenuItem});
            this.contextMenuStripPlateNavigator.Name = "contextMenuStripPlateNavigator";
            this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(181, 120);
            this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlateNavigator_Opening);
            // 
            // openSelectionToolStripMenuItem
            // 
            this.openSelectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSelectionToolStripMenuItem.Image")));
            this.openSelectionToolStripMenuItem.Name = "openSelectionToolStripMenuItem";
            this.openSelectionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openSelectionToolStripMenuItem.Text = "Open Pyrogram...";
            this.openSelectionToolStripMenuItem.Click += new System.EventHandler(this.openSelectionToolStripMenuItem_Click);
            // 
            // analyzeSelectedToolStripMenuItem
            // 
            this.analyzeSelectedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("analyzeSelectedToolStripMenuItem.Image")));
            this.analyzeSelectedToolStripMenuItem.Name = "analyzeSelectedToolStripMenuItem";
            this.analyzeSelectedToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.analyzeSelectedToolStripMenuItem.Text = "Analyze Selected Wells";
            this.analyzeSelectedToolStripMenuItem.Visible = false;
            this.analyzeSelectedToolStripMenuItem.Click += new System.EventHandler(this.analyzeSelectedToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyToolStripMenuItem.Text = "Copy (Ctrl+C)";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click_1);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printToolStripMenuItem.Text = "Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // runInformationToolStripMenuItem
            // 
            this.runInformationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationToolStripMenuItem.Image")));
            this.runInformationToolStripMenuItem.Name = "runInformationToolStripMenuItem";
            this.runInformationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.runInformationToolStripMenuItem.Text = "Run Information";
            this.runInformationToolStripMenuItem.Click += new System.EventHandler(this.runInformationToolStripMenuItem_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainer4, "ks_Histogram_Pugram_View");
            this.helpProvider1.SetHelpNavigator(this.splitContainer4, System.Windows.Forms.HelpNavigator.Topic);
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel1, "ks_Histogram_Pugram_View");
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer4.Panel1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Histogram_Pu" +
        "gram_View");
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, true);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel2, "ks_Histogram_Pugram_View");
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer4.Panel2, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Histogram_Pu" +
        "gram_View");
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer4, true);
            this.splitContainer4.Size = new System.Drawing.Size(529, 378);
            this.splitContainer4.SplitterDistance = 200;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer4.TabStop = false;
            // 
            // pyroPlotViewDecorator1
            // 
            this.pyroPlotViewDecorator1.BackColor = System.Drawing.SystemColors.Window;
            this.pyroPlotViewDecorator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.pyroPlotViewDecorator1, "ks_Histogram_Pugram_View");
            this.helpProvider1.SetHelpNavigator(this.pyroPlotViewDecorator1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.pyroPlotViewDecorator1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Histogram_Pu" +
        "gram_View");
            this.pyroPlotViewDecorator1.Location = new System.Drawing.Point(0, 0);
            this.pyroPlotViewDecorator1.Name = "pyroPlotViewDecorator1";
            this.helpProvider1.SetShowHelp(this.pyroPlotViewDecorator1, true);
            this.pyroPlotViewDecorator1.Size = new System.Drawing.Size(525, 170);
            this.pyroPlotViewDecorator1.TabIndex = 0;
            this.pyroPlotViewDecorator1.TabStop = false;
            this.pyroPlotViewDecorator1.ViewComponent = null;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.helpProvider1.SetHelpKeyword(this.splitContainer2, "ks_Well_Info");
            this.helpProvider1.SetHelpNavigator(this.splitContainer2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Well_Info");
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel1, "ks_Well_Info");
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Well_Info");
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, true);
            this.splitContainer2.Panel1MinSize = 105;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer5);
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel2, "ks_Run_Info");
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel2, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Run_Info");
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer2, true);
            this.splitContainer2.Size = new System.Drawing.Size(217, 550);
            this.splitContainer2.SplitterDistance = 105;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.helpProvider1.SetHelpKeyword(this.splitContainer5, "ks_Run_Info");
            this.helpProvider1.SetHelpNavigator(this.splitContainer5, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer5, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Run_Info");
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.wellInfo1);
            this.helpProvider1.SetHelpKeyword(this.splitContainer5.Panel1, "ks_Well_Info");
            this.helpProvider1.SetHelpNavigator(this.splitContainer5.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer5.Panel1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Well_Info");
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel1, true);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.informationDisplay);
            this.helpProvider1.SetHelpKeyword(this.splitContainer5.Panel2, "ks_Designbay_Note");
            this.helpProvider1.SetHelpNavigator(this.splitContainer5.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer5.Panel2, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Designbay_N" +
        "ote");
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer5, true);
            this.splitContainer5.Size = new System.Drawing.Size(213, 437);
            this.splitContainer5.SplitterDistance = 219;
            this.splitContainer5.TabIndex = 1;
            this.splitContainer5.TabStop = false;
            // 
            // wellInfo1
            // 
            this.wellInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wellInfo1.DocumentText = "";
            this.helpProvider1.SetHelpKeyword(this.wellInfo1, "ks_Well_Info");
            this.helpProvider1.SetHelpNavigator(this.wellInfo1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.wellInfo1, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Well_Info");
            this.wellInfo1.InfoMessageText = "";
            this.wellInfo1.Location = new System.Drawing.Point(0, 0);
            this.wellInfo1.Name = "wellInfo1";
            this.helpProvider1.SetShowHelp(this.wellInfo1, true);
            this.wellInfo1.Size = new System.Drawing.Size(213, 219);
            this.wellInfo1.TabIndex = 0;
            this.wellInfo1.TabStop = false;
            this.wellInfo1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wellInfo1.TitleText = "";
            this.wellInfo1.WarningInfoText = "";
            this.wellInfo1.Resize += new System.EventHandler(this.wellInfo1_Resize);
            // 
            // informationDisplay
            // 
            this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.informationDisplay, "ks_Designbay_Note");
            this.helpProvider1.SetHelpNavigator(this.informationDisplay, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.informationDisplay, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Designbay_N" +
        "ote");
            this.informationDisplay.Location = new System.Drawing.Point(0, 0);
            this.informationDisplay.MaximumSize = new System.Drawing.Size(10000000, 150);
            this.informationDisplay.Name = "informationDisplay";
            this.informationDisplay.Note = "";
            this.informationDisplay.ReadOnlyNote = "";
            this.helpProvider1.SetShowHelp(this.informationDisplay, true);
            this.informationDisplay.Size = new System.Drawing.Size(213, 150);
            this.informationDisplay.TabIndex = 5;
            this.informationDisplay.Resize += new System.EventHandler(this.informationDisplay_Resize);
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.ButtonImageList.Images.SetKeyName(0, "GreenLed.ico");
            this.ButtonImageList.Images.SetKeyName(1, "RedLed.ico");
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListViewOptions.Images.SetKeyName(0, "");
            this.imageListViewOptions.Images.SetKeyName(1, "Letter.ico");
            this.imageListViewOptions.Images.SetKeyName(2, "");
            this.imageListViewOptions.Images.SetKeyName(3, "");
            this.imageListViewOptions.Images.SetKeyName(4, "");
            this.imageListViewOptions.Images.SetKeyName(5, "");
            this.imageListViewOptions.Images.SetKeyName(6, "");
            this.imageListViewOptions.Images.SetKeyName(7, "");
            this.imageListViewOptions.Images.SetKeyName(8, "");
            this.imageListViewOptions.Images.SetKeyName(9, "");
            this.imageListViewOptions.Images.SetKeyName(10, "");
            this.imageListViewOptions.Images.SetKeyName(11, "");
            this.imageListViewOptions.Images.SetKeyName(12, "DesignBay.ico");
            this.imageListViewOptions.Images.SetKeyName(13, "InformationDisplay.ico");
            this.imageListViewOptions.Images.SetKeyName(14, "");
            this.helpProvider1.HelpNamespace = "PririRa_Q24_Advanced_User_Manual.chm";
            // 
            // UpdateFrameBrowser
            // 
            this.UpdateFrameBrowser.Interval = 500;
            this.UpdateFrameBrowser.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
            // 
            // BaseAnalysisOverView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.helpProvider1.SetHelpKeyword(this, "#ks_Analysis_Overview");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "PririRa_Q24_Advanced_User_Manual_HTML5.htm#AC_Plate_Overview.htm#ks_Analysis_O" +
        "verview");
            this.Name = "BaseAnalysisOverView";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(750, 550);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
        #region CTOR.
        /// <summary>
        /// Sets up the layout, wires the note events, builds the initial lower view and starts the
        /// one-shot refresh timer; no controller exists yet, so nothing here touches _controller.
        /// </summary>
        public BaseAnalysisOverView()
        {
            // Set before InitializeComponent so that any early handler sees "no well shown".
            _currentWellNr = -1;
            InitializeComponent();

            // Note handlers are attached after InitializeComponent because informationDisplay only
            // exists from then on.
            this.informationDisplay.NoteChanged += new InformationDisplay.noteChangedDelegete(informationDisplay_NoteChanged);
            this.informationDisplay.Enter += new EventHandler(informationDisplay_Enter);
            this.informationDisplay.Leave += new EventHandler(informationDisplay_Leave);

            // Set the distance between the information panel and the warning panel
            SetInfoSplitterDistance();
            // Add the pyro view list container to the GUI
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);

            // Every navigator cell becomes an AnalyzedWell, which is what the unchecked casts in
            // InitializePlateController rely on.
            _plate_setup_control.SetCellType(new AnalyzedWell());

            this.wellInfo1.warningInfo_Click += new WarningInfoEvent(WellInfo1_WarningInfo_Click);

            // The first tick, 500 ms later, regenerates the overview text once a controller and
            // cells exist.
            UpdateFrameBrowser.Start();
        }
        #endregion CTOR.
        #region GUI update.
      
        /// <summary> Zoom out and redraw the lower plot and update the lower histogram.</summary>
        public override void SetRightAxis()
        {
            // The lower container may hold a view without a plot, hence the null check before
            // zooming out.
            if (pyroViewListContainer1.ViewComponent.PyroPlot != null)
            {
                pyroViewListContainer1.ViewComponent.PyroPlot.ZoomOutToStart();
            }
            // Redraws the lower view, then reloads the histogram for the navigator's current cell;
            // UpdateLowerHistogram does nothing unless the lower view is a histogram.
            RedrawLowerPlot();
            UpdateLowerHistogram(_plate_setup_control.CurrentCell);
        }

        public override UserControl GetPlateNavigatorControl()
        {
            return _plate_setup_control;
        }

        protected void CheckIfSetupParametersChanged()
        {
        }

        /// <summary>
        /// Prompts with Yes/No buttons and reanalyzes on Yes; the event argument stays local, so
        /// the caller sees only the side effects.
        /// </summary>
        public override void ApplyWellChangesWhenSaving()
        {
            ApplyChangesEventArg applyChangesEventArg = new ApplyChangesEventArg();
            MessageBoxButtons messageBoxButton = MessageBoxButtons.YesNo;
            HandleApplyChanges(applyChangesEventArg, messageBoxButton);
        }

        /// <summary>
        /// Checks two sources of pending edits, the lower pyrogram's controller and _pyrogramView's
        /// controller, shows one prompt for both and, on Yes, reanalyzes each dirty one. For
        /// example, if only the lower view is dirty, the user sees one prompt and only pyroView is
        /// reanalyzed; if neither is dirty, no prompt appears and e.ChangesMade is false.
        /// </summary>
        public override void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton)
        {
            // The lower view may be a histogram, in which case the cast yields null and its dirty
            // state counts as false.
            BasePyrogramView pyroView = pyroViewListContainer1.ViewComponent as BasePyrogramView;
            bool pyroviewDirty = false;
            if (pyroView != null && pyroView.Controller != null)
            {
                pyroviewDirty = pyroView.Controller.Dirty;
            }
            if ((_pyrogramView.Controller != null && _pyrogramView.Controller.Dirty) || pyroviewDirty)
            {
                e.ChangesMade = true;
                // The result is stored on the argument so the caller can see whether the user
                // chose Yes, No or Cancel.
                e.Result = PyroSmartMessageBox.Show(e.Owner, LocalizedUserMessages.ApplyChanges, messageBoxButton, MessageBoxIcon.Warning);

                if (e.Result == DialogResult.Yes)
                {
                    if (_pyrogramView.Controller.Dirty)
                    {
                        _pyrogramView.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                    if (pyroviewDirty)
                    {
                        pyroView.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                }
            }
            else
            {
                e.ChangesMade = false;
            }
        }

        #endregion GUI update.
        #region Properties.

        /// <summary>
        /// Always returns null here and ignores assigned values; GetSelectedCells is the method
        /// that returns the enabled selection.
        /// </summary>
        public override List<int> selected_cells
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Replacing the navigator disposes the current one before the new reference is stored.
        /// </summary>
        public override PlateSetupControl PlateNavigator
        {
            get
            {
                return _plate_setup_control;
            }
            set
            {
                if (_plate_setup_control != null)
                {
                    this.Controls.Remove(_plate_setup_control);
                    _plate_setup_control.Dispose();
                }
                _plate_setup_control = value;
            }
        }

        /// <summary>
        /// Reads and writes _currentWellNr directly, with no refresh; setting it to a well makes a
        /// later HandleOnSelectedCellChanged for that same well do nothing.
        /// </summary>
        public override int active_cell
        {
            get
            {
                return _currentWellNr;
            }
            set
            {
                _currentWellNr = value;
            }
        }

        /// <summary>
        /// The setter disposes any previous controller, so an old controller must not be used after
        /// a new one is assigned; SetController, by contrast, replaces _controller without
        /// disposing it.
        /// </summary>
        public override AnalysisPolymorphismController analysisController
        {
            get
            {
                return _controller;
            }
            set
            {
                if (_controller != null)
                {
                    _controller.Dispose();
                }
                _controller = value;
            }
        }

        #endregion Properties.
        #region GUI initialization.
        /// <summary> Create the PyroViewListContainer with all necessary actions.</summary>
        private PyroViewListContainer InitializePyroViewListContainer()
        {
            // Each new container forwards its selection-changed and selection-changing events to
            // the virtual hooks of this class.
            PyroViewListContainer pyroViewListContainer = new PyroViewListContainer();
            pyroViewListContainer.OnSelectedCellChanged += pyroViewListContainer_OnSelectedCellChanged;
            pyroViewListContainer.OnSelectedCellChanging += pyroViewListContainer_OnSelectedCellChanging;
            return pyroViewListContainer;
        }

        /// <summary> Create the pyrogram view list container with a button to close the view.</summary>
        private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton(ComponentInterface pyroViewListContainer)
        {
            // Wraps the container in a decorator with a close button; closing it leads to
            // HandleCloseLowerView, which returns the lower panel to the histogram.
            CloseDecoratedPyroPlotView pyroViewListContainerWithButton = new CloseDecoratedPyroPlotView();
            pyroViewListContainerWithButton.SetViewComponent(pyroViewListContainer);
            pyroViewListContainerWithButton.ClosedViewComponent += closeDecoratedPyroPlotView_ClosedViewComponent;
            return pyroViewListContainerWithButton;
        }
        #endregion GUI initialization.
        #region Interface methods BaseAnalysisOverViewInterface.
      
        /// <summary> Update the methylation and quality color of all wells with analysis results.</summary>
        public void UpdateAnalysisColorsAndMethylation()
        {
            // Re-evaluates every active well that has an analysis result, then re-renders the info
            // panel for the visible well so it matches that well's colour.
            int[] activeWellsWithAnalysisResult = _controller.GetActiveWellsWithAnalysisResult();
            foreach (int analyzedWell in activeWellsWithAnalysisResult)
            {
                UpdateCellStatus(analyzedWell);
            }

            // Falls back to the first cell when no cell is current (CurrentCell below 0); this
            // needs the navigator to have at least one cell.
            int cellNumberToShow = _plate_setup_control.CurrentCell >= 0
                                     ? _plate_setup_control.CurrentCell
                                     : _plate_setup_control.Cells[0].CellNumber;
            // Update the well info panel to remain consistent with the color of the selected well
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cellNumberToShow);
            _plate_setup_control.Refresh();
        }

        public void EnableWell(int idx, bool flag)
        {
            ICell cell = _plate_setup_control.GetCell(idx);
            cell.Enabled = flag;
        }

        /// <summary>
        /// Cells that are not AnalyzedWell are ignored here, whereas SetAnalysisQuality throws for
        /// them.
        /// </summary>
        public void SetWellQuality(int well, Quality quality)
        {
            ICell cell = _plate_setup_control.GetCell(well);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                analyzedWell.SetQualityColor(quality);
            }
        }

        /// <summary> Use the given analysis controller for this view.</summary>
        /// <remarks> It will be polymorphism analysis controller always.</remarks>
        public override void SetController(IAnalysisController controller)
        {
            // Only polymorphism controllers are accepted; any other type raises a
            // PyroSmartException before any state changes.
            if (!(controller is AnalysisPolymorphismController))
            {
                throw new PyroSmartException(LocalizedUserMessages.ControllerNotOfType);
            }
            _controller = controller as AnalysisPolymorphismController;
            // The navigator must receive the controller before InitializePlateController reads
            // used wells and well data through it.
            _plate_setup_control.SetController(_controller);
            InitializePlateController();
            // Update analysis color and settings in the beginning
            UpdateAnalysisColorsAndMethylation();
            // Auto-selection applies only when the user has no selection yet. Example: if cells 0
            // and 1 have no dispensation and cell 2 is used and enabled, cell 2 is shown, selected
            // and made active, and the loop stops.
            List<ICell> selectedCells = _plate_setup_control.GetSelectedCells();
            // When no well is selected, the first used well will be selected
            if (selectedCells.Count == 0)
            {
                selectedCells = _plate_setup_control.Cells;
                foreach (ICell cell in selectedCells)
                {
                    int[] wellsWithDispensation = _controller.GetUsedWells();
                    if (cell.Enabled
                        && ArrayFunctions.IsMemberOfArray(wellsWithDispensation, cell.CellNumber))
                    {
                        // Details are updated before the navigator selection so the panels already
                        // show the well when the selection is drawn.
                        HandleOnSelectedCellChanged(cell.CellNumber);
                        _plate_setup_control.SelectCell(cell);
                        _plate_setup_control.SetActiveCell(cell.CellNumber);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike SetWellQuality, a cell that is not an AnalyzedWell is reported by throwing.
        /// </summary>
        public void SetAnalysisQuality(int well_nr, Quality quality)
        {
            ICell cell = _plate_setup_control.GetCell(well_nr);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                analyzedWell.SetQualityColor(quality);
            }
            else
            {
                throw new PyroSmartException(LocalizedUserMessages.CellWellMissmatch);
            }
        }

        /// <summary>
        /// Stores only the entry, sample and note texts on the well; a cell of any other type
        /// throws.
        /// </summary>
        public void SetWellContents(int well_nr, string entry_id, string sample_id, string note,
                                    decimal methylation, Quality[] qualities = null, MetyhlationLevelFlag[] metylations = null)
        {
            ICell cell = _plate_setup_control.GetCell(well_nr);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                analyzedWell.Entry = entry_id;
                analyzedWell.Sample = sample_id;
                analyzedWell.Note = note;
            }
            else
            {
                throw new PyroSmartException(LocalizedUserMessages.CellWellMissmatch);
            }
        }

        #endregion Interface methods BaseAnalysisOverViewInterface.
        #region Lower PyroPlot methods.

        /// <summary>
        /// Rebuilds the lower panel as a histogram and fills it for the well currently shown.
        /// </summary>
        protected virtual void HandleCloseLowerView()
        {
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);
            UpdateLowerHistogram(_currentWellNr);
        }

        /// <summary>
        /// Returns null when the lower container has no view component.
        /// </summary>
        public PyroPlotControl GetLowerPlot()
        {
            if (pyroViewListContainer1.ViewComponent != null)
            {
                return pyroViewListContainer1.ViewComponent.PyroPlot;
            }
            return null;
        }

        protected void RedrawLowerPlot()
        {
            if (pyroViewListContainer1.ViewComponent != null)
            {
                pyroViewListContainer1.ViewComponent.Redraw();
            }
        }

        /// <summary>
        /// Works in three passes. The first pass resets every cell to the control colour with all
        /// labels hidden. The second enables each well with dispensations, shows its entry, gives
        /// it the default well colour and copies its entry, sample and note from the controller.
        /// The third sets which parameters the well shows in its three text lines.
        /// </summary>
        protected virtual void InitializePlateController()
        {
            for (int i = 0; i < _plate_setup_control.Cells.Count; i++)
            {
                _plate_setup_control.Cells[i].BackColor = SystemColors.Control;
                // This cast holds because the constructor set AnalyzedWell as the navigator's cell
                // type.
                AnalyzedWell analyzedWell = (AnalyzedWell)_plate_setup_control.Cells[i];
                analyzedWell.ShowEntry = false;
                analyzedWell.ShowNote = false;
                analyzedWell.ShowSample = false;
            }

            int[] wellsWithDispensation = _controller.GetUsedWells();
            foreach (int well in wellsWithDispensation)
            {
                // Set wells with dispensations to be enabled, i.e. can be analyzed
                ICell cell = _plate_setup_control.GetCell(well);
                if (cell is AnalyzedWell)
                {
                    AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                    analyzedWell.ShowEntry = true;
                    analyzedWell.ShowNote = false;
                    analyzedWell.ShowSample = false;
                    analyzedWell.BackColor = Colors.DefaultWellColor;
                }

                string entryID = _controller.GetEntryID(well);
                string sampleID = _controller.GetSampleID(well);
                string note = _controller.GetWellNote(well);
                // SetWellContents throws for a cell that is not an AnalyzedWell, so a mismatched
                // cell stops initialization at this point.
                SetWellContents(well, entryID, sampleID, note, 0, null, null);
                cell.Enabled = true;
                UpdateCellStatus(well);
            }

            foreach (ICell cell in _plate_setup_control.Cells)
            {
                if (cell is AnalyzedWell)
                {
                    var aw = (AnalyzedWell)cell;
                    aw.OptionFirstCell  = WellOptions.WellParamters.Sample;
                    aw.OptionSecondCell = WellOptions.WellParamters.Reliability;
                    aw.OptionThirdCell  = WellOptions.WellParamters.LengthNucleotides;
                }
            }
            _plate_setup_control.Refresh();
        }

        /// <summary>
        /// Skips all work when the same well is selected again. Example: with well 3 shown,
        /// clicking 3 does nothing, while clicking 5 runs UpdateControls(5) and then refreshes the
        /// pyrogram's menu.
        /// </summary>
        protected virtual void HandleOnSelectedCellChanged(int cell_number)
        {
            if (_currentWellNr != cell_number)
            {
                UpdateControls(cell_number);

                if (_pyrogramView != null)
                {
                    UpdateToolStripMenuOfPyrogram(_pyrogramView);

                    _pyrogramView.Refresh();
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the well has no result or its latest result is not a
        /// polymorphism result, because the as-cast yields null.
        /// </summary>
        public override string GetInfomessage(int wellNr)
        {
            string infomessage = "";
            IPolymorphismWellAnalysisResult polymorphismAnalysisResult = _controller.GetLatestAnalysisResult(wellNr) as IPolymorphismWellAnalysisResult;
            if (polymorphismAnalysisResult != null)
            {
                int[] indexesWithPolymorphismInDispensation = polymorphismAnalysisResult.GetIndexesForPolymorphismsInDispensation();
                infomessage = _controller.GetInfoMessages(indexesWithPolymorphismInDispensation, polymorphismAnalysisResult);
            }
            return infomessage;
        }

        /// <summary>
        /// Clears both texts and disables the warning button, then re-evaluates only for
        /// AnalyzedWell cells. With a result, the button is enabled when at least one warning is of
        /// Warning severity or higher, and the warning text gets one bullet line for each
        /// condition; for example, an edited result plus setupChanged gives two lines separated by
        /// a newline. Without a result, the button is enabled when the dispensation order does not
        /// match for that well.
        /// </summary>
        public override void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            wellInfo1.WarningInfoText = "";
            wellInfo1.InfoMessageText = "";
            // This is a direct cast, so a latest result of another type throws
            // InvalidCastException rather than being treated as missing.
            IPolymorphismWellAnalysisResult polymorphismAnalysisResult = (IPolymorphismWellAnalysisResult)_controller.GetLatestAnalysisResult(wellNr);
            
            PririRa.Interfaces.ICell cell = _plate_setup_control.GetCell(wellNr);
            wellInfo1.EnableBtnWarningInfo(false);
            
            if (cell is AnalyzedWell)
            {

                if (polymorphismAnalysisResult != null)
                {
                    // Information panel
                    wellInfo1.EnableBtnWarningInfo(polymorphismAnalysisResult.NrWarningsEqualOrHigher(WarningSeverity.Warning) > 0);
                    wellInfo1.InfoMessageText = GetInfomessage(wellNr);

                    StringBuilder textToAdd = new StringBuilder();
                    if (polymorphismAnalysisResult.IsEdited())
                    {
                        textToAdd.Append("▪ " + Resources.QualityChanged);
                    }
                    if (setupChanged)
                    {
                        if (textToAdd.Length > 0)
                        {
                            textToAdd.Append(Environment.NewLine);
                        }
                        textToAdd.Append("▪ " + Resources.AssayParametersEdited);
                    }
                    wellInfo1.WarningInfoText = textToAdd.ToString();
                }
                else
                {
                    wellInfo1.EnableBtnWarningInfo(!_controller.AnalysisProv.DispensationOrderMatches[wellNr]);
                }
                
                if (wellInfo1.WarningInfoText.Length > 0 || wellInfo1.InfoMessageText.Length > 0)
                {
                    
                    wellInfo1.Refresh();
                }
            }
        }

        /// <summary>
        /// Throws in this class, and UpdateControls calls it on every well change, so a subclass
        /// that reaches UpdateControls has to override it.
        /// </summary>
        public override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Does nothing until a controller is set. _currentWellNr is updated first so later
        /// readers, such as the warning dialog and the timer, use the new well; then come the
        /// pyrogram, the overview text, the warning panel, the notes and the lower views.
        /// </summary>
        protected virtual void UpdateControls(int cell_number)
        {
            if (_controller == null) return;

            _currentWellNr = cell_number;
         

            DrawPyrogram(cell_number);

            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);

            UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
            // The run document's note is shown read-only next to the editable analysis note.
            informationDisplay.ReadOnlyNote = _controller.RunDocument.Note;
            
            // A null or whitespace-only analysis note shows the grey placeholder instead; for
            // example, "  " trims to empty and becomes the placeholder, while the grey colour
            // keeps it from being written back as a note.
            if (analysisController.AnalysisNote != null)
            {
                string emptyCheck = analysisController.AnalysisNote.Trim();
                if (!emptyCheck.Equals(String.Empty))
                {
                    informationDisplay.Note = analysisController.AnalysisNote;
                }
                else
                {
                    informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                    informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
                }
            }
            else
            {
                informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
            }

            UpdateLowerPyrogram(cell_number);

            UpdateLowerHistogram(cell_number);
        }

        /// <summary>
        /// Acts only when the lower view is a pyrogram, and only zooms it out; the pyrogram content
        /// is not reloaded here.
        /// </summary>
        protected virtual void UpdateLowerPyrogram(int cell_number)
        {
            if (pyroViewListContainer1 != null && pyroViewListContainer1.ViewComponent is BasePyrogramView)
            {
                pyroViewListContainer1.PyroPlot.ZoomOutToStart();
            }
        }

        /// <summary>
        /// Reloads the data only when the lower view is a histogram; for pyrogram views this call
        /// does nothing.
        /// </summary>
        protected virtual void UpdateLowerHistogram(int cell_number)
        {
            if (pyroViewListContainer1 != null && pyroViewListContainer1.ViewComponent is BaseHistogramView)
            {
                pyroViewListContainer1.ShowPyroView(_controller, cell_number);
            }
        }

        /// <summary>
        /// Always creates a fresh container around the given view. Pyrogram views get a closable
        /// decorator, and other views are docked bare. The old decorator is removed from the panel
        /// and disposed before the new one is added, so only one lower view exists at a time.
        /// </summary>
        protected virtual void SetPyroView(BasePyroPlotView view)
        {
            pyroViewListContainer1 = InitializePyroViewListContainer();
            pyroViewListContainer1.SetViewComponent(view);
            PyroPlotViewDecorator pyroPlotViewDecoratorToOpen;

            if (view is BasePyrogramView)
            {
                pyroPlotViewDecoratorToOpen = InitializePyroViewListContainerWithCloseButton(pyroViewListContainer1);
                helpProvider1.SetHelpKeyword(pyroViewListContainer1.PyroPlot, "ks_Histogram_Pugram_View");
                helpProvider1.SetHelpNavigator(pyroViewListContainer1.PyroPlot, HelpNavigator.Topic);
            }
            else
            {
                pyroPlotViewDecoratorToOpen = pyroViewListContainer1;
                helpProvider1.SetHelpKeyword(pyroViewListContainer1.PyroPlot, "ks_Histogram_Pugram_View");
                helpProvider1.SetHelpNavigator(pyroViewListContainer1.PyroPlot, HelpNavigator.Topic);
            }

            // dispose of previous pyro plot
            if (pyroPlotViewDecorator1 != null)
            {
                splitContainer4.Panel2.Controls.Remove(pyroPlotViewDecorator1);
                pyroPlotViewDecorator1.Dispose();
            }

            // set the new pyro plot
            if (pyroPlotViewDecoratorToOpen != null)
            {
                pyroPlotViewDecorator1 = pyroPlotViewDecoratorToOpen;
                splitContainer4.Panel2.Controls.Add(pyroPlotViewDecorator1);
                pyroPlotViewDecorator1.Dock = DockStyle.Fill;
                pyroPlotViewDecorator1.Refresh();
            }
        }

        /// <summary>
        /// Switches the lower panel to pyrogram mode, then shows the enabled selected wells ordered
        /// by CellOrderComparer, starting at the first one. If no selected well is enabled, the
        /// lower view is left empty in pyrogram mode.
        /// </summary>
        protected virtual void HandleOpenSelection()
        {
            SetPyroViewListContainer(PyroViewListContainerMode.Pyrogram);
            List<ICell> cellList = _plate_setup_control.GetSelectedCells();

            List<ICell> cellListWithEnabledCells = new List<ICell>();

            foreach (ICell c in cellList)
            {
                if (c.Enabled)
                {
                    cellListWithEnabledCells.Add(c);
                }
            }

            if (cellListWithEnabledCells != null && cellListWithEnabledCells.Count > 0)
            {
                cellListWithEnabledCells.Sort(new CellOrderComparer());
                pyroViewListContainer1.ShowPyroView(_controller, cellListWithEnabledCells, 0);
            }
            pyroPlotViewDecorator1.Refresh();
        }
        #endregion Lower PyroPlot methods.
        #region Pyrogram view drawing methods.

        /// <summary>
        /// Hook called by UpdateControls before the panels refresh; it draws nothing in this class.
        /// </summary>
        protected virtual void DrawPyrogram(int cell_number)
        {
           
        }
        #endregion Pyrogram view drawing methods.

        /// <summary>
        /// Returns only enabled cells, in ascending well number. Example: a selection of 7, 2 and a
        /// disabled 4 gives [2, 7].
        /// </summary>
        public override List<int> GetSelectedCells()
        {
            List<ICell> cells = _plate_setup_control.GetSelectedCells();
            List<int> ret = new List<int>();
            foreach (ICell c in cells)
            {
                if (c.Enabled)
                {
                    ret.Add(c.CellNumber);
                }
            }
            ret.Sort();
            return ret;

        }

        /// <summary>
        /// Keeps the note panel at its own height plus a 10-pixel gap at the bottom of
        /// splitContainer5. Example: a container height of 437 and a display height of 150 give a
        /// distance of 277.
        /// </summary>
        private void SetInfoSplitterDistance()
        {
            try
            {
                // Setting an out-of-range SplitterDistance throws, for example while the control
                // is still too small during layout, and that exception is swallowed.
                this.splitContainer5.SplitterDistance = this.splitContainer5.Height - informationDisplay.Height - 10;
            }
            catch { }
        }

        #region Get/Set methods for member variables.
       
        /// <summary> Return the one and only plate navigator of this view.</summary>
        public override PlateSetupControl GetPlateNavigator()
        {
            return _plate_setup_control;
        }

        /// <summary> Return true if this view has got a plate navigator.</summary>
        public override bool HasPlateNavigator()
        {
            // Always true: this view always owns exactly one navigator.
            return true;
        }

        public override void SetPlateNavigator(PlateSetupControl ctrl)
        {
        }
        #endregion Get/Set methods for member variables.

        /// <summary> Update the view to match the state of the model.</summary>
        public override void UpdateView()
        {
            // Rebinds the controller to this view, recolours the wells and, when a cell is active,
            // calls UpdateControls directly, bypassing the same-well check so the current well is
            // refreshed too.
            _controller.View = this;
            UpdateAnalysisColorsAndMethylation();
            // -1 means the navigator has no active cell, so the detail panels are left as they
            // are.
            if (_plate_setup_control.ActiveCell != -1)
            {
                UpdateControls(_plate_setup_control.ActiveCell);
            }
            pyroViewListContainer1.UpdateView();
        }

        #region Change views of pyrogram and histogram.
        /// <summary>
        /// Ignores the mode in this class and always builds a plain BasePyroPlotView; it is virtual
        /// so an override can choose a view for each mode.
        /// </summary>
        protected virtual void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            SetPyroView(new BasePyroPlotView());
        }
        #endregion Change views of pyrogram and histogram.

        protected virtual void HandleOnSelectedCellChangedInPyroList(int cell_number)
        {

        }

        protected virtual void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
        }

        /// <summary>
        /// Resets the cell to the default well colour and, for analyzed wells, turns off the
        /// gradient background.
        /// </summary>
        public override void ClearCellStatus(int cell)
        {
            ICell c = _plate_setup_control.GetCell(cell);
            c.BackColor = Colors.DefaultWellColor;
            if (c is AnalyzedWell)
            {
                ((AnalyzedWell)c).GradientBackground = false;
            }
        }
        public override void UpdateCellStatus(int well_nr)
        {
            // Well numbers at or above the run's well count are ignored.
            if (well_nr >= _controller.RunDocument.NrWells)
            {
                return;
            }

            if (_controller != null)
            {
                ICell c = _plate_setup_control.GetCell(well_nr);
                if (c is AnalyzedWell)
                {
                    AnalyzedWell well = (AnalyzedWell)c;
                }
            }
        }

        /// <summary>
        /// Builds three parallel lists (message, description, solution) from the current well's
        /// distinct warnings of Warning severity or higher, sorted by CompareWarningMessageIds, and
        /// shows them in a modal dialog. When the well has no result, the dialog instead shows the
        /// entry for the fixed id 1045.
        /// </summary>
        protected virtual void WellInfo1_WarningInfo_Click(object sender, EventArgs e)
        {
            List<string> warningMessages = new List<string>();
            List<string> warningDescriptions = new List<string>();
            List<string> warningSolutions = new List<string>();

            IWellAnalysisResult currentWellResult = this._controller.GetLatestAnalysisResult(_currentWellNr);
            if (currentWellResult != null)
            {
                var regionWarnings =
                    currentWellResult.GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity.Warning);

                List<IRegionWarning> listRegionWarnings = regionWarnings.ToList();
                listRegionWarnings.Sort(CompareWarningMessageIds);

                foreach (var warning in listRegionWarnings)
                {
                    warningMessages.Add(WarningMessageServices.GetMessageFromId(warning.MessageId));
                    warningDescriptions.Add(WarningMessageServices.GetDescriptionFromId(warning.MessageId));
                    warningSolutions.Add(WarningMessageServices.GetSolutionFromId(warning.MessageId));
                }
            }
            else
            {
                warningMessages.Add(WarningMessageServices.GetMessageFromId(1045));
                warningDescriptions.Add(WarningMessageServices.GetDescriptionFromId(1045));
                warningSolutions.Add(WarningMessageServices.GetSolutionFromId(1045));
            }

            HtmlWarningsForm warningsForm = new HtmlWarningsForm(warningMessages, warningDescriptions, warningSolutions);
            warningsForm.ShowDialog();    
        }

        /// <summary>
        /// Orders warnings by their Message text with string.CompareTo, not by MessageId.
        /// </summary>
        private int CompareWarningMessageIds(IRegionWarning x, IRegionWarning y)
        {
            return x.Message.CompareTo(y.Message);
        }
        #region Copy/Print methods.
        /// <summary>
        /// A clipboard failure is reported to the user through HandledExceptionManager and not
        /// rethrown.
        /// </summary>
        private void copyToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                _plate_setup_control.CopyToClipboard();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Resources.FailedToCopyToClipboard, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Draws the whole plate into the page margins; HasMorePages stays false, so the output is
        /// a single page.
        /// </summary>
        private void OnPrintPlateSetup(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            System.Drawing.Graphics graphics = ev.Graphics;
            System.Drawing.Rectangle rectangle = ev.MarginBounds;
            _plate_setup_control.Draw(graphics, rectangle);
        }

        /// <summary>
        /// Opens a print preview of the plate. A printer problem raised by the preview gets its own
        /// message box, and any other failure is reported generically.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocumentWithPrinterSetup printDocument = new PrintDocumentWithPrinterSetup();
                printDocument.PrintPage += OnPrintPlateSetup;
                var ppd = new PrintPreviewDialog()
                    {
                        Document = printDocument,
                        Icon = Resources.Q24Adv,
                    };

                try
                {
                    ppd.ShowDialog();
                }
                catch (InvalidPrinterException)
                {
                    PyroSmartMessageBox.Show(Resources.FailedToPrintCaption, Resources.FailedToPrintMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Resources.FailedToPrint, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        #endregion Copy/Print methods.

        protected virtual void analysisOverviewContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the lower panel for the new mode, then shows the current well in it and
        /// refreshes it.
        /// </summary>
        protected virtual void HandlePyroViewListModeChanged(PyroViewListContainerMode pyroViewListContainerMode)
        {
            SetPyroViewListContainer(pyroViewListContainerMode);
            pyroViewListContainer1.ShowPyroView(_controller, _currentWellNr, true);
            pyroViewListContainer1.Refresh();
            pyroViewListContainer1.UpdateView();
        }

        #region Event handlers for GUI elements.
        protected virtual void openSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleOpenSelection();
        }

        /// <summary>
        /// Exceptions from the selection update are caught and reported so they do not escape the
        /// navigator's event.
        /// </summary>
        protected virtual void plateSetupControl1_OnSelectedCellChanged(int cell_number)
        {
      
            try
            {
                HandleOnSelectedCellChanged(cell_number);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Resources.PlateSelectionChangedFailed,
                                                        ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Goes through the same path as a click, so requesting the well already shown does
        /// nothing; the navigator's selection is not changed.
        /// </summary>
        public override void SetActiveWell(int cell_number)
        {

            HandleOnSelectedCellChanged(cell_number);
        }

        private void pyroViewListContainer_OnSelectedCellChanged(int cell_number)
        {
            HandleOnSelectedCellChangedInPyroList(cell_number);
        }
        private void pyroViewListContainer_OnSelectedCellChanging(int cell_number)
        {
            HandleOnSelectedCellChangingInPyroList(cell_number);
        }
        private void closeDecoratedPyroPlotView_ClosedViewComponent()
        {
            HandleCloseLowerView();
        }
        #endregion Event handlers for GUI elements.

        #region Note

        /// <summary>
        /// Clears the note only when it is the grey placeholder; a real note that happens to equal
        /// the placeholder text, shown in the normal colour, is kept.
        /// </summary>
        private void informationDisplay_Enter(object sender, EventArgs e)
        {
            if (informationDisplay.Note.Equals(LocalizedUserMessages.EnterRunNotes) && informationDisplay.TBNote.ForeColor == SystemColors.GrayText)
            {
                informationDisplay.Note = "";
                informationDisplay.TBNote.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// On leaving with a blank note, the empty note is sent to the controller while the colour
        /// is still normal, and only then does the grey placeholder return. In the reverse order,
        /// informationDisplay_NoteChanged would see grey and skip the write.
        /// </summary>
        private void informationDisplay_Leave(object sender, EventArgs e)
        {

            string emptyCheck = informationDisplay.Note.Trim();
            if (emptyCheck.Equals(String.Empty))
            {

                informationDisplay.Note = string.Empty;
                informationDisplay_NoteChanged(string.Empty);
                informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
            }

        }

        /// <summary>
        /// A grey colour means the placeholder is showing, so its text never becomes the
        /// controller's analysis note.
        /// </summary>
        private void informationDisplay_NoteChanged(string note)
        {
            if (informationDisplay.TBNote.ForeColor != SystemColors.GrayText)
            {
                _controller.AnalysisNote = informationDisplay.Note;
            }
        }

        #endregion Note

        private void _plate_setup_control_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Open and Analyze appear only when cells are selected; Copy, Print and Run Information
        /// stay visible either way.
        /// </summary>
        private void contextMenuStripPlateNavigator_Opening(object sender, CancelEventArgs e)
        {
            if (_plate_setup_control.GetSelectedCells().Count > 0)
            {
                openSelectionToolStripMenuItem.Visible = true;
                analyzeSelectedToolStripMenuItem.Visible = true;

            }
            else
            {
                openSelectionToolStripMenuItem.Visible = false;
                analyzeSelectedToolStripMenuItem.Visible = false;
            }

        }

        

        /// <summary>
        /// Runs once: when cells and a controller exist it regenerates the overview for
        /// _currentWellNr, and it stops the timer in every case, so with no controller yet nothing
        /// further happens.
        /// </summary>
        private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            if (this._plate_setup_control.Cells.Count > 0 && this._controller != null)
            {
                this.wellInfo1.DocumentText = this._controller.GenerateOverviewInfo(this._currentWellNr);
            }

            this.UpdateFrameBrowser.Stop();
        }

        private void informationDisplay_Resize(object sender, EventArgs e)
        {
            SetInfoSplitterDistance();
        }

        /// <summary>
        /// Builds the run information report from the current controller.
        /// </summary>
        private void runInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseAnalysisControl.GetRunInformationReport(_controller);
        }

        private void analyzeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleAnalyzeSelected();
        }

        /// <summary>
        /// Throws NotImplementedException in this class, so the Analyze menu item works only where
        /// this method is overridden.
        /// </summary>
        protected virtual bool HandleAnalyzeSelected()
        {
            throw new NotImplementedException("Not in base class");
        }

        /// <summary>
        /// Lets the info panel re-lay out its content whenever its size changes.
        /// </summary>
        private void wellInfo1_Resize(object sender, EventArgs e)
        {
            wellInfo1.UpdateInfoWell();
        }

        /// <summary>
        /// Ignores a null pyrogram. Otherwise the pyrogram's analysis menu items are switched on
        /// when its well has a latest result and off when it has none, and only when that well's
        /// cell is an AnalyzedWell.
        /// </summary>
        public override void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
        {
            if (pyrogram != null)
            {
                int wellNr = pyrogram.Controller.WellNr;
                ICell cell = _plate_setup_control.GetCell(wellNr);
                if (cell is AnalyzedWell)
                {
                    IPolymorphismWellAnalysisResult analysisResult = (IPolymorphismWellAnalysisResult)_controller.GetLatestAnalysisResult(wellNr);
                    if (analysisResult != null)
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

    }
}

/*
 * Runs an analysis overview screen: a plate grid of wells on top, a swappable lower plot area
 * below it, and a well-info pane with run and analysis notes on the right. Picking a well in the
 * grid, or calling SetActiveWell, goes through HandleOnSelectedCellChanged. When the well differs
 * from _currentWellNr, UpdateControls redraws the pyrogram, regenerates the overview HTML and
 * warnings, loads the notes and refreshes the lower view. SetController must run before most
 * members, since they dereference _controller; _pyrogramView must also be set before a well change
 * or HandleApplyChanges uses it. Several virtual hooks here are empty or throw, leaving per-assay
 * behaviour to subclasses.
 */
namespace Sellezo.PyroSmart.Gui.Base
{
    using Sellezo.PyroSmart.BusinessLayer;
    using Sellezo.PyroSmart.BusinessLayer.Analysis;
    using Sellezo.PyroSmart.BusinessLayer.BusinessComponents;
    using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
    using Sellezo.PyroSmart.BusinessLayer.Interfaces;
    using Sellezo.PyroSmart.BusinessLayer.Utils;
    using Sellezo.PyroSmart.Exceptions;
    using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
    using Sellezo.PyroSmart.Gui.Utils;
    using Sellezo.PyroSmart.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Sellezo.PyroSmart.Gui.Base.Properties;
    using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

    public class BaseAnalysisOverView : Sellezo.PyroSmart.Gui.Base.BaseAnalysisOverViewInterface
    {

        /// <summary>
        /// Owns the context menu, both image lists, the tooltip and the timer, so disposing it in
        /// Dispose releases them together.
        /// </summary>
        private IContainer components;
        protected SplitContainer splitContainer1;
        protected SplitContainer splitContainer2;
        protected SplitContainer splitContainer3;
        protected SplitContainer splitContainer4;
        protected Sellezo.PyroSmart.Gui.UserControls.WellInfo wellInfo1;
        protected Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup_control;
        protected HelpProvider helpProvider1;
        protected ToolTip toolTip1;
        public ImageList imageListViewOptions;
        protected ToolStripMenuItem copyToolStripMenuItem;
        protected ToolStripMenuItem printToolStripMenuItem;
        public ImageList ButtonImageList;
        public ContextMenuStrip contextMenuStripPlateNavigator;
        private ToolStripMenuItem openSelectionToolStripMenuItem;
        private Timer UpdateFrameBrowser;
        protected PyroPlotViewDecorator pyroPlotViewDecorator1;
        private SplitContainer splitContainer5;
        private InformationDisplay informationDisplay;
        private ToolStripMenuItem runInformationPlateToolStripMenuItem;
        private ToolStripMenuItem analyzeSelectedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// A value of -1 means no well has been shown yet. UpdateControls records the shown well
        /// here, and HandleOnSelectedCellChanged compares against it to skip redundant updates.
        /// </summary>
        protected int _currentWellNr = -1;

        protected AnalysisPolymorphismController _controller;

        /// <summary>
        /// Replaced with a new instance on every SetPyroView call, so any reference kept elsewhere
        /// points at a detached container after a mode switch.
        /// </summary>
        protected PyroViewListContainer pyroViewListContainer1;

        protected PolymorphismPyrogramView _pyrogramView;

        /// <summary>
        /// The controller reference is dropped only on an explicit dispose that also owns designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                _controller = null;
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. splitContainer1 splits a left column from a right column; its Panel2 is
        /// fixed, so resizing the control widens only the left column. The left column stacks the
        /// plate grid above splitContainer4, whose Panel2 holds the lower plot decorator. The right
        /// column ends in splitContainer5, with wellInfo1 above informationDisplay and a splitter
        /// the user cannot drag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAnalysisOverView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this._plate_setup_control = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pyroPlotViewDecorator1 = new Sellezo.PyroSmart.Gui.UserControls.PyroPlot.PyroPlotViewDecorator();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.wellInfo1 = new Sellezo.PyroSmart.Gui.UserControls.WellInfo();
            this.informationDisplay = new Sellezo.PyroSmart.Gui.Base.InformationDisplay();
            this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListViewOptions = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.UpdateFrameBrowser = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuStripPlateNavigator.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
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
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel1MinSize = 250;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(750, 550);
            this.splitContainer1.SplitterDistance = 529;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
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
            this.splitContainer3.Panel1.Controls.Add(this._plate_setup_control);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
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
            this._plate_setup_control.Location = new System.Drawing.Point(0, 0);
            this._plate_setup_control.MinimumSize = new System.Drawing.Size(150, 75);
            this._plate_setup_control.MultiSelection = true;
            this._plate_setup_control.Name = "_plate_setup_control";
            this._plate_setup_control.RowHeaderWidth = 20;
            this._plate_setup_control.Rows = 3;
            this._plate_setup_control.SelectionWidth = 4;
            this._plate_setup_control.Size = new System.Drawing.Size(525, 164);
            this._plate_setup_control.TabIndex = 0;
            this._plate_setup_control.ViewableColumns = 8;
            this._plate_setup_control.ViewableRows = 3;
            this._plate_setup_control.ZoomViewStartColumn = 0;
            this._plate_setup_control.ZoomViewStartRow = 0;
            this._plate_setup_control.MouseClick += new System.Windows.Forms.MouseEventHandler(this._plate_setup_control_MouseClick);
            this._plate_setup_control.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.plateSetupControl1_OnSelectedCellChanged);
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
            this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.runInformationToolStripMenuItem_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, false);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer4, false);
            this.splitContainer4.Size = new System.Drawing.Size(529, 378);
            this.splitContainer4.SplitterDistance = 200;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer4.TabStop = false;
            // 
            // pyroPlotViewDecorator1
            // 
            this.pyroPlotViewDecorator1.BackColor = System.Drawing.SystemColors.Window;
            this.pyroPlotViewDecorator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pyroPlotViewDecorator1.Location = new System.Drawing.Point(0, 0);
            this.pyroPlotViewDecorator1.Name = "pyroPlotViewDecorator1";
            this.helpProvider1.SetShowHelp(this.pyroPlotViewDecorator1, false);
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
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, false);
            this.splitContainer2.Panel1MinSize = 105;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer5);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer2, false);
            this.splitContainer2.Size = new System.Drawing.Size(217, 550);
            this.splitContainer2.SplitterDistance = 105;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.wellInfo1);
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel1, false);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.informationDisplay);
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer5, false);
            this.splitContainer5.Size = new System.Drawing.Size(213, 437);
            this.splitContainer5.SplitterDistance = 219;
            this.splitContainer5.TabIndex = 1;
            this.splitContainer5.TabStop = false;
            // 
            // wellInfo1
            // 
            this.wellInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wellInfo1.DocumentText = "<HTML></HTML>";
            this.wellInfo1.InfoMessageText = "";
            this.wellInfo1.Location = new System.Drawing.Point(0, 0);
            this.wellInfo1.Name = "wellInfo1";
            this.wellInfo1.Size = new System.Drawing.Size(213, 219);
            this.wellInfo1.TabIndex = 0;
            this.wellInfo1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wellInfo1.TitleText = "";
            this.wellInfo1.WarningInfoText = "";
            this.wellInfo1.Resize += new System.EventHandler(this.wellInfo1_Resize);
            // 
            // informationDisplay
            // 
            this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationDisplay.Location = new System.Drawing.Point(0, 0);
            this.informationDisplay.MaximumSize = new System.Drawing.Size(10000000, 150);
            this.informationDisplay.Name = "informationDisplay";
            this.informationDisplay.Note = "";
            this.informationDisplay.ReadOnlyNote = "";
            this.helpProvider1.SetShowHelp(this.informationDisplay, false);
            this.informationDisplay.Size = new System.Drawing.Size(213, 150);
            this.informationDisplay.TabIndex = 0;
            this.informationDisplay.Resize += new System.EventHandler(this.informationDisplay_Resize);
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.ButtonImageList.Images.SetKeyName(0, "Analyze.bmp");
            this.ButtonImageList.Images.SetKeyName(1, "Analyze2.bmp");
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListViewOptions.Images.SetKeyName(0, "");
            this.imageListViewOptions.Images.SetKeyName(1, "");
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
            this.imageListViewOptions.Images.SetKeyName(12, "Analyze_All.bmp");
            this.imageListViewOptions.Images.SetKeyName(13, "Analyze_selected.bmp");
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
            // BaseAnalysisOverView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.helpProvider1.SetHelpKeyword(this, "1004");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q24");
            this.Name = "BaseAnalysisOverView";
            this.helpProvider1.SetShowHelp(this, false);
            this.Size = new System.Drawing.Size(750, 550);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public BaseAnalysisOverView()
        {
            // Must come first, because every later step touches controls created here.
            InitializeComponent();

            informationDisplay.NoteChanged += new InformationDisplay.noteChangedDelegete(informationDisplay_NoteChanged);

            // Pins the notes box to the bottom of the right column; informationDisplay_Resize
            // repeats this whenever that box changes size.
            SetInfoSplitterDistance();

            // This is a virtual call from the constructor, so a subclass override runs before the
            // subclass constructor body. It creates pyroViewListContainer1, which SetRightAxis,
            // UpdateView and the lower-view updates all rely on.
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);

            // Later code casts grid cells to AnalyzedWell and AnalyzedPolyWell, so the grid's cell
            // type is set before any controller populates it.
            _plate_setup_control.SetCellType(new AnalyzedWell());

            // Starts a one-shot delayed refresh of the overview HTML; see UpdateFrameBrowser_Tick.
            UpdateFrameBrowser.Start();
        }

        /// <summary>
        /// Resets the lower plot to its initial zoom, redraws it and reloads the histogram for the
        /// grid's current cell. This needs pyroViewListContainer1 to hold a view component.
        /// </summary>
        public override void SetRightAxis()
        {
            pyroViewListContainer1.ViewComponent.PyroPlot.ZoomOutToStart();

            RedrawLowerPlot();

            UpdateLowerHistogram(_plate_setup_control.CurrentCell);
        }

        protected void CheckIfSetupParametersChanged()
        {
        }

        /// <summary>
        /// Asks Yes/No, so the user cannot cancel. The outcome is left in the event argument that
        /// this method creates and then drops.
        /// </summary>
        public override void SaveApplyWellChanges()
        {
            ApplyChangesEventArg e = new ApplyChangesEventArg();
            MessageBoxButtons resultType = MessageBoxButtons.YesNo;
            HandleApplyChanges(e, resultType);
        }

        /// <summary>
        /// Checks the upper pyrogram and, when the lower area shows a pyrogram, that one too, then
        /// asks the user once for both. Example: upper clean and lower dirty sets ChangesMade,
        /// shows the prompt, and a Yes re-analyses only the lower pyrogram. With No or Cancel
        /// nothing is applied, and the caller reads the answer from e.Result.
        /// </summary>
        public override void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton)
        {
            // Yields null when the lower area holds a histogram or plain plot, which leaves
            // pyrogramIsDirty false.
            BasePyrogramView pyrogram = pyroViewListContainer1.ViewComponent as BasePyrogramView;
            bool pyrogramIsDirty = false;
            if (pyrogram != null)
            {
                pyrogramIsDirty = pyrogram.Controller.Dirty;
            }
            if (_pyrogramView.Controller.Dirty || pyrogramIsDirty)
            {
                e.ChangesMade = true;
                e.Result = PyroSmartMessageBox.Show(e.Owner,
                    LocalizedUserMessages.ApplyChanges, messageBoxButton, MessageBoxIcon.Exclamation);

                if (e.Result == System.Windows.Forms.DialogResult.Yes)
                {
                    if (_pyrogramView.Controller.Dirty)
                    {
                        _pyrogramView.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                    if (pyrogramIsDirty)
                    {
                        pyrogram.Controller.ApplyAnalysisSetupAndReanalyze();
                    }

                }
            }
            else { e.ChangesMade = false; }
        }

        /// <summary>
        /// The getter returns null and the setter discards its value; the selection is read through
        /// GetSelectedCells instead.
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

        public override PlateSetupControl PlateNavigator
        {
            get
            {
                return _plate_setup_control;
            }
            set
            {
                _plate_setup_control = value;
            }
        }

        /// <summary>
        /// Assigning this only changes the stored number without refreshing anything. A following
        /// HandleOnSelectedCellChanged with the same number is then skipped.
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

        public override AnalysisPolymorphismController analysisController
        {
            get
            {
                return _controller;
            }
            set
            {
                _controller = value;
            }
        }

        /// <summary>
        /// Forwards the container's changing and changed events to the virtual list hooks, which
        /// subclasses override.
        /// </summary>
        private PyroViewListContainer InitializePyroViewListContainer()
        {
            PyroViewListContainer pyroViewListContainer = new PyroViewListContainer();
            pyroViewListContainer.OnSelectedCellChanged += new PyroViewListContainer.selectedCellChangedDelegate(pyroViewListContainer_OnSelectedCellChanged);
            pyroViewListContainer.OnSelectedCellChanging += new PyroViewListContainer.selectedCellChangedDelegate(pyroViewListContainer_OnSelectedCellChanging);
            return pyroViewListContainer;
        }

        /// <summary>
        /// Wraps the list in a frame whose close action calls HandleCloseLowerView, returning the
        /// lower area to histogram mode.
        /// </summary>
        private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton(ComponentInterface pyroViewListContainer)
        {
            CloseDecoratedPyroPlotView closeDecoratedPyroPlotView = new CloseDecoratedPyroPlotView();
            closeDecoratedPyroPlotView.SetViewComponent(pyroViewListContainer);
            closeDecoratedPyroPlotView.ClosedViewComponent += new CloseDecoratedPyroPlotView.onCloseViewComponentDelegate(closeDecoratedPyroPlotView_ClosedViewComponent);
            return closeDecoratedPyroPlotView;
        }

        /// <summary>
        /// Recolours every well that has a result or a setup; a well in both lists is processed
        /// twice. The overview HTML is then built for the grid's current cell, or for the first
        /// cell when none is current. Cells[0] throws if the grid has no cells.
        /// </summary>
        public void UpdateAnalysisColorsAndMethylation()
        {
            foreach (int well_nr in _controller.GetActiveWellsWithAnalysisResult())
            {
                UpdateCellStatus(well_nr);
            }
            foreach (int well_nr in _controller.GetActiveWellsWithAnalysisSetup())
            {
                UpdateCellStatus(well_nr);
            }
            int number_in_focus = _plate_setup_control.CurrentCell >= 0 ? _plate_setup_control.CurrentCell : _plate_setup_control.Cells[0].CellNumber;
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(number_in_focus);
            _plate_setup_control.Refresh();
        }

        public void EnableWell(int idx, bool flag)
        {
            // The looked-up cell is used without a null check, so idx must name an existing cell.
            Cell cell = _plate_setup_control.GetCell(idx);
            cell.Enabled = flag;
        }

        /// <summary>
        /// Cells that are not AnalyzedWell are skipped silently, whereas SetAnalysisQuality throws
        /// for them.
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

        /// <summary>
        /// The controller is stored first because InitializePlateController and the recolouring
        /// both read from it. When the grid has no selection, cells are scanned in list order and
        /// the first enabled cell whose number is among the used wells is shown and selected.
        /// Example: used wells {5, 2} with cells ordered 0, 1, 2 and onward picks well 2, because
        /// InitializePlateController has just enabled every used well.
        /// </summary>
        public override void SetController(AnalysisPolymorphismController controller)
        {
            _controller = controller;
            _plate_setup_control.SetController(controller);
            InitializePlateController();
            UpdateAnalysisColorsAndMethylation();
            List<Cell> cells = _plate_setup_control.GetSelectedCells();
            if (cells.Count == 0)
            {
                cells = _plate_setup_control.Cells;
                foreach (Cell cell in cells)
                {
                    int[] used_wells = _controller.GetUsedWells();
                    // Find first well with data and select it
                    if (cell.Enabled && ArrayFunctions.IsMemberOfArray(used_wells, cell.CellNumber))
                    {
                        // Runs the full update before the grid selection changes, so the panes
                        // already show this well when the grid repaints.
                        HandleOnSelectedCellChanged(cell.CellNumber);
                        _plate_setup_control.SelectCell(cell);
                        _plate_setup_control.SetActiveCell(cell.CellNumber);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike SetWellQuality, a cell of another type raises PyroSmartException here.
        /// </summary>
        public void SetAnalysisQuality(int well_nr, Quality quality)
        {
            Cell cell = _plate_setup_control.GetCell(well_nr);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                analyzedWell.SetQualityColor(quality);
            }
            else
            {
                throw new PyroSmartException("Invalid cell type");
            }
        }

        /// <summary>
        /// Writes only the entry, sample and note to an AnalyzedWell cell, and throws
        /// PyroSmartException for any other cell type.
        /// </summary>
        public void SetWellContents(int well_nr, string entry_id, string sample_id,
            string note, decimal methylation, Quality[] qualities, MetyhlationLevelFlag[] metylations)
        {
            Cell cell = _plate_setup_control.GetCell(well_nr);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                analyzedWell.Entry = entry_id;
                analyzedWell.Sample = sample_id;
                analyzedWell.Note = note;
            }
            else
            {
                throw new PyroSmartException("Invalid cell type");
            }
        }

        /// <summary>
        /// Called when the user closes the pyrogram frame. It goes back to histogram mode and
        /// reloads the well last shown by UpdateControls.
        /// </summary>
        protected virtual void HandleCloseLowerView()
        {
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);
            UpdateLowerHistogram(_currentWellNr);
        }

        /// <summary>
        /// Returns null while the lower container has no view component.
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
        /// Works in three passes over the grid. First it resets every cell to the plain control
        /// colour with all labels hidden; the hard cast requires every cell to be an AnalyzedWell.
        /// Then it enables each used well, gives it the default colour and the entry label, and
        /// copies its IDs and note from the controller. Finally it sets every AnalyzedWell to show
        /// entry, sample type and methylation.
        /// </summary>
        protected virtual void InitializePlateController()
        {
            foreach (Cell cell in _plate_setup_control.Cells)
            {
                cell.BackColor = SystemColors.Control;
                AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                analyzedWell.ShowEntry = false;
                analyzedWell.ShowNote = false;
                analyzedWell.ShowSample = false;
            }
            int[] used_wells = _controller.GetUsedWells();
            foreach (int well_nr in used_wells)
            {
                // Not null-checked; a used well number with no matching cell fails at
                // m_cell.Enabled.
                Cell m_cell = _plate_setup_control.GetCell(well_nr);
                if (m_cell is AnalyzedWell)
                {
                    AnalyzedWell analyzedWell = (AnalyzedWell)m_cell;
                    analyzedWell.ShowEntry = true;
                    analyzedWell.ShowNote = false;
                    analyzedWell.ShowSample = false;
                    analyzedWell.BackColor = Colors.DefaultWellColor;
                }
                string entry = _controller.GetEntryID(well_nr);
                string sample = _controller.GetSampleID(well_nr);
                string note = _controller.GetWellNote(well_nr);
                SetWellContents(well_nr, entry, sample, note, 0, null, null);
                m_cell.Enabled = true;
                UpdateCellStatus(well_nr);
            }
            List<Cell> cells = _plate_setup_control.Cells;
            foreach (Cell cell in cells)
            {
                if (cell is AnalyzedWell)
                {
                    AnalyzedWell analyzedWell = (AnalyzedWell)cell;
                    analyzedWell.OptionFirstCell = Sellezo.PyroSmart.Utils.WellOptions.WellParamters.ENTRY_ID;
                    analyzedWell.OptionSecondCell = Sellezo.PyroSmart.Utils.WellOptions.WellParamters.SAMPLE_TYPE;
                    analyzedWell.OptionThirdCell = Sellezo.PyroSmart.Utils.WellOptions.WellParamters.METHYLATION;
                }
            }
            _plate_setup_control.Refresh();
        }

        /// <summary>
        /// Does nothing when cell_number equals _currentWellNr, so repeated clicks on the same well
        /// skip the expensive redraw. UpdateView calls UpdateControls directly when a refresh must
        /// be forced.
        /// </summary>
        protected virtual void HandleOnSelectedCellChanged(int cell_number)
        {
            if (_currentWellNr != cell_number)
            {
                UpdateControls(cell_number);
                UpdateToolStripMenuOfPyrogram(this._pyrogramView);

                _pyrogramView.Refresh();
            }
        }

        /// <summary>
        /// Returns an empty string when the well has no latest result, or when that result is not a
        /// polymorphism result.
        /// </summary>
        protected virtual string GetInfomessage(int wellNr)
        {
            string message = "";
            IPolymorphismWellAnalysisResult result = _controller.GetLatestAnalysisResult(wellNr) as IPolymorphismWellAnalysisResult;

            if (result != null)
            {
                int[] polyIdx = result.GetIndexesForPolymorphismsInDispensation();
                message = _controller.GetInfoMessages(polyIdx, result);
            }
            return message;
        }

        /// <summary>
        /// Both texts are cleared first, so warnings from the previously shown well never carry
        /// over. For a cell that passes the AnalyzedWell check, the cast on the next lines requires
        /// an AnalyzedPolyWell, and a non-null result has to implement
        /// IPolymorphismWellAnalysisResult. Example: an edited result with setupChanged true gives
        /// two lines, "- " plus the quality-changed text, then "- " plus the parameters-edited
        /// text, joined by a newline.
        /// </summary>
        protected void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            wellInfo1.WarningInfoText = "";
            wellInfo1.InfoMessageText = "";
            IPolymorphismWellAnalysisResult polyResult = (IPolymorphismWellAnalysisResult)_controller.GetLatestAnalysisResult(wellNr);
            Cell cell = _plate_setup_control.GetCell(wellNr);

            if (cell is AnalyzedWell)
            {
                AnalyzedPolyWell analyzedWell = (AnalyzedPolyWell)cell;

                if (polyResult != null)
                {
                    wellInfo1.InfoMessageText = GetInfomessage(wellNr);
                    System.Text.StringBuilder warningText = new System.Text.StringBuilder();

                    if (polyResult.IsEdited())
                    {
                        warningText.Append("- " + Resources.QualityChanged);
                    }
                    if (setupChanged)
                    {
                        if (warningText.Length > 0)
                        {
                            warningText.Append(Environment.NewLine);
                        }
                        warningText.Append("- " + Resources.AssayParametersEdited);
                    }
                    wellInfo1.WarningInfoText = warningText.ToString();
                }

                // Repaints only when something is left to show.
                if (wellInfo1.WarningInfoText.Length > 0 || wellInfo1.InfoMessageText.Length > 0)
                {
                    wellInfo1.Refresh();
                }
            }
        }

        /// <summary>
        /// UpdateControls calls this on every well change, so a subclass that can reach
        /// UpdateControls has to override it.
        /// </summary>
        protected virtual bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Does nothing while no controller is set, and then leaves _currentWellNr unchanged. The
        /// well number is recorded before drawing, so anything reading _currentWellNr during the
        /// update sees the new well.
        /// </summary>
        protected void UpdateControls(int cell_number)
        {
            if (_controller != null)
            {
                _currentWellNr = cell_number;

                DrawPyrogram(cell_number);

                wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
                UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));

                // The run note is shown read-only, while the editable note is the per-analysis
                // note that informationDisplay_NoteChanged writes back.
                informationDisplay.ReadOnlyNote = _controller.RunDocument.Note;
                informationDisplay.Note = _controller.AnalysisNote;

                // These two calls each act only when the lower view has the matching type, so both
                // can always be called.
                UpdateLowerPyrogram(cell_number);
                UpdateLowerHistogram(cell_number);
            }
        }

        protected virtual void UpdateLowerPyrogram(int cell_number)
        {
            if (pyroViewListContainer1 != null && pyroViewListContainer1.ViewComponent is BasePyrogramView)
            {
                pyroViewListContainer1.PyroPlot.ZoomOutToStart();
            }
        }

        protected virtual void UpdateLowerHistogram(int cell_number)
        {
            if (pyroViewListContainer1 != null && pyroViewListContainer1.ViewComponent is BaseHistogramView)
            {
                pyroViewListContainer1.ShowPyroView(_controller, cell_number);
            }
        }

        /// <summary>
        /// Builds a fresh list container around the view on every call. Pyrogram views get a
        /// closable frame, while other views use the container itself as the decorator. The
        /// previous decorator is removed from the lower panel and disposed before the new one is
        /// docked in its place.
        /// </summary>
        protected virtual void SetPyroView(BasePyroPlotView view)
        {
            pyroViewListContainer1 = InitializePyroViewListContainer();
            pyroViewListContainer1.SetViewComponent(view);
            PyroPlotViewDecorator newPyroPlotViewDecorator1;
            if (view is BasePyrogramView)
            {
                newPyroPlotViewDecorator1 = this.InitializePyroViewListContainerWithCloseButton(this.pyroViewListContainer1);
            }
            else
            {
                newPyroPlotViewDecorator1 = this.pyroViewListContainer1;
            }
            if (pyroPlotViewDecorator1 != null)
            {
                splitContainer4.Panel2.Controls.Remove(pyroPlotViewDecorator1);
                pyroPlotViewDecorator1.Dispose();
            }
            if (newPyroPlotViewDecorator1 != null)
            {
                pyroPlotViewDecorator1 = newPyroPlotViewDecorator1;
                splitContainer4.Panel2.Controls.Add(pyroPlotViewDecorator1);
                pyroPlotViewDecorator1.Dock = DockStyle.Fill;
                pyroPlotViewDecorator1.Refresh();
            }
        }

        /// <summary>
        /// Switches the lower area to pyrogram mode even when nothing is shown afterwards. Disabled
        /// cells are dropped, and the rest are sorted with CellOrderComparer and shown starting at
        /// the first. The null check never fails, because the list is created just above.
        /// </summary>
        protected virtual void HandleOpenSelection()
        {
            SetPyroViewListContainer(PyroViewListContainerMode.Pyrogram);
            List<Cell> selected_cells = _plate_setup_control.GetSelectedCells();
            List<Cell> filtered_selected_cells = new List<Cell>();
            foreach (var item in selected_cells)
            {
                if (item.Enabled)
                {
                    filtered_selected_cells.Add(item);
                }
            }

            if (filtered_selected_cells != null && filtered_selected_cells.Count > 0)
            {
                filtered_selected_cells.Sort(new CellOrderComparer());
                pyroViewListContainer1.ShowPyroView(_controller, filtered_selected_cells, 0);
            }
            pyroPlotViewDecorator1.Refresh();
        }

        protected virtual void DrawPyrogram(int cell_number)
        {

        }


        /// <summary>
        /// Returns only enabled cells, in ascending number order. Example: selected cells 7, 2
        /// (disabled) and 4 give [4, 7].
        /// </summary>
        public override List<int> GetSelectedCells()
        {
            List<Cell> selected_wells = _plate_setup_control.GetSelectedCells();
            List<int> ret_arr = new List<int>();

            foreach (Cell cell in selected_wells)
            {
                if (cell.Enabled)
                {
                    ret_arr.Add(cell.CellNumber);
                }
            }
            ret_arr.Sort();
            return ret_arr;
        }

        /// <summary>
        /// Leaves informationDisplay its own height plus a 10-pixel margin at the bottom. Example:
        /// a container height of 437 and a display height of 150 put the splitter at 277. WinForms
        /// throws when the distance falls outside the allowed panel range, as can happen before
        /// layout gives the container its real size; the empty catch then keeps the previous
        /// distance.
        /// </summary>
        private void SetInfoSplitterDistance()
        {
            try
            {
                splitContainer5.SplitterDistance = splitContainer5.Height - informationDisplay.Height - 10;
            }
            catch
            { }
        }


        public override PlateSetupControl GetPlateNavigator()
        {
            return _plate_setup_control;
        }

        public override bool HasPlateNavigator()
        {
            return true;
        }

        /// <summary>
        /// Ignores its argument; the navigator is always the grid created in InitializeComponent.
        /// </summary>
        public override void SetPlateNavigator(PlateSetupControl ctrl)
        {
        }

        /// <summary>
        /// Registers this view with the controller before recolouring. It then calls UpdateControls
        /// directly, bypassing the same-well check, so the active well is redrawn even when it is
        /// already shown.
        /// </summary>
        public override void UpdateView()
        {
            _controller.View = this;
            UpdateAnalysisColorsAndMethylation();
            if (_plate_setup_control.ActiveCell != -1)
            {
                UpdateControls(_plate_setup_control.ActiveCell);
            }
            pyroViewListContainer1.UpdateView();
        }

        /// <summary>
        /// The base version ignores the mode and always installs a plain BasePyroPlotView;
        /// subclasses choose a view per mode.
        /// </summary>
        protected virtual void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            SetPyroView(new BasePyroPlotView());
        }

        protected virtual void HandleOnSelectedCellChangedInPyroList(int cell_number)
        {

        }

        protected virtual void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {

        }

        /// <summary>
        /// Restores the default colour and turns off any gradient. The well number must name an
        /// existing cell.
        /// </summary>
        public override void ClearCellStatus(int cell)
        {
            Cell m_cell = _plate_setup_control.GetCell(cell);
            m_cell.BackColor = Colors.DefaultWellColor;
            if (m_cell is AnalyzedWell)
            {
                AnalyzedWell analyzedWell = m_cell as AnalyzedWell;
                analyzedWell.GradientBackground = false;
            }
        }

        public override void UpdateCellStatus(int well_nr)
        {
            if (well_nr < _controller.RunDocument.NrWells)
            {
                if (_controller != null)
                {
                    Cell m_cell = _plate_setup_control.GetCell(well_nr);
                    if (m_cell is AnalyzedWell)
                    {
                        AnalyzedWell analyzedWell = (AnalyzedWell)m_cell;
                    }
                }
            }
        }


        # region Copy and Print Plate Setup

        /// <summary>
        /// Copy errors are reported to the user through the application's exception handler rather
        /// than propagated to the menu.
        /// </summary>
        private void copyToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                _plate_setup_control.CopyToClipboard();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when copying plate setup.", Sellezo.PyroSmart.Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the whole plate into the page margins. HasMorePages keeps its default of false, so
        /// the job is a single page.
        /// </summary>
        private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            Rectangle r = ev.MarginBounds;
            _plate_setup_control.Draw(g, r);
        }

        /// <summary>
        /// Shows a print preview of the plate grid. A missing or invalid printer gets its own
        /// message from the inner catch, and any other failure falls through to the general
        /// handler.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocumentWithPrinterSetup printDocument = new PrintDocumentWithPrinterSetup();
                printDocument.PrintPage += new PrintPageEventHandler(OnPrintPlateSetup);

                PrintPreviewDialog ppd = new PrintPreviewDialog();
                ppd.Document = printDocument;

                try
                {
                    ppd.ShowDialog();
                }
                catch (InvalidPrinterException)
                {
                    PyroSmartMessageBox.Show("No printer is selected.", "Print Run Overview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when printing page.", Sellezo.PyroSmart.Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        #endregion

# region DP_Changes
        protected virtual void analysisOverviewContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the lower container for the new mode, then loads the well last shown by
        /// UpdateControls into it.
        /// </summary>
        protected virtual void HandlePyroViewListModeChanged(PyroViewListContainerMode pyroViewListContainerMode)
        {
            SetPyroViewListContainer(pyroViewListContainerMode);
            pyroViewListContainer1.ShowPyroView(_controller, _currentWellNr, true);
            pyroViewListContainer1.Refresh();
            pyroViewListContainer1.UpdateView();
        }

        private void openSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleOpenSelection();
        }

        /// <summary>
        /// Catches and reports errors so that a failing update does not escape into the grid
        /// control's event code.
        /// </summary>
        private void plateSetupControl1_OnSelectedCellChanged(int cell_number)
        {
            try
            {
                HandleOnSelectedCellChanged(cell_number);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An error occured when changing wells.", Sellezo.PyroSmart.Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Updates the panes without changing the grid selection, and, unlike the grid event
        /// handler, lets exceptions reach the caller.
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

        private void informationDisplay_NoteChanged(string note)
        {
            // Copies the display's current note into the controller rather than using the
            // argument; a controller must already be set.
            _controller.AnalysisNote = informationDisplay.Note;
        }

        private void _plate_setup_control_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Show Analyze Selected and Open in Lower Area only when the grid has a selection. Copy,
        /// Print and Run Information stay visible. This overrides the designer's initial hidden
        /// state of the open item.
        /// </summary>
        private void contextMenuStripPlateNavigator_Opening(object sender, CancelEventArgs e)
        {
            if (this._plate_setup_control.GetSelectedCells().Count > 0)
            {
                this.openSelectionToolStripMenuItem.Visible = true;
                this.analyzeSelectedToolStripMenuItem.Visible = true;
            }
            else
            {
                this.openSelectionToolStripMenuItem.Visible = false;
                this.analyzeSelectedToolStripMenuItem.Visible = false;

            }
        }

        /// <summary>
        /// Fires once, 500 ms after construction. It regenerates the overview HTML for
        /// _currentWellNr, which may still be -1, only if a controller is set and the grid has
        /// cells. The timer stops either way, so a controller set later does not trigger this
        /// refresh.
        /// </summary>
        private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            if (_plate_setup_control.Cells.Count > 0 && _controller != null)
            {
                wellInfo1.DocumentText = _controller.GenerateOverviewInfo(_currentWellNr);
            }
            UpdateFrameBrowser.Stop();
        }

        private void informationDisplay_Resize(object sender, EventArgs e)
        {
            SetInfoSplitterDistance();
        }

        # region Actions

        private void runInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseAnalysisControl.GetRunInformationReport(_controller);
        }

        #endregion

        private void analyzeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleAnalyzeSelected();
        }

        /// <summary>
        /// The base version throws; subclasses that offer analysis must override it.
        /// </summary>
        protected virtual bool HandleAnalyzeAll()
        {
            throw new NotImplementedException("Should be inhertied by child.");
        }
        /// <summary>
        /// Reached from the Analyze Selected menu item, which is shown whenever cells are selected,
        /// so subclasses that keep that menu must override this.
        /// </summary>
        protected virtual bool HandleAnalyzeSelected()
        {
            throw new NotImplementedException("Should be inhertied by child.");
        }

        #endregion

        private void wellInfo1_Resize(object sender, EventArgs e)
        {
            // Lets the info pane re-lay out its content after its size changes.
            wellInfo1.UpdateInfoWell();
        }

        /// <summary>
        /// Uses the pyrogram's own well number rather than _currentWellNr. The toolbar switches to
        /// its analysed state when a latest result exists and to the unanalysed state otherwise.
        /// Cells that are not AnalyzedWell are left unchanged, and a non-null result must implement
        /// IPolymorphismWellAnalysisResult.
        /// </summary>
        protected void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
        {
            int wellNr = pyrogram.Controller.WellNr;

            Cell cell = _plate_setup_control.GetCell(wellNr);

            if (cell is AnalyzedWell)
            {

                IPolymorphismWellAnalysisResult result = (IPolymorphismWellAnalysisResult)_controller.GetLatestAnalysisResult(wellNr);

                if (result != null)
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

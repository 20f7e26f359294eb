/*
 * Shows a CpG histogram chart inside a view, colours its bisulfite and variable regions, and
 * passes the chart's edits to a histogram controller's entry controller. The peak and signal
 * handlers and the menu actions all work through _controller, which SetController assigns. The two
 * context menus insert or remove a bisulfite treatment control in the dispensation order string
 * through Analysis. The new string is raised through OnDispOrderChanged, and then the chart caret
 * is shifted so it keeps pointing at the same dispensation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.CpG.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.CpG.CpG;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using System.Drawing;

namespace Sellezo.PyroSmart.Gui.CpG.Histogram
{
    public class CpGHistogramView : BaseHistogramView
    {
        private ContextMenuStrip contextMenuStripBisulfiteControl;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem toolStripMenuItemRemoveBisulfiteControl;
        private ContextMenuStrip contextMenuStripPossibleBisulfiteControl;
        private ToolStripMenuItem toolStripMenuItemAddBefore;
        private ToolStripMenuItem toolStripMenuItemAddAfter;

        protected CpGHistogramControl cpGHistogramControl1;

        public CpGHistogramView()
        {
            InitializeComponent();

            // Runs after InitializeComponent so these palette colours replace the colours the
            // designer code assigns.
            cpGHistogramControl1.BisulfiteMarkColor = Colors.SellezoOrange;
            cpGHistogramControl1.ReferenceMarkColor = Colors.SellezoBlue;


            cpGHistogramControl1.Histogram.Color = Colors.HistogramColor;
            cpGHistogramControl1.BisulfiteRegionPlot.Color = Colors.BisulfiteControlPositionColor;
            cpGHistogramControl1.VariableRegionPlot.Color = Colors.VariablePositionColor;

            // Hands the chart to the base class so that PyroPlot, and through it CpGHistogram,
            // return this control.
            pyroPlot = cpGHistogramControl1;
        }

        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            // The controller is bound to this well's setup controller, and the histogram is loaded
            // from it at once.
            _controller = new CpGHistogramController(wellNr, analysisController.GetWellSetupController(wellNr));
            _controller.LoadHistogram(Histogram);
        }


        public override void SetController(IEntryController entryController)
        {
            // A lone entry has no well, so well number 0 is passed.
            _controller = new CpGHistogramController(0, entryController);
            _controller.LoadHistogram(Histogram);
        }

        public CpGHistogramControl CpGHistogram
        {
            // Yields null if the base plot is not a CpGHistogramControl.
            get { return this.PyroPlot as CpGHistogramControl; }
        }

        protected void histogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            _controller.EntryController.ReferencePeaks = referencePeaks;
        }

        protected void histogramControl1_BisulfitePeaksChanged(bool[] bisulfiteTreatmentPeaks)
        {
            // Only a CpGHistogramController carries bisulfite treatment controls; with any other
            // controller the change is dropped.
            var controller = _controller as CpGHistogramController;
            if (controller != null)
            {
                controller._cpGEntryController.BisulfiteTreatmentControls = bisulfiteTreatmentPeaks;
            }
        }

        protected void histogramControl_NonSpecificSignalSubstractionChanged(float[] nonSpecificSignalSubstraction)
        {
            // The chart reports float values, while the entry controller stores decimals.
            _controller.EntryController.NonSpecificSignalSubtraction = ConvertArray.ToDecimalArray(nonSpecificSignalSubstraction);
        }

        #region Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border border1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border border2 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.RangeHistogramPlot rangeHistogramPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.RangeHistogramPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot2 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot3 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.DispensationAxis dispensationAxis1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.DispensationAxis();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis axis1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpGHistogramView));
            cpGHistogramControl1 = new Sellezo.PyroSmart.Gui.CpG.UserControls.PyroPlot.CpGHistogramControl();
            contextMenuStripBisulfiteControl = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItemRemoveBisulfiteControl = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripPossibleBisulfiteControl = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItemAddBefore = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemAddAfter = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripBisulfiteControl.SuspendLayout();
            contextMenuStripPossibleBisulfiteControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpGHistogramControl1 
            // 
            cpGHistogramControl1.AutoScaleEnd = System.Int32.MaxValue;
            cpGHistogramControl1.AutoScaleStart = System.Int32.MinValue;
            cpGHistogramControl1.BackColor = System.Drawing.Color.White;
            cpGHistogramControl1.BisulfiteControlContextMenu = contextMenuStripBisulfiteControl;
            cpGHistogramControl1.BisulfiteMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            backgroundPlot1.Color = System.Drawing.Color.Beige;
            backgroundPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot1.Transparent = false;
            cpGHistogramControl1.BisulfiteRegionPlot = backgroundPlot1;
            border1.BorderColor = System.Drawing.Color.Empty;
            border1.BottomMargin = 0;
            border1.FillBorder = false;
            border1.LeftMargin = 5;
            border1.RightMargin = 5;
            border1.TopMargin = 0;
            border1.Visible = false;
            cpGHistogramControl1.ChartBorder = border1;
            resources.ApplyResources(cpGHistogramControl1, "cpGHistogramControl1");
            cpGHistogramControl1.EnableModifyHistogram = true;
            cpGHistogramControl1.EnableSelection = true;
            cpGHistogramControl1.EnableZoom = true;
            border2.BorderColor = System.Drawing.Color.Empty;
            border2.BottomMargin = 0;
            border2.FillBorder = false;
            border2.LeftMargin = 0;
            border2.RightMargin = 0;
            border2.TopMargin = 0;
            border2.Visible = false;
            cpGHistogramControl1.FocusBorder = border2;
            rangeHistogramPlot1.BarAlignment = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Alignment.Center;
            rangeHistogramPlot1.CapColor = System.Drawing.Color.Black;
            rangeHistogramPlot1.Color = System.Drawing.Color.DarkRed;
            rangeHistogramPlot1.EnableSelectableDispensations = true;
            rangeHistogramPlot1.Filled = true;
            rangeHistogramPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            rangeHistogramPlot1.RangeColor = System.Drawing.Color.DarkGray;
            rangeHistogramPlot1.RangleIndicatorHeight = 5;
            rangeHistogramPlot1.RangleIndicatorWidth = 10;
            rangeHistogramPlot1.SelectableDispensations = null;
            rangeHistogramPlot1.Transparent = false;
            rangeHistogramPlot1.Width = 0F;
            cpGHistogramControl1.Histogram = rangeHistogramPlot1;
            cpGHistogramControl1.Name = "cpGHistogramControl1";
            cpGHistogramControl1.PossibleBisulfiteControlContextMenu = contextMenuStripPossibleBisulfiteControl;
            cpGHistogramControl1.ReferenceMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
            backgroundPlot2.Color = System.Drawing.Color.LightGray;
            backgroundPlot2.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot2.Transparent = true;
            cpGHistogramControl1.SelectionPlot = backgroundPlot2;
            cpGHistogramControl1.ShowReferencePeaks = false;
            cpGHistogramControl1.TabStop = false;
            cpGHistogramControl1.Title = "";
            cpGHistogramControl1.TitleAlignment = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Alignment.Left;
            backgroundPlot3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            backgroundPlot3.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot3.Transparent = false;
            cpGHistogramControl1.VariableRegionPlot = backgroundPlot3;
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
            dispensationAxis1.Orientation = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis.AxisType.Tailored;
            dispensationAxis1.Reagents = null;
            dispensationAxis1.ScaleOffSet = 0F;
            dispensationAxis1.SelectableDispensations = null;
            dispensationAxis1.ShowDispensationNumber = true;
            dispensationAxis1.TickSize = 0F;
            dispensationAxis1.WorldMax = 0F;
            dispensationAxis1.WorldMin = 0F;
            cpGHistogramControl1.XAxis = dispensationAxis1;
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
            axis1.Orientation = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis.AxisType.Vertical;
            axis1.ScaleOffSet = 0F;
            axis1.TickSize = 0F;
            axis1.WorldMax = 0F;
            axis1.WorldMin = 0F;
            cpGHistogramControl1.YAxis = axis1;
            cpGHistogramControl1.ZoomChanged += new zoomDelegate(cpGHistogramControl1_ZoomChanged);
            cpGHistogramControl1.BisulfitePeaksChanged += new referencePeaksDelegate(this.histogramControl1_BisulfitePeaksChanged);
            cpGHistogramControl1.NonSpecificSignalSubstractionChanged += new SignalSubstractionDelegate(this.histogramControl_NonSpecificSignalSubstractionChanged);
            cpGHistogramControl1.ReferencePeaksChanged += new referencePeaksDelegate(this.histogramControl1_ReferencePeaksChanged);
            // 
            // contextMenuStripBisulfiteControl 
            //  
            contextMenuStripBisulfiteControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemRemoveBisulfiteControl });
            contextMenuStripBisulfiteControl.Name = "contextMenuStripBisulfiteControl1";
            resources.ApplyResources(contextMenuStripBisulfiteControl, "contextMenuStripBisulfiteControl");
            // 
            // toolStripMenuItemRemoveBisulfiteControl 
            // 
            toolStripMenuItemRemoveBisulfiteControl.Name = "toolStripMenuItemRemoveBisulfiteControl";
            resources.ApplyResources(toolStripMenuItemRemoveBisulfiteControl, "toolStripMenuItemRemoveBisulfiteControl");
            toolStripMenuItemRemoveBisulfiteControl.Click += new System.EventHandler(toolStripMenuItemRemoveBisulfiteControl_Click);
            // 
            // contextMenuStripPossibleBisulfiteControl 
            // 
            contextMenuStripPossibleBisulfiteControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItemAddBefore,
            toolStripMenuItemAddAfter});
            contextMenuStripPossibleBisulfiteControl.Name = "contextMenuStripPossibleBisulfiteControl1";
            resources.ApplyResources(contextMenuStripPossibleBisulfiteControl, "contextMenuStripPossibleBisulfiteControl");
            // 
            // toolStripMenuItemAddBefore 
            // 
            toolStripMenuItemAddBefore.Name = "toolStripMenuItemAddBefore";
            resources.ApplyResources(toolStripMenuItemAddBefore, "toolStripMenuItemAddBefore");
            toolStripMenuItemAddBefore.Click += new System.EventHandler(toolStripMenuItemAddBefore_Click);
            // 
            // toolStripMenuItemAddAfter 
            // 
            toolStripMenuItemAddAfter.Name = "toolStripMenuItemAddAfter";
            resources.ApplyResources(toolStripMenuItemAddAfter, "toolStripMenuItemAddAfter");
            toolStripMenuItemAddAfter.Click += new System.EventHandler(toolStripMenuItemAddAfter_Click);
            // 
            // CpGHistogramView 
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(cpGHistogramControl1);
            this.Name = "CpGHistogramView";
            contextMenuStripBisulfiteControl.ResumeLayout(false);
            contextMenuStripPossibleBisulfiteControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public event ChangedDispOrderEventHandler OnDispOrderChanged;

        private void AddBisulfiteControlAtDispensation(int dispIdx, bool caretAfterInsert)
        {
            // A negative index makes the call do nothing.
            if (dispIdx >= 0)
            {
                String dispOrder = Analysis.InsertBisulfiteTreatmentControl(_controller.EntryController.S2A,
                    _controller.EntryController.DispensationOrder, dispIdx);
                OnDispOrderChanged(dispOrder);

                // Keeps the caret on the same dispensation after the shift. With dispIdx 3 and
                // caret 5, the caret moves to 6 in both modes, and caret 2 stays put. With caret
                // 3, "before" mode keeps 3, the new control, while "after" mode moves it to 4.
                bool incCaret = caretAfterInsert ? CpGHistogram.CaretIndex >= dispIdx : CpGHistogram.CaretIndex > dispIdx;
                if (incCaret)
                {
                    CpGHistogram.SetCaretIndexAndFireChangeEvent(CpGHistogram.CaretIndex + 1);
                }
            }
        }

        private void RemoveBisulfiteControlAtDispensation(int dispIdx)
        {
            if (dispIdx >= 0)
            {
                String dispOrder = Analysis.RemoveBisulfiteTreatmentControl(_controller.EntryController.S2A,
                    _controller.EntryController.DispensationOrder, dispIdx);
                OnDispOrderChanged(dispOrder);

                // Removing at index 2 moves caret 5 to 4, while caret 2 stays on the index that
                // now holds the next dispensation.
                if (CpGHistogram.CaretIndex > dispIdx)
                {
                    CpGHistogram.SetCaretIndexAndFireChangeEvent(CpGHistogram.CaretIndex - 1);
                }
            }
        }

        private void toolStripMenuItemRemoveBisulfiteControl_Click(object sender, EventArgs e)
        {
            // Acts only when the menu's Tag holds a SelectableDispensation; any other Tag makes
            // the click do nothing.
            SelectableDispensation pt = contextMenuStripBisulfiteControl.Tag as SelectableDispensation;
            if (pt != null)
            {
                RemoveBisulfiteControlAtDispensation(pt.DispensationIndex);
            }
        }

        private void toolStripMenuItemAddBefore_Click(object sender, EventArgs e)
        {
            SelectableDispensation pt = contextMenuStripPossibleBisulfiteControl.Tag as SelectableDispensation;
            if (pt != null)
            {
                AddBisulfiteControlAtDispensation(pt.DispensationIndex, false);
            }
        }

        private void toolStripMenuItemAddAfter_Click(object sender, EventArgs e)
        {
            SelectableDispensation pt = contextMenuStripPossibleBisulfiteControl.Tag as SelectableDispensation;
            if (pt != null)
            {
                // Inserting at the following index places the control after the clicked
                // dispensation.
                AddBisulfiteControlAtDispensation(pt.DispensationIndex + 1, true);
            }
        }

        private void cpGHistogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
        {
            // The inherited zoom-out item is enabled only while the chart is zoomed in.
            if (CpGHistogram.IsZoomed())
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
        }
    }
}

/*
 * Shows a pyrogram through an SQAPyrogramControl, adds a peak-levels menu item and passes base
 * marks between this chart and other panels. SetController creates an SQAPyrogramController, loads
 * the pyrogram, clears marks and caches the well's current classification array. Marks from
 * another panel arrive through BaseMarkedInBaseSeqOrHistogram and are only drawn. Marks made in
 * this chart go through BaseMarkedInPyrogram, which updates the classification for the mark key,
 * raises BaseMarkedInPyrogramEvent, then draws. Both handlers send exceptions to
 * HandledExceptionManager.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.SQA.Analysis.BaseCalledSequencePanel;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot;
using System.Drawing;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.BasePanel;

namespace Sellezo.PyroSmart.Gui.SQA.Pyrogram
{
    public class SQAPyrogramView : BasePyrogramView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ToolStripMenuItem showPeakLevelsMenuItem;
        private SQAPyrogramControl sqaPyrogramControl1;

        /// <summary>
        /// Classification array for the loaded well. SetController resets and refills it, another
        /// panel can replace it, and when it is null BaseMarkedInPyrogram falls back to the
        /// analysis result.
        /// </summary>
        private int[] _newClassificationArr;

        /// <summary>
        /// Raised by OnBaseMarkedInPyrogram with a copy of the indices marked in this chart, taken
        /// before they are shifted for drawing.
        /// </summary>
        public event markingEventHandler BaseMarkedInPyrogramEvent;
          


        public SQAPyrogramView()
        {
            InitializeComponent();

            // The item is built here rather than in InitializeComponent and is appended to the
            // inherited context menu. It stays hidden until UpdateToolStripMenuAfterAnalysis
            // reports an analyzed well.
            showPeakLevelsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // showPeakLevelsMenuItem
            // 
            showPeakLevelsMenuItem.CheckOnClick = true;
            showPeakLevelsMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            showPeakLevelsMenuItem.Name = "showPeakLevelsMenuItem";
            showPeakLevelsMenuItem.Size = new System.Drawing.Size(195, 22);
            showPeakLevelsMenuItem.Text = Properties.Resources.ShowPeakLevels;
            showPeakLevelsMenuItem.Visible = false;
            this.showPeakLevelsMenuItem.Click += new System.EventHandler(this.showPeakLevelsToolStripMenuItem_Click);

            this.contextMenuStripPyrogram.Items.Add(showPeakLevelsMenuItem);

            showReferencePeaksToolStripMenuItem.Text = Properties.Resources.ShowKnownBases;
            sqaPyrogramControl1.ReferenceMarkColor = Sellezo.PyroSmart.Utils.Colors.SellezoBlue;
            sqaPyrogramControl1.Pyrogram.Color = Sellezo.PyroSmart.Utils.Colors.PyrogramColor;
            sqaPyrogramControl1.VariableRegionPlot.Color = Sellezo.PyroSmart.Utils.Colors.VariablePositionColor;
            sqaPyrogramControl1.Histogram.Color = Sellezo.PyroSmart.Utils.Colors.OverlaidHistogramColor;
            showHistogramToolStripMenuItem.Visible = false;
            showReferencePeaksToolStripMenuItem.Visible = false;
            // Assigns the SQA control to the inherited pyroPlot field, so base-class code works on
            // this chart.
            pyroPlot = sqaPyrogramControl1;

            // Routes marks made directly in the chart through BaseMarkedInPyrogram.
            sqaPyrogramControl1.BaseMarkedInPyrogramEvent += new Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot.markingEventHandler(BaseMarkedInPyrogram);
            
        }

        private void showPeakLevelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With CheckOnClick set, Checked has already toggled when Click fires, so this
                // reads the new state.
                sqaPyrogramControl1.ShowPeakLevels = showPeakLevelsMenuItem.Checked;
                this.Refresh();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An exception occured when Peak Levels.", ApplicationInfo.ProductName, exc, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        
        public void BaseMarkedInBaseSeqOrHistogram(object sender, BaseMarkedEventArgs e)
        {
            try
            {
                SQAPyrogramController sqaPyrogramController;
                sqaPyrogramController = this.Controller as SQAPyrogramController;

                if (sqaPyrogramController != null && sqaPyrogramController.SQAWellAnalysisResult != null)
                {
                    // An empty list clears all marks and redraws. Otherwise the marks are turned
                    // into plots and drawn without the two-step shift used in
                    // BaseMarkedInPyrogram.
                    if (e.MarkedBasesList.Count > 0)
                    {
                        if (e.NewClassificationArr != null)
                        {
                            // A null array keeps the previously cached one, so only an explicit
                            // new classification replaces it.
                            _newClassificationArr = e.NewClassificationArr;
                        }
                        List<PyrogramPlot> markedIntensitiesList;
                        sqaPyrogramController.createListOfMarkedBasesPlots(e.MarkedBasesList, out markedIntensitiesList);

                        sqaPyrogramControl1.SetMarkedIntensities(markedIntensitiesList);
                        sqaPyrogramControl1.SetMarkedBaseIndexsPlot(e.MarkedBasesList);
                    }
                    else
                    {
                        sqaPyrogramControl1.ClearMarkedBaseArr();
                        sqaPyrogramControl1.Refresh();
                    }
                }
            }
            catch (Exception exp)
            {
                HandledExceptionManager.HandleException("An exception occured when Marking one or many bases.", ApplicationInfo.ProductName, exp, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        public void BaseMarkedInPyrogram(object sender, BaseMarkedEventArgs e)
        {
            try
            {
                SQAPyrogramController sqaPyrogramController;
                sqaPyrogramController = this.Controller as SQAPyrogramController;

                if (sqaPyrogramController != null && sqaPyrogramController.SQAWellAnalysisResult != null
                    && e.MarkedBasesList.Count > 0)
                {
                    // This is the same array instance as the cached field, so any in-place change
                    // made by UpdateMarkedIndex stays in the cache.
                    int[] currentClassificationArr = _newClassificationArr;
                    if (currentClassificationArr == null)
                    {
                        currentClassificationArr = sqaPyrogramController.SQAWellAnalysisResult.GetCurrentClassification();
                    }
                    
                    // SelectAll leaves the classification alone. MarkBaseAsTrue passes true, and
                    // every other key passes false.
                    if (e.MarkedKey != MarkKey.SelectAll)
                    {
                        bool mark4GoodPeak = false;
                        if (e.MarkedKey == MarkKey.MarkBaseAsTrue)
                        {
                            mark4GoodPeak = true;
                        }
                        AnalysisUtils.UpdateMarkedIndex(e.MarkedBasesList, currentClassificationArr, mark4GoodPeak);
                    }
                    List<PyrogramPlot> markedIntensitiesList;
                    sqaPyrogramController.createListOfMarkedBasesPlots(e.MarkedBasesList, out markedIntensitiesList);
                    
                    // Subscribers get their copy before the loop below shifts the indices, so they
                    // see the unshifted values.
                    OnBaseMarkedInPyrogram(e.MarkedBasesList);

                    if (e.MarkedBasesList.Count == 0)
                    {
                        markedIntensitiesList.Clear();
                    }
                    sqaPyrogramControl1.SetMarkedIntensities(markedIntensitiesList);
                     
                    // The indices are shifted by two in place in the caller's list before drawing,
                    // so a marked 5 is drawn as 7. The caller's list holds the shifted values
                    // after this returns.
                    for (int i = 0; i < e.MarkedBasesList.Count; i++)
                    {
                        e.MarkedBasesList[i] = e.MarkedBasesList[i]+2;
                    }
                    sqaPyrogramControl1.SetMarkedBaseIndexsPlot(e.MarkedBasesList);
                }
                else
                {
                    sqaPyrogramControl1.ClearMarkedBaseArr();
                }
            }
            catch (Exception exp)
            {
                HandledExceptionManager.HandleException("An exception occured when Marking one or many bases.", ApplicationInfo.ProductName, exp, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void OnBaseMarkedInPyrogram(List<int> markedBasesList)
        {
            BaseMarkedEventArgs eventArgs = new BaseMarkedEventArgs();
			
            // The indices are copied into fresh arguments, so the later in-place shift does not
            // reach subscribers. Only MarkedBasesList is filled in.
            for (int i = 0; i < markedBasesList.Count; i++)
            {
                eventArgs.MarkedBasesList.Add(markedBasesList[i]);
            }
			
            if (BaseMarkedInPyrogramEvent != null)
            {
                BaseMarkedInPyrogramEvent(this, eventArgs);
            }
        }

        

        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            
                // Order matters: the new controller must load the pyrogram before the marks are
                // cleared and the classification is read from its result.
                Controller = new SQAPyrogramController(wellNr, analysisController);
                Controller.LoadPyrogram(this);
			
                //Clears the array so know peaks are showed when new pyrogram is loaded
                sqaPyrogramControl1.ClearMarkedBaseArr();


                SQAPyrogramController sQAPyrogramController = this.Controller as SQAPyrogramController;

                // Cleared first so an array from a previously loaded well cannot carry over when
                // the new result is null.
                _newClassificationArr = null;

                if (sQAPyrogramController.SQAWellAnalysisResult != null)
                {
                    _newClassificationArr = sQAPyrogramController.SQAWellAnalysisResult.GetCurrentClassification();
                }
                SetKnownBasesMenu(sQAPyrogramController);
        }
		
        private void SetKnownBasesMenu(SQAPyrogramController sqaController)
        {
            // The item is enabled when any KnownDisps entry is not -1; for example {-1, -1, 3}
            // enables it. A null setup, a null array or an array of only -1 entries disables it.
            bool knowDispSet = false;

            if (sqaController.SQAWellAnalysisSetup != null)
            {
                int[] knownDisps = sqaController.SQAWellAnalysisSetup.KnownDisps;
                if (knownDisps != null)
                {
                    foreach (int disp in knownDisps)
                    {
                        if (disp != -1)
                        {
                            knowDispSet = true;
                            break;
                        }
                    }
                }
            }

            if (knowDispSet)
            {
                showReferencePeaksToolStripMenuItem.Enabled = true;
            }
            else
            {
                showReferencePeaksToolStripMenuItem.Enabled = false;
            }
        }

        public void ClearMarkedBaseArr()
        {
            sqaPyrogramControl1.ClearMarkedBaseArr();
        }

        private void sqaPyrogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
        {
            // Zoom-out is available only while the chart reports it is zoomed.
            if (sqaPyrogramControl1.IsZoomed())
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
        }

        public override void UpdateToolStripMenuAfterAnalysis(bool analyzed)
        {
            base.UpdateToolStripMenuAfterAnalysis(analyzed);

            if (analyzed)
            {
                this.showPeakLevelsMenuItem.Visible = true;
            }
            else
            {
                this.showPeakLevelsMenuItem.Visible = false;
            }

            // Hiding the item does not clear Checked, so the control's ShowPeakLevels follows the
            // last checked state whether or not the item is visible.
            sqaPyrogramControl1.ShowPeakLevels = showPeakLevelsMenuItem.Checked;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container exists only when disposing explicitly; the null check covers
            // a view with no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQAPyrogramView));
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border border1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border border2 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Border();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.HistogramPlot histogramPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.HistogramPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.PyrogramPlot pyrogramPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.PyrogramPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot2 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.BackgroundPlot();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.DispensationAxis dispensationAxis1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.DispensationAxis();
            Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis axis1 = new Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis();
            this.sqaPyrogramControl1 = new Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot.SQAPyrogramControl();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "OK.bmp");
            // 
            // imageListChains
            // 
            this.imageListChains.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChains.ImageStream")));
            this.imageListChains.Images.SetKeyName(0, "lockClosed.bmp");
            this.imageListChains.Images.SetKeyName(1, "lockOpen.bmp");
            this.imageListChains.Images.SetKeyName(2, "kedja-inaktiv.gif");
            this.imageListChains.Images.SetKeyName(3, "kedja-inaktiv.gif");
            this.imageListChains.Images.SetKeyName(4, "link_active16x16.bmp");
            this.imageListChains.Images.SetKeyName(5, "link_inactive16x16.bmp");
            // 
            // sqaPyrogramControl1
            // 
            this.sqaPyrogramControl1.AutoScaleEnd = 2147483647;
            this.sqaPyrogramControl1.AutoScaleStart = -2147483648;
            this.sqaPyrogramControl1.BackColor = System.Drawing.Color.White;
            border1.BorderColor = System.Drawing.Color.Empty;
            border1.BottomMargin = 0;
            border1.FillBorder = false;
            border1.LeftMargin = 0;
            border1.RightMargin = 0;
            border1.TopMargin = 0;
            border1.Visible = false;
            this.sqaPyrogramControl1.ChartBorder = border1;
            this.sqaPyrogramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqaPyrogramControl1.EnableSelection = true;
            this.sqaPyrogramControl1.EnableZoom = true;
            border2.BorderColor = System.Drawing.Color.Empty;
            border2.BottomMargin = 0;
            border2.FillBorder = false;
            border2.LeftMargin = 0;
            border2.RightMargin = 0;
            border2.TopMargin = 0;
            border2.Visible = false;
            this.sqaPyrogramControl1.FocusBorder = border2;
            histogramPlot1.BarAlignment = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Alignment.Center;
            histogramPlot1.CapColor = System.Drawing.Color.Black;
            histogramPlot1.Color = System.Drawing.Color.Black;
            histogramPlot1.EnableSelectableDispensations = false;
            histogramPlot1.Filled = true;
            histogramPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            histogramPlot1.SelectableDispensations = null;
            histogramPlot1.Transparent = false;
            histogramPlot1.Width = 12000F;
            this.sqaPyrogramControl1.Histogram = histogramPlot1;
            this.sqaPyrogramControl1.HistogramWidth = 15000F;
            this.sqaPyrogramControl1.Location = new System.Drawing.Point(0, 21);
            this.sqaPyrogramControl1.LowerArea = false;
            this.sqaPyrogramControl1.Name = "sqaPyrogramControl1";
            pyrogramPlot1.Color = System.Drawing.Color.Black;
            this.sqaPyrogramControl1.Pyrogram = pyrogramPlot1;
            this.sqaPyrogramControl1.ReferenceMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
            this.sqaPyrogramControl1.ResultContextMenu = null;
            this.sqaPyrogramControl1.ResultFont = new System.Drawing.Font("Verdana", 8.25F);
            backgroundPlot1.Color = System.Drawing.Color.LightGray;
            backgroundPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot1.Transparent = true;
            this.sqaPyrogramControl1.SelectionPlot = backgroundPlot1;
            this.sqaPyrogramControl1.ShowHistograms = false;
            this.sqaPyrogramControl1.ShowPeakLevels = false;
            this.sqaPyrogramControl1.ShowReferencePeaks = false;
            this.sqaPyrogramControl1.Size = new System.Drawing.Size(395, 110);
            this.sqaPyrogramControl1.TabIndex = 11;
            this.sqaPyrogramControl1.Title = "";
            this.sqaPyrogramControl1.TitleAlignment = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Alignment.Left;
            backgroundPlot2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            backgroundPlot2.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot2.Transparent = false;
            this.sqaPyrogramControl1.VariableRegionPlot = backgroundPlot2;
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
            dispensationAxis1.Orientation = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis.AxisType.Bottom;
            dispensationAxis1.Reagents = null;
            dispensationAxis1.ScaleOffSet = 0F;
            dispensationAxis1.SelectableDispensations = null;
            dispensationAxis1.ShowDispensationNumber = true;
            dispensationAxis1.TickSize = 0F;
            dispensationAxis1.WorldMax = 0F;
            dispensationAxis1.WorldMin = 0F;
            this.sqaPyrogramControl1.XAxis = dispensationAxis1;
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
            axis1.Orientation = Sellezo.PyroSmart.Gui.UserControls.PyroChartControl.Axis.AxisType.Left;
            axis1.ScaleOffSet = 0F;
            axis1.TickSize = 0F;
            axis1.WorldMax = 0F;
            axis1.WorldMin = 0F;
            this.sqaPyrogramControl1.YAxis = axis1;
            this.sqaPyrogramControl1.ZoomChanged += new Sellezo.PyroSmart.Gui.UserControls.PyroPlot.zoomDelegate(this.sqaPyrogramControl1_ZoomChanged);
            // 
            // SQAPyrogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sqaPyrogramControl1);
            this.LinkEnabled = true;
            this.Name = "SQAPyrogramView";
            this.Controls.SetChildIndex(this.sqaPyrogramControl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}

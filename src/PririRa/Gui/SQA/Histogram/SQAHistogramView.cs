/*
 * Hosts one SQAHistogramControl for a well and relays base marking and classification changes
 * between that control and the view's subscribers. SetController builds an SQAHistogramController,
 * loads its histogram and seeds a cached integer classification array. ClassificationArrChanged
 * and BaseMarkedInBaseSeqOrPyrogram can later replace that cache. Marks made in the histogram go
 * through BaseMarkedInHistogram, which may adjust them against the cache, draws them and re-raises
 * them as a copied list. PeakHeightEditedInHistogram turns a marked displayed index into base
 * sequence indexes before raising PeakHeightEditedEvent, and the handlers report exceptions
 * through HandledExceptionManager instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Exceptions;

namespace PririRa.Gui.SQA.Histogram
{
    /// <summary>
    /// Provides interactive display of histogram and histogram tables for given well. Inherited from BaseHistogramView. 
    /// </summary>
    public class SQAHistogramView : BaseHistogramView
    {
        #region constructors
        public SQAHistogramView()
        {
            InitializeComponent();
            this.showPeakLevelsMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.sqaHistogramControl1.ReferenceMarkColor = Colors.SellezoBlue;
            this.sqaHistogramControl1.Histogram.Color = Colors.VariablePositionColor;
            this.sqaHistogramControl1.VariableRegionPlot.Color = Colors.VariablePositionColor;
            // This handler is attached in addition to the empty designer handler wired in
            // InitializeComponent, so each subtraction change reaches both.
            this.sqaHistogramControl1.NonSpecificSignalSubstractionChanged += new SignalSubstractionDelegate(ClassificationArrChanged);
            this.sqaHistogramControl1.BaseMarkedInHistogramEvent += new SQA.UserControls.PyroPlot.markingEventHandler(BaseMarkedInHistogram);
            // Redraw refreshes through this base-class field, so it must point at the same control
            // that InitializeComponent created.
            this.pyroPlot = this.sqaHistogramControl1;
        }
        #endregion constructors

        #region events
        /// <summary>
        /// Raised by OnPeakHeightEditedInHistogram with the same args object, after its marked list
        /// has been converted to base sequence indexes.
        /// </summary>
        public event markingEventHandler PeakHeightEditedEvent;
        /// <summary>
        /// Receives the raw float array before it is rounded into _newClassificationArr.
        /// </summary>
        public event SignalSubstractionDelegate ClassificationArrEvent;
        /// <summary>
        /// Receives a new args object whose list is a copy of the marks just drawn.
        /// </summary>
        public event markingEventHandler BaseMarkedInHistogramEvent;
        #endregion events

        #region methods
        
        /// <summary>
        /// Subscribers are notified first, then the cache is rebuilt. Convert.ToInt32 rounds half
        /// to even, so 1.5 becomes 2 and 2.5 also becomes 2. A null array is forwarded and then
        /// throws at GetLength, with no catch here.
        /// </summary>
        public void ClassificationArrChanged(float[] newClassificationArr)
        {
                if (ClassificationArrEvent != null)
                {
                    ClassificationArrEvent(newClassificationArr);
                }
                this._newClassificationArr = new int[newClassificationArr.GetLength(0)];
                for (int i = 0; i < newClassificationArr.GetLength(0); i++)
                {
                    _newClassificationArr[i] = Convert.ToInt32(newClassificationArr[i]);
                }
        }

        /// <summary>
        /// Method for handling PeakHeightEditedInHistogramEvent (double click right/left).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PeakHeightEditedInHistogram(object sender, BaseMarkedEventArgs e)
        {
            try
            {
                // Get NonSpecificSignalSubstraction from the histogram control
                float[] nonSpecificSignalSubstraction = this.sqaHistogramControl1.GetOldNonSpecificSignalSubstraction();

                // The old subtraction, rounded, drives the index conversion, while the current
                // subtraction becomes NewClassificationArr. Each array is sized from its own
                // source, so their lengths can differ.
                int[] nonSpecificSignalSubstractionInt = new int[nonSpecificSignalSubstraction.GetLength(0)];
                int[] newclassificationArr = new int[this.sqaHistogramControl1.GetNonSpecificSignalSubstraction().GetLength(0)];
                int i = 0;
                int j = 0;

                foreach (float v in nonSpecificSignalSubstraction)
                {
                    float f = (float)v;
                    nonSpecificSignalSubstractionInt[i++] = Convert.ToInt32(f);
                }

                foreach (float w in this.sqaHistogramControl1.GetNonSpecificSignalSubstraction())
                {
                    float f = (float)w;
                    newclassificationArr[j++] = Convert.ToInt32(f);
                }
                bool pressed = false;
                List<int> baseIndexes;
                // convert the provided marked displayed index in histogram to classification array index
                baseIndexes = AnalysisUtils.ConvertFromDispensationIndexToBaseSeqIndex2(e.MarkedBasesList[0],
                    nonSpecificSignalSubstractionInt,out pressed);

                // The incoming args are changed in place, so the original sender's object carries
                // the converted list and the pressed flag.
                e.NewBase = pressed;
                e.MarkedBasesList = baseIndexes;
                e.NewClassificationArr = newclassificationArr;
                OnPeakHeightEditedInHistogram(e);

            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occured when Marking one or many bases.", ApplicationInfo.ProductName, ex, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        private void OnPeakHeightEditedInHistogram(BaseMarkedEventArgs e)
        {
            if (PeakHeightEditedEvent != null)
            {
                PeakHeightEditedEvent(this, e);
            }
        }

        #endregion methods

        #region override properties
        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            // Each call replaces any previous controller, so the view always reflects the last
            // well set.
            _controller = new SQAHistogramController(wellNr, analysisController);
            ((SQAHistogramController)_controller).LoadHistogram(this.Histogram);
            this.sqaHistogramControl1.SetSelectableDisps();

            sqaHistogramControl1.Lock(Locked);
            // Marks from a previously shown well are cleared before the new classification is
            // taken.
            this.sqaHistogramControl1.ClearMarkedBaseArr();
            // Without an analysis result the cached classification keeps whatever value it held
            // before.
            if (((SQAHistogramController)_controller).SQAWellAnalysisResult != null)
            {
                _newClassificationArr = ((SQAHistogramController)_controller).SQAWellAnalysisResult.GetCurrentClassification();
            }
            
        }
        public override void Redraw()
        {
            // Until SetController has run, Redraw does nothing.
            if (_controller != null)
            {
                this.pyroPlot.Refresh();
            }
        }
        /// <summary>
        /// This overload does nothing, so only the well-number overload creates a controller or
        /// loads a histogram.
        /// </summary>
        public override void SetController(IEntryController entryController)
        {
            
        }
        #endregion override properties

        #region non-override properties
        public SQAHistogramControl SQAHistogram
        {
            // The as cast yields null when PyroPlot is not an SQAHistogramControl.
            get { return this.PyroPlot as SQAHistogramControl; }
        }
        #endregion non-override properties

        #region variables
        protected SQAHistogramController _controller;
        /// <summary>
        /// Rounded classification cache, set by SetController, ClassificationArrChanged and
        /// BaseMarkedInBaseSeqOrPyrogram. It stays null until one of them assigns it, and the
        /// marking handlers then fall back to the analysis result.
        /// </summary>
        private int[] _newClassificationArr;
        #endregion variables
        #region controls
        private SQAHistogramControl sqaHistogramControl1;
        protected System.Windows.Forms.ToolStripMenuItem showPeakLevelsMenuItem;
        #endregion controls

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the content of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Border border1 = new Border();
            Border border2 = new Border();
            RangeHistogramPlot rangeHistogramPlot1 = new RangeHistogramPlot();
            BackgroundPlot backgroundPlot1 = new BackgroundPlot();
            BackgroundPlot backgroundPlot2 = new BackgroundPlot();
            DispensationAxis dispensationAxis1 = new DispensationAxis();
            Axis axis1 = new Axis();
            this.sqaHistogramControl1 = new PririRa.Gui.SQA.UserControls.PyroPlot.SQAHistogramControl();
            this.SuspendLayout();
            // 
            // sqaHistogramControl1
            // 
            this.sqaHistogramControl1.AutoScaleEnd = 2147483647;
            this.sqaHistogramControl1.AutoScaleStart = -2147483648;
            this.sqaHistogramControl1.BackColor = System.Drawing.Color.White;
            border1.BorderColor = System.Drawing.Color.Empty;
            border1.BottomMargin = 0;
            border1.FillBorder = false;
            border1.LeftMargin = 5;
            border1.RightMargin = 5;
            border1.TopMargin = 0;
            border1.Visible = false;
            this.sqaHistogramControl1.ChartBorder = border1;
            this.sqaHistogramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqaHistogramControl1.EnableModifyHistogram = false;
            this.sqaHistogramControl1.EnableSelection = true;
            this.sqaHistogramControl1.EnableZoom = true;
            border2.BorderColor = System.Drawing.Color.Empty;
            border2.BottomMargin = 0;
            border2.FillBorder = false;
            border2.LeftMargin = 0;
            border2.RightMargin = 0;
            border2.TopMargin = 0;
            border2.Visible = false;
            this.sqaHistogramControl1.FocusBorder = border2;
            rangeHistogramPlot1.BarAlignment = Alignment.Center;
            rangeHistogramPlot1.CapColor = System.Drawing.Color.Black;
            rangeHistogramPlot1.Color = System.Drawing.Color.DarkRed;
            rangeHistogramPlot1.EnableSelectableDispensations = false;
            rangeHistogramPlot1.Filled = true;
            rangeHistogramPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            rangeHistogramPlot1.RangeColor = System.Drawing.Color.DarkGray;
            rangeHistogramPlot1.RangleIndicatorHeight = 5;
            rangeHistogramPlot1.RangleIndicatorWidth = 10;
            rangeHistogramPlot1.SelectableDispensations = null;
            rangeHistogramPlot1.Transparent = false;
            rangeHistogramPlot1.Width = 0F;
            this.sqaHistogramControl1.Histogram = rangeHistogramPlot1;
            this.sqaHistogramControl1.Location = new System.Drawing.Point(0, 0);
            this.sqaHistogramControl1.Name = "sqaHistogramControl1";
            this.sqaHistogramControl1.ReferenceMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
            backgroundPlot1.Color = System.Drawing.Color.LightGray;
            backgroundPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot1.Transparent = true;
            this.sqaHistogramControl1.SelectionPlot = backgroundPlot1;
            this.sqaHistogramControl1.ShowPeakLevels = false;
            this.sqaHistogramControl1.ShowReferencePeaks = false;
            this.sqaHistogramControl1.Size = new System.Drawing.Size(457, 146);
            this.sqaHistogramControl1.TabIndex = 0;
            this.sqaHistogramControl1.TabStop = false;
            this.sqaHistogramControl1.Title = "";
            this.sqaHistogramControl1.TitleAlignment = Alignment.Left;
            backgroundPlot2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            backgroundPlot2.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot2.Transparent = false;
            this.sqaHistogramControl1.VariableRegionPlot = backgroundPlot2;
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
            dispensationAxis1.Orientation = Axis.AxisType.Horizontal;
            dispensationAxis1.Reagents = null;
            dispensationAxis1.ScaleOffSet = 0F;
            dispensationAxis1.SelectableDispensations = null;
            dispensationAxis1.ShowDispensationNumber = true;
            dispensationAxis1.TickSize = 0F;
            dispensationAxis1.WorldMax = 0F;
            dispensationAxis1.WorldMin = 0F;
            this.sqaHistogramControl1.XAxis = dispensationAxis1;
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
            axis1.Orientation = Axis.AxisType.Vertical;
            axis1.ScaleOffSet = 0F;
            axis1.TickSize = 0F;
            axis1.WorldMax = 0F;
            axis1.WorldMin = 0F;
            this.sqaHistogramControl1.YAxis = axis1;
            this.sqaHistogramControl1.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.sqaHistogramControl1_ZoomChanged);
            this.sqaHistogramControl1.NonSpecificSignalSubstractionChanged += new PririRa.Gui.UserControls.PyroPlot.SignalSubstractionDelegate(this.histogramControl_NonSpecificSignalSubstractionChanged);
            this.sqaHistogramControl1.ReferencePeaksChanged += new PririRa.Gui.UserControls.PyroPlot.referencePeaksDelegate(this.histogramControl1_ReferencePeaksChanged);
            // 
            // SQAHistogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.sqaHistogramControl1);
            this.Name = "SQAHistogramView";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Wired by InitializeComponent, and it takes no action.
        /// </summary>
        protected void histogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
        }

        /// <summary>
        /// Wired by InitializeComponent, and it takes no action. ClassificationArrChanged does the
        /// real work for the same event.
        /// </summary>
        protected void histogramControl_NonSpecificSignalSubstractionChanged(float[] nonSpecificSignalSubstraction)
        {
        }
        private void sqaHistogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
        {
            // Zoom out is enabled only while the control reports a zoomed state, so it is disabled
            // again once the full range is visible.
            if (SQAHistogram.IsZoomed())
            {
                this.zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
        }

        #region event handling
        public void BaseMarkedInBaseSeqOrPyrogram(object sender, BaseMarkedEventArgs e)
        {
            try
            {
                // Without a controller and an analysis result, incoming marks are ignored.
                if (this._controller != null && this._controller.SQAWellAnalysisResult != null)
                {
                    // A classification array carried in the args replaces the cache, so later
                    // histogram marking uses the sender's classification.
                    if (e.NewClassificationArr != null)
                    {
                        _newClassificationArr = e.NewClassificationArr;
                    }
                    int[] temparr = _newClassificationArr;
                    if (temparr == null)
                    {
                        temparr = this._controller.SQAWellAnalysisResult.GetCurrentClassification();
                    }

                    // Unlike BaseMarkedInHistogram, this handler only draws the marks and raises
                    // no event, so marks from other views are not echoed back.
                    this.sqaHistogramControl1.SetMarkedBaseIndexsPlot(e.MarkedBasesList);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occured when Marking one or many bases.", ApplicationInfo.ProductName, ex, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Propagates histogram marking events to subscribed controls. 
        /// </summary>
        /// <param name="markedBasesList"></param>
        private void OnBaseMarkedInHistogram(List<int> markedBasesList)
        {
            BaseMarkedEventArgs ev = new BaseMarkedEventArgs();
            // Entries are copied one by one, so subscribers get a list separate from the one just
            // drawn.
            for (int i = 0; i < markedBasesList.Count; i++)
            {
                ev.MarkedBasesList.Add(markedBasesList[i]);
            }

            if (BaseMarkedInHistogramEvent != null)
            {
                BaseMarkedInHistogramEvent(this, ev);
            }
        }
        /// <summary>
        /// Method for handling BaseMarkedInPyroplotEvents (ctrl+mouseclick,ctrl+drag) from histogram.
        /// Updates the marked bases and the cursor on the histogram.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BaseMarkedInHistogram(object sender, BaseMarkedEventArgs e)
        {
            try
            {
                if (this._controller != null && this._controller.SQAWellAnalysisResult != null)
                {

                    int[] temparr = _newClassificationArr;
                    // Falls back to the analysis result's current classification when no cached
                    // array has been set yet.
                    if (temparr == null)
                    {
                        temparr = this._controller.SQAWellAnalysisResult.GetCurrentClassification();
                    }
                    // With MarkKey.Zero the list is used as given. Otherwise the update adds
                    // only for MarkKey.ShiftRight, and every other key passes false.
                    if (e.MarkedKey != MarkKey.Zero)
                    {
                        bool add = false;
                        if (e.MarkedKey == MarkKey.ShiftRight)
                        {
                            add = true;
                        }
                        AnalysisUtils.UpdateMarkedIndex(e.MarkedBasesList, temparr, add);
                    }

                    // Update cursor on histogram
                    this.sqaHistogramControl1.SetMarkedBaseIndexsPlot(e.MarkedBasesList);
                    // Marks are drawn before they are forwarded, so subscribers receive the same
                    // list shown in the histogram.
                    OnBaseMarkedInHistogram(e.MarkedBasesList);
                }
            }
            catch (Exception ex)
            {
                // Errors from updating, drawing or forwarding the marks are shown to the user here
                // and do not reach the histogram control.
                HandledExceptionManager.HandleException("An exception occured when Marking one or many bases.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        #endregion event handling
    }
}

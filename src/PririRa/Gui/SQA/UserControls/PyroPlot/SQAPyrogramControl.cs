/*
 * Extends the pyrogram chart with drop-off curves, base marking and its own axis fitting. A mouse
 * click records the pixel X and saves the current marks. The next time the plot surface is built,
 * findClickedIndex maps that pixel to a display-moment index and raises BaseMarkedInPyrogramEvent.
 * The Left and Right keys step the mark and raise the same event. ZoomIn puts the saved marks back
 * for wide stretches. SetDropOff lifts each curve by the baseline and splits it into many points
 * before storing it for drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Utils;
using System.ComponentModel;

namespace PririRa.Gui.SQA.UserControls.PyroPlot
{
    /// <summary>
    /// Event handler for base mark event
    /// </summary>
    public delegate void markingEventHandler(object sender, BaseMarkedEventArgs e);

    public class SQAPyrogramControl : PyrogramControl
    {
        /// <summary>
        /// ZoomIn acts only when the stretch length exceeds this value; shorter or null stretches
        /// are ignored entirely, with no zoom and no restored marks.
        /// </summary>
        private const int MAX_SCALE_RANGE = 12000;


        #region Members

        private IContainer components = null;

        /// <summary>
        /// Grows by one plot per SetDropOff call until ClearDropOff; drawn only while
        /// ShowPeakLevels is true.
        /// </summary>
        readonly List<LinePlot> _dropOffPlot = new List<LinePlot>();
        /// <summary>
        /// Holds display-moment indexes. SetMarkedBaseIndexsPlot stores the caller's list itself,
        /// so later Clear calls here also empty that caller's list.
        /// </summary>
        List<int> _markedBasesIndex = new List<int>();
        /// <summary>
        /// Copy of the marks taken at each mouse click; ZoomIn restores it.
        /// </summary>
        readonly List<int> _markedBasesIndexBeforeChange = new List<int>();
        markingEventHandler MarkingEvent;
        /// <summary>
        /// Pixel X of the last click; -1 means no click is waiting to be turned into a mark.
        /// </summary>
        int _xClickedPosition = -1;

        /// <summary>
        /// Drawn only while marks or a pending click exist and LowerArea is false.
        /// </summary>
        private List<PyrogramPlot> _intensities = new List<PyrogramPlot>();

        public override event axisDelegate YAxisScaleChanged;
        public override event axisDelegate XAxisScaleChanged;
        /// <summary>
        /// Wraps the private delegate field so OnBaseMarkedInPyrogram can test and invoke it
        /// directly and Dispose can null it.
        /// </summary>
        public event markingEventHandler BaseMarkedInPyrogramEvent
        {
            add { MarkingEvent += value; }
            remove { MarkingEvent -= value; }
        }

        #endregion

        #region Construction

        public SQAPyrogramControl()
        {
            InitializeComponent();
         
            LowerArea = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nulling the subscriber lists drops this control's references to the handlers.
                YAxisScaleChanged = null;
                XAxisScaleChanged = null;
                MarkingEvent = null;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(0, 139);
            this.hScrollBar1.Size = new System.Drawing.Size(192, 17);
            // 
            // SQAPyrogramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SQAPyrogramControl_MouseClick);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        public bool LowerArea { get; set; }
        public bool ShowPeakLevels { get; set; }

        #endregion

        #region Methods Misc

        public void ClearDropOff()
        {
            _dropOffPlot.Clear();
        }

        public void ClearMarkedBaseArr()
        {
            _markedBasesIndex.Clear();
            // Resetting to -1 cancels any pending click, so AddPlotsToPlotSurface will not turn it
            // into a mark.
            _xClickedPosition = -1;
        }

        public void SetDropOff(int[] timeStamps, double[] dropOffFunction)
        {
            // Mismatched lengths add nothing and fail silently.
            if (timeStamps.Length != dropOffFunction.Length)
                return;

            List<float> timeStampsList = new List<float>();

            List<float> dropOffFunctionList = new List<float>();

            int lastBottomFrameHeightFoundIndex = 0;

            for (int i = 0; i < timeStamps.Length; i++)
            {
                // Negative time stamps are clamped to 0 only for the baseline lookup; the raw
                // value is still stored as X.
                float xPos = (timeStamps[i] >= 0) ? timeStamps[i] : 0;

                timeStampsList.Add(timeStamps[i]);

                // The search index is passed by ref and reused across iterations, so each lookup
                // starts from where the last one left off.
                float y = GetClosestbaseLineValue(ref lastBottomFrameHeightFoundIndex, xPos);

                dropOffFunctionList.Add((float)dropOffFunction[i] + y);
            }

            SplitIntoMorePoints(ref timeStampsList, ref dropOffFunctionList);

            LinePlot dropOffPlot = new LinePlot();
            dropOffPlot.SetValues(timeStampsList, dropOffFunctionList);
            _dropOffPlot.Add(dropOffPlot);
        }

        /// <summary>
        /// Replaces both lists with a denser copy. Each gap between neighbours gets 100 linearly
        /// spaced points, counting its start but not its end, so the last input point is dropped.
        /// Example: 3 points give 200, and 0 or 1 point gives an empty list. For (0,0) to (100,5),
        /// X steps by 1 and Y by 0.05.
        /// </summary>
        private static void SplitIntoMorePoints(ref List<float> timeStampsList, ref List<float> dropOffFunctionList)
        {
            const int SEGMENT_SIZE = 100;
            List<float> timeStampsListTmp = new List<float>();
            List<float> dropOffFunctionListTmp = new List<float>();
            for (int i = 0; i < timeStampsList.Count - 1; i++)
            {
                float stepY = (dropOffFunctionList[i + 1] - dropOffFunctionList[i]) / SEGMENT_SIZE;

                float stepX = (timeStampsList[i + 1] - timeStampsList[i]) / SEGMENT_SIZE;

                for (int j = 0; j < SEGMENT_SIZE; j++)
                {
                    timeStampsListTmp.Add(timeStampsList[i] + j * stepX);
                    dropOffFunctionListTmp.Add(dropOffFunctionList[i] + stepY * j);
                }
            }

            timeStampsList = timeStampsListTmp;
            dropOffFunctionList = dropOffFunctionListTmp;
        }

        public void SetMarkedBaseIndexsPlot(List<int> markedBasesDispOrderIndex)
        {
            // The list is kept by reference, not copied.
            _markedBasesIndex = markedBasesDispOrderIndex;

            _xClickedPosition = -1;
            Refresh();
        }

        /// <summary>
        /// Adds the base plots first, then the drop-off curves, then the marked intensities, so the
        /// later ones draw over the earlier ones.
        /// </summary>
        protected override void AddPlotsToPlotSurface(PeakHeightsProvider peakHeightsProvider)
        {
            base.AddPlotsToPlotSurface(peakHeightsProvider);
            if (ShowPeakLevels)
            {
                for (int i = 0; i < _dropOffPlot.Count; i++)
                {
                    _ps.Add(_dropOffPlot[i]);
                }
            }

            if (_markedBasesIndex.Count > 0 || _xClickedPosition != -1)
            {
                if (!LowerArea)
                {
                    // A pending click is turned into a mark only when no marks exist. The click
                    // position stays set afterwards, but the one mark it adds stops later rebuilds
                    // from running this again.
                    if (_xClickedPosition != -1 && _markedBasesIndex.Count == 0)
                    {
                        findClickedIndex();
                    }

                   
                    for (int i = 0; i < _intensities.Count; i++)
                    {
                        _ps.Add(_intensities[i]);
                    }
                }
                
            }

        }

        #endregion

        #region overrides

        /// <summary>
        /// Y: the minimum comes from the data. Under manual scaling the maximum stays the current
        /// axis maximum; otherwise it is the data maximum. Empty Y data leaves the Y axis as it
        /// was. X: the world range runs from 0 to the last X value, not the largest. The visible
        /// range follows only when the axis is not fixed. Each axis event fires only if that axis's
        /// min or max changed.
        /// </summary>
        protected override void AdjustAxis(Rectangle rect, List<float> xValues, List<float> yValues, Axis xAxis, Axis yAxis, bool yAxisScaled)
        {
            float oldXMin = xAxis.MinValue;
            float oldXMax = xAxis.MaxValue;

            float oldYMin = yAxis.MinValue;
            float oldYMax = yAxis.MaxValue;

            #region Y Axis

            float dataMin = float.MaxValue;
            float dataMax = float.MinValue;
            if (yValues != null && yValues.Count > 0)
            {
                foreach (float f in yValues)
                {
                    float useF = f;
                    if (useF < dataMin)
                    {
                        dataMin = useF;
                    }

                    if (yAxisScaleManually)
                    {
                        dataMax = yAxis.MaxValue;
                    }
                    else if (useF > dataMax)
                    {
                        dataMax = useF;
                    }
                }

                if (yAxisScaleManually)
                    yAxis.RecalculateYAxis(dataMin, dataMax, rect);
                else
                    yAxis.RecalculateAxis(dataMin, dataMax, rect);


                if (ShowBasecalledSequence && !yAxisScaleManually)
                {
                    // World-unit height of 22 pixels, added as headroom so the base calls above
                    // the peaks have room.
                    float basecallsSpace = yAxis.PixelToWorld(0) - yAxis.PixelToWorld(22);

                    if (!yAxis.FixedScale && yAxis.MaxValue < yAxis.WorldMax + basecallsSpace)
                        yAxis.MaxValue += basecallsSpace;
                    if (yAxis.FixedScale && yAxis.MaxValue < yAxis.FixedMaxValue + basecallsSpace)
                        yAxis.MaxValue += basecallsSpace;
                }
            }

            if (YAxisScaleChanged != null)
            {
                if (yAxis.MaxValue != oldYMax || yAxis.MinValue != oldYMin)
                {
                    YAxisScaleChanged.Invoke(yAxis);
                }
            }
            #endregion

            #region X Axis
            dataMin = 0;
            dataMax = 0;

            xAxis.SetPosition(rect);
            if (xValues != null && xValues.Count > 0)
            {
                xAxis.WorldMax = xValues[xValues.Count - 1];
                xAxis.WorldMin = 0;

                if (!xAxis.FixedScale)
                {
                    xAxis.MaxValue = xValues[xValues.Count - 1];
                    xAxis.MinValue = 0;
                }
            }
            if (XAxisScaleChanged != null)
            {
                if (xAxis.MaxValue != oldXMax || xAxis.MinValue != oldXMin)
                {
                    XAxisScaleChanged.Invoke(xAxis);
                }
            }

            #endregion

        }

        /// <summary>
        /// Works on a clone of the Y axis, so the displayed axis is left untouched. Headroom here
        /// is _referenceMarkSize * 2 pixels rather than the 22 used in AdjustAxis.
        /// </summary>
        public override ValuePair<float, float> GetOptimalMinMaxYValues()
        {
            var minMaxValue = FindMinMaxYValue();

            Axis tmpYAxis = (Axis)_y_axis.Clone();
            tmpYAxis.RecalculateAxis(minMaxValue.Value1, minMaxValue.Value2);

            if (ShowBasecalledSequence)
            {
                float basecallsSpace = tmpYAxis.PixelToWorld(0) - tmpYAxis.PixelToWorld(_referenceMarkSize * 2);

                if (!tmpYAxis.FixedScale && tmpYAxis.MaxValue < tmpYAxis.WorldMax + basecallsSpace)
                    tmpYAxis.MaxValue += basecallsSpace;
                if (tmpYAxis.FixedScale && tmpYAxis.MaxValue < tmpYAxis.FixedMaxValue + basecallsSpace)
                    tmpYAxis.FixedMaxValue += basecallsSpace;
            }

            minMaxValue.Value1 = tmpYAxis.MinValue;
            minMaxValue.Value2 = tmpYAxis.MaxValue;

            return minMaxValue;
        }

        /// <summary>
        /// Subtracts 2 from each index and drops any that would go negative before reporting.
        /// Example: [1, 5] is reported as [3]. The event args hold a new list, not
        /// _markedBasesIndex.
        /// </summary>
        private void OnBaseMarkedInPyrogram(List<int> markedBasesList, MarkKey markKey)
        {
            BaseMarkedEventArgs eventArgs = new BaseMarkedEventArgs
            {
                MarkedKey = markKey
            };

            for (int i = 0; i < markedBasesList.Count; i++)
            {
                if (markedBasesList[i] - 2 >= 0)
                {
                    eventArgs.MarkedBasesList.Add(markedBasesList[i] - 2);
                }
            }

            if (MarkingEvent != null)
            {
                MarkingEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Turns a 10-pixel-wide box at the click into a world stretch. It picks the last display
        /// moment at or before its start, found as the first moment greater than the start, minus
        /// one. Example: moments [0, 50, 100] and start 70 give index 1. A start before every
        /// moment gives -1, and one past them all gives the last index. It does nothing if
        /// DispMoments is null.
        /// </summary>
        private void findClickedIndex()
        {
            List<float> t = _x_axis.DispMoments;

            if (t == null)
                return;

            _markedBasesIndex.Clear();

            int index = t.Count - 1;

            Rectangle rect = new Rectangle(_xClickedPosition, 10, 10, 10);

            StretchF word = ConvertSelectionPixelToWord(ref rect);

            for (int i = 0; i < t.Count; i++)
            {
                if (t[i] > word.Start)
                {
                    index = i - 1;
                    break;
                }
            }

            _markedBasesIndex.Add(index);


            OnBaseMarkedInPyrogram(_markedBasesIndex, MarkKey.none);
        }

        /// <summary>
        /// Saves the marks, clears them and records the click; the new mark is worked out on the
        /// next plot-surface build.
        /// </summary>
        void SQAPyrogramControl_MouseClick(object sender, MouseEventArgs e)
        {
            _markedBasesIndexBeforeChange.Clear();
            foreach (int i in _markedBasesIndex)
            {
                _markedBasesIndexBeforeChange.Add(i);
            }

            ClearMarkedBaseArr();
            _xClickedPosition = e.X;
        }

        /// <summary>
        /// Restoring the saved marks also clears the pending click, so the click that began this
        /// zoom never becomes a mark.
        /// </summary>
        protected override void ZoomIn(StretchF stretch)
        {
            if (stretch != null && stretch.Length > MAX_SCALE_RANGE)
            {
                ClearMarkedBaseArr();

                foreach (int i in _markedBasesIndexBeforeChange)
                {
                    _markedBasesIndex.Add(i);
                }

                base.ZoomIn(stretch);
            }
        }

        public void SetMarkedIntensities(List<PyrogramPlot> markedPyrogramPlotList)
        {
            _intensities = markedPyrogramPlotList;
        }


        /// <summary>
        /// Left and Right are consumed here; other keys go to the base class. Left steps the first
        /// mark and Right steps the last mark, and either way a single mark remains.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                    if (_markedBasesIndex.Count > 0)
                    {
                        int index = _markedBasesIndex[0];
                        ClearMarkedBaseArr();
                        // Left never moves below index 1: 2 becomes 1, and 1 stays 1. With the
                        // shift of 2 in OnBaseMarkedInPyrogram, index 1 is reported as an empty
                        // list.
                        if (index > 1)
                            index--;

                        _markedBasesIndex.Add(index);

                        OnBaseMarkedInPyrogram(_markedBasesIndex, MarkKey.left);
                        Refresh();
                    }

                    break;

                case Keys.Right:
                    if (_markedBasesIndex.Count > 0)
                    {
                        int index = _markedBasesIndex[_markedBasesIndex.Count - 1];
                        ClearMarkedBaseArr();
                        // Right has no upper bound here.
                        _markedBasesIndex.Add(++index);

                        OnBaseMarkedInPyrogram(_markedBasesIndex, MarkKey.right);
                        Refresh();
                    }
                    break;

                default:
                    return base.ProcessDialogKey(keyData);
            }

            // Returning true tells WinForms the key was handled, so Left and Right do not move
            // focus.
            return true;
        }

        /// <summary>
        /// Clicks on selectable items do nothing; marking comes only from the mouse-click handler
        /// and the arrow keys.
        /// </summary>
        protected override void HandleSelectableClick(ISelectable selectable)
        {
        }

        /// <summary>
        /// Only shows a tooltip, and only for PeakHeight items with non-empty text when
        /// updateToolTip is set. It appears after 1000 ms, 5 pixels right of and 15 above the
        /// pointer. No highlight is drawn.
        /// </summary>
        protected override void HighlightSelection(ISelectable selectable, Point position, bool updateToolTip)
        {
            var peakHeight = selectable as PeakHeight;

            if (selectable.ToolTipText != string.Empty)
            {
                if (updateToolTip && peakHeight != null)
                {
                    toolTip1.InitialDelay = 1000;
                    toolTip1.Show(selectable.ToolTipText, this, new Point(position.X + 5, position.Y - 15));
                }
            }
        }

        #endregion


    }

    /// <summary>
    /// This control sets only MarkedBasesList and MarkedKey; the other properties keep their
    /// defaults unless a handler sets them.
    /// </summary>
    public class BaseMarkedEventArgs : EventArgs
    {
        #region Members

        List<int> _markedBasesList;

        int _peakHeight;
        char _base;
        int[] _newClassificationArr;

        bool _newBase;

        MarkKey _markedKey;

        #endregion

        #region Construction

        public BaseMarkedEventArgs()
        {
            // Starting with an empty list lets OnBaseMarkedInPyrogram add to it straight away.
            _markedBasesList = new List<int>();
        }
        #endregion

        #region Properties
        public List<int> MarkedBasesList
        {
            get { return _markedBasesList; }
            set { _markedBasesList = value; }
        }

        public int PeakHeight
        {
            get { return _peakHeight; }
            set { _peakHeight = value; }
        }

        public char Base
        {
            get { return _base; }
            set { _base = value; }
        }

        public int[] NewClassificationArr
        {
            get { return _newClassificationArr; }
            set { _newClassificationArr = value; }
        }

        public bool NewBase
        {
            get { return _newBase; }
            set { _newBase = value; }
        }

        public MarkKey MarkedKey
        {
            get { return _markedKey; }
            set { _markedKey = value; }
        }
        #endregion
    }
}

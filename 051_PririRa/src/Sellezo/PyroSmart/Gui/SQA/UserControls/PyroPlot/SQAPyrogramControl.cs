using System;
using System.Collections.Generic;
using PyroSmartUtils;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;

namespace Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot
{
    /// <summary>
    /// Represents What type of Mark Pressed
    /// </summary>
    public enum MarkKey
    {
        /// <summary>
        /// left
        /// </summary>
        left,
        /// <summary>
        /// right
        /// </summary>
        right,
        /// <summary>
        /// none
        /// </summary>
        none
    }

    /// <summary>
    /// Event handler for base mark event
    /// </summary>
    public delegate void markingEventHandler(object sender, BaseMarkedEventArgs e);

    /// <summary>
    /// This class represents a specific instance of a Pyrogram control in SQA (GUI).
    /// The class inherits from the Pyrogram control class in the leading script view so that
    /// the common controls can be used, but this method also adds the controls specific to the
    /// SQA tool (like marking bases and drop off area).
    /// </summary>
    public class SQAPyrogramControl : PyrogramControl
    {
        /// <summary>
        /// min zoom length
        /// </summary>
        private const int _minZoomLength = 12000;

        private IContainer components;

        private System.Collections.Generic.List<LinePlot> _dropOffFunctionsList = new System.Collections.Generic.List<LinePlot>();

        private System.Collections.Generic.List<int> _markedBasesArr = new System.Collections.Generic.List<int>();

        private System.Collections.Generic.List<int> _oldMarkedBasesArr = new System.Collections.Generic.List<int>();

        private int _markedXCoord = -1;

        private System.Collections.Generic.List<PyrogramPlot> _markedPyrogramPlotList = new System.Collections.Generic.List<PyrogramPlot>();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            hScrollBar1.Location = new System.Drawing.Point(0, 139);
            hScrollBar1.Size = new System.Drawing.Size(192, 17);

            //
            // PyrogramControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "SQAPyrogramControl";
            MouseClick += new System.Windows.Forms.MouseEventHandler(this.SQAPyrogramControl_MouseClick);
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a custom marking event handler.
        /// </summary>
        public event markingEventHandler BaseMarkedInPyrogramEvent;        
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public SQAPyrogramControl()
        {
            InitializeComponent();
            LowerArea = false;
        }

        /// <summary>
        /// Gets or sets whether lower area is on or not
        /// </summary>
        public bool LowerArea
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether show peak levels is on or off
        /// </summary>
        public bool ShowPeakLevels
        {
            get;
            set;
        }

        /// <summary>
        /// Clears the drop off
        /// </summary>
        public void ClearDropOff()
        {
            _dropOffFunctionsList.Clear();
        }

        /// <summary>
        /// Clears marked base array
        /// </summary>
        public void ClearMarkedBaseArr()
        {
            _markedBasesArr.Clear();
            _markedXCoord = -1;           
        }

        /// <summary>
        /// Sets drop off function in this sqa pyrogram control
        /// </summary>
        /// <param name="timeStamps">Time stamps.</param>
        /// <param name="dropOffFunction">The drop off function.</param>
        public void SetDropOff(System.Int32[] timeStamps, System.Double[] dropOffFunction)
        {
            // Mismatched lengths add no plot and report nothing to the caller.
            if (timeStamps.Length != dropOffFunction.Length)
            {
                return;
            }

            System.Collections.Generic.List<float> convertedTimeStamps = new System.Collections.Generic.List<float>();
            System.Collections.Generic.List<float> convertedDropOffFunction = new System.Collections.Generic.List<float>();

            // Search for the index of the closest "X" value earlier then the clicked position,
            // then continue searching for the Y value as well.
            float yValue;
            // Declared outside the loop and passed by ref, so any position the baseline lookup
            // leaves in it is where the next stamp's lookup starts.
            int searchIndex = 0;

            for (int index = 0; index < timeStamps.Length; index++)
            {
                // Negative stamps are looked up as 0 for the baseline, while the raw stamp is
                // still used as the plotted X.
                float xValue = timeStamps[index] >= 0 ? timeStamps[index] : 0;

                convertedTimeStamps.Add(timeStamps[index]);                

                yValue = base.GetClosestbaseLineValue(ref searchIndex, xValue);

                // The curve is drawn on top of the baseline: a drop-off of 2.5 where the baseline
                // is 10 plots at 12.5.
                convertedDropOffFunction.Add((float)dropOffFunction[index] + yValue);
            }

            SplitIntoMorePoints(ref convertedTimeStamps, ref convertedDropOffFunction);
            LinePlot pyroDropOffPlot = new LinePlot();
            pyroDropOffPlot.SetValues(convertedTimeStamps, convertedDropOffFunction);
            // Plots accumulate across calls until ClearDropOff and are drawn only while
            // ShowPeakLevels is on.
            this._dropOffFunctionsList.Add(pyroDropOffPlot);
        }

        /// <summary>
        /// Splits the drop off function time stamps and values into 100 (by default) more points.
        /// </summary>
        /// <param name="timeStampsList">Time stamps list.</param>
        /// <param name="dropOffFunctionList">The drop off function list.</param>
        private static void SplitIntoMorePoints(ref System.Collections.Generic.List<float> timeStampsList,
                                                ref System.Collections.Generic.List<float> dropOffFunctionList)
        {
            // Each segment yields 100 points starting at its left end, and the final input point
            // is never emitted. For example, stamps 0 and 200 become 0, 2, ..., 198. So n inputs
            // give (n - 1) * 100 outputs, and fewer than two inputs give empty lists.
            int countBetweenAllPoints = 100;

            System.Collections.Generic.List<float> newConvertedTimeStamps = new System.Collections.Generic.List<float>();
            System.Collections.Generic.List<float> newConvertedDropOffFunction = new System.Collections.Generic.List<float>();

            for (int index = 0; index < timeStampsList.Count - 1; index++)
            {
                float differenceValue = (dropOffFunctionList[index + 1] - dropOffFunctionList[index]) / countBetweenAllPoints;
                float differenceX = (timeStampsList[index + 1] - timeStampsList[index]) / countBetweenAllPoints;

                for (int i = 0; i < countBetweenAllPoints; i++)
                {
                    newConvertedTimeStamps.Add(timeStampsList[index] + (i * differenceX));
                    newConvertedDropOffFunction.Add(dropOffFunctionList[index] + (differenceValue * i));
                }
            }

            // The ref parameters are rebound, so the caller's variables end up pointing at the new
            // lists.
            timeStampsList = newConvertedTimeStamps;
            dropOffFunctionList = newConvertedDropOffFunction;
        }

        /// <summary>
        /// Sets marked base indexs in pyrograms
        /// </summary>
        /// <param name="markedBasesDispOrderIndex">Marked bases index array list.</param>
        public void SetMarkedBaseIndexsPlot(System.Collections.Generic.List<int> markedBasesDispOrderIndex)
        {
            // Keeps the caller's list itself, not a copy, so later clears and arrow key moves
            // change that list too.
            _markedBasesArr = markedBasesDispOrderIndex;
            _markedXCoord = -1;
            Refresh();
        }

        /// <summary>
        /// Adds plots to plotsurface
        /// </summary>
        /// <param name="peakHeightsProvider">Peakheight interface.</param>
        protected override void AddPlotsToPlotSurface(PeakHeightsProvider peakHeightsProvider)
        {
            base.AddPlotsToPlotSurface(peakHeightsProvider);

            if (ShowPeakLevels)
            {
                for (int count = 0; count < _dropOffFunctionsList.Count; count++)
                {
                    _ps.Add(_dropOffFunctionsList[count]);
                }
            }

            // A click leaves the list empty with _markedXCoord set, so this block also runs for a
            // click whose base is not yet resolved.
            if (_markedBasesArr.Count > 0 || _markedXCoord != -1)
            {
                //some bug in zoom bar thats why used the lower area as a flag
                if (!LowerArea)
                {
                    // Resolves a pending click on the first redraw after it. Once the list is
                    // filled this is skipped, though _markedXCoord stays set.
                    if ((_markedXCoord != -1) && (_markedBasesArr.Count == 0)) 
                    {
                        findClickedIndex();
                    }

                    // The marked plots come from SetMarkedIntensities, not from the indices worked
                    // out here.
                    for (int i = 0; i < _markedPyrogramPlotList.Count; i++)
                    {
                        _ps.Add(_markedPyrogramPlotList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a Mark event.
        /// </summary>
        /// <param name="markedBasesList">List of marked bases.</param>
        /// <param name="markKey">Mark Key.</param>
        private void OnBaseMarkedInPyrogram(System.Collections.Generic.List<int> markedBasesList, MarkKey markKey)
        {
            BaseMarkedEventArgs methodInvoker = new BaseMarkedEventArgs();
            int index;
            methodInvoker.MarkedKey = markKey;

            // Published indices are shifted down by 2, and any that would go below 0 are dropped,
            // so [5, 1] is sent as [3]. The event is still raised if nothing is left.
            for (index = 0; index < markedBasesList.Count; index++)
            {
                if (markedBasesList[index] - 2 >= 0)
                {
                    methodInvoker.MarkedBasesList.Add(markedBasesList[index] - 2);
                }
            }

            if (BaseMarkedInPyrogramEvent != null)
            {
                BaseMarkedInPyrogramEvent(this, methodInvoker);
            }
        }   

        /// <summary>
        /// Finds clicked index.
        /// </summary>
        private void findClickedIndex()
        {
            // Nothing is marked and no event is raised while the axis has no display moments.
            System.Collections.Generic.List<float> arrayList = _x_axis.DispMoments;
            if (arrayList != null)
            {
                _markedBasesArr.Clear();

                // Defaults to the last moment when the click lies past all of them.
                int lastIndex = arrayList.Count - 1;
                Rectangle tempRectangle = new Rectangle(_markedXCoord, 10, 10, 10);
                // Only Start of the converted stretch is read below, as the click's position in
                // axis units.
                StretchF location = this.ConvertSelectionPixelToWord(ref tempRectangle);

                // Picks the last moment not after the click, so with moments 0, 100, 200 a click
                // at 150 gives 1. A click before the first moment gives -1, which the event then
                // drops.
                for (int index = 0; index < arrayList.Count; index++)
                {
                    if (arrayList[index] > location.Start)
                    {
                        lastIndex = index - 1;
                        break;
                    }
                }

                _markedBasesArr.Add(lastIndex);
                OnBaseMarkedInPyrogram(_markedBasesArr, MarkKey.none);
            }
        }

        /// <summary>
        /// Handle the Mouse Click event
        /// </summary>
        /// <param name="sender"> source </param>
        /// <param name="e"> args</param>
        private void SQAPyrogramControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Snapshot of the marks before the click clears them. ZoomIn puts these back.
            _oldMarkedBasesArr.Clear();
            foreach (int markIndex in _markedBasesArr)
            {
                _oldMarkedBasesArr.Add(markIndex);
            }

            ClearMarkedBaseArr();
            // Must follow ClearMarkedBaseArr, which resets _markedXCoord to -1.
            _markedXCoord = e.X;
        }

        /// <summary>
        /// Override Zoom event and Clears Marked base array as the Compression ratio might change after zoom in.
        /// </summary>
        /// <param name="stretch"></param>
        protected override void ZoomIn(StretchF stretch)
        {
            // A null stretch, or one of 12000 or less, is ignored entirely: no zoom, and the marks
            // stay as they are.
            if (stretch != null && (stretch.Length > _minZoomLength))
            {
                // Also drops any pending click, since this resets _markedXCoord.
                ClearMarkedBaseArr();
                foreach (int item in _oldMarkedBasesArr)
                {
                    _markedBasesArr.Add(item);
                }

                base.ZoomIn(stretch);
            }
        }

        /// <summary>
        /// Sets marked intensities
        /// </summary>
        /// <param name="markedPyrogramPlotList">Marked base line plots list.</param>
        public void SetMarkedIntensities(System.Collections.Generic.List<PyrogramPlot> markedPyrogramPlotList)
        {
            _markedPyrogramPlotList = markedPyrogramPlotList;
        }

        /// <summary>
        /// Override The Process Dialog key to process the Left and Right Arrow key Presses
        /// To move the mark by 1 base (left or right)
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returns true for the Left and Right arrow keys; other keys go to the base class.
            if (keyData == Keys.Left)
            {
                if (_markedBasesArr.Count > 0)
                {
                    // Moves from the first mark, and several marks collapse into one.
                    int nextIndex = _markedBasesArr[0];
                    ClearMarkedBaseArr();

                    // The mark never goes below 1, and 0 stays 0. After the shift by 2 in the
                    // event, either is sent as an empty list.
                    if (nextIndex > 1)
                    {
                        nextIndex -= 1;
                    }                     
                    	
                    _markedBasesArr.Add(nextIndex);

                    OnBaseMarkedInPyrogram(_markedBasesArr, MarkKey.left);

                    Refresh();
                }
            }
            else if (keyData == Keys.Right)
            {
                if (_markedBasesArr.Count > 0)
                {
                    // Moves from the last mark with no upper limit.
                    int nextIndex = _markedBasesArr[_markedBasesArr.Count - 1];
                    ClearMarkedBaseArr();
                    nextIndex = nextIndex + 1;
                    _markedBasesArr.Add(nextIndex);

                    OnBaseMarkedInPyrogram(_markedBasesArr, MarkKey.right);

                    Refresh();
                }
            }

            if (keyData != Keys.Left && keyData != Keys.Right)
            {
                return base.ProcessDialogKey(keyData);
            }

            return true;
        }

        /// <summary>
        /// Left empty so the base handling of a clicked item does not run. Marking comes from
        /// MouseClick instead.
        /// </summary>
        protected override void HandleSelectableClick(ISelectable selectable)
        {
        }

        protected override void HighlightSelection(ISelectable selectable, Point position, bool updateToolTip)
        {
            PeakHeight prph = selectable as PeakHeight;

            // selectable must not be null here. A tooltip shows only for a PeakHeight with
            // non-empty text, and only when updateToolTip is set.
            if (selectable.ToolTipText != string.Empty)
            {
                if (updateToolTip)
                {
                    if(prph != null)
                    {
                        toolTip1.InitialDelay = 1000;
                        toolTip1.Show(selectable.ToolTipText, this, new Point(position.X + 5, position.Y - 15));
                    }
                }
            }
        }
    }
}

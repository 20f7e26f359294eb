/*
 * Extends the histogram control with quality-coloured bars per dispensation, a hatched overlay for
 * marked bases, optional horizontal classification-level lines, and marking by mouse click or
 * arrow key. Callers supply classification counts, quality characters and yellow-bar limits
 * through SetQualityColors, levels through SetClassificationLevels and marks through
 * SetMarkedBaseIndexsPlot. These inputs only reach the plot surface when AddPlotsToPlotSurface
 * rebuilds it. A mouse click just stores its X pixel, and the next rebuild turns that pixel into a
 * dispensation index, marks it and raises BaseMarkedInHistogramEvent. The arrow keys shift the
 * mark by one and raise the same event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Utils;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.UserControls;
using System.Threading;
using System.Runtime.CompilerServices;

namespace PririRa.Gui.SQA.UserControls.PyroPlot
{
    /// <summary>
    /// Relies on the base-class fields _timeStamps, _intensityPairs, _rangeHistogramPlot, _x_axis
    /// and _ps. Every per-dispensation array here is indexed by the same position as _timeStamps
    /// and _intensityPairs.
    /// </summary>
    public class SQAHistogramControl : HistogramControl
    {
        private const int _defaultMaxValue = 12000;

        private IContainer components;
        private float[] _oldNonSpecificSignalSubstraction;
        private List<int> _markedBasesDispOrderIndex = new List<int>();
        private List<int> _oldMarkedBasesDispOrderIndex = new List<int>();
        private List<int> _passedBasesDispOrderIndex = new List<int>();
        private List<int> _uncertainBasesDispOrderIndex = new List<int>();
        private List<int> _failedBasesDispOrderIndex = new List<int>();
        /// <summary>
        /// Holds one count per dispensation, and a positive count is the number of quality
        /// characters that dispensation consumes. While it is null, neither the quality bars nor
        /// the marked overlay are built.
        /// </summary>
        private int[] _classificationArr;
        /// <summary>
        /// Holds the caller's list by reference, so the in-place removal of N, A, K and ? during
        /// each rebuild also changes the caller's list.
        /// </summary>
        private List<string> _qualityOfBaseCalledSequence = new List<string>();
        public event markingEventHandler BaseMarkedInHistogramEvent;
        /// <summary>
        /// A value of -1 means no click is pending. Otherwise it is the X pixel of the last mouse
        /// click, which findClickedIndex resolves to a dispensation index.
        /// </summary>
        private int _clickedIndex = -1;
        protected HistogramPlot _markedBasesHistogramPlot = new HistogramPlot();
        protected HistogramPlot _passedBasesHistogramPlot = new HistogramPlot();
        protected HistogramPlot _uncertainBasesHistogramPlot = new HistogramPlot();
        protected HistogramPlot _failedBasesHistogramPlot = new HistogramPlot();
        private List<LinePlot> _classificationLevels = new List<LinePlot>();
        /// <summary>
        /// Indexed by the passed count in the uncertain-bar branch. It must hold at least one entry
        /// whenever a dispensation has both passed and uncertain bases.
        /// </summary>
        private List<double> _limitsForYellowBars;
        private bool _showPeakLevels;
        public SQAHistogramControl()
        {
            InitializeComponent();
            // Restricts the peak-height editor to whole-number steps.
            tbEditPeakHeight.DecimalPlaces = 0;
            tbEditPeakHeight.Increment = 1;
            NonSpecificSignalColor = Color.Blue;
            _x_axis.EnableSelectableDispensations = false;
            _markedBasesHistogramPlot.Color = Color.Black;
            _markedBasesHistogramPlot.Transparent = true;
            _markedBasesHistogramPlot.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            _passedBasesHistogramPlot.Color = Colors.PassedColor;
            _uncertainBasesHistogramPlot.Color = Colors.CheckColor;
            _failedBasesHistogramPlot.Color = Colors.FailedColor;
            // Gives the four overlay plots half-width bars with the base range plot's alignment,
            // so they sit at the same positions as the base bars.
            foreach (HistogramPlot plot in new[] { _markedBasesHistogramPlot, _passedBasesHistogramPlot, _uncertainBasesHistogramPlot, _failedBasesHistogramPlot })
            {
                plot.Width = 0.50F;
                plot.BarAlignment = _rangeHistogramPlot.BarAlignment;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clears the event so that subscribers are no longer referenced by the disposed
                // control.
                BaseMarkedInHistogramEvent = null;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides the layout setup, hooks MouseClick so that a click records a pending mark
        /// position.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(tbEditPeakHeight)).BeginInit();
            SuspendLayout();
            // 
            // histogramControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            EnableModifyHistogram = false;//ADD CAP 461 disable it!
            EnableZoom = true;
            Name = "HistogramControl";
            MouseClick += new MouseEventHandler(SQAHistogramControl_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(tbEditPeakHeight)).EndInit();
            ResumeLayout(false);
        }
        public void Lock(bool locked)
        {
            // Locking disables the peak-height editor together with the base Locked state.
            tbEditPeakHeight.Enabled = !locked;
            Locked = locked;
        }
        public float[] GetOldNonSpecificSignalSubstraction()
        {
            return _oldNonSpecificSignalSubstraction;
        }
        //Peak levels
        public void ClearClassificationlevels()
        {
            _classificationLevels.Clear();
        }
        /// <summary>
        /// Replaces all level lines, turning each float into one horizontal line.
        /// </summary>
        public void SetClassificationLevels(List<float> levels)
        {
            ClearClassificationlevels();
            foreach (float level in levels)
            {
                SetClassificationLevel(level);
            }
        }
        private void SetClassificationLevel(float level)
        {
            // Builds a flat line by repeating the level once per current time stamp. If
            // _timeStamps is still null, the level is dropped without any error.
            List<float> entries = new List<float>();
            if (_timeStamps != null)
            {
                for (int i = 0; i < _timeStamps.Count; i++)
                {
                    entries.Add(level);
                }
                LinePlot classificationLevelPlot = new LinePlot();
                classificationLevelPlot.SetValues(_timeStamps, entries);
                _classificationLevels.Add(classificationLevelPlot);
            }
        }
        protected override void HighlightSelection(ISelectable selectable, Point position, bool updateToolTip)
        {
            if (selectable != null)
            {
                // The Value2 lookup below is guarded against dispensation indexes past the end of
                // the range plot's pairs.
                if (_enableModifyHistogram && selectable is HistogramModifierArea)
                {
                    HistogramModifierArea histmodArea = selectable as HistogramModifierArea;
                    int dispensation = histmodArea.Dispensation;

                    if (dispensation < _rangeHistogramPlot.IntensityPairs.Count)
                    {
                        // Sets the tool tip
                        if ((_pressedKey & Keys.Control) == Keys.Control)
                            selectable.MouseOverCursor = Cursors.Hand;
                        else
                        {
                            // Formats with en-US so the decimal separator is always a dot, e.g.
                            // 3.456 becomes "3.46". Holding Ctrl shows a hand cursor instead and
                            // leaves the tooltip unchanged.
                            selectable.ToolTipText = Math.Round(_rangeHistogramPlot.IntensityPairs[dispensation].Value2, 2).ToString("0.00", CultureInfo.GetCultureInfo("en-US"));
                            selectable.MouseOverCursor = Cursors.Default;
                        }
                    }
                }
                base.HighlightSelection(selectable, position, updateToolTip);
            }
        }

        public void SetSelectableDisps()
        {
            if (_x_axis.Reagents != null)
            {
                // Marks every reagent dispensation as selectable. Nothing happens while Reagents
                // is null.
                bool[] selectDisps = new bool[_x_axis.Reagents.Count];
                for (int i = 0; i < selectDisps.Length; i++)
                    selectDisps[i] = true;
                _x_axis.SelectableDispensations = selectDisps;
            }
        }
        /// <summary>
        /// These empty overrides suppress the base click, key-up and peak-height-leave handling.
        /// Marking goes through MouseClick and ProcessDialogKey instead.
        /// </summary>
        protected override void HandleSelectableClick(ISelectable selectable)
        { }

        protected override void OnKeyUp(KeyEventArgs e)
        { }

        protected override void HandleLeaveEditPeakHeight()
        { }
        /// <summary>
        /// CAP 461-zooomming time from stretch from.to
        ///  
        /// </summary>
        /// <param name="s">StretchF</param>
        public void ZoommIn(StretchF s)
        {
            // The stretch is applied first, so the redraw recomputes the Y range through
            // FindMinMaxYValue.
            SetVisibleStretch(s);
            ReDraw();
        }
        /// <summary>
        /// CAP 461: if stamp found by stretch than true max dsps find from around this area
        /// </summary>
        /// <param name="stretch">StretchF from the zoomin fn</param>
        /// <returns>keypair Pure nums min-max</returns>
        protected override ValuePair<float, float> FindMinMaxYValue(StretchF stretch)
        {
            // Takes the largest Value2 over in-range stamps, plus the neighbour just before
            // entering the range and the first one after leaving it. For stamps 0..4 with values
            // 5,2,7,9,1 and stretch [1.5,2.5], it takes values 2, 7 and 9, giving (0,9).
            float max = float.MinValue;
            bool midlle = false;
            for (int i = 0; i < _rangeHistogramPlot.TimeStamps.Count; i++)
            {
                if (_rangeHistogramPlot.TimeStamps[i] >= stretch.Start && _rangeHistogramPlot.TimeStamps[i] <= stretch.End)
                {
                    // On entering the range, the previous bar is included so that a partly visible
                    // left neighbour still fits.
                    if (!midlle && i > 0)
                        if (_rangeHistogramPlot.IntensityPairs[i - 1].Value2 > max)
                        {
                            max = _rangeHistogramPlot.IntensityPairs[i - 1].Value2;
                        }
                    if (_rangeHistogramPlot.IntensityPairs[i].Value2 > max)
                    {
                        max = _rangeHistogramPlot.IntensityPairs[i].Value2;
                    }

                    midlle = true;
                }
                else
                {
                    // The first bar after the range is included unless it is the last pair.
                    if (midlle && i < _rangeHistogramPlot.IntensityPairs.Count - 1 &&
                    _rangeHistogramPlot.IntensityPairs[i].Value2 > max)
                    {
                        max = _rangeHistogramPlot.IntensityPairs[i].Value2;
                    }
                    midlle = false;
                }
            }
            // When every considered value is below 3, as with all-zero bars, the maximum becomes 3
            // and the result is (0,3).
            if (max < 3)//this fix quickfix if dispensation have 0 lenght the max unvisible in any other case
            {
                max = 3;
            }
            // The minimum is always 0, so bars grow from the axis.
            return new ValuePair<float, float>(0, max);
        }

        public void SetQualityColors(int[] classificationArr, List<string> qualityOfBaseCalledSequence, List<double> limitsForYellowBars)
        {
            _classificationArr = classificationArr;
            _qualityOfBaseCalledSequence.Clear();
            // Clears the previously stored list before taking the new reference. If the caller
            // reuses that earlier list, it is emptied.
            _qualityOfBaseCalledSequence = qualityOfBaseCalledSequence;
            _limitsForYellowBars = limitsForYellowBars;
        }
        public void SetQualityColors(List<int> passedBasesDispOrderIndex, List<int> uncertainBasesDispOrderIndex, List<int> failedBasesDispOrderIndex)
        {
            // Each old list is cleared before its reference is replaced, so lists passed in an
            // earlier call are emptied.
            if (_passedBasesDispOrderIndex != null) _passedBasesDispOrderIndex.Clear();
            _passedBasesDispOrderIndex = passedBasesDispOrderIndex;
            if (_uncertainBasesDispOrderIndex != null) _uncertainBasesDispOrderIndex.Clear();
            _uncertainBasesDispOrderIndex = uncertainBasesDispOrderIndex;
            if (_failedBasesDispOrderIndex != null) _failedBasesDispOrderIndex.Clear();
            _failedBasesDispOrderIndex = failedBasesDispOrderIndex;
        }
        public void SetMarkedBaseIndexsPlot(List<int> markedBasesDispOrderIndex)
        {
            // Copies the indexes rather than keeping the caller's list, then cancels any pending
            // click and repaints.
            _markedBasesDispOrderIndex.Clear();

            foreach (int index in markedBasesDispOrderIndex)
            {
                _markedBasesDispOrderIndex.Add(index);
            }
            _clickedIndex = -1;
            Refresh();
        }

        private void SetQualityPlots()
        {
            AddQualityHistogramPlotToPlotSurface(_classificationArr, _qualityOfBaseCalledSequence);
        }

        private void AddQualityHistogramPlotToPlotSurface(int[] classificationArr, List<string> qualityOfBaseCalledSequence)
        {
            // Nothing is added until SetQualityColors has supplied a classification array.
            if (_classificationArr != null)
            {
                List<float> passedTimeStamps = new List<float>();
                List<float> uncertainTimeStamps = new List<float>();
                List<float> failedTimeStamps = new List<float>();
                List<float> uncertainBasesIntensityValueList = new List<float>();
                List<float> PassedBasesIntensityValueList = new List<float>();
                List<float> failedBasesIntensityValueList = new List<float>();
                // This alias is the stored field list, so the backward removal below edits it in
                // place. Removing the entries is idempotent across rebuilds.
                List<string> qBcS = qualityOfBaseCalledSequence;

                // Backward
                for (int i = qBcS.Count - 1; i >= 0; i--)
                    if (qBcS[i].Equals("N") || qBcS[i].Equals("A") || qBcS[i].Equals("K") || qBcS[i].Equals("?"))
                        qBcS.RemoveAt(i);

                // Advances through qBcS across all dispensations, so each quality character
                // belongs to exactly one dispensation, in order.
                int index = 0;
                //[active dispensations]
                for (int j = 0; j < classificationArr.Length; j++)
                {
                    // Dispensations with a count of zero or less consume nothing and get no bars.
                    if (classificationArr[j] > 0)
                    {
                        int passGroupCount = 0;
                        int uncertGroupCount = 0;
                        int failedGroupCount = 0;

                        // Consumes up to classificationArr[j] characters. Once qBcS runs out,
                        // later dispensations count zero of each kind and fall through to a full
                        // passed bar.
                        for (int i = 0; i < classificationArr[j] && index < qBcS.Count; index++, i++)
                        {
                            // Convert.ToChar(string) throws unless the string has exactly one
                            // character.
                            Quality q = AnalysisUtils.ConvertCharToQuality(Convert.ToChar(qBcS[index]));
                            switch (q)
                            {
                                case Quality.passed:
                                    passGroupCount++;
                                    break;
                                case Quality.uncertain:
                                    uncertGroupCount++;
                                    break;
                                case Quality.failed:
                                    failedGroupCount++;
                                    break;
                            }
                        }
                        // With any failed base, the full bar is failed, the uncertain bar reaches
                        // passed plus uncertain counts, and the passed bar reaches the passed
                        // count. For example, 2 passed and 1 uncertain give heights Value1, 3 and
                        // 2.
                        if (failedGroupCount > 0)
                        {
                            failedBasesIntensityValueList.Add(_intensityPairs[j].Value1);

                            uncertainBasesIntensityValueList.Add((float)(passGroupCount + uncertGroupCount));
                            PassedBasesIntensityValueList.Add((float)passGroupCount);

                            failedTimeStamps.Add(_timeStamps[j]);
                            uncertainTimeStamps.Add(_timeStamps[j]);
                        }
                        else if (uncertGroupCount > 0)
                        {
                            // With uncertain but no failed bases, the full bar is uncertain and
                            // the passed bar sits at value2pos. With no passed bases, value2pos
                            // stays 0.
                            uncertainBasesIntensityValueList.Add(_intensityPairs[j].Value1);
                            float value2pos = 0f;//CAP539 calculate different height

                            if (passGroupCount > 0)
                            {
                                // If the bar is shorter than the passed count, limits[passCount-1]
                                // is used at passCount-1. For example, passCount 2, Value1 1.8 and
                                // limit 0.4 give 1.2. Otherwise limits[passCount] is used above
                                // passCount, and out-of-range indexes fall back to the last limit.
                                if (passGroupCount > _intensityPairs[j].Value1)
                                {
                                    double d = passGroupCount <= _limitsForYellowBars.Count ? _limitsForYellowBars[passGroupCount - 1] :
                                        _limitsForYellowBars[_limitsForYellowBars.Count - 1];
                                    value2pos = (float)(passGroupCount - 1 + (d / 2.0));
                                }
                                else
                                {
                                    double d2 = passGroupCount < _limitsForYellowBars.Count ? _limitsForYellowBars[passGroupCount] :
                                        _limitsForYellowBars[_limitsForYellowBars.Count - 1];
                                    value2pos = (float)(passGroupCount + (d2 / 2.0));
                                }
                            }
                            PassedBasesIntensityValueList.Add(value2pos);
                            uncertainTimeStamps.Add(_timeStamps[j]);
                        }
                        else
                            PassedBasesIntensityValueList.Add(_intensityPairs[j].Value1);
                        // Every active dispensation gets a passed entry, even when its height is 0
                        // or only partial.
                        passedTimeStamps.Add(_timeStamps[j]);
                    }
                }
                //CAP539: Failed base
                _failedBasesHistogramPlot.SetValues(failedTimeStamps, failedBasesIntensityValueList);
                // The plots are added in the order failed, uncertain, passed. All three use the
                // same time stamps for a shared dispensation.
                _ps.Add(_failedBasesHistogramPlot);
                //CAP539: Uncertain base
                _uncertainBasesHistogramPlot.SetValues(uncertainTimeStamps, uncertainBasesIntensityValueList);
                _ps.Add(_uncertainBasesHistogramPlot);
                //CAP539: Passed base in common
                _passedBasesHistogramPlot.SetValues(passedTimeStamps, PassedBasesIntensityValueList);
                _ps.Add(_passedBasesHistogramPlot);

            }
        }
        private void SetMarkedBasePlot()
        {
            // The marked overlay uses the full Value1 height of each marked dispensation.
            AddHistogramPlotToPlotSurface(_markedBasesDispOrderIndex, _markedBasesHistogramPlot);
        }

        private void AddHistogramPlotToPlotSurface(List<int> dispensationIndexes, HistogramPlot plot)
        {
            // This also requires _classificationArr, so marks are not drawn before quality data
            // exists.
            if (_classificationArr != null && dispensationIndexes != null && plot != null)
            {
                List<float> timeStamps = new List<float>();
                List<float> intensityValueList = new List<float>();
                // Only add markedBase to plot
                for (int i = 0; i < dispensationIndexes.Count; i++)
                {
                    // Indexes past either base list are skipped silently.
                    if (dispensationIndexes[i] < _timeStamps.Count
                        && dispensationIndexes[i] < _intensityPairs.Count)
                    {
                        timeStamps.Add(_timeStamps[dispensationIndexes[i]]);
                        intensityValueList.Add(_intensityPairs[dispensationIndexes[i]].Value1);
                    }
                }
                plot.SetValues(timeStamps, intensityValueList);
                _ps.Add(plot);
            }
        }
        protected override void AddPlotsToPlotSurface()
        {
            // The base plots go on first, and the quality, marked and level plots are layered
            // after them.
            base.AddPlotsToPlotSurface();
            SetQualityPlots();
            if (_markedBasesDispOrderIndex.Count > 0 || _clickedIndex != -1)
            {
                // A pending click is resolved only when no marks exist. The mouse click clears
                // them, so a click always replaces the previous marks.
                if (_clickedIndex != -1 && _markedBasesDispOrderIndex.Count == 0)
                {
                    findClickedIndex();
                }
                SetMarkedBasePlot();
            }
            // The level lines are only added while ShowPeakLevels is set, but they are kept either
            // way.
            if (ShowPeakLevels)
            {
                for (int i = 0; i < _classificationLevels.Count; i++)
                {
                    _ps.Add(_classificationLevels[i]);
                }
            }
        }

        private void findClickedIndex()
        {
            // With MarkAtHistogramClick off, a click just leaves the marks empty and raises no
            // event.
            if (Singleton.MarkAtHistogramClick)
            {
                List<float> dispMoments = _x_axis.DispMoments;
                // At least two dispensation moments are needed to derive the spacing.
                if (dispMoments.Count > 1)
                {
                    _markedBasesDispOrderIndex.Clear();
                    int clickedIndex = -1;
                    // Builds a small rectangle starting at the click's X pixel. Only the converted
                    // stretch.Start is used for the hit test.
                    Rectangle selectionArea = new Rectangle(_clickedIndex, 10, 10, 10);
                    StretchF stretch = ConvertSelectionPixelToWord(ref selectionArea);
                    // Assumes even spacing: dispMoments[i] - spacing stands for moment i-1, and the
                    // last moment is taken directly. A hit
                    // means the click lies within half a bar width of it. For example, moments 10,
                    // 20, 30, width 4 and click at 19 give index 1.
                    float dispOffsetDifference = dispMoments[1] - dispMoments[0];
                    for (int i = 1; i <= dispMoments.Count; i++)
                    {
                        float moment = i < dispMoments.Count ? dispMoments[i] - dispOffsetDifference : dispMoments[i - 1];
                        if ((moment + (_markedBasesHistogramPlot.Width / 2.0f)) > stretch.Start &&
                            (moment - (_markedBasesHistogramPlot.Width / 2.0f)) < stretch.Start)
                        {
                            clickedIndex = i - 1;
                            break;
                        }
                    }
                    // The event fires whether or not a bar was hit. A miss reports an empty list.
                    if (clickedIndex != -1)
                    {
                        _markedBasesDispOrderIndex.Add(clickedIndex);
                        OnBaseMarkedInHistogram(_markedBasesDispOrderIndex, MarkKey.none);
                    }
                    else
                        OnBaseMarkedInHistogram(_markedBasesDispOrderIndex, MarkKey.none);

                }
            }
        }

        private void OnBaseMarkedInHistogram(List<int> markedBasesList, MarkKey markKey)
        {
            // Copies the indexes into the event args, so handlers do not share the internal mark
            // list.
            BaseMarkedEventArgs args = new BaseMarkedEventArgs();
            args.MarkedKey = markKey;
            for (int i = 0; i < markedBasesList.Count; i++)
            {
                args.MarkedBasesList.Add(markedBasesList[i]);
            }
            // The handler is copied to a local before the null check and invoke.
            markingEventHandler eventHandler = BaseMarkedInHistogramEvent;
            if (eventHandler != null)
                eventHandler(this, args);
        }
        private void SQAHistogramControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Keeps a copy of the marks that were active before this click.
            _oldMarkedBasesDispOrderIndex.Clear();
            foreach (int index in _markedBasesDispOrderIndex)
            {
                _oldMarkedBasesDispOrderIndex.Add(index);
            }
            ClearMarkedBaseArr();
            // Stores the raw X pixel. It becomes a dispensation index during the next
            // AddPlotsToPlotSurface.
            _clickedIndex = e.X;
        }

        public void ClearMarkedBaseArr()
        {
            _markedBasesDispOrderIndex.Clear();
            _clickedIndex = -1;
        }

        /// <summary>
        /// Returns true for the Left and Right arrow keys; other keys go to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Singleton.MarkAtHistogramClick)
            {
                if (keyData == Keys.Left
                && _markedBasesDispOrderIndex.Count > 0)
                {
                    // Left starts from the first mark and collapses multiple marks to one. For
                    // example, [5,6] becomes [4].
                    int tempIndex = _markedBasesDispOrderIndex[0];
                    ClearMarkedBaseArr();
                    // Indexes 0 and 1 are never decremented, so Left stops at 1 and leaves 0 as it
                    // is.
                    if (tempIndex > 1)
                        tempIndex--;
                    _markedBasesDispOrderIndex.Add(tempIndex);

                    OnBaseMarkedInHistogram(_markedBasesDispOrderIndex, MarkKey.left);

                    Refresh();
                }
                else if (keyData == Keys.Right
                    && _markedBasesDispOrderIndex.Count > 0)
                {
                    // Right starts from the last mark and has no upper bound. For example, [5,6]
                    // becomes [7], even past the final dispensation.
                    int tempIndex = _markedBasesDispOrderIndex[_markedBasesDispOrderIndex.Count - 1];
                    ClearMarkedBaseArr();
                    _markedBasesDispOrderIndex.Add(++tempIndex);

                    OnBaseMarkedInHistogram(_markedBasesDispOrderIndex, MarkKey.right);

                    Refresh();
                }
            }
            // Arrow keys are consumed even when marking is off or nothing is marked, so the base
            // class never receives them.
            if (keyData != Keys.Left && keyData != Keys.Right)
                return base.ProcessDialogKey(keyData);
            return true;
        }
        /// <summary>
        /// Only checked in AddPlotsToPlotSurface. Changing it takes effect on the next rebuild.
        /// </summary>
        public bool ShowPeakLevels
        {
            get { return _showPeakLevels; }
            set { _showPeakLevels = value; }
        }
    }
}

/*
 * Provides two histogram controls for pyrogram dispensations, both built on HistogramControl.
 * SQAHistogramControl draws coloured overlay bars for passed, uncertain, failed and marked
 * dispensation indexes on top of the base plots, and can add horizontal classification-level
 * lines. A mouse click only records a pixel x-coordinate; the next AddPlotsToPlotSurface turns it
 * into a bar index and raises BaseMarkedInHistogramEvent, and the Left and Right keys move the
 * mark and raise the same event. SQAKnownBasesHistogramControl lets the user type a bar height
 * into tbEditPeakHeight, writes it into the intensity pairs and exposes the results through
 * GetKnownBases.
 */
namespace Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Sellezo.PyroSmart.Utils;
    using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
    using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Drawing;

    /// <summary>
    /// Histogram with quality and marking overlays; the overlay index lists are read each time
    /// AddPlotsToPlotSurface rebuilds the plot surface.
    /// </summary>
    public class SQAHistogramControl : Sellezo.PyroSmart.Gui.UserControls.PyroPlot.HistogramControl
    {
        
        private const Int32 _minZoomLength = 12000;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised with a copy of the marked indexes whenever a click is resolved or an arrow key
        /// moves the mark, including with an empty list when a click hits no bar.
        /// </summary>
        public event markingEventHandler BaseMarkedInHistogramEvent;

        /// <summary>
        /// Dispensation-order indexes of the currently marked bars, drawn by
        /// _markedBasesHistogramPlot.
        /// </summary>
        private List<Int32> _markedBasesArr = new List<Int32>();
        /// <summary>
        /// Snapshot of the marks taken by each mouse click before they are cleared.
        /// </summary>
        private List<Int32> _oldMarkedBasesArr = new List<Int32>();
        private List<Int32> _passedBasesArr = new List<Int32>();
        private List<Int32> _uncertainBasesArr = new List<Int32>();
        private List<Int32> _failedBasesArr = new List<Int32>();

        /// <summary>
        /// Pixel x of the last click still waiting to be resolved into a bar index; -1 means no
        /// click is pending.
        /// </summary>
        private Int32 _markedXCoord = -1;

        /// <summary>
        /// Overlay plots are given half-width bars and the same alignment as the range plot in the
        /// constructor, so they sit inside the base bars.
        /// </summary>
        protected HistogramPlot _markedBasesHistogramPlot = new HistogramPlot();
        protected HistogramPlot _passedBasesHistogramPlot = new HistogramPlot();
        protected HistogramPlot _uncertainBasesHistogramPlot = new HistogramPlot();
        protected HistogramPlot _failedBasesHistogramPlot = new HistogramPlot();

        private float[] _oldNonSpecificSignalSubstraction;

        /// <summary>
        /// One horizontal line plot per classification level, added to the surface only while
        /// ShowPeakLevels is true.
        /// </summary>
        private List<LinePlot> _classificationlevelList = new List<LinePlot>();

        public SQAHistogramControl()
        {
            InitializeComponent();

            tbEditPeakHeight.DecimalPlaces = 0;
            tbEditPeakHeight.Increment = (decimal)1.0;
            this.NonSpecificSignalColor = System.Drawing.Color.Blue;

            // Dispensations on the x-axis are not selectable in this control; selection happens
            // through clicks resolved by findClickedIndex.
            this._x_axis.EnableSelectableDispensations = false;
            _markedBasesHistogramPlot.Color = System.Drawing.Color.Black;
            _markedBasesHistogramPlot.Width = 0.50F;
            _markedBasesHistogramPlot.BarAlignment = _rangeHistogramPlot.BarAlignment;
            // The marked overlay is transparent with a 50 percent hatch, so the quality colour of
            // the bar underneath stays visible.
            _markedBasesHistogramPlot.Transparent = true;
            _markedBasesHistogramPlot.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            _passedBasesHistogramPlot.Color = Sellezo.PyroSmart.Utils.Colors.PassedColor;
            _passedBasesHistogramPlot.Width = 0.50F;
            _passedBasesHistogramPlot.BarAlignment = _rangeHistogramPlot.BarAlignment;
            _uncertainBasesHistogramPlot.Color = Sellezo.PyroSmart.Utils.Colors.CheckColor;
            _uncertainBasesHistogramPlot.Width = 0.50F;
            _uncertainBasesHistogramPlot.BarAlignment = _rangeHistogramPlot.BarAlignment;
            _failedBasesHistogramPlot.Color = Sellezo.PyroSmart.Utils.Colors.FailedColor;
            _failedBasesHistogramPlot.Width = 0.50F;
            _failedBasesHistogramPlot.BarAlignment = _rangeHistogramPlot.BarAlignment;
            
        }

        /// <summary>
        /// Locking also disables the peak-height text box, so no value can be typed while the
        /// control is locked.
        /// </summary>
        public void Lock(bool locked)
        {
            this.tbEditPeakHeight.Enabled = !locked;
            this.Locked = locked;
        }

        public float[] GetOldNonSpecificSignalSubstraction()
        {
            return _oldNonSpecificSignalSubstraction;
        }

        public void ClearClassificationlevels()
        {
            _classificationlevelList.Clear();
        }

        /// <summary>
        /// Sets the values to be set as the level markers.
        /// </summary>
        /// <param name="levels">List containing the values representing the classification levels.</param>
        public void SetClassificationLevels(List<float> levels)
        {
            // Replaces, rather than adds to, any levels set before.
            this.ClearClassificationlevels();
            foreach (float level in levels)
            {
                float x = level;
                this.SetClassificationLevel(x);
            }
        }

        /// <summary>
        /// Sets the specified level to be displayed as the level marker.
        /// </summary>
        /// <param name="level"></param>
        private void SetClassificationLevel(float level)
        {
            // Each level becomes a flat line with one y value per timestamp, all equal to the
            // level; with no timestamps loaded the level is dropped and no line is stored.
            List<Single> yValues = new List<Single>();
            if (_timeStamps != null)
            {
                for (Int32 a = 0; a < _timeStamps.Count; a++)
                {
                    yValues.Add(level);
                }
                LinePlot lp = new LinePlot();
                lp.SetValues(_timeStamps, yValues);
                _classificationlevelList.Add(lp);
            }            
        }
        
        /// <summary>
        /// Adds to the base hover handling: over a modifier area whose index is within the range
        /// plot, holding Ctrl shows a hand cursor, otherwise the tooltip shows the bar's Value2.
        /// The base method still runs afterwards in every case.
        /// </summary>
        protected override void HighlightSelection(ISelectable selectable, System.Drawing.Point position, Boolean updateToolTip)
        {
            if (_enableModifyHistogram && selectable is HistogramModifierArea)
            {
                HistogramModifierArea ma = selectable as HistogramModifierArea;
                Int32 index = ma.Dispensation;
                if (index < base._rangeHistogramPlot.IntensityPairs.Count)
                {
                    if ((base._pressedKey & Keys.Control) == Keys.Control)
                    {
                        selectable.MouseOverCursor = Cursors.Hand;
                    }
                    else
                    {
                        // Rounded to two decimals and formatted with en-US culture, so the tooltip
                        // always uses a dot as decimal separator, e.g. 4.567 shows as 4.57.
                        selectable.ToolTipText = Math.Round((double)base._rangeHistogramPlot.IntensityPairs[index].Value2, 2).ToString("f2", CultureInfo.GetCultureInfo("en-US"));
                        selectable.MouseOverCursor = Cursors.Default;
                    }
                }
            }
            base.HighlightSelection(selectable, position, updateToolTip);
        }

        public void SetSelectableDisps()
        {
            // With no reagents loaded the selectable flags are left unchanged.
            if (this._x_axis.Reagents != null)
            {
                Boolean[] disps = new Boolean[this._x_axis.Reagents.Count];
                for (Int32 i = 0; i < disps.Length; i++)
                {
                    disps[i] = true;
                }
                this._x_axis.SelectableDispensations = disps;
            }
        }

        /// <summary>
        /// Empty override, so clicks on selectables do nothing here instead of running the base
        /// handling.
        /// </summary>
        protected override void HandleSelectableClick(ISelectable selectable)
        { 
           
        }

        /// <summary>
        /// Empty override, so key releases get none of the base class's handling.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Empty override: this control has no peak-height editing to commit.
        /// </summary>
        protected override void HandleLeaveEditPeakHeight()
        {
            
        }

        /// <summary>
        /// Sets the visible x-range and redraws at once.
        /// </summary>
        public void ZoommIn(System.Drawing.StretchF s)
        {
            SetVisibleStretch(s);
            ReDraw();
        }

        /// <summary>
        /// Returns a y-range from 0 to the largest Value2 among bars inside the stretch, plus the
        /// bar just before the first one inside it and the bar just after it, unless that bar is
        /// the last one. Example: timestamps 0 to 4, Value2 5, 2, 4, 7, 1 and a stretch from 1 to 2
        /// take indexes 0 to 3, giving 7.
        /// </summary>
        protected override ValuePair<float, float> FindMinMaxYValue(System.Drawing.StretchF stretch)
        {
            Boolean stretchStartFound = false;
            float maxY = float.MinValue;
            for (int i = 0; i < _rangeHistogramPlot.TimeStamps.Count; i++)
            {
                if (_rangeHistogramPlot.TimeStamps[i] >= stretch.Start && _rangeHistogramPlot.TimeStamps[i] <= stretch.End)
                {
                    if (!stretchStartFound && i > 0)
                    {
                        if (_rangeHistogramPlot.IntensityPairs[i - 1].Value2 > maxY)
                        {
                            maxY = _rangeHistogramPlot.IntensityPairs[i - 1].Value2;
                        }
                    }
                    if (_rangeHistogramPlot.IntensityPairs[i].Value2 > maxY)
                    {
                        maxY = _rangeHistogramPlot.IntensityPairs[i].Value2;
                    }
                    stretchStartFound = true;
                }
                else
                {
                    // The i < Count - 1 test leaves out a final bar that follows the stretch.
                    if (stretchStartFound && i < _rangeHistogramPlot.IntensityPairs.Count - 1)
                    {
                        if (_rangeHistogramPlot.IntensityPairs[i].Value2 > maxY)
                        {
                            maxY = _rangeHistogramPlot.IntensityPairs[i].Value2;
                        }
                    }
                    stretchStartFound = false;
                }
            }
            // Keeps the axis at least 3 high; this also covers an empty stretch, where maxY is
            // still float.MinValue.
            if (maxY < 3f)
            {
                maxY = 3F;
            }
            return new ValuePair<float, float>(0, maxY);
        }

        /// <summary>
        /// Stores the given lists themselves, not copies; a null list is allowed and simply draws
        /// no overlay.
        /// </summary>
        public void SetQualityColors(List<Int32> passedBasesDispOrderIndex, List<Int32> uncertainBasesDispOrderIndex, List<Int32> failedBasesDispOrderIndex)
        {
            if (_passedBasesArr != null) _passedBasesArr.Clear();
            _passedBasesArr = passedBasesDispOrderIndex;
            if (_uncertainBasesArr != null) _uncertainBasesArr.Clear();
            _uncertainBasesArr = uncertainBasesDispOrderIndex;
            if (_failedBasesArr != null) _failedBasesArr.Clear();
            _failedBasesArr = failedBasesDispOrderIndex;
        }

        /// <summary>
        /// Copies the indexes, so later changes to the caller's list do not affect the marks.
        /// </summary>
        public void SetMarkedBaseIndexsPlot(List<Int32> markedBasesDispOrderIndex)
        {
            _markedBasesArr.Clear();

            foreach (Int32 i in markedBasesDispOrderIndex)
            {
                _markedBasesArr.Add(i);
            }

            // Drops any pending click so it cannot overwrite the marks just set.
            _markedXCoord = -1;
            this.Refresh();
        }

        private void SetQualityPlots()
        {
            this.AddHistogramPlotToPlotSurface(_passedBasesArr, _passedBasesHistogramPlot);
            this.AddHistogramPlotToPlotSurface(_uncertainBasesArr, _uncertainBasesHistogramPlot);
            this.AddHistogramPlotToPlotSurface(_failedBasesArr, _failedBasesHistogramPlot);
        }

        private void SetMarkedBasePlot()
        {
            this.AddHistogramPlotToPlotSurface(_markedBasesArr, _markedBasesHistogramPlot);
        }

        /// <summary>
        /// Builds an overlay from the timestamp and Value1 of each listed index; indexes past the
        /// end of either data list are skipped, and the plot is added even when it ends up empty.
        /// </summary>
        private void AddHistogramPlotToPlotSurface(List<Int32> dispensationIndexes, HistogramPlot plot)
        {
            if (dispensationIndexes != null && plot != null)
            {
                List<float> tsList = new List<float>();
                List<float> isList = new List<float>();
                for (Int32 i = 0; i < dispensationIndexes.Count; i++)
                {
                    if (dispensationIndexes[i] < _timeStamps.Count && dispensationIndexes[i] < _intensityPairs.Count)
                    {
                        tsList.Add(_timeStamps[dispensationIndexes[i]]);
                        isList.Add(_intensityPairs[dispensationIndexes[i]].Value1);
                    }
                }
                plot.SetValues(tsList, isList);
                _ps.Add(plot);
            }
        }

        /// <summary>
        /// Draw order is base plots, quality overlays, then the marked overlay on top, then level
        /// lines.
        /// </summary>
        protected override void AddPlotsToPlotSurface()
        {
            base.AddPlotsToPlotSurface();
            SetQualityPlots();
                  
            // A pending click is resolved only when no bases are marked; SetMarkedBaseIndexsPlot,
            // the arrow keys and ClearMarkedBaseArr keep these two states apart.
            if (_markedBasesArr.Count > 0 || _markedXCoord != -1)
            {
                if (_markedXCoord != -1 && _markedBasesArr.Count == 0)
                {
                    findClickedIndex();
                }
                SetMarkedBasePlot();
            }            
            if (ShowPeakLevels)
            {
                for (Int32 i = 0; i < _classificationlevelList.Count; i++)
                {
                    _ps.Add(_classificationlevelList[i]);
                }
            }
        }

        /// <summary>
        /// Needs at least two dispensation moments, because the bar spacing is taken from the first
        /// two. The click pixel becomes a 10 by 10 rectangle that is converted to world units, and
        /// only its start x is compared with the moments.
        /// </summary>
        private void findClickedIndex()
        {
            List<float> dispMoments = _x_axis.DispMoments;
            if (dispMoments.Count > 1)
            {
                _markedBasesArr.Clear();
                var index = -1;
                Rectangle rect = new Rectangle(_markedXCoord, 10, 10, 10);
                var sf = ConvertSelectionPixelToWord(ref rect);
                float barWidth = dispMoments[1] - dispMoments[0];
                for (Int32 i = 1; i <= dispMoments.Count; i++)
                {
                    // Matches the click when it falls within half a marked-bar width of
                    // dispMoments[i] - barWidth, the moment one step back, and marks bar i - 1;
                    // the last moment is taken directly.
                    // With moments 1, 2, 3 and width 0.5, barWidth is 1 and a click at 2.1 matches
                    // i = 2 (range 1.75 to 2.25), marking index 1.
                    float moment = i < dispMoments.Count ? dispMoments[i] - barWidth : dispMoments[i - 1];
                    if (moment + (this._markedBasesHistogramPlot.Width / 2) > sf.Start &&
                        moment - (this._markedBasesHistogramPlot.Width / 2) < sf.Start)
                    {
                        index = i - 1;
                        break;
                    }
                }
                // The event is raised in both branches; an empty list tells listeners that the
                // click removed the mark.
                if (index != -1)
                {
                    _markedBasesArr.Add(index);
                    OnBaseMarkedInHistogram(_markedBasesArr, MarkKey.none);
                }
                else
                {
                    //unmark
                    OnBaseMarkedInHistogram(_markedBasesArr, MarkKey.none);
                }
            }
        }

        /// <summary>
        /// Copies the indexes into new event args, so handlers get a snapshot that later edits of
        /// _markedBasesArr do not change.
        /// </summary>
        private void OnBaseMarkedInHistogram(List<Int32> markedBasesList, MarkKey markKey)
        {
            BaseMarkedEventArgs evt = new BaseMarkedEventArgs();
            evt.MarkedKey = markKey;
            for (Int32 i = 0; i < markedBasesList.Count; i++)
            {
                evt.MarkedBasesList.Add(markedBasesList[i]);
            }
            // The handler is read into a local before the null test, so an unsubscribe between the
            // test and the call cannot cause a null call.
            markingEventHandler handler = BaseMarkedInHistogramEvent;
            if (handler != null)
            {
                handler(this, evt);
            }
        }

        /// <summary>
        /// Only records the click; the index is found later by findClickedIndex, when
        /// AddPlotsToPlotSurface next runs.
        /// </summary>
        private void SQAHistogramControl_MouseClick(object sender, MouseEventArgs e)
        {
            _oldMarkedBasesArr.Clear();
            foreach (Int32 i in _markedBasesArr)
            {
                _oldMarkedBasesArr.Add(i);
            }
            this.ClearMarkedBaseArr();
            _markedXCoord = e.X;
        }

        /// <summary>
        /// Clears the marks and any pending click together, so AddPlotsToPlotSurface then draws no
        /// marked overlay.
        /// </summary>
        public void ClearMarkedBaseArr()
        {
            _markedBasesArr.Clear();
            _markedXCoord = -1;
        }

        /// <summary>
        /// Arrow keys collapse several marks into one and move it by one bar; nothing changes when
        /// no base is marked.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Left)
            {
                if (_markedBasesArr.Count > 0)
                {
                    var index = _markedBasesArr[0];
                    this.ClearMarkedBaseArr();
                    // Decrements only from 2 upwards, so 3 becomes 2 while 1 and 0 stay where they
                    // are.
                    if (index > 1)
                    {
                        index--;
                    }
                    _markedBasesArr.Add(index);
                    OnBaseMarkedInHistogram(_markedBasesArr, MarkKey.left);
                    this.Refresh();
                }
            }
            else if (keyData == System.Windows.Forms.Keys.Right)
            {
                if (_markedBasesArr.Count > 0)
                {
                    var index = _markedBasesArr[_markedBasesArr.Count - 1];
                    this.ClearMarkedBaseArr();
                    // No upper bound here; an index past the last bar is skipped when the overlay
                    // is drawn, but it is still sent in the event.
                    index += 1;
                    _markedBasesArr.Add(index);
                    OnBaseMarkedInHistogram(_markedBasesArr, MarkKey.right);
                    this.Refresh();
                }
            }
            // Left and Right are reported as handled; other keys go to the base class.
            if (keyData != System.Windows.Forms.Keys.Left && keyData != System.Windows.Forms.Keys.Right)
            {
                return base.ProcessDialogKey(keyData);
            }
            return (true);
        }

        /// <summary>
        /// When true, AddPlotsToPlotSurface adds the classification-level lines.
        /// </summary>
        public Boolean ShowPeakLevels
        {
            get;
            set;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: histogram editing off, zoom on, and the click handler that records the
        /// pending mark.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.tbEditPeakHeight)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.EnableModifyHistogram = false;
            this.EnableZoom = true;
            this.Name = "TempSQAHistogramControl";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SQAHistogramControl_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.tbEditPeakHeight)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Histogram for editing known-base heights: a bar height typed into tbEditPeakHeight is
    /// written into the intensity pairs and can be read back with GetKnownBases.
    /// </summary>
    public class SQAKnownBasesHistogramControl : Sellezo.PyroSmart.Gui.UserControls.PyroPlot.HistogramControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gate checked by EditPeakHeight; while false, typed values are ignored.
        /// </summary>
        private Boolean _enableModifyKnownBases = true;

        public SQAKnownBasesHistogramControl()
        {
            InitializeComponent();

            tbEditPeakHeight.DecimalPlaces = 0;
            tbEditPeakHeight.Increment = (decimal)1.0;
            this.NonSpecificSignalColor = System.Drawing.Color.Blue;
            // Unlike SQAHistogramControl, dispensations here are selectable on the x-axis.
            this._x_axis.EnableSelectableDispensations = true;
            this.EnableModifyHistogram = false;
        }

        public void SetSelectableDisps()
        {
            // Marks every reagent's dispensation as selectable.
            Boolean[] disps = new Boolean[this._x_axis.Reagents.Count];
            for (Int32 i = 0; i < disps.Length; i++)
            {
                disps[i] = true;
            }
            this._x_axis.SelectableDispensations = disps;
        }


        /// <summary>
        /// Returns a new array of each bar's Value1, in dispensation order, with one entry per
        /// intensity pair.
        /// </summary>
        public float[] GetKnownBases()
        {
            float[] knownBases = new float[_intensityPairs.Count];
            for (int a = 0; a < _intensityPairs.Count; a++)
            {
                knownBases[a] = _intensityPairs[a].Value1;
            }
            return knownBases;
        }
        
        /// <summary>
        /// Empty override, so key releases get none of the base class's handling.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {

        }


        /// <summary>
        /// Stores the intensity edited in the screen. Also updates the plot with the new value.
        /// </summary>
        protected override void HandleLeaveEditPeakHeight()
        {
            // Must run before the active area is cleared and the text emptied, because it reads
            // both.
            EditPeakHeight();
            _activeHistogramModifierArea = null;
            tbEditPeakHeight.Text = string.Empty;
            tbEditPeakHeight.Visible = false;
        }

        /// <summary>
        /// Method used internally to edit the intensity and update the plot accordingly.
        /// </summary>
        public void EditPeakHeight()
        {
            // Needs an active modifier area and a subtraction array, and the index must be valid
            // for the range plot's pairs, its bars and the array.
            if (_enableModifyKnownBases && _activeHistogramModifierArea != null && _nonSpecificSignalSubstraction != null)
            {
                Int32 index = _activeHistogramModifierArea.Dispensation;
                if (index < _rangeHistogramPlot.IntensityPairs.Count
                    && index < _rangeHistogramPlot.HistogramBars.Count
                    && index < _nonSpecificSignalSubstraction.Length
                    )
                {
                    String txt = tbEditPeakHeight.Text;
                    float result;
                    // AllowDecimalPoint alone rejects signs, whitespace and group separators, so
                    // "-2" or "1,000" leave the value unchanged; the decimal sign follows the
                    // current culture.
                    Boolean isParsableAsFloat = float.TryParse(txt, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.NumberFormatInfo.CurrentInfo, out result);
                    if (isParsableAsFloat)
                    {
                        // Both halves of the pair get the new height, e.g. typing 12 sets Value1
                        // and Value2 to 12.
                        _intensityPairs[index].Value1 = result;
                        _intensityPairs[index].Value2 = result;
                        UpdateNonSpecificSignalSubstraction(result, index);
                        this.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the range plot from _timeStamps and _intensityPairs, which must be the same
        /// length or a PyroPlotControlException is thrown.
        /// </summary>
        protected override void UpdateHistogramValues()
        {
            if (_rangeHistogramPlot != null && _timeStamps != null && _intensityPairs != null)
            {
                if (_timeStamps.Count != _intensityPairs.Count)
                {
                    throw new Sellezo.PyroSmart.Exceptions.PyroPlotControlException(Sellezo.PyroSmart.Gui.UserControls.PyroPlot.Properties.ExceptionMessages.TimeStampsAndIntensitiesAreOfDifferentLength);
                }

                List<ValuePair<float, float>> intensityPairs = new List<ValuePair<float, float>>();
                _minMaxIntensities = new List<Single>();

                for (Int32 i = 0; i < _timeStamps.Count; i++)
                {
                    // New pair objects are made, so later edits to _intensityPairs reach the plot
                    // only when these values are rebuilt.
                    intensityPairs.Add(new ValuePair<float, float>(_intensityPairs[i].Value1, _intensityPairs[i].Value2));
                    // add y-value that is at least 3 to get a visible base line.
                    _minMaxIntensities.Add(Math.Max(_intensityPairs[i].Value1, 3F));
                    // add y-value 0 to get visible range in y-direction.
                    _minMaxIntensities.Add(0F);
                    
                }
                // Each bar adds two entries to _minMaxIntensities, e.g. Value1 1.2 adds 3 and 0.
                _rangeHistogramPlot.SetValues(_timeStamps, intensityPairs);
            }
        }

        public void ZoommIn(System.Drawing.StretchF s)
        {
            base.SetVisibleStretch(s);
            ReDraw();
        }

        /// <summary>
        /// Replaces all background regions with one stretch built from 0.5 and 1.
        /// </summary>
        public void SetBackgroundRegions()
        {
            _variableRegionPlot.Stretches.Clear();
            _variableRegionPlot.Stretches.Add(new System.Drawing.StretchF(0.5F, 1F));
        }

        /// <summary>
        /// Adds one background stretch per timestamp, built from 0.25 plus its position and 0.5;
        /// the third timestamp, for example, gives 2.25 and 0.5. Nothing is done in design mode.
        /// </summary>
        protected override void SetStretches()
        {
            if (DesignMode)
            {
                return;
            }
            _variableRegionPlot.Stretches.Clear();
            Int32 i = 0;

            if (_timeStamps != null)
            {
                foreach (float dispMoment in _timeStamps)
                {
                    _variableRegionPlot.Stretches.Add(new StretchF(0.25F + Convert.ToSingle(i), 0.5F));
                    i++;
                }
                // The y-axis maximum is fixed at 5 only when timestamps are present.
                this.YAxis.MaxValue = 5F;
            }
        }

        /// <summary>
        /// Same search as SQAHistogramControl.FindMinMaxYValue: the largest Value2 in the stretch
        /// and the bars next to it, at least 3, with 0 as the lower bound.
        /// </summary>
        protected override ValuePair<float, float> FindMinMaxYValue(System.Drawing.StretchF stretch)
        {
            Boolean stretchStartFound = false;
            float maxY = float.MinValue;
            for (int i = 0; i < _rangeHistogramPlot.TimeStamps.Count; i++)
            {
                if (_rangeHistogramPlot.TimeStamps[i] >= stretch.Start && _rangeHistogramPlot.TimeStamps[i] <= stretch.End )
                {
                    if (!stretchStartFound && i > 0)
                    {
                        if (_rangeHistogramPlot.IntensityPairs[i - 1].Value2 > maxY)
                        {
                            maxY = _rangeHistogramPlot.IntensityPairs[i - 1].Value2;
                        }
                    }
                    if (_rangeHistogramPlot.IntensityPairs[i].Value2 > maxY)
                    {
                        maxY = _rangeHistogramPlot.IntensityPairs[i].Value2;
                    }
                    stretchStartFound = true;
                }
                else
                {
                    if (stretchStartFound && i < _rangeHistogramPlot.IntensityPairs.Count - 1)
                    {
                        if (_rangeHistogramPlot.IntensityPairs[i].Value2 > maxY)
                        {
                            maxY = _rangeHistogramPlot.IntensityPairs[i].Value2;
                        }
                    }
                    stretchStartFound = false;
                }
            }
            if (maxY < 3f)
            {
                maxY = 3F;
            }
            return new ValuePair<float, float>(0, maxY);
        }

        /// <summary>
        /// Commits only while the box is shown, so focus leaving a hidden box changes nothing.
        /// </summary>
        private void tbEditPeakHeight_Leave(object sender, EventArgs e)
        {
            if (tbEditPeakHeight.Visible)
            {
                this.HandleLeaveEditPeakHeight();
            }
        }

        /// <summary>
        /// Any scroll commits a pending edit and hides the box before the visible range moves.
        /// </summary>
        private void SQAHistogramControl_ScrollChanged(Object obj, StretchF visibleStretch)
        {
            HandleLeaveEditPeakHeight();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup wiring the text box's Leave event and ScrollChanged to the commit
        /// handlers, and enabling zoom.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.tbEditPeakHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEditPeakHeight
            // 
            this.tbEditPeakHeight.Leave += new System.EventHandler(this.tbEditPeakHeight_Leave);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.EnableZoom = true;
            this.Name = "SQAHistogramControl";
            this.ScrollChanged += new Sellezo.PyroSmart.Gui.UserControls.PyroPlot.zoomDelegate(this.SQAHistogramControl_ScrollChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tbEditPeakHeight)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

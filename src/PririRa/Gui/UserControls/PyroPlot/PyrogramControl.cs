/*
 * Plots a pyrogram as an intensity trace over time on a dispensation axis. On top of the trace it
 * can draw a histogram of theoretical peak heights, the base-called sequence, clickable result
 * labels and small peak-height markers. The overloaded setters convert arrays and lists to float
 * lists and silently ignore input whose parallel collections differ in length; most of them also
 * reset the zoom stack. Each layout pass runs AddPlotsAndAdjustAxises, which reserves room for the
 * title, fits the axes, shrinks the result font until labels stop overlapping, reserves room for
 * labels and axis text, refits the axes and then rebuilds the plot surface. SetBaseLine feeds
 * SetHistograms, SetResults stores the qualities read by the click handler, and SetIntensities
 * with indices stores the peak positions used when the markers are laid out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using PririRa.Analysis;
using PririRa.Utils;
using PririRa.Gui.UserControls.PyroChartControl;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using PririRa.Gui.Utils;

namespace PririRa.Gui.UserControls.PyroPlot
{
	public class PyrogramControl : PyroPlotControl
	{
        /// <summary>
        /// Half the side length, in pixels, of each square peak-height marker, so every marker is a
        /// 4 by 4 pixel box centred on its peak.
        /// </summary>
        protected const int _peakHeightsDisplaySize = 2;
        /// <summary>
        /// Length of the window after a dispensation sample that SetPeakPositions searches for the
        /// maximum, in the same units as the sample timestamps.
        /// </summary>
        protected const int _integrationInterval = 12000;

        protected bool _showHistograms;
        protected bool _showBasecalledSequence;
        protected Font _headerFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        /// <summary>
        /// Exposed through HistogramWidth, which is hidden from the designer property grid.
        /// </summary>
        protected float _histogramWidth = 15000F;

        /// <summary>
        /// Baseline offsets, parallel to _baseLineTimeStamps; SetHistograms and
        /// GetClosestbaseLineValue read the two lists together.
        /// </summary>
        protected List<float> _baseLine;
        protected List<float> _baseLineTimeStamps;

        /// <summary>
        /// Measured peak heights, paired by index with _peakPositions; markers are drawn only when
        /// both lists have the same count.
        /// </summary>
        protected List<float> _peakHeights;

	    protected HistogramPlot _histogram_plot = new HistogramPlot();
        
        /// <summary>
        /// One label per result entry, rebuilt by SetResults and resized by AdjustHeaderFont on
        /// every layout.
        /// </summary>
        protected List<HeaderPlot> _resultPlots = new List<HeaderPlot>();

        protected PyrogramPlot _pyrogram_plot = new PyrogramPlot();

        private System.ComponentModel.Container components = null;
        protected ContextMenuStrip _resultContextMenu;
        private HelpProvider helpProvider = null;

        /// <summary>
        /// Qualities from the last accepted SetResults call, indexed by result group;
        /// HandleSelectableClick uses them to decide whether the context menu is offered.
        /// </summary>
        protected List<List<Quality>> _qualities;



		/// <summary>
		/// Builds the designer-defined help wiring and hooks the Resize handler that recreates the
		/// drawing buffer.
		/// </summary>
		public PyrogramControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the content of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            helpProvider = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // hScrollBar1
            // 
            this.helpProvider.SetHelpKeyword(this.hScrollBar1, "PyroPlot.chm::/Topics/Components/PyroPlot.htm");
            this.helpProvider.SetHelpNavigator(this.hScrollBar1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this.hScrollBar1, "PyroPlot.htm");
            this.hScrollBar1.Location = new System.Drawing.Point(0, 139);
            this.helpProvider.SetShowHelp(this.hScrollBar1, true);
            this.hScrollBar1.Size = new System.Drawing.Size(192, 17);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "PyroPlot.chm";
            // 
            // PyrogramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.helpProvider.SetHelpKeyword(this, "PyroPlot.chm::/Topics/Components/PyroPlot.htm");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider.SetHelpString(this, "PyroPlot.htm");
            this.Name = "PyrogramControl";
            this.helpProvider.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(192, 156);
            this.Resize += new System.EventHandler(this.PyrogramControl_Resize);
            this.ResumeLayout(false);
		}

		#endregion

        /// <summary>
        /// Disposes the designer container and the header font only when disposing and the
        /// container exists; base cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                _headerFont.Dispose();
                _headerFont = null;
            }
            base.Dispose(disposing);
        }

        [Category("Appearance")]
        [Description("The font of the results")]
        public Font ResultFont
        {
            // Returns the shared base font; during layout each result plot may hold its own
            // resized copy instead.
            get
            {
                return _headerFont;
            }
            set
            {
                // Existing result plots take the new font at once, but the next layout replaces it
                // with a fitted size derived from this font.
                _headerFont = value;
                foreach (HeaderPlot headerPlot in _resultPlots)
                {
                    headerPlot.Font = value;
                }
            }
        }

        [Category("Plot")]
        [Description("Definition of the pyrogram plot")]
        public PyrogramPlot Pyrogram
        {
            get
            {
                return _pyrogram_plot;
            }
            set
            {
                _pyrogram_plot = value;
            }
        }

        [Category("Plot")]
        [Description("Definition of the histogram plot")]
        public HistogramPlot Histogram
        {
            get
            {
                return _histogram_plot;
            }
            set
            {
                _histogram_plot = value;
            }
        }

        [Category("Behavior")]
        [Description("Overlay theoretical peaks heigths on pyrogram")]
        public bool ShowHistograms
        {
            get
            {
                return _showHistograms;
            }
            set
            {
                _showHistograms = value;
            }
        }

        [Category("Behavior")]
        [Description("Display the base called sequence above the peaks")]
        public bool ShowBasecalledSequence
        {
            get
            {
                return _showBasecalledSequence;
            }
            set
            {
                _showBasecalledSequence = value;
            }
        }

        public ContextMenuStrip ResultContextMenu
        {
            get
            {
                return _resultContextMenu;
            }
            set
            {
                _resultContextMenu = value;
            }
        }

        [Browsable(false)]
        public float HistogramWidth
        {
            get
            {
                return _histogramWidth;
            }
            set
            {
                _histogramWidth = value;
            }
        }

        /// <summary>
        /// Installs dispensation moments and reagent letters, paired by index, and ignores the call
        /// if their counts differ.
        /// </summary>
        public void SetReagents(List<float> dispMoments, List<char> reagents)
        {
            if
            (
                dispMoments.Count == reagents.Count
            )
            {
                // The zoom stack is reset because earlier zoom windows may not match the new
                // dispensation layout.
                CleanZoomStack();

                // The same list instances go to both the x axis and the base-called sequence plot
                // so the two stay aligned; nothing is set when there is no x axis.
                if (_x_axis != null)
                {
                    _x_axis.DispMoments = dispMoments;
                    _x_axis.Reagents = reagents;
                    _baseCalledSequencePlot.DispMoments = dispMoments;
                    _baseCalledSequencePlot.Reagents = reagents;
                }
            }
        }

        /// <summary>
        /// Copies the string one character per moment into the list form, so a moment list of 5
        /// needs a 5-letter string.
        /// </summary>
        public void SetReagents(List<float> dispMoments, string reagents)
        {
            if
            (
                dispMoments.Count == reagents.Length
            )
            {
                List<float> dispMomentsFloat = new List<float>();
                List<char> reagentsChar = new List<char>();
                for (int i = 0; i < dispMoments.Count; i++)
                {
                    dispMomentsFloat.Add((float)dispMoments[i]);
                    reagentsChar.Add(reagents[i]);
                }

                SetReagents(dispMomentsFloat, reagentsChar);
            }
        }

        /// <summary>
        /// Integer moments are widened to float one by one before the list overload runs.
        /// </summary>
        public void SetReagents(int[] dispMoments, string reagents)
        {
            if
            (
                dispMoments.Length == reagents.Length
            )
            {
                List<float> dispMomentsFloat = new List<float>();
                List<char> reagentsChar = new List<char>();
                for (int i = 0; i < dispMoments.Length; i++)
                {
                    dispMomentsFloat.Add((float)dispMoments[i]);
                    reagentsChar.Add(reagents[i]);
                }

                SetReagents(dispMomentsFloat, reagentsChar);
            }
        }

        /// <summary>
        /// Appends one dispensation to the x axis, creating its lists on first use; it leaves the
        /// zoom stack untouched and does nothing when there is no x axis.
        /// </summary>
        public void AddReagent(int dispMoment, char reagent)
        {
            if
            (
                _x_axis != null
            )
            {
                if (_x_axis.DispMoments == null)
                    _x_axis.DispMoments = new List<float>();

                if (_x_axis.Reagents == null)
                    _x_axis.Reagents = new List<char>();

                _x_axis.DispMoments.Add((float) dispMoment);
                _x_axis.Reagents.Add(reagent);
            }
        }

        public void AddReagent(float dispMoment, char reagent)
        {
            if
            (
                _x_axis != null
            )
            {
                if (_x_axis.DispMoments == null)
                    _x_axis.DispMoments = new List<float>();

                if (_x_axis.Reagents == null)
                    _x_axis.Reagents = new List<char>();

                _x_axis.DispMoments.Add(dispMoment);
                _x_axis.Reagents.Add(reagent);
            }
        }

        /// <summary>
        /// Returns the plot's own intensity list, so changes made through it show up in the plot.
        /// </summary>
        public List<float> GetIntensities()
        {
            return _pyrogram_plot.Intensities;
        }

        /// <summary>
        /// Replaces the whole trace after resetting the zoom stack; mismatched counts leave the
        /// current trace in place.
        /// </summary>
        public void SetIntensities(List<float> timeStamps, List<float> intensities)
        {
            if
            (
                timeStamps.Count == intensities.Count
            )
            {
                CleanZoomStack();

                _pyrogram_plot.SetValues(timeStamps, intensities);
            }
        }

        public void SetIntensities(double[] timeStamps, double[] intensities)
        {
            if
            (
                timeStamps.Length == intensities.Length
            )
            {
                List<float> timeStampsFloat = new List<float>();
                List<float> intensitiesFloat = new List<float>();
                for (int i = 0; i < timeStamps.Length; i++)
                {
                    timeStampsFloat.Add((float)timeStamps[i]);
                    intensitiesFloat.Add((float) intensities[i]);
                }

                SetIntensities(timeStampsFloat, intensitiesFloat);
            }
        }

        public void SetIntensities(int[] timeStamps, double[] intensities)
        {
            if
            (
                timeStamps.Length == intensities.Length
            )
            {
                List<float> timeStampsFloat = new List<float>();
                List<float> intensitiesFloat = new List<float>();
                for (int i = 0; i < timeStamps.Length; i++)
                {
                    timeStampsFloat.Add((float) timeStamps[i]);
                    intensitiesFloat.Add((float) intensities[i]);
                }

                SetIntensities(timeStampsFloat, intensitiesFloat);
            }
        }

        /// <summary>
        /// Besides setting the trace, treats each value in dispensionIndices as a sample index and
        /// computes the peak position after that sample.
        /// </summary>
        public void SetIntensities(int[] timeStamps, double[] intensities, int[] dispensionIndices)
        {
            if
            (
                timeStamps.Length == intensities.Length
            )
            {
                List<float> timeStampsFloat = new List<float>();
                List<float> intensitiesFloat = new List<float>();
                for (int i = 0; i < timeStamps.Length; i++)
                {
                    timeStampsFloat.Add((float) timeStamps[i]);
                    intensitiesFloat.Add((float) intensities[i]);
                }

                SetIntensities(timeStampsFloat, intensitiesFloat);
                SetPeakPositions(timeStamps, intensities, dispensionIndices);
            }
        }

        public void SetPeakHeights(List<float> peakHeights)
        {
            _peakHeights = peakHeights;
        }

        public void SetKnownBases(bool[] knownBases)
        {
            _baseCalledSequencePlot.KnownBases = knownBases;
        }

        /// <summary>
        /// Converts to float and stores the heights; they are used only when their count matches
        /// the peak positions at layout time.
        /// </summary>
        public void SetPeakHeights(double[] peakHeights)
        {
            List<float> peakHeightsFloat = new List<float>();
            for (int i = 0; i < peakHeights.Length; i++)
            {
                peakHeightsFloat.Add((float) peakHeights[i]);
            }

            SetPeakHeights(peakHeightsFloat);
        }

        /// <summary>
        /// Appends one sample; the trace lists must already exist.
        /// </summary>
        public void AddIntensity(int timeStamp, double intensity)
        {
		    // The zoom stack is adjusted before appending because SetZoomStack compares against
		    // the sample that is last before this one.
		    SetZoomStack(timeStamp, (float) intensity);

            _pyrogram_plot.TimeStamps.Add((float) timeStamp);
            _pyrogram_plot.Intensities.Add((float) intensity);
        }

        /// <summary>
        /// Stretches the current zoom window to follow an appended sample, but only when the window
        /// already reaches the last existing sample.
        /// </summary>
        private void SetZoomStack(float timeStamp, float intensity)
        {
            // Example: top window Start 1000 and End 5000, last sample 4800, new sample 5200:
            // every test passes and Length becomes 5200 - 1000 = 4200. If the window ended at
            // 4000, before the last sample, it is left alone.
            if (
                _zoomStack.Count > 0 
                &&
                _pyrogram_plot.TimeStamps.Count > 0 
                && 
                _zoomStack.Peek().End >= _pyrogram_plot.TimeStamps[_pyrogram_plot.TimeStamps.Count -1]
                &&
                _zoomStack.Peek().End < timeStamp
            )
            {
                _zoomStack.Peek().Length = timeStamp - _zoomStack.Peek().Start;
            }
        }

        /// <summary>
        /// Stores the baseline lists as given, without copying, and ignores the call when their
        /// counts differ.
        /// </summary>
        public void SetBaseLine(List<float> timeStamps, List<float> baseLineOffset)
        {
            if
            (
                timeStamps.Count == baseLineOffset.Count
            )
            {
                CleanZoomStack();

                _baseLine = baseLineOffset;
                _baseLineTimeStamps = timeStamps;

                if
                (
                    _baseLine.Count > 0
                    &&
                    _y_axis != null
                )
                {
                    // The y axis offset is taken from the first baseline point.
                    _y_axis.ScaleOffSet = _baseLine[0];
                }
            }
        }

        /// <summary>
        /// Widens the arrays to float lists and hands them to the list overload.
        /// </summary>
        public void SetBaseLine(int[] timeStamps, double[] baseLineOffset)
        {
            if
            (
                timeStamps.Length == baseLineOffset.Length
            )
            {
                List<float> timeStampsFloat = new List<float>();
                List<float> baseLineOffsetFloat = new List<float>();
                for (int i = 0; i < timeStamps.Length; i++)
                {
                    timeStampsFloat.Add((float) timeStamps[i]);
                    baseLineOffsetFloat.Add((float) baseLineOffset[i]);
                }

                SetBaseLine(timeStampsFloat, baseLineOffsetFloat);
            }
        }

        /// <summary>
        /// Computes the y range the axis would use for the current data, with headroom for
        /// reference marks or sequence letters above the peaks.
        /// </summary>
        public override ValuePair<float, float> GetOptimalMinMaxYValues()
        {
            ValuePair<float, float> minmax;

            minmax = FindMinMaxYValue();

            // Works on a clone so the visible axis is not changed by this query.
            Axis yAxis = (Axis) _y_axis.Clone();

            yAxis.RecalculateAxis(minmax.Value1, minmax.Value2);

            if (_showReferencePeaks || _showBasecalledSequence)
            {
                // Headroom equals the world-unit span of twice _referenceMarkSize pixels, as
                // measured on the clone after it is fitted to the data.
                float reduceMaxBy = yAxis.PixelToWorld(0) - yAxis.PixelToWorld(_referenceMarkSize * 2);
                // Headroom is added only when the current maximum is still below the data-derived
                // maximum plus the headroom, so repeated calls do not keep raising it; fixed and
                // free scales are checked against their own maximum.
                if (!yAxis.FixedScale && yAxis.MaxValue < yAxis.WorldMax + reduceMaxBy)
                {
                    yAxis.MaxValue += reduceMaxBy;
                }

                if (yAxis.FixedScale && yAxis.MaxValue < yAxis.FixedMaxValue + reduceMaxBy)
                {
                    yAxis.FixedMaxValue += reduceMaxBy;
                }
            }

            minmax.Value1 = yAxis.MinValue;
            minmax.Value2 = yAxis.MaxValue;

            return minmax;
        }

        /// <summary>
        /// Converts decimal intensities and integer timestamps to float before the list overload
        /// runs.
        /// </summary>
        public void SetHistograms(int[] timeStamps, decimal[] intensities)
        {
            if
            (
                timeStamps.Length == intensities.Length
            )
            {
                List<float> timeStampsFloat = new List<float>();
                List<float> intensitiesFloat = new List<float>();
                for (int i = 0; i < timeStamps.Length; i++)
                {
                    timeStampsFloat.Add((float) timeStamps[i]);
                    intensitiesFloat.Add((float) intensities[i]);
                }

                SetHistograms(timeStampsFloat, intensitiesFloat);
            }
        }

        /// <summary>
        /// Stores the theoretical peak bars in the histogram plot, each lifted by the baseline at
        /// its timestamp so bars sit on the drifting baseline rather than on zero.
        /// </summary>
        public void SetHistograms(List<float> timeStamps, List<float> intensities)
		{
            if (timeStamps.Count != intensities.Count)
                return;

		    CleanZoomStack();

            // With no baseline set, a flat zero baseline is built on the histogram's own
            // timestamps, so every offset becomes 0.
            if (_baseLine == null || _baseLineTimeStamps == null)
            {
                _baseLine = new List<float>();
                _baseLineTimeStamps = new List<float>();
                for (int i = 0; i < timeStamps.Count; i++)
                {
                    _baseLineTimeStamps.Add(timeStamps[i]);
                    _baseLine.Add(0);
                }
            }

            List<float> newTimeStamps = new List<float>();
            List<float> newIntensities = new List<float>();
            List<float> newBaseLineOffsets = new List<float>();

		    // Shared with GetClosestbaseLineValue by reference so the baseline search resumes
		    // where it stopped; this only works if the timestamps rise.
		    int baseLineIdx = 0;

            for (int i = 0; i < timeStamps.Count; i++)
            {
                // Negative timestamps are clamped to 0 before the lookup and before they are
                // stored.
                float ts = (timeStamps[i] >= 0) ? timeStamps[i] : 0;
                float intensity = intensities[i];
                float baseLineOffset = GetClosestbaseLineValue(ref baseLineIdx, ts);

                newTimeStamps.Add(ts);
                // Example: bar height 5 at a baseline of 2 is stored as top 7 with offset 2, so
                // the bar spans 2 to 7.
                newIntensities.Add(baseLineOffset + intensity);
                newBaseLineOffsets.Add(baseLineOffset);
            }

            if (_histogram_plot == null)
                _histogram_plot = new HistogramPlot();

            _histogram_plot.SetValues(newTimeStamps, newIntensities, newBaseLineOffsets);
        }

        /// <summary>
        /// Returns the baseline value at a timestamp, stepping baseLineIdx forward from where the
        /// caller left it. Needs at least one baseline point; with empty lists the index into
        /// _baseLine throws.
        /// </summary>
        public float GetClosestbaseLineValue(ref int baseLineIdx, float timeStamp)
        {
            // Moves to the first baseline point not earlier than the timestamp, stopping at the
            // last point.
            while
            (
                baseLineIdx < _baseLineTimeStamps.Count - 1
                && _baseLineTimeStamps[baseLineIdx] < timeStamp
            )
            {
                baseLineIdx++;
            }

            float baseLineValue;
            // The first point, the last point and an exact match are used as they are, so
            // timestamps before the first point or beyond the next-to-last point take an end
            // value.
            if
            (
                baseLineIdx == 0 || baseLineIdx == _baseLineTimeStamps.Count - 1
                ||
                _baseLineTimeStamps[baseLineIdx] == timeStamp
            )
            {
                baseLineValue = _baseLine[baseLineIdx];
            }
            else
            {
                // Linear interpolation between the neighbouring points. Example: times
                // [0,100,200,300] with values [10,20,40,40] at 150 stops at index 2 and gives 20 +
                // 50 * 20 / 100 = 30.
                baseLineValue = _baseLine[baseLineIdx - 1] + ((timeStamp - _baseLineTimeStamps[baseLineIdx - 1]) * (_baseLine[baseLineIdx] - _baseLine[baseLineIdx - 1]) / (_baseLineTimeStamps[baseLineIdx] - _baseLineTimeStamps[baseLineIdx - 1]));
            }

            return baseLineValue;
        }

        /// <summary>
        /// Builds one ResultPlot label per result entry. Each dispensionIndices value selects a
        /// dispensation moment from the axis, and the other lists give the label, quality colour,
        /// tooltip, edit frame and polymorphism indexes.
        /// </summary>
        public void SetResults(
            List<List<int>> dispensionIndices, 
            List<List<string>> results, 
            List<List<int>> polyIndexes, 
            List<List<Quality>> qualities,
            List<List<string>> toolTipTexts,
            List<List<bool>> isEdited
            )
        {
            List<float> dispensionMoments = PyroPlotControl.RemoveESFromDispensationMoments(_x_axis);

            // If the outer lists disagree in count or there are no moments, the previous labels
            // and qualities are kept unchanged.
            if (dispensionMoments.Count > 0 &&
                results.Count == dispensionIndices.Count &&
                qualities.Count == dispensionIndices.Count &&
                toolTipTexts.Count == dispensionIndices.Count &&
                isEdited.Count == dispensionIndices.Count)
            {

                // Labels are placed 45% of a cycle before their dispensation moment.
                double cycleTime = GetCycleTime(dispensionMoments) * 0.45;

                _resultPlots.Clear();

                for (int resultIndex = 0; resultIndex < dispensionIndices.Count; resultIndex++)
                {
                    // A group whose inner lists disagree is skipped entirely; polyIndexes may be
                    // longer than the group but not shorter.
                    if (results[resultIndex].Count != dispensionIndices[resultIndex].Count ||
                        qualities[resultIndex].Count != dispensionIndices[resultIndex].Count ||
                        toolTipTexts[resultIndex].Count != dispensionIndices[resultIndex].Count ||
                        polyIndexes[resultIndex].Count < dispensionIndices[resultIndex].Count ||
                        isEdited[resultIndex].Count != dispensionIndices[resultIndex].Count
                        )
                    {
                        continue;
                    }

                    for (int index = 0; index < dispensionIndices[resultIndex].Count; index++)
                    {
                        Quality quality = qualities[resultIndex][index];
                        ResultPlot resultPlot = new ResultPlot(resultIndex);
                        // Only entries of these three qualities get a hand cursor, and only when
                        // the control is not locked; these are the same qualities that make
                        // HandleSelectableClick open the menu.
                        if (quality == Quality.Mutation || quality == Quality.Poly_Results || quality == Quality.Undefined)
                        {
                            if (!Locked)
                            {
                                resultPlot.MouseOverCursor = System.Windows.Forms.Cursors.Hand;
                            }
                        }
                        resultPlot.PolymorphismIndexes = polyIndexes[resultIndex];
                        resultPlot.Font = _headerFont;
                        resultPlot.Position = (float)(dispensionMoments[dispensionIndices[resultIndex][index]] - cycleTime);
                        resultPlot.Label = results[resultIndex][index];
                        resultPlot.BackGroundColor = AnalysisUtils.GetColorFromQuality(quality);
                        resultPlot.ToolTipText = toolTipTexts[resultIndex][index];
                        // A frame is drawn around entries marked as edited.
                        resultPlot.DrawFrame = isEdited[resultIndex][index];

                        this._resultPlots.Add(resultPlot);
                    }
                }

                _qualities = qualities;
            }
        }

        /// <summary>
        /// Replaces the drawing buffer with one matching the new client size, then repaints.
        /// </summary>
        private void PyrogramControl_Resize(object sender, EventArgs e)
        {
            if (_double_buffer != null)
            {
                _double_buffer.Dispose();
                _double_buffer = null;
            }

            _double_buffer = new DBGraphics(this.ClientRectangle.Width, this.ClientRectangle.Height);
            this.Refresh();
        }

        private void RecalculateMaxValues()
        {
            // Lets the next AdjustAxis refit the y scale on every layout pass.
            _y_axis.FixedScale = false;
        }

        /// <summary>
        /// Sets every result label to startFontSize, measuring them in list order, and returns a
        /// size 0.5 smaller as soon as a label comes within 5 pixels of the previous one. It
        /// returns the size unchanged when nothing overlaps or when the size is already 6 or less.
        /// </summary>
        private float AdjustHeaderFontOneStep(Graphics g, ValuePair<DispensationAxis, Axis> currentAxisPair, float startFontSize)
        {
            if (_resultPlots.Count > 0)
            {
                Rectangle before = Rectangle.Empty;
                for (int resultPlotsIndex = 0; resultPlotsIndex < _resultPlots.Count; resultPlotsIndex++)
                {
                    Font oldFont = _resultPlots[resultPlotsIndex].Font;
                    _resultPlots[resultPlotsIndex].Font = new Font(_headerFont.FontFamily, startFontSize);
                    // Fonts made on earlier passes are disposed, but the shared _headerFont is
                    // kept because other code still uses it.
                    if (oldFont != null && oldFont != _headerFont)
                        oldFont.Dispose();
                    Rectangle current = _resultPlots[resultPlotsIndex].GetBoundingRectangle(g, currentAxisPair.Value1, currentAxisPair.Value2);

                    if (before != Rectangle.Empty)
                    {
                        if (before.Right + 5 >= current.Left)
                        {
                            if (startFontSize > 6)
                            {
                                return (float)(startFontSize - 0.5);
                            }

                            break;
                        }
                    }

                    before = current;
                }
            }

            return startFontSize;
        }

        /// <summary>
        /// Shrinks the label font in 0.5 steps until a step no longer changes it; the font never
        /// grows beyond _headerFont.Size.
        /// </summary>
        private void AdjustHeaderFont(Graphics g, ValuePair<DispensationAxis, Axis> currentAxisPair)
        {
            // Starting 0.5 above the base size forces the loop to run at least once.
            float startFontSize = _headerFont.Size + (float) 0.5;
            float calculatedSize = _headerFont.Size;
            // Example: base 8.25 with overlaps at 8.25 and 7.75 but not at 7.25 runs 8.25 to 7.75
            // to 7.25, then stops. From 6.25 the font can still drop to 5.75 but no further.
            while (startFontSize > calculatedSize)
            {
                startFontSize = calculatedSize;
                calculatedSize = AdjustHeaderFontOneStep(g, currentAxisPair, calculatedSize);
            }

            // Every label gets its own font of the final size, and replaced fonts other than the
            // shared one are disposed.
            foreach (HeaderPlot headerPlot in _resultPlots)
            {
                Font oldFont = headerPlot.Font;
                headerPlot.Font = new Font(_headerFont.FontFamily, calculatedSize);
                if (oldFont != null && oldFont != _headerFont)
                    oldFont.Dispose();
            }
        }

        /// <summary>
        /// Opens the result context menu for a clicked label when the control is unlocked and any
        /// entry in that label's group has quality Mutation, Poly_Results or Undefined; the base
        /// handler runs for every click.
        /// </summary>
        protected override void HandleSelectableClick(ISelectable selectable)
        {
            if (selectable is ResultPlot) {
                int resultIndex = ((ResultPlot)selectable).HeaderIndex;
                if (!Locked && this._qualities != null && resultIndex < this._qualities.Count) {
                    bool isActive = false;
                    for (int index = 0; index < this._qualities[resultIndex].Count; index++) {
                        if (this._qualities[resultIndex][index] == Quality.Mutation || this._qualities[resultIndex][index] == Quality.Poly_Results || this._qualities[resultIndex][index] == Quality.Undefined) {
                            isActive = true;
                        }
                    }

                    if (isActive && _resultContextMenu != null) {
                        // The clicked plot is stored in Tag so menu handlers can tell which result
                        // was chosen.
                        this._resultContextMenu.Tag = selectable;
                        _resultContextMenu.Show(Control.MousePosition);
                    }
                }
            }
            base.HandleSelectableClick(selectable);
        }

        /// <summary>
        /// For each dispensation sample index, finds the highest intensity from that sample up to
        /// _integrationInterval later and records its time and value. Each index must be a valid
        /// sample index, and the search always includes the starting sample.
        /// </summary>
        protected void SetPeakPositions(int[] timeStamps, double[] intensities, int[] dispensionIndices)
        {
            _peakPositions = new List<PointF>();

            foreach (int index in dispensionIndices)
            {
                float maxVal = float.MinValue;
                float tsVal = 0.0f;
                float endTime = timeStamps[index] + _integrationInterval;

                for(int i = index; i < intensities.Length; ++i)
                {
                    if(timeStamps[i] > endTime) {
                        break;
                    }

                    if(intensities[i] > maxVal)
                    {
                        maxVal = (float) intensities[i];
                        tsVal = timeStamps[i];
                    }
                }
                _peakPositions.Add(new PointF(tsVal, maxVal));

                _baseCalledSequencePlot.PeakPositions = _peakPositions;
            }
		}

        #region PlotControl
        /// <summary>
        /// Accepts a zoom stretch only if at least two trace samples fall inside it, ends included.
        /// </summary>
        protected override bool CheckRange(StretchF stretch)
        {
            int count = 0;
            for (int i = 0; i < this._pyrogram_plot.TimeStamps.Count; i++)
            {
                if (this._pyrogram_plot.TimeStamps[i] >= stretch.Start && this._pyrogram_plot.TimeStamps[i] <= stretch.End)
                    count++;
            }
            if (count <= 1)
                return false;
            return true;
        }

		/// <summary>
		/// Finds the y range of the whole trace, plus the histogram bars when they are shown. With
		/// no data the result stays at float.MaxValue and float.MinValue.
		/// </summary>
		protected override ValuePair<float, float> FindMinMaxYValue()
		{
            float min, max;
            min = float.MaxValue;
            max = float.MinValue;

            if (_x_axis != null && _showHistograms && _histogram_plot != null)
            {
                for (int i = 0; i < this._histogram_plot.TimeStamps.Count; i++)
                {
                    if (_histogram_plot.Intensities[i] > max)
                        max = _histogram_plot.Intensities[i];
                    if (_histogram_plot.Intensities[i] < min)
                        min = _histogram_plot.Intensities[i];
                }
            }

            for (int i = 0; i < this._pyrogram_plot.TimeStamps.Count; i++)
            {
                if (_pyrogram_plot.Intensities[i] > max)
                    max = _pyrogram_plot.Intensities[i];
                if (_pyrogram_plot.Intensities[i] < min)
                    min = _pyrogram_plot.Intensities[i];
            }

            return new ValuePair<float, float>(min, max);
		}

	    /// <summary>
	    /// Finds the y range inside a zoom stretch, including the nearest sample on each side so
	    /// lines crossing the window edges stay in view.
	    /// </summary>
	    protected override ValuePair<float, float> FindMinMaxYValue(StretchF stretch)
	    {
            float min, max;
            min = float.MaxValue;
            max = float.MinValue;

            if
                (
                    _x_axis != null
                    &&
                    _showHistograms
                    &&
                    _histogram_plot != null
                    )
            {
                for (int i = 0; i < this._histogram_plot.TimeStamps.Count; i++)
                {
                    if (_histogram_plot.TimeStamps[i] >= stretch.Start && _histogram_plot.TimeStamps[i] <= stretch.End)
                    {
                        if (_histogram_plot.Intensities[i] > max)
                            max = _histogram_plot.Intensities[i];
                        if (_histogram_plot.Intensities[i] < min)
                            min = _histogram_plot.Intensities[i];
                    }
                }
            }

            float? below = null;
            float? above = null;
            for (int i = 0; i < this._pyrogram_plot.TimeStamps.Count; i++)
            {
                if (_pyrogram_plot.TimeStamps[i] < stretch.Start)
                {
                    // Overwritten on each earlier sample, so with rising timestamps it ends as the
                    // last sample before the window.
                    below = _pyrogram_plot.Intensities[i];
                }
                else if (_pyrogram_plot.TimeStamps[i] >= stretch.Start && _pyrogram_plot.TimeStamps[i] <= stretch.End)
                {
                    if (_pyrogram_plot.Intensities[i] > max)
                        max = _pyrogram_plot.Intensities[i];
                    if (_pyrogram_plot.Intensities[i] < min)
                        min = _pyrogram_plot.Intensities[i];
                }
                else if (!above.HasValue)
                {
                    // Only the first sample after the window is kept.
                    above = _pyrogram_plot.Intensities[i];
                }
            }

            if (below.HasValue)
            {
                if (below > max && below.HasValue) max = (float)below;
                if (below < min && below.HasValue) min = (float)below;
            }
            if (above.HasValue)
            {
                if (above > max && above.HasValue) max = (float)above;
                if (above < min && above.HasValue) min = (float)above;
            }
            return new ValuePair<float, float>(min, max);
	    }

	    /// <summary>
	    /// Empties the trace and histogram lists in place, keeping the list instances, and drops
	    /// all result labels before the base class clears the rest.
	    /// </summary>
	    public override void Clear()
		{
			this._resultPlots.Clear();

		    if (_pyrogram_plot.Intensities != null)
		        _pyrogram_plot.Intensities.Clear();
		    if (_pyrogram_plot.TimeStamps != null)
		        _pyrogram_plot.TimeStamps.Clear();

            if (_histogram_plot.Intensities != null)
                _histogram_plot.Intensities.Clear();
            if (_histogram_plot.TimeStamps != null)
                _histogram_plot.TimeStamps.Clear();

			base.Clear();
		}

        /// <summary>
        /// Draws the chart into the given rectangle with anti-aliasing and frames it in black.
        /// </summary>
        public void Print(Graphics g, Rectangle rect)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Draw(g, rect);
            g.DrawRectangle(Pens.Black, rect);
        }

        /// <summary>
        /// Lays out one frame and returns the fitted axes, or a pair of nulls when there is no
        /// trace data. Axes are fitted twice: once so labels and axis text can be measured, and
        /// again after the plot area shrinks to make room for them.
        /// </summary>
        protected override ValuePair<DispensationAxis, Axis> AddPlotsAndAdjustAxises(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
        {
            ValuePair<DispensationAxis, Axis> axises = new ValuePair<DispensationAxis, Axis>(null, null);

            if (_pyrogram_plot.TimeStamps != null &&
                _pyrogram_plot.Intensities != null &&
                _pyrogram_plot.TimeStamps.Count > 0 &&
                _pyrogram_plot.Intensities.Count > 0)
            {
                // The plot area is the target rectangle inset by both the chart and focus margins.
                Rectangle plotRect = new Rectangle(rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin,
                    rect.Top + ChartBorder.TopMargin + FocusBorder.TopMargin,
                    rect.Width - (ChartBorder.LeftMargin + ChartBorder.RightMargin + FocusBorder.LeftMargin + FocusBorder.RightMargin),
                    rect.Height - (ChartBorder.TopMargin + ChartBorder.BottomMargin + FocusBorder.TopMargin + FocusBorder.BottomMargin));

                if (!String.IsNullOrEmpty(_title))
                {
                    // The title is wrapped once and reused until WrappedTitle is cleared.
                    if (String.IsNullOrEmpty(WrappedTitle))
                    {
                        WrapTitle(g, rect);
                    }

                    int titleHeight = (int)g.MeasureString(WrappedTitle, this.Font).Height;
                    plotRect.Y += titleHeight;
                    plotRect.Height -= titleHeight;
                }

                RecalculateMaxValues();

                axises = GetAxises();

                AdjustAxis(plotRect, _pyrogram_plot.TimeStamps, _pyrogram_plot.Intensities, axises.Value1, axises.Value2);

                AdjustHeaderFont(g, axises);

                //Adjust result rectangle
                Rectangle xLabelRect = axises.Value1.GetAxisRectangle(g, plotRect);

                Rectangle yLabelRect = axises.Value2.GetAxisRectangle(g, plotRect);
                Rectangle resultRectMax = GetMaximalHeaderRectangle(g, plotRect, axises.Value1, axises.Value2);
                // The right side passes a zero-width rectangle, so no space is reserved there.
                plotRect = PyroPlotControl.AdjustRectangle(plotRect, yLabelRect, new Rectangle(plotRect.Right, plotRect.Y, 0, plotRect.Height), resultRectMax, xLabelRect);

                AdjustAxis(plotRect, _pyrogram_plot.TimeStamps, _pyrogram_plot.Intensities, axises.Value1, axises.Value2);

                PeakHeightsProvider peakHeightsProvider = new PeakHeightsProvider();
                // Markers are laid out only when every peak position has a matching height.
                if (_peakPositions != null && _peakHeights != null && _peakPositions.Count == _peakHeights.Count)
                {
                    for (int i = 0; i < _peakPositions.Count; i++)
                    {
                        int pixelPosX = axises.Value1.WorldToPixel(_peakPositions[i].X);
                        int pixelPosY = axises.Value2.WorldToPixel(_peakPositions[i].Y);
                        // Each marker square is centred on the peak's pixel position.
                        peakHeightsProvider.AddPeakHeight(new PeakHeight(pixelPosX - _peakHeightsDisplaySize, //left,
                                                                            pixelPosY - _peakHeightsDisplaySize, //top
                                                                            _peakHeightsDisplaySize * 2, //width
                                                                            _peakHeightsDisplaySize * 2, //height
                                                                            _peakHeights[i])); //peak height
                    }
                }

                // The x axis pixel span is set to the final plot area after the second fit.
                this.XAxis._begin = plotRect.X;
                this.XAxis._end = plotRect.X + plotRect.Width;
                AddPlotsToPlotSurface(peakHeightsProvider);
            }

            return axises;
        }

        /// <summary>
        /// Returns a strip at the top of rect that is as tall as the tallest result header and is
        /// widened to the right for any header extending past rect.
        /// </summary>
        protected Rectangle GetMaximalHeaderRectangle(System.Drawing.Graphics g, System.Drawing.Rectangle rect, Axis xAxis, Axis yAxis)
        {
            Rectangle resultRect = new Rectangle(rect.X, rect.Y, rect.Width, 0);
            Rectangle current;

            foreach (HeaderPlot headerPlot in _resultPlots)
            {
                current = headerPlot.GetHeaderRectangle(g, rect, xAxis, yAxis);
                if (current.Height > resultRect.Height)
                {
                    resultRect.Height = current.Height;
                }

                if (current.Right > resultRect.Right)
                {
                    resultRect.Width += current.Right - resultRect.Right;
                }
            }

            return resultRect;
        }

        protected virtual void AddPlotsToPlotSurface(PeakHeightsProvider peakHeightsProvider)
        {
            // The surface is emptied on each layout so plots are not added twice across redraws;
            // the optional plots are added only while their display flags are set.
            this._ps.ClearAll();

            this._ps.Add(peakHeightsProvider);

            this._ps.Add(_variableRegionPlot);
            this._ps.Add(_selectionPlot);
            this._ps.Add(_grid);
            if (_showHistograms)
                this._ps.Add(this._histogram_plot);

            this._ps.Add(_pyrogram_plot); //add pyrogram after histogram

            foreach (HeaderPlot plot in this._resultPlots)
            {
                this._ps.Add(plot);
            }

            if (_showBasecalledSequence)
            {
                this._ps.Add(_baseCalledSequencePlot);
            }
        }
        #endregion

        /// <summary>
        /// Renders the chart at the rectangle's size and returns it as PNG bytes.
        /// </summary>
        public override byte[] Save(Rectangle rect)
        {
            Bitmap plot = DrawToBitmap(rect);
            MemoryStream stream = new MemoryStream();
            plot.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return stream.ToArray();
        }

        /// <summary>
        /// Creates a bitmap of the rectangle's size, fills it with the control's back colour and
        /// draws the chart with anti-aliasing.
        /// </summary>
        public override Bitmap DrawToBitmap(Rectangle rect)
        {
            Bitmap plot= new Bitmap(rect.Width, rect.Height);

            using (Graphics g = Graphics.FromImage(plot))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(this.BackColor);
                this.Draw(g, rect);
            }

            return plot;
        }
	}
}

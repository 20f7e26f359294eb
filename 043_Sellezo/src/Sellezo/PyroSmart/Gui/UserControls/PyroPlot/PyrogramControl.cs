/*
 * Displays a pyrogram: intensities plotted over time against the dispensation moments on the
 * x-axis, optionally overlaid with histogram bars raised onto an interpolated baseline,
 * peak-height markers, and one result header per dispensation colored by its quality. Data comes
 * in through the Set/Add overloads, which convert arrays to float lists, silently ignore
 * mismatched lengths and clear the zoom stack before storing. Drawing goes through
 * AddPlotsAndAdjustAxises, which pins the y scale when histograms are shown, fits the axes twice
 * around the header band, shrinks the header font until labels stop overlapping, and registers the
 * plots on the plot surface. Clicking an editable header opens the result context menu. A
 * timer-driven routine can randomly grow peaks, add noise and mark every result failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Utils;
using Gui = Sellezo.PyroSmart.Gui;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroPlot
{
	public class PyrogramControl : PyroPlotControl
	{
        /// <summary>
        /// Configured result font. AdjustHeaderFont never replaces it; it only takes this font's
        /// family and uses its size as the largest allowed header size.
        /// </summary>
        protected Font _headerFont = new Font("Courier New", 8.25f);

		/// <summary>
		/// Half the side, in pixels, of the square peak-height marker, so each marker is 4 x 4
		/// pixels centered on its peak.
		/// </summary>
		protected const int _peakHeightsDisplaySize = 2;
		/// <summary>
		/// Window, in time-stamp units, after each dispensation's first sample in which
		/// SetPeakPositions looks for the peak maximum.
		/// </summary>
		protected const int _integrationInterval = 12000;

		protected float _histogramWidth = 15000f;
		protected bool _showHistograms = false;

        protected Gui.UserControls.PyroChartControl.HistogramPlot _histogram_plot = new Gui.UserControls.PyroChartControl.HistogramPlot();

    	protected List<Gui.UserControls.PyroChartControl.HeaderPlot> _resultPlots = new List<Gui.UserControls.PyroChartControl.HeaderPlot>();
		/// <summary>
		/// _baseLine and _baseLineTimeStamps are parallel lists, and GetClosestbaseLineValue
		/// expects the time stamps in ascending order.
		/// </summary>
		protected List<float> _baseLine;
		protected List<float> _baseLineTimeStamps;
    	protected List<float> _peakHeights;
		/// <summary>
		/// Created again on every draw by AdjustHeaderFont; the previous instance is disposed only
		/// after all headers have been switched to the new one.
		/// </summary>
		private Font _adjustedHeaderFont;

		private System.ComponentModel.Container components = null;
		protected System.Windows.Forms.ContextMenuStrip _resultContextMenu;
		protected List<Utils.Quality> _qualities;

        protected Gui.UserControls.PyroChartControl.PyrogramPlot _pyrogram_plot = new Gui.UserControls.PyroChartControl.PyrogramPlot();

        #region construction
		public PyrogramControl()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "PyrogramControl";
            this.Size = new System.Drawing.Size(192, 156);
            this.Resize += new System.EventHandler(this.PyrogramControl_Resize);
        }

		protected override void Dispose(bool disposing)
		{
			// The fonts are disposed only inside this guard, so they are released only when
			// disposing is true and components exists.
			if (disposing && components != null)
			{
				components.Dispose();
				_headerFont.Dispose();
				_headerFont = null;
				if (_adjustedHeaderFont != null)
					_adjustedHeaderFont.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region properties
		[Category("Appearance")]
		[Description("The font of the results")]
		public Font ResultFont
		{
			get { return _headerFont; }
			// Pushes the font into headers that already exist; SetResults copies it into new
			// headers. On the next draw AdjustHeaderFont overrides it with a size that fits.
			set
			{
				_headerFont = value;
				foreach (Gui.UserControls.PyroChartControl.HeaderPlot resultPlot in _resultPlots)
					resultPlot.Font = value;
			}
		}

        [Description("Definition of the pyrogram plot")]
        [Category("Plot")]
        public Gui.UserControls.PyroChartControl.PyrogramPlot Pyrogram
        {
            get { return _pyrogram_plot; }
            set { _pyrogram_plot = value; }
        }

		[Description("Definition of the histogram plot")]
		[Category("Plot")]
		public Gui.UserControls.PyroChartControl.HistogramPlot Histogram
		{
			get { return _histogram_plot; }
			set { _histogram_plot = value; }
		}

		[Description("Overlay theoretical peaks heigths on pyrogram")]
		[Category("Behavior")]
		public bool ShowHistograms
		{
			get { return _showHistograms; }
			set
			{
				// Read only at draw time by RecalculateMaxValues, FindMinMaxYValue and
				// AddPlotsToPlotSurface; setting it does not trigger a redraw.
				_showHistograms = value;
			}
		}

        public System.Windows.Forms.ContextMenuStrip ResultContextMenu
        {
            get { return _resultContextMenu; }
            set { _resultContextMenu = value; }
        }

		[Browsable(false)]
		public float HistogramWidth
		{
			get { return _histogramWidth; }
			set { _histogramWidth = value; }
		}
		#endregion

		#region add data
		/// <summary>
		/// If the counts differ, nothing happens. The lists are stored on the axis as given, and
		/// AddReagent later appends to them in place. With no x-axis only the zoom stack is
		/// cleared.
		/// </summary>
		public void SetReagents(List<float> dispMoments, List<char> reagents)
		{
			if (dispMoments.Count == reagents.Count)
			{
				CleanZoomStack();
                if (_x_axis != null)
                {
    				_x_axis.DispMoments = dispMoments;
    				_x_axis.Reagents = reagents;
                }
			}
		}

		/// <summary>
		/// Pairs each moment with the reagent character at the same position before calling the
		/// list overload.
		/// </summary>
		public void SetReagents(List<float> dispMoments, string reagents)
		{
			if (dispMoments.Count == reagents.Length)
			{
				List<float> r1 = new List<float>();
				List<char> r2 = new List<char>();
				for (int i = 0; i < dispMoments.Count; i++)
				{
					r1.Add(dispMoments[i]);
					r2.Add(reagents[i]);
				}
				SetReagents(r1, r2);
			}
		}

		/// <summary>
		/// The int moments are widened to float so the list overload can be reused.
		/// </summary>
		public void SetReagents(int[] dispMoments, string reagents)
		{
			if (dispMoments.Length == reagents.Length)
			{
				List<float> r1 = new List<float>();
				List<char> r2 = new List<char>();
				for (int i = 0; i < dispMoments.Length; i++)
				{
					r1.Add(dispMoments[i]);
					r2.Add(reagents[i]);
				}
				SetReagents(r1, r2);
			}
		}

        /// <summary>
        /// Appends one moment/reagent pair and creates either list on first use, so DispMoments and
        /// Reagents stay the same length.
        /// </summary>
        public void AddReagent(int dispMoment, char reagent)
        {
            CleanZoomStack();
            if (_x_axis != null)
            {
                if (_x_axis.DispMoments == null)
                    _x_axis.DispMoments = new List<float>();
                if (_x_axis.Reagents == null)
                    _x_axis.Reagents = new List<char>();

                _x_axis.DispMoments.Add(dispMoment);
                _x_axis.Reagents.Add(reagent);
            }
        }

		public void AddReagent(float dispMoment, char reagent)
		{
			CleanZoomStack();
            if (_x_axis != null)
            {
                if (_x_axis.DispMoments == null)
                    _x_axis.DispMoments = new List<float>();
                if (_x_axis.Reagents == null)
                    _x_axis.Reagents = new List<char>();

                _x_axis.DispMoments.Add(dispMoment);
                _x_axis.Reagents.Add(reagent);
            }
		}

    	public List<float> GetIntensities()
        {
            return _pyrogram_plot.Intensities;
        }

        /// <summary>
        /// Both lists must have equal length. Otherwise the call is ignored and the zoom stack
        /// stays as it was.
        /// </summary>
        public void SetIntensities(List<float> timeStamps, List<float> intensities)
        {
            if (timeStamps.Count == intensities.Count)
            {
                CleanZoomStack();
				_pyrogram_plot.SetValues(timeStamps, intensities);

            }
        }

		public void SetIntensities(double[] timeStamps, double[] intensities)
		{
			if (timeStamps.Length == intensities.Length)
			{
				List<float> ts = new List<float>();
				List<float> i = new List<float>();
				for (int j = 0; j < timeStamps.Length; j++)
				{
					ts.Add((float)timeStamps[j]);
					i.Add((float)intensities[j]);
				}
				SetIntensities(ts, i);
			}
		}

        public void SetIntensities(int[] timeStamps, double[] intensities)
        {
            if (timeStamps.Length == intensities.Length)
            {
                var ts = new List<float>();
                var i = new List<float>();
                for (int j = 0; j < timeStamps.Length; j++)
                {
                    ts.Add(timeStamps[j]);
                    i.Add((float)intensities[j]);
                }
                SetIntensities(ts, i);
            }
        }

    	/// <summary>
    	/// Besides storing the trace, computes one peak position per entry of dispensionIndices.
    	/// Those entries are sample indices into timeStamps, not times.
    	/// </summary>
    	public void SetIntensities(int[] timeStamps, double[] intensities, int[] dispensionIndices)
    	{
            if (timeStamps.Length == intensities.Length)
            {
                var ts = new List<float>();
                var i = new List<float>();
                for (int j = 0; j < timeStamps.Length; j++)
                {
                    ts.Add(timeStamps[j]);
                    i.Add((float)intensities[j]);
                }
                SetIntensities(ts, i);
                SetPeakPositions(timeStamps, intensities, dispensionIndices);
            }
    	}

		/// <summary>
		/// The heights are drawn only when their count equals the number of peak positions;
		/// AddPlotsAndAdjustAxises pairs them by index.
		/// </summary>
		public void SetPeakHeights(List<float> peakHeights)
		{
			_peakHeights = peakHeights;
		}

		public void SetPeakHeights(double[] peakHeights)
		{
			List<float> ph = new List<float>();
			for (int i = 0; i < peakHeights.Length; i++)
				ph.Add((float)peakHeights[i]);

			SetPeakHeights(ph);
		}

	    public void AddIntensity(double timeStamp, double intensity)
        {
            CleanZoomStack();
			// Must run before the append, because SetZoomStack compares against the last sample
			// already stored.
			SetZoomStack((float)timeStamp, (float)intensity);
			_pyrogram_plot.TimeStamps.Add((float)timeStamp);
			_pyrogram_plot.Intensities.Add((float)intensity);
	    }

        public void AddIntensity(int timeStamp, double intensity)
        {
            CleanZoomStack();
            SetZoomStack((float)timeStamp, (float)intensity);
            _pyrogram_plot.TimeStamps.Add(timeStamp);
            _pyrogram_plot.Intensities.Add((float)intensity);
        }

    	/// <summary>
    	/// Keeps a zoom window that follows the end of the trace growing. Example: top stretch
    	/// starts at 1000 and ends at 5000, the last sample is at 4900 and the new one at 5100. The
    	/// end is at or past 4900 and before 5100, so Length becomes 5100 - 1000 = 4100.
    	/// </summary>
    	private void SetZoomStack(float timeStamp, float intensity)
    	{
			// if the current zoom stretch can be enlarged then do it
    		if(_zoomStack.Count > 0 &&
				_pyrogram_plot.TimeStamps.Count > 0 &&
    			_zoomStack.Peek().End >= _pyrogram_plot.TimeStamps[_pyrogram_plot.TimeStamps.Count-1] &&
    			_zoomStack.Peek().End < timeStamp)
    		{
    			_zoomStack.Peek().Length = timeStamp - _zoomStack.Peek().Start;
    		}
    	}
    	#endregion

		#region histograms
		/// <summary>
		/// Ignored when the lengths differ. The first baseline value becomes the y-axis scale
		/// offset, and RunSpecial starts only when that offset is positive.
		/// </summary>
		public void SetBaseLine(List<float> timeStamps, List<float> baseLineOffset)
		{
			if (timeStamps.Count == baseLineOffset.Count)
			{
				CleanZoomStack();
				_baseLine = baseLineOffset;
				_baseLineTimeStamps = timeStamps;
				if (_baseLine.Count > 0 && _y_axis != null)
					_y_axis.ScaleOffSet = _baseLine[0];
			}
		}

		public void SetBaseLine(int[] timeStamps, double[] baseLineOffset)
		{
			if (timeStamps.Length == baseLineOffset.Length)
			{
				List<float> ts = new List<float>();
				List<float> b = new List<float>();
				for (int i = 0; i < timeStamps.Length; i++)
				{
					ts.Add((float)timeStamps[i]);
					b.Add((float)baseLineOffset[i]);
				}
				SetBaseLine(ts, b);
			}
		}

        public void SetHistograms(int[] timeStamps, decimal[] intensities)
        {
			if (timeStamps.Length == intensities.Length)
			{
				List<float> ts = new List<float>();
			    List<float> ist = new List<float>();
			    for (int i = 0; i < timeStamps.Length; i++)
			    {
			        ts.Add(timeStamps[i]);
			        ist.Add((float) intensities[i]);
			    }
                SetHistograms(ts, ist);
			}
        }

		/// <summary>
		/// Each bar is stored with top = baseline + intensity and bottom = baseline, both taken at
		/// the bar's time stamp. Negative time stamps are clamped to 0.
		/// </summary>
		public void SetHistograms(List<float> timeStamps, List<float> intensities)
		{
			if (timeStamps.Count == intensities.Count)
			{
				CleanZoomStack();
				// With no baseline set, a zero baseline is built at the histogram's own time
				// stamps, so the bars start at 0.
				if (_baseLine == null || _baseLineTimeStamps == null)
				{
					_baseLine = new List<float>();
					_baseLineTimeStamps = new List<float>();
					for (int i1 = 0; i1 < timeStamps.Count; i1++)
					{
						_baseLineTimeStamps.Add(timeStamps[i1]);
						_baseLine.Add((float)0);
					}
				}

				List<float> ts = new List<float>();
				List<float> ist = new List<float>();
				List<float> bl = new List<float>();
                // Carried across iterations by ref, so the baseline is scanned only once; this
                // requires the histogram time stamps to be ascending.
                int idx = 0;
				for (int i = 0; i < timeStamps.Count; i++)
				{
                    float ts1 = timeStamps[i] >= 0 ? timeStamps[i] : 0;
					float intensity = intensities[i];
					float baseLine = GetClosestbaseLineValue(ref idx, ts1);

					ts.Add(ts1);
					ist.Add(baseLine + intensity);
					bl.Add(baseLine);
				}

				if (_histogram_plot == null)
                    _histogram_plot = new Gui.UserControls.PyroChartControl.HistogramPlot();
				_histogram_plot.SetValues(ts, ist, bl);
			}
		}

    	/// <summary>
    	/// Moves the index forward to the first baseline stamp at or after timeStamp, stopping at
    	/// the last entry. At index 0, at the last index or on an exact match it returns that
    	/// value; otherwise it interpolates linearly. Example: stamps 0,100,200,300 with values
    	/// 10,20,40,50 and timeStamp 150. The index stops at 2, giving 20 +
    	/// (150-100)*(40-20)/(200-100) = 30. A timeStamp of 250 stops at the last index and returns
    	/// 50 without interpolating.
    	/// </summary>
    	public float GetClosestbaseLineValue(ref int baseLineIdx, float timeStamp)
		{
			while (baseLineIdx < _baseLineTimeStamps.Count-1 && _baseLineTimeStamps[baseLineIdx] < timeStamp)
				baseLineIdx++;

		    float baseLine;
            if (baseLineIdx == 0 || baseLineIdx == _baseLineTimeStamps.Count - 1 || _baseLineTimeStamps[baseLineIdx] == timeStamp)
		        baseLine = _baseLine[baseLineIdx];
		    else // calculate the baseLine value by interpolation
				baseLine = _baseLine[baseLineIdx - 1] + (timeStamp - _baseLineTimeStamps[baseLineIdx - 1]) * (_baseLine[baseLineIdx] - _baseLine[baseLineIdx - 1]) / (_baseLineTimeStamps[baseLineIdx] - _baseLineTimeStamps[baseLineIdx - 1]);
		    return baseLine;
		}
		#endregion

		#region results
        /// <summary>
        /// All five lists must have equal length and the axis must have moments. Otherwise the
        /// existing headers are left unchanged. The quality list is kept and HandleSelectableClick
        /// reads it through each header's index.
        /// </summary>
        public void SetResults(List<int> dispensionIndices, List<string> results, List<Utils.Quality> qualities, List<string> toolTipTexts, List<bool> isEdited)
		{
            List<float> dispMoments = PyroPlotControl.RemoveESFromDispensationMoments(_x_axis);
			if (dispMoments.Count > 0 && dispensionIndices.Count == results.Count && dispensionIndices.Count == qualities.Count && dispensionIndices.Count == toolTipTexts.Count && dispensionIndices.Count == isEdited.Count)
			{
				// Headers are placed 0.45 of the cycle time from GetCycleTime to the left of their
				// dispensation moment.
				double cycleTime = PyroPlotControl.GetCycleTime(dispMoments) * 0.45;
				_resultPlots.Clear();
				for (int i = 0; i < dispensionIndices.Count; i++)
				{
					Utils.Quality q = qualities[i];
					Gui.UserControls.PyroChartControl.HeaderPlot resultPlot;
					// Dark, Recalled and Substituted are the qualities that can be edited. Locked
					// is checked here, when the headers are built, not later at click time.
					if (q == Utils.Quality.Dark || q == Utils.Quality.Recalled || q == Utils.Quality.Substituted)
					{
						resultPlot = new Gui.UserControls.PyroPlot.ResultPlot(i);
						if (!Locked)	// hand-cursor only when edit action possible 
							resultPlot.MouseOverCursor = Cursors.Hand;
					}
					else
					{
						resultPlot = new Gui.UserControls.PyroPlot.ResultPlot(i);
					}

					resultPlot.Font = _headerFont;
                    resultPlot.Position = (float)(dispMoments[dispensionIndices[i]] - cycleTime);
					resultPlot.Label = results[i];
					resultPlot.BackGroundColor = AnalysisUtils.GetColorFromQuality(q);
					resultPlot.ToolTipText = toolTipTexts[i];
					resultPlot.DrawFrame = isEdited[i];
					_resultPlots.Add(resultPlot);
				}
				_qualities = qualities;
			}
		}

        public List<Utils.Quality> GetQualities()
        {
            return _qualities;
        }

		#endregion

		#region draw

        private void PyrogramControl_Resize(object sender, System.EventArgs e)
        {
            // Recreates the double buffer at the new client size before Refresh redraws into it.
            _double_buffer.CreateDoubleBuffer(ClientRectangle.Width, ClientRectangle.Height);
            Refresh();
        }

        /// <summary>
        /// With histograms shown, the y scale is pinned to the combined min/max of the histogram
        /// and the pyrogram. Otherwise the fixed scale is released. _y_axis must not be null.
        /// </summary>
        private void RecalculateMaxValues()
		{
			if(_showHistograms)
			{
				ValuePair<float, float> minMaxY = FindMinMaxYValue(); 

				_y_axis.MinValue = minMaxY.Value1;
				_y_axis.MaxValue = minMaxY.Value2;
				// fix the scale to minMaxY for histograms
				_y_axis.FixedMinValue = minMaxY.Value1;
				_y_axis.FixedMaxValue = minMaxY.Value2;
				_y_axis.FixedScale = true;
			}
			else
				_y_axis.FixedScale = false;
		}

    	/// <summary>
    	/// One shrinking step. It lays out the headers left to right at the candidate size and
    	/// returns the size minus 0.5 at the first pair that comes within 5 pixels of each other.
    	/// If no pair overlaps, or there are fewer than two headers, the size comes back unchanged.
    	/// Example: 6.25 overlapping gives 5.75, and the next step returns 5.75 unchanged because
    	/// it is not above 6.
    	/// </summary>
    	private float AdjustHeaderFontOneStep(Graphics g, ValuePair<DispensationAxis, Axis> currentAxisPair, float startFontSize)
		{
			if (_resultPlots.Count > 0)
			{
				Rectangle prevRecFont = new Rectangle();
				using (Font stepFont = new Font(_headerFont.FontFamily, startFontSize))
				for (int i = 0; i < _resultPlots.Count; i++)
				{
					_resultPlots[i].Font = stepFont;
					Rectangle curRecFont = _resultPlots[i].GetBoundingRectangle(g, currentAxisPair.Value1, currentAxisPair.Value2);
					// check that there is no overlap with the previous one
					if (prevRecFont != Rectangle.Empty && prevRecFont.Right + 5 >= curRecFont.Left)
					{
						// minimum = 6 point
						if (startFontSize > 6)
							return startFontSize - 0.5f;
						else
							return startFontSize;
					}
					prevRecFont = curRecFont;
				}
			}
			return startFontSize;
		}

    	private void AdjustHeaderFont(Graphics g, ValuePair<DispensationAxis, Axis> currentAxisPair)
		{
			// Starting prev half a point higher forces at least one step. The loop stops when a
			// step returns the same size, e.g. 8.25 -> 7.75 -> 7.25 -> 7.25. Headers never grow
			// beyond _headerFont.Size.
			float prevFontSize = _headerFont.Size + 0.5f;
			float curFontSize = _headerFont.Size;
			while (curFontSize < prevFontSize)
			{
				prevFontSize = curFontSize;
				curFontSize = AdjustHeaderFontOneStep(g, currentAxisPair, curFontSize);
			}
			Font oldAdjustedFont = _adjustedHeaderFont;
			_adjustedHeaderFont = new Font(_headerFont.FontFamily, curFontSize);
			foreach (Gui.UserControls.PyroChartControl.HeaderPlot resultPlot in _resultPlots)
				resultPlot.Font = _adjustedHeaderFont;
			if (oldAdjustedFont != null)
				oldAdjustedFont.Dispose();
		}

		/// <summary>
		/// For an editable header on an unlocked control, the menu is shown at the mouse position
		/// with the clicked header as its Tag, so the menu's handlers can tell which result was
		/// chosen. The base handler runs in every case.
		/// </summary>
		protected override void HandleSelectableClick(ISelectable selectable)
		{
			if (selectable is Gui.UserControls.PyroPlot.ResultPlot)
			{
				int headerIndex = ((Gui.UserControls.PyroPlot.ResultPlot)selectable).HeaderIndex;
				if (!Locked && _qualities != null && headerIndex < _qualities.Count)
				{
					if (_qualities[headerIndex] == Utils.Quality.Dark || _qualities[headerIndex] == Utils.Quality.Recalled || _qualities[headerIndex] == Utils.Quality.Substituted)
					{
                        if (_resultContextMenu != null)
						{
							_resultContextMenu.Tag = selectable;
                            _resultContextMenu.Show(MousePosition);
						}
					}
				}
			}
			base.HandleSelectableClick(selectable);
		}

		/// <summary>
		/// For each dispensation index, scans forward until the time stamp passes the first
		/// sample's time plus _integrationInterval and keeps the highest sample. The starting
		/// sample is always inside the window. Positions are stored in the order of
		/// dispensionIndices, which is the order _peakHeights must follow.
		/// </summary>
		protected void SetPeakPositions(int[] timeStamps, double[] intensities, int[] dispensionIndices)
		{
			_peakPositions = new List<PointF>();

			foreach (int index in dispensionIndices)
			{
				float maxIntensity = float.MinValue;
				float maxTimeStamp = 0;
				float stopTimeStamp = timeStamps[index] + _integrationInterval;

				for (int j = index; j < intensities.Length; j++)
				{
					if (timeStamps[j] > stopTimeStamp)
						break;

					if (intensities[j] > maxIntensity)
					{
						maxIntensity = (float)intensities[j];
						maxTimeStamp = timeStamps[j];
					}
				}
				_peakPositions.Add(new PointF(maxTimeStamp, maxIntensity));
			}
		}
		#endregion

		#region check values
		/// <summary>
		/// A zoom stretch is accepted only if at least two pyrogram samples fall within its bounds,
		/// both ends inclusive.
		/// </summary>
		protected override bool CheckRange(StretchF stretch)
		{
			int nr = 0;
			for (int i = 0; i < _pyrogram_plot.TimeStamps.Count; i++)
			{
				if (_pyrogram_plot.TimeStamps[i] >= stretch.Start && _pyrogram_plot.TimeStamps[i] <= stretch.End)
					nr++;
			}
			// at least two points within the stretch?
			if (nr > 1)
				return true;

			return false;
		}

		/// <summary>
		/// With no data at all the result stays (float.MaxValue, float.MinValue).
		/// </summary>
		protected override ValuePair<float, float> FindMinMaxYValue()
		{
            float minValue = float.MaxValue;
			float maxValue = float.MinValue;

			// histograms are always darker / lower (absolute value) than the pyrogram value
			// therefore, there's no need to check for the intensities if the histogram values.
			if (_x_axis != null && _showHistograms && _histogram_plot != null)
			{
				// check the histogram
				for (int i = 0; i < _histogram_plot.TimeStamps.Count; i++)
				{
					if (_histogram_plot.Intensities[i] > maxValue)
						maxValue = _histogram_plot.Intensities[i];

					if (_pyrogram_plot.Intensities[i] < minValue)
						minValue = _histogram_plot.Intensities[i];
				}
			}

			// check the intensities
			for (int i = 0; i < _pyrogram_plot.TimeStamps.Count; i++)
			{
				if (_pyrogram_plot.Intensities[i] > maxValue)
					maxValue = _pyrogram_plot.Intensities[i];

				if (_pyrogram_plot.Intensities[i] < minValue)
					minValue = _pyrogram_plot.Intensities[i];
			}

			return new ValuePair<float, float>(minValue, maxValue);
		}

		/// <summary>
		/// Besides the samples inside the stretch, it includes the last sample before the start and
		/// the first one after the end, so lines that leave the visible edge stay within range.
		/// Example: samples at 0,10,20,30 with values 5,8,3,9 and a stretch of 12..25 give 3..9,
		/// not 3..3.
		/// </summary>
		protected override ValuePair<float, float> FindMinMaxYValue(StretchF stretch)
		{
			float minValue = float.MaxValue;
			float maxValue = float.MinValue;

			// histograms start at the same x-values as the pyrogram,
			// therefore if the definition zoom is between two x-values this loop will not detect it
			if (_x_axis != null && _showHistograms && _histogram_plot != null)
			{
				for (int i = 0; i < _histogram_plot.TimeStamps.Count; i++)
				{
					if (_histogram_plot.TimeStamps[i] >= stretch.Start && _histogram_plot.TimeStamps[i] <= stretch.End)
					{
						if (_histogram_plot.Intensities[i] > maxValue)
							maxValue = _histogram_plot.Intensities[i];

						// histograms are always darker / lower (absolute value) than the pyrogram value
						// therefore, there's no need to check for the intensities if the histogram values.
						if (_pyrogram_plot.Intensities[i] < minValue)
							minValue = _histogram_plot.Intensities[i];
					}
				}
			}
            float? valueToTheLeftmostValueInTheStretch = null;
            float? valueToTheRightmostValueInTheStretch = null;
            // check the intensities
			for (int i = 0; i < _pyrogram_plot.TimeStamps.Count; i++)
			{
                if (_pyrogram_plot.TimeStamps[i] < stretch.Start)
                {
                    // Overwritten on every earlier sample, so with ascending time stamps the one
                    // nearest the start wins.
                    valueToTheLeftmostValueInTheStretch = _pyrogram_plot.Intensities[i];
                    continue;
                }
                else if (_pyrogram_plot.TimeStamps[i] >= stretch.Start && _pyrogram_plot.TimeStamps[i] <= stretch.End)
				{
					if (_pyrogram_plot.Intensities[i] > maxValue)
						maxValue = _pyrogram_plot.Intensities[i];

					if (_pyrogram_plot.Intensities[i] < minValue)
						minValue = _pyrogram_plot.Intensities[i];
    			}
                else
                {
                    if (!valueToTheRightmostValueInTheStretch.HasValue)
                        valueToTheRightmostValueInTheStretch = _pyrogram_plot.Intensities[i];
                }
            }

            if(valueToTheLeftmostValueInTheStretch.HasValue)
            {
                if (valueToTheLeftmostValueInTheStretch > maxValue) maxValue = (float)valueToTheLeftmostValueInTheStretch;
                if (valueToTheLeftmostValueInTheStretch < minValue) minValue = (float)valueToTheLeftmostValueInTheStretch;
            }
            if(valueToTheRightmostValueInTheStretch.HasValue)
            {
                if (valueToTheRightmostValueInTheStretch > maxValue) maxValue = (float)valueToTheRightmostValueInTheStretch;
                if (valueToTheRightmostValueInTheStretch < minValue) minValue = (float)valueToTheRightmostValueInTheStretch;

            }

			return new ValuePair<float, float>(minValue, maxValue);
		}
		#endregion

		#region change stretch
		protected override void SetStretches()
		{
			base.SetStretches();
		}
		#endregion

	    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

	    #region special
    	/// <summary>
    	/// State shared by RunSpecial and the timer handler. eggRunning prevents a second timer
    	/// from being started while one is active.
    	/// </summary>
    	private bool eggRunning = false;
    	private Timer eggPeakTimer;
		/// <summary>
		/// Counted in samples, unlike _integrationInterval, which is in time units.
		/// </summary>
		const int eggIntegrationInterval = 15; // 12000 / 800
        const int eggMaxNrOfChangedPeaks = 6;
    	private int[] eggDispIndices;
    	private float eggMaxIntensity;
		private int eggChangedPeakCounter = 0;
        private int eggNrOfChangedPeaks = 0;
    	private int eggCurrentlyChangedPeakIdx;
        private double eggDeviation;

		/// <summary>
		/// Starts only when not already running and when the y scale offset is positive. It finds
		/// each dispensation's sample index and takes the trace maximum as the ceiling for peak
		/// growth. The counter starts at Int32.MaxValue so that the first tick picks a peak at
		/// once. The timer ticks every 150 ms.
		/// </summary>
		private void RunSpecial()
        {
            if (!eggRunning && _y_axis.ScaleOffSet > 0)
            {
                eggRunning = true;
                eggDispIndices = GetDispIndices(_pyrogram_plot.TimeStamps, _x_axis.DispMoments);
                eggNrOfChangedPeaks = 0;
                eggChangedPeakCounter = Int32.MaxValue;
                eggMaxIntensity = float.MinValue;

                foreach (float intensity in _pyrogram_plot.Intensities)
                {
                    var fInt = (float)intensity;
                    eggMaxIntensity = fInt > eggMaxIntensity ? fInt : eggMaxIntensity;
                }

                eggPeakTimer = new Timer();
                eggPeakTimer.Interval = 150;
                eggPeakTimer.Tick += new EventHandler(peakTimer_Tick);
                eggPeakTimer.Start();
            }
        }

		/// <summary>
		/// A new random peak and deviation are picked when the counter passes 10. The counter is
		/// reset to 0 and incremented at the end of the same tick, so each peak is grown for 11
		/// ticks, about 1.65 s. Once more than min(6, dispensation count) peaks have been picked,
		/// noise is added on every tick. When IncreaseNoise reports too many noisy samples, every
		/// header gets the failed color and the label "0", and the timer is stopped and disposed.
		/// </summary>
		private void peakTimer_Tick(object sender, System.EventArgs e)
		{
			Random r = new Random((int)DateTime.Now.Ticks);

			if (eggChangedPeakCounter > 10)
			{
				eggCurrentlyChangedPeakIdx = eggDispIndices[(int)Math.Floor(r.NextDouble() * (eggDispIndices.Length - 1))];
				eggChangedPeakCounter = 0;
                eggNrOfChangedPeaks++;
				eggDeviation = r.NextDouble();
			}

			// Uses the histogram's StartPositions as baseline, so histograms must have been set
			// before this runs.
			VaryPeakHeights(_pyrogram_plot.Intensities, eggDispIndices, _histogram_plot.StartPositions, eggCurrentlyChangedPeakIdx, eggDeviation);
            eggChangedPeakCounter++;
            if (eggNrOfChangedPeaks > Math.Min(eggMaxNrOfChangedPeaks, eggDispIndices.Length) && IncreaseNoise(_pyrogram_plot.Intensities, 0.5, eggDispIndices, _histogram_plot.StartPositions, (eggMaxIntensity - _histogram_plot.StartPositions[0]) * 0.30f))
			{
				// fail the run
				foreach (Gui.UserControls.PyroChartControl.HeaderPlot resultPlot in _resultPlots)
				{
					resultPlot.BackGroundColor = Colors.FailedColor;
					resultPlot.Label = "0";
				}
				eggPeakTimer.Stop();
				eggPeakTimer.Dispose();
				eggRunning = false;
			}
			Refresh();
		}

		/// <summary>
		/// Over up to 15 samples from dispIndex, adds half the height above baseline[0] times the
		/// deviation, and stops at the first sample that would reach the trace maximum. Example:
		/// intensity 300, baseline 100, deviation 0.4 gives +40, i.e. 340, and the growth compounds
		/// on each tick. It always returns false.
		/// </summary>
		private bool VaryPeakHeights(List<float> intensities, int[] dispIndices, List<float> baseline, int dispIndex, double deviation)
		{
			int blIndex;
			blIndex = 0;
			for (int j = dispIndex, end = Math.Min(dispIndex + eggIntegrationInterval, intensities.Count); j < end; j++)
			{
				if (intensities[j] - baseline[blIndex] > 0)
				{
					float noise = (float)((intensities[j] - baseline[blIndex]) * 0.5 * deviation);
					if (intensities[j] + noise >= eggMaxIntensity)
						break;

					intensities[j] += noise;
				}
			}
            return false;
		}

		/// <summary>
		/// Walks both lists once and records, for each moment, the index of the first sample
		/// strictly after it. Example: stamps 0,100,200,300 and moments 50,150 give [1,2]. A moment
		/// with no later sample keeps index 0.
		/// </summary>
		private static int[] GetDispIndices(List<float> timeStamps, List<float> dispMoments)
		{
			int[] dispIndices = new int[dispMoments.Count];
			for (int i = 0, j = 0; j < timeStamps.Count && i < dispMoments.Count; j++)
			{
				if (timeStamps[j] > dispMoments[i])
				{
					dispIndices[i] = j;
					i++;
				}
			}
			return dispIndices;
		}

		/// <summary>
		/// Before each dispensation index, adds random noise up to maxPercentage of the height
		/// above a baseline value, capped at baseline + maxNoise. Samples from the index up to 15
		/// samples after it are left untouched. The first four dispensations use baseline[0] and
		/// later ones use baseline[dispIndex - 2]; samples after the last dispensation window use
		/// the last baseline value.
		/// </summary>
		private static bool IncreaseNoise(List<float> intensities, double maxPercentage, int[] dispIndices, List<float> baseline, float maxNoise)
		{
			Random r = new Random((int)DateTime.Now.Ticks);
			int nrMeasured = 0;
			float baselineVal = 0;
			int dispIndex = 0;
			for (int i = 0; i < intensities.Count; i++)
			{
				// use two datapoints of baseline
				if (dispIndex < dispIndices.Length)
				{
                    if(i<dispIndices[dispIndex])
					{
						if (dispIndex <= 3)
							baselineVal = baseline[0];
						else
							baselineVal = baseline[dispIndex - 2];

						if (intensities[i] - baselineVal > 0)
						{
							float noise = (float)((intensities[i] - baselineVal) * (maxPercentage * r.NextDouble()));
							// Fail it is too noisy
							if (Math.Abs(intensities[i] - baselineVal + noise) > maxNoise) nrMeasured++;
							intensities[i] = Math.Min(intensities[i] + noise, baselineVal + maxNoise);
						}
					}
					else if (i > dispIndices[dispIndex] + eggIntegrationInterval)
						dispIndex++;
				}
                else if (intensities[i] - baseline[baseline.Count - 1] > 0)
				{
                    float noise = (float)((intensities[i] - baseline[baseline.Count - 1]) * (maxPercentage * r.NextDouble()));
                    // Fail it is too noisy
                    if (Math.Abs(intensities[i] - baseline[baseline.Count - 1] + noise) > maxNoise) nrMeasured++;
                    intensities[i] = Math.Min(intensities[i] + noise, baseline[baseline.Count - 1] + maxNoise);
                }
			}
			// Too noisy means more than max(1, Count/500) samples exceeded maxNoise. Example: 4000
			// samples tolerate 8, so 9 returns true.
			if (nrMeasured <= Math.Max(1, intensities.Count / 500))
				return false;
			return true;
		}
       #endregion

		#region Clear() / Draw() / Save()

		/// <summary>
		/// Empties the headers and the data lists in place. _baseLine, _baseLineTimeStamps and
		/// _peakHeights are kept, so a later SetHistograms reuses the old baseline unless
		/// SetBaseLine is called again.
		/// </summary>
		public override void Clear()
		{
			_resultPlots.Clear();
            if(_pyrogram_plot.Intensities != null)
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
        /// Renders into the given Graphics and then outlines the area in black.
        /// </summary>
        public void Print(Graphics g, Rectangle rect)
        {
            Draw(g, rect);
            g.DrawRectangle(Pens.Black, rect);
        }

		/// <summary>
		/// Returns a pair of nulls and adds nothing when there is no pyrogram data. The axes are
		/// fitted once to measure the axis and header rectangles, and the area is shrunk by those
		/// rectangles. The axes are then fitted again to the final area. The header font is
		/// adjusted between the two fits because header layout depends on the first fit.
		/// </summary>
		protected override ValuePair<DispensationAxis, Axis> AddPlotsAndAdjustAxises(Graphics g, Rectangle rect)
		{
			ValuePair<DispensationAxis, Axis> currentAxisPair = new ValuePair<DispensationAxis, Axis>(null, null);
            if (_pyrogram_plot.TimeStamps != null && _pyrogram_plot.Intensities != null && _pyrogram_plot.TimeStamps.Count > 0 && _pyrogram_plot.Intensities.Count > 0)
            {
			    Rectangle drawArea = new Rectangle(rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin, rect.Top + ChartBorder.TopMargin + FocusBorder.TopMargin,
                    rect.Width - (ChartBorder.LeftMargin + ChartBorder.RightMargin + FocusBorder.LeftMargin + FocusBorder.RightMargin), rect.Height - (ChartBorder.TopMargin + ChartBorder.BottomMargin + FocusBorder.TopMargin + FocusBorder.BottomMargin));
                // reduce size with title, ...
                if (!string.IsNullOrEmpty(_title))
                {
                    drawArea.Y += Font.Height;
                    drawArea.Height -= Font.Height;
                }

                RecalculateMaxValues();
                currentAxisPair = GetAxises();
                AdjustAxis(drawArea, _pyrogram_plot.TimeStamps, _pyrogram_plot.Intensities, currentAxisPair.Value1, currentAxisPair.Value2);

                AdjustHeaderFont(g, currentAxisPair);
                Rectangle xAxisRectangle = currentAxisPair.Value1.GetAxisRectangle(g, drawArea);
                Rectangle yAxisRectangle = currentAxisPair.Value2.GetAxisRectangle(g, drawArea);
                Rectangle headerRectangle = GetMaximalHeaderRectangle(g, drawArea, currentAxisPair.Value1, currentAxisPair.Value2);
                drawArea = AdjustRectangle(drawArea, yAxisRectangle, new Rectangle(drawArea.Right, drawArea.Y, 0, drawArea.Height), headerRectangle, xAxisRectangle);
                AdjustAxis(drawArea, _pyrogram_plot.TimeStamps, _pyrogram_plot.Intensities, currentAxisPair.Value1, currentAxisPair.Value2);

    			PeakHeightsProvider peakHeightsProvider = new PeakHeightsProvider();
    			if (_peakPositions != null && _peakHeights != null && _peakPositions.Count == _peakHeights.Count)
    			{
    				for (int i = 0; i < _peakPositions.Count; i++)
    				{
    					// Peak markers are converted to pixels only after the second fit, so they
    					// line up with the final axes.
    					int x = currentAxisPair.Value1.WorldToPixel(_peakPositions[i].X);
    					int y = currentAxisPair.Value2.WorldToPixel(_peakPositions[i].Y);
    					peakHeightsProvider.AddPeakHeight(new PeakHeight(x - _peakHeightsDisplaySize, y - _peakHeightsDisplaySize, _peakHeightsDisplaySize * 2, _peakHeightsDisplaySize * 2, _peakHeights[i]));
    				}
    			}
    			AddPlotsToPlotSurface(peakHeightsProvider);
            }
			return currentAxisPair;
		}

		/// <summary>
		/// Builds a band across the top of rect as tall as the tallest header and widens it to
		/// reach the rightmost header edge.
		/// </summary>
		protected Rectangle GetMaximalHeaderRectangle(Graphics g, Rectangle rect, Axis xAxis, Axis yAxis)
		{
			Rectangle resultRectangle = new Rectangle(rect.X, rect.Y, rect.Width, 0);
			foreach (Gui.UserControls.PyroChartControl.HeaderPlot header in _resultPlots)
			{
				Rectangle headerRect = header.GetHeaderRectangle(g, rect, xAxis, yAxis);
				if (headerRect.Height > resultRectangle.Height)
					resultRectangle.Height = headerRect.Height;

				if (headerRect.Right > resultRectangle.Right)
					resultRectangle.Width += headerRect.Right - resultRectangle.Right;
			}
			return resultRectangle;
		}

    	/// <summary>
    	/// Histograms are added only when ShowHistograms is set, and the result headers are added
    	/// last. The method is virtual so subclasses can change which plots are added.
    	/// </summary>
    	protected virtual void AddPlotsToPlotSurface(PeakHeightsProvider peakHeightsProvider)
        {
            _ps.Add(peakHeightsProvider);
            _ps.Add(_variableRegionPlot);
            _ps.Add(_selectionPlot);
            _ps.Add(_grid);
            if (_showHistograms)
                _ps.Add(_histogram_plot);
            _ps.Add(_pyrogram_plot);
            foreach (Gui.UserControls.PyroChartControl.HeaderPlot header in _resultPlots)
				_ps.Add(header);
        }

        /// <summary>
        /// Returns the DrawToBitmap rendering encoded as PNG bytes.
        /// </summary>
        public override byte[] Save(Rectangle rect)
        {
            Bitmap bm = DrawToBitmap(rect);

            MemoryStream ms = new MemoryStream();
            bm.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }

        public override Bitmap DrawToBitmap(Rectangle rect)
        {
            // The bitmap has rect's size and is filled with BackColor before Draw renders into it.
            Bitmap bm = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(bm);
			g.Clear(BackColor);
            Draw(g, rect);
            g.Dispose();
            return bm;
        }
		#endregion
	}
}

/*
 * Keeps the zoom of two plots in step. SyncPyrogramZoomLevels copies a master pyrogram's visible
 * window onto another pyrogram with the same dispensation order, shifted by the gap between
 * matching dispensation moments. SyncHistogramPyrogramZoomLevels maps a window between a pyrogram
 * and a histogram through PyrogramHistogramLinker, in the direction pyrogramIsMaster picks, then
 * sets the zoom-out menu items and redraws the follower.
 */
namespace PririRa.Gui.Base
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;


	using PririRa.Gui.UserControls.PyroChartControl;
	using PririRa.Gui.UserControls.PyroPlot;

	public class PyrogramHistogramHelper
	{
		public static void SyncPyrogramZoomLevels(
			BasePyrogramView masterPyrogram,
			BasePyrogramView syncPyrogram)
		{
			if (syncPyrogram == null ||
				masterPyrogram.Controller == null ||
				syncPyrogram.Controller == null)
			{
				return;
			}

			// With different dispensation orders the moments don't match up, so the follower is
			// left as it is.
			if (masterPyrogram.Pyrogram.GetDispensationOrder() !=
				syncPyrogram.Pyrogram.GetDispensationOrder())
			{
				return;
			}

			// The follower is always zoomed out first, so an unzoomed master leaves it fully
			// zoomed out.
			syncPyrogram.ZoomOutToStart();

			if (masterPyrogram.Pyrogram.IsZoomed())
			{
				StretchF visibleStretch = masterPyrogram.Pyrogram.GetVisibleStretch();
				masterPyrogram.ZoomOutMenuItemEnable = true;
				float timeStampDiff = 0;
				List<float> masterTimestamps = masterPyrogram.Pyrogram.GetDispensationMoments();
				List<float> syncTimestamps = syncPyrogram.Pyrogram.GetDispensationMoments();
				if (masterTimestamps != null && 
					syncTimestamps != null)
				{
					// The offset is taken at the first master moment after the window start.
					// Example: master 5200 and follower 5000 give 200, so a start of 6000 becomes
					// 5800; the start is clamped at 0 and the length kept. With no such moment the
					// offset stays 0.
					int index = masterTimestamps.FindIndex(item => item > visibleStretch.Start);
					if (index >= 0 && masterTimestamps.Count > index && syncTimestamps.Count > index)
					{
						timeStampDiff = masterTimestamps[index] - syncTimestamps[index];
					}
					var stretchF = new StretchF(Math.Max(0, visibleStretch.Start - timeStampDiff), visibleStretch.Length);
					syncPyrogram.Pyrogram.SetVisibleStretch(stretchF);
					syncPyrogram.ZoomOutMenuItemEnable = true;
				}
			}
		}

		public static void SyncHistogramPyrogramZoomLevels(
			BasePyrogramView upperPyrogram,
			BaseHistogramView lowerHistogram,
			bool pyrogramIsMaster,
			PyroViewListContainer histogramContainer)
		{
			const int AdjustLowerIndex = 2;
			
			
			if (pyrogramIsMaster)
			{
				lowerHistogram.ZoomOutToStart();
			}
			else
			{
				upperPyrogram.ZoomOutToStart();
			}
			
			PyroPlotControl pyrogram = pyrogramIsMaster ? (PyroPlotControl)upperPyrogram.Pyrogram : (PyroPlotControl)lowerHistogram.Histogram;
			PyroPlotControl histogram = pyrogramIsMaster ? (PyroPlotControl)lowerHistogram.Histogram : (PyroPlotControl)upperPyrogram.Pyrogram;
			// The constant is passed as +2 when mapping from pyrogram to histogram and as -2 the
			// other way.
			int adjustIndex = pyrogramIsMaster ? AdjustLowerIndex : -AdjustLowerIndex;

			var masterView = pyrogramIsMaster ? (BasePyroPlotView)upperPyrogram : (BasePyroPlotView)lowerHistogram;
			var syncView = pyrogramIsMaster ? (BasePyroPlotView)lowerHistogram : (BasePyroPlotView)upperPyrogram;

			// Mapping is attempted only when both plots have samples; otherwise the follower stays
			// zoomed out.
			if (upperPyrogram.Pyrogram.Pyrogram.TimeStamps.Count > 0 &&
				lowerHistogram.Histogram.Histogram.TimeStamps.Count > 0)
			{
				float visibleStart, visibleEnd;
				visibleStart = PyrogramHistogramLinker.MapPositions(
					pyrogram.GetVisibleStretch().Start,
					pyrogram.GetDispensationMoments(),
					histogram.GetDispensationMoments(),
					adjustIndex,
					pyrogram,
					histogram);
				visibleEnd = PyrogramHistogramLinker.MapPositions(
					pyrogram.GetVisibleStretch().End,
					pyrogram.GetDispensationMoments(),
					histogram.GetDispensationMoments(),
					adjustIndex,
					pyrogram,
					histogram);

				// A mapped window that is empty or inverted resets the follower to fully zoomed
				// out.
				if (visibleEnd > visibleStart)
				{
					histogram.SetVisibleStretch(new StretchF(visibleStart, visibleEnd - visibleStart));

					if (pyrogram.IsZoomed())
					{
						masterView.ZoomOutMenuItemEnable = true;
						if (histogram.IsZoomed())
						{
							syncView.ZoomOutMenuItemEnable = true;
						}
					}
					else
					{
						masterView.ZoomOutMenuItemEnable = false;
						syncView.ZoomOutMenuItemEnable = false;
					}
				}
				else
				{
					histogram.ZoomOutToStart();
					syncView.ZoomOutMenuItemEnable = false;
				}
					
				// Only the follower is redrawn: the histogram container or the upper pyrogram.
				if (pyrogramIsMaster)
				{
					histogramContainer.Redraw();
				}
				else
				{
					upperPyrogram.Redraw();
				}
			}
		}
	}
}

/*
 * Keeps the visible x-range of a secondary pyrogram or histogram plot in step with a master plot
 * after the master is zoomed. Both methods first reset the synced view to its full range, and only
 * then compute and apply a matching stretch if the data line up, so a mismatch leaves the synced
 * view fully zoomed out. Pyrogram-to-pyrogram sync shifts the master's start by the gap between
 * corresponding dispensation moments. Pyrogram-histogram sync maps both ends through
 * PyrogramHistogramLinker.MapPositions, using a signed dispensation offset of hisOffset.
 */
using System;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    public class PyrogramHistogramHelper
    {
        public static void SyncPyrogramZoomLevels(BasePyrogramView masterPyrogram,
            BasePyrogramView syncPyrogram)
        {
            // Nothing is synchronised without a target view and a controller on both sides.
            if (syncPyrogram == null || masterPyrogram.Controller == null ||
                syncPyrogram.Controller == null)
                return;

            // Views are synced only when their dispensation orders are equal, because the start
            // shift below pairs dispensation moments by index.
            if (masterPyrogram.Pyrogram.GetDispensationOrder() != syncPyrogram.Pyrogram.GetDispensationOrder())
                return;

            // The reset comes first so that an unzoomed master, or any later return, leaves the
            // synced view showing its full range.
            syncPyrogram.ZoomOutToStart();

            if (masterPyrogram.Pyrogram.IsZoomed() == false)
                return;

            System.Drawing.StretchF visibleStretchInMasterPyrogram = masterPyrogram.Pyrogram.GetVisibleStretch();

            // Stays zero when no matching dispensation pair is found, and the synced view then
            // starts at the same x as the master.
            float sortMargin = 0.0f;

            System.Collections.Generic.List<float> masterDispMoments = masterPyrogram.Pyrogram.GetDispensationMoments();
            System.Collections.Generic.List<float> syncDispMoments = syncPyrogram.Pyrogram.GetDispensationMoments();

            /*
             * We want to find out how much the stretches are off-set of eachother, because of the difference in dispensation order.
             * The scale of the shown stretche might differ also due to dispensation order.
             * The dispensation moment differences are used to approximately cancel out this error.
             * Finding the whole dispensation moment corresponding to the start of the stretch:  
             * Loop untill the dispensation moment start is bigger than the stretch start, or the the sign of the difference in start is changed,
             * start is inside another dispensation.
            */

            if (masterDispMoments != null && syncDispMoments != null)
            {
                float prevSign = 0.0f;
                int index = 0;

                // Counts the leading moments whose offset from the stretch start keeps one sign;
                // prevSign starts at 0, so the first moment never breaks the loop. For moments 0,
                // 10, 20, 30 and a start of 15 the signs are -, -, +, and the loop stops with
                // index 2, the first moment after the start.
                foreach (float masterDispMoment in masterDispMoments)
                {
                    float delta = masterDispMoment - visibleStretchInMasterPyrogram.Start;
                    float sign = delta / System.Math.Abs(delta);

                    if (prevSign * sign < 0) //other sign!
                        break;

                    prevSign = sign;

                    index++;
                }

                // If no sign change occurred, index equals the count and the margin stays zero.
                // For example, master moment 20 and sync moment 18 at that index give a margin of
                // 2, so a start of 15 becomes 13.
                if (masterDispMoments.Count > index && syncDispMoments.Count > index)
                    sortMargin = masterDispMoments[index] - syncDispMoments[index];

                // Clamped at zero so a large margin cannot push the start before the plot origin;
                // the length is copied unchanged.
                float stretchInPyrogramStartInHistogram = System.Math.Max(0f, visibleStretchInMasterPyrogram.Start - sortMargin);

                System.Drawing.StretchF visibleStretchInSyncPyrogram =
                        new System.Drawing.StretchF(stretchInPyrogramStartInHistogram, visibleStretchInMasterPyrogram.Length);

                syncPyrogram.Pyrogram.SetVisibleStretch(visibleStretchInSyncPyrogram);
            }

            // Set even when a moment list was null and no stretch was applied.
            masterPyrogram.ZoomOutMenuItemEnable = true;
        }

        /// <summary>
        /// The pyrogram's dispensation order must be exactly hisOffset (2) entries longer than the
        /// histogram's, and both plots need timestamps; otherwise only the reset of the synced view
        /// happens.
        /// </summary>
        public static void SyncHistogramPyrogramZoomLevels(BasePyrogramView upperPyrogram,
            BaseHistogramView lowerHistogram, bool pyrogramIsMaster, PyroViewListContainer histogramContainer)
        {
            int hisOffset = 2;
            PyroPlotControl masterPlot, syncPlot;
            int offset;
            BasePyroPlotView master;

            if (pyrogramIsMaster)
            {
                // The view being synced is reset before any mapping, as in the pyrogram-only
                // method.
                lowerHistogram.ZoomOutToStart();

                masterPlot = upperPyrogram.Pyrogram;
                syncPlot = lowerHistogram.Histogram;
                // The offset's sign follows the mapping direction: +2 from pyrogram to histogram,
                // -2 back.
                offset = hisOffset;
                master = upperPyrogram;
            } else
            {
                upperPyrogram.ZoomOutToStart();

                masterPlot = lowerHistogram.Histogram;
                syncPlot = upperPyrogram.Pyrogram;
                offset = -hisOffset;
                master = lowerHistogram;
            }

            if (upperPyrogram.Pyrogram.Pyrogram.TimeStamps.Count > 0 &&
                lowerHistogram.Histogram.Histogram.TimeStamps.Count > 0 &&
                upperPyrogram.Pyrogram.GetDispensationOrder().Length - hisOffset == lowerHistogram.Histogram.GetDispensationOrder().Length)
            {
                // calcualte corresponding range in the lower histogram plot

                float histogramStart = PyrogramHistogramLinker.MapPositions(
                    masterPlot.GetVisibleStretch().Start,
                    masterPlot.GetDispensationMoments(),
                    syncPlot.GetDispensationMoments(),
                    offset);

                float histogramEnd = PyrogramHistogramLinker.MapPositions(
                    masterPlot.GetVisibleStretch().End,
                    masterPlot.GetDispensationMoments(),
                    syncPlot.GetDispensationMoments(),
                    offset);

                // An empty or reversed mapped range resets the synced plot instead of setting a
                // stretch.
                if (histogramEnd > histogramStart)
                {
                    syncPlot.SetVisibleStretch(
                                new System.Drawing.StretchF(histogramStart,
                                                            histogramEnd - histogramStart));

                    // Zoom-out is enabled on the master view only when its own plot is zoomed.
                    if (masterPlot.IsZoomed())
                    {
                        master.ZoomOutMenuItemEnable = true;
                    }
                } else
                {
                    syncPlot.ZoomOutToStart();
                }

                // The redraw targets the side that was synced: the histogram container when the
                // pyrogram leads, otherwise the pyrogram.
                if (pyrogramIsMaster)
                {
                    histogramContainer.Redraw();
                } else
                {
                    upperPyrogram.Redraw();
                }
            }
        }
    }
}

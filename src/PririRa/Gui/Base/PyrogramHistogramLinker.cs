using System;
using System.Collections.Generic;
using System.Linq;
using PririRa.Gui.UserControls.PyroPlot;
namespace PririRa.Gui.Base
{
    /// <summary>
    /// Converts a cursor position on a master plot into the position at the same place on a
    /// synchronised plot, using both plots' dispensation moments and an index offset between them.
    /// </summary>
    public static class PyrogramHistogramLinker
    {
        /// <summary>
        /// This method is used to return the equivalent point on the target graph based on the point on the master graph
        /// </summary>
        /// <param name="plotPosition">The point on the master graph</param>
        /// <param name="masterDispensationMoments">Master graph dispensation moments collection</param>
        /// <param name="syncDispensationMoments">Synchronized graph dispensation moments collection</param>
        /// <param name="syncStartIdx">The offset against the synchronized graph</param>
        /// <param name="masterPlot">The current master plot control</param>
        /// <param name="syncPlot">The current synchronized plot control</param>
        /// <returns>The point in Synchronized graph</returns>
        public static float MapPositions(float plotPosition, List<float> masterDispensationMoments, List<float> syncDispensationMoments, int syncStartIdx, PyroPlotControl masterPlot,PyroPlotControl syncPlot)
        {
            // Stays 0 unless both lists hold at least two moments.
            float retVal = 0.0f;

            /// Check if the input is valid and nor null
            if (masterDispensationMoments != null && syncDispensationMoments != null &&
                 masterDispensationMoments.Count > 1 && syncDispensationMoments.Count > 1)
            {
                /// Calculate the width of each dispensation on both the master and the synchronized plot
                float masterComplimentWidth = masterDispensationMoments[masterDispensationMoments.Count - 1] - masterDispensationMoments[masterDispensationMoments.Count - 2];
                float syncComplimentWidth = syncDispensationMoments[syncDispensationMoments.Count - 1] - syncDispensationMoments[syncDispensationMoments.Count - 2];

                /// Find the right position on the master plot
                /// The dispensation check is best to know the exact positin in the plot

                int idxMatchInMaster = -1;
                float lastPos = -1f;
                
                // Leaves idxMatchInMaster at the index of the last moment at or before the cursor,
                // or -1 if the cursor is before every moment. For moments 0, 10, 20 and cursor 15,
                // the index is 1 and lastPos is 10.
                foreach (float el in masterDispensationMoments)
                {
                    float pos = (float)el;
                    if ((plotPosition - pos) < 0.0f)
                    {
                        ///Done here...
                        break;
                    }
                    else if ((plotPosition - pos) == 0)
                    {
                      ///Done here
                      lastPos = pos;
                      idxMatchInMaster++;
                      break;
                    }
                    lastPos = pos;
                    idxMatchInMaster++;
                }

                ///Start index find in the syncPlot

                int syncIdx = idxMatchInMaster - syncStartIdx;
                // Caps the index at the last sync moment, so a cursor past the end of the sync
                // data uses its final moment.
                syncIdx = Math.Min(syncDispensationMoments.Count - 1, syncIdx);

                /// Clean all failed cases
                /// There should always be a left or a right wing values, but then
                /// there might be chances that one of the wings are just absent, then
                /// reaasigning the plot position that being at the extreme of the labels
                /// and zero assignation to the other wing would help...
                if (syncIdx < 0 &&
                    syncStartIdx < masterDispensationMoments.Count)
                {
                    ///When the cursor is before the first observed dispensation point
                    ///In this case, we are supposed to consider the preceding lines

                    float syncRefPoint = (float)syncDispensationMoments[0];

                    // The cursor is measured from the master moment that lines up with sync moment
                    // 0. For cursor 85, a master reference of 90 and width 10, the ratio is -0.5,
                    // which places the point half an interval before sync moment 0.
                    float syncWidthRatio = (plotPosition - masterDispensationMoments[syncStartIdx]) / masterComplimentWidth;

                    // The margin follows the master's vertical tick size only when the master is
                    // not zoomed. Tick 200 gives 19 and other ticks above 100 give 21. Ticks 51 to
                    // 100 give 12, 26 to 50 give 11, and exactly 25 gives 10. Below 25 the margin
                    // is left unchanged.
                    if (masterPlot.IsZoomed() != true)
                    {
                        if (masterPlot.YAxis.TickSize > 100)
                        {
                            if (masterPlot.YAxis.TickSize == 200)
                            {
                                syncPlot.ChartBorder.LeftMargin = 19;
                            }
                            else
                            {
                                syncPlot.ChartBorder.LeftMargin = 21;
                            }
                        }

                        else if (masterPlot.YAxis.TickSize <= 100)
                        {
                            if (masterPlot.YAxis.TickSize > 50)
                            {
                                syncPlot.ChartBorder.LeftMargin = 12;
                            }
                            else if ((masterPlot.YAxis.TickSize <= 50) && (masterPlot.YAxis.TickSize >= 25))
                            {
                                if (masterPlot.YAxis.TickSize == 25)
                                {
                                    syncPlot.ChartBorder.LeftMargin = 10;
                                }
                                else if (masterPlot.YAxis.TickSize > 25)
                                {
                                    syncPlot.ChartBorder.LeftMargin = 11;
                                }
                            }
                        }
                    }

                    // Scales the master fraction by the sync interval width. With ratio 0.5, sync
                    // reference 40 and sync width 8, the result is 44.
                    retVal = syncRefPoint + syncWidthRatio * syncComplimentWidth;
                }
                else if (idxMatchInMaster == -1 &&
                    syncStartIdx < 0)
                {
                    // A negative offset means the sync plot starts earlier, so sync moment
                    // -syncStartIdx lines up with master moment 0.
                    int delta = (-1) * syncStartIdx;

                    //Bail out
                    if (delta >= syncDispensationMoments.Count)
                    {
                        // Returns 0 when no sync moment lines up with the first master moment.
                        return 0.0f;
                    }

                    float syncRefPoint = (float)syncDispensationMoments[(-1) * syncStartIdx];

                    // The ratio is negative here because the cursor lies before the first master
                    // moment.
                    float syncWidthRatio = (plotPosition - masterDispensationMoments[0]) / masterComplimentWidth;

                    retVal = syncRefPoint + syncWidthRatio * syncComplimentWidth;
                }
                else if (lastPos >= 0 &&
                         syncStartIdx < masterDispensationMoments.Count)
                {
                    float syncRefPoint = (float)syncDispensationMoments[syncIdx];

                    // Interpolates within the master interval that starts at lastPos and carries
                    // that fraction onto the matching sync moment.
                    float syncWidthRatio = (plotPosition - lastPos) / masterComplimentWidth;

                    retVal = syncRefPoint + syncWidthRatio * syncComplimentWidth;
                }
                else
                {
                    // Any position that fits none of the cases above maps to 0.
                    return 0.0f; /// Who cares!
                }
            }
            // Also returns 0 when either list is null or holds fewer than two moments.
            return retVal;
        }

        /// <summary>
        /// Same mapping as the overload that takes the plot controls, but it never changes any
        /// control's margin.
        /// </summary>
        public static float MapPositions(float plotPosition, List<float> masterDispensationMoments, List<float> syncDispensationMoments, int syncStartIdx)
        {
            float retVal = 0.0f;

            /// Check if the input is valid and nor null
            if (masterDispensationMoments != null && syncDispensationMoments != null &&
                 masterDispensationMoments.Count > 1 && syncDispensationMoments.Count > 1)
            {
                /// Calculate the width of each dispensation on both the master and the synchronized plot
                float masterComplimentWidth = masterDispensationMoments[masterDispensationMoments.Count - 1] - masterDispensationMoments[masterDispensationMoments.Count - 2];
                float syncComplimentWidth = syncDispensationMoments[syncDispensationMoments.Count - 1] - syncDispensationMoments[syncDispensationMoments.Count - 2];

                /// Find the right position on the master plot
                /// The dispensation check is best to know the exact positin in the plot

                int idxMatchInMaster = -1;
                float lastPos = -1f;
                foreach (float el in masterDispensationMoments)
                {
                    float pos = (float)el;
                    if ((plotPosition - pos) < 0.0f)
                    {
                        ///Done here...
                        break;
                    }
                    else if ((plotPosition - pos) == 0)
                    {
                        ///Done here
                        lastPos = pos;
                        idxMatchInMaster++;
                        break;
                    }
                    lastPos = pos;
                    idxMatchInMaster++;
                }

                ///Start index find in the syncPlot

                int syncIdx = idxMatchInMaster - syncStartIdx;
                syncIdx = Math.Min(syncDispensationMoments.Count - 1, syncIdx);

                /// Clean all failed cases
                /// There should always be a left or a right wing values, but then
                /// there might be chances that one of the wings are just absent, then
                /// reaasigning the plot position that being at the extreme of the labels
                /// and zero assignation to the other wing would help...
                if (syncIdx < 0 &&
                    syncStartIdx < masterDispensationMoments.Count)
                {
                    ///When the cursor is before the first observed dispensation point
                    ///In this case, we are supposed to consider the preceding lines

                    float syncRefPoint = (float)syncDispensationMoments[0];

                    // The cursor is measured from the master moment that lines up with sync moment
                    // 0, so positions before the sync data give a negative ratio.
                    float syncWidthRatio = (plotPosition - masterDispensationMoments[syncStartIdx]) / masterComplimentWidth;
                    retVal = syncRefPoint + syncWidthRatio * syncComplimentWidth;
                }
                else if (idxMatchInMaster == -1 &&
                    syncStartIdx < 0)
                {
                    int delta = (-1) * syncStartIdx;

                    //Bail out
                    if (delta >= syncDispensationMoments.Count)
                    {
                        // Returns 0 when the offset points past the end of the sync moments.
                        return 0.0f;
                    }

                    // Sync moment -syncStartIdx lines up with master moment 0.
                    float syncRefPoint = (float)syncDispensationMoments[(-1) * syncStartIdx];

                    float syncWidthRatio = (plotPosition - masterDispensationMoments[0]) / masterComplimentWidth;

                    retVal = syncRefPoint + syncWidthRatio * syncComplimentWidth;
                }
                else if (lastPos >= 0 &&
                         syncStartIdx < masterDispensationMoments.Count)
                {
                    float syncRefPoint = (float)syncDispensationMoments[syncIdx];

                    // Interpolates within the master interval starting at lastPos and scales the
                    // fraction by the sync width.
                    float syncWidthRatio = (plotPosition - lastPos) / masterComplimentWidth;

                    retVal = syncRefPoint + syncWidthRatio * syncComplimentWidth;
                }
                else
                {
                    // Positions that fit none of the cases above map to 0.
                    return 0.0f; /// Who cares!
                }
            }
            return retVal;
        }
    }
}

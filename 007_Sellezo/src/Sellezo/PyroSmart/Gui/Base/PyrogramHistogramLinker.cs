/*
 * Converts a time position on one pyrogram's dispensation timeline into the matching time on a
 * second, synchronised signal. It finds the last master dispensation at or before the position,
 * shifts that index by the sync offset, and extrapolates from the matching sync dispensation.
 */
using System.Collections.Generic;
using System;

using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Data;
using Sellezo.PyroSmart.Data.Implementations;

namespace Sellezo.PyroSmart.Gui.Base
{
    public static class PyrogramHistogramLinker
    {
        /// <summary>
        /// Returns 0 if either list is null or has fewer than two moments, and in the unmatched
        /// case below. Sync index 0 lines up with master index syncStartIdx.
        /// </summary>
        public static float MapPositions( float plotPosition, List<float> masterDispensationMoments, List<float> syncDispensationMoments, int syncStartIdx )
        {
            float mappedPosition = 0;

            if ( ( masterDispensationMoments != null ) && ( syncDispensationMoments != null ) && ( masterDispensationMoments.Count > 1 ) && ( syncDispensationMoments.Count > 1 ) )
            {
                // The time per base on each signal comes from its last dispensation interval, not
                // from the interval around the position.
                float masterPerBase = masterDispensationMoments[masterDispensationMoments.Count - 1] - masterDispensationMoments[masterDispensationMoments.Count - 2];
                float syncPerBase = syncDispensationMoments[syncDispensationMoments.Count - 1] - syncDispensationMoments[syncDispensationMoments.Count - 2];
                int masterBaseIdx = -1;
                float lastT1 = -1;

                // Leaves masterBaseIdx at the last master moment at or before plotPosition, with
                // lastT1 set to that moment; both stay -1 if the position comes first.
                foreach ( float t1 in masterDispensationMoments )
                {
                    if ( ( plotPosition - t1 ) < 0 )
                        break;

                    if ( ( plotPosition - t1 ) == 0 )
                    {
                        lastT1 = t1;
                        masterBaseIdx++;
                        break;
                    }

                    lastT1 = t1;
                    masterBaseIdx++;
                }

                int syncBaseIdx = masterBaseIdx - syncStartIdx;
                syncBaseIdx = Math.Min( syncDispensationMoments.Count - 1, syncBaseIdx );

                float syncTimeForLastBase;
                float mul;

                // Handle special cases that both mapped signal are shorter than the master signal
                if ( ( syncBaseIdx < 0 ) && ( syncStartIdx < masterDispensationMoments.Count ) )
                {
                    // The position lies before the sync signal starts, so the result is
                    // extrapolated backwards from sync[0] with a negative mul.
                    syncTimeForLastBase = syncDispensationMoments[0];
                    mul = ( plotPosition - masterDispensationMoments[syncStartIdx] ) / masterPerBase;
                }
                // Handle special cases that master signal is shorter than this one
                else if ( ( masterBaseIdx == -1 ) && ( syncStartIdx < 0 ) )
                {
                    // The position is before the master start and the sync signal starts earlier,
                    // so sync index -syncStartIdx matches master[0]; 0 is returned past the sync
                    // end.
                    int invSyncStartIdx = -1 * syncStartIdx;
                    if ( invSyncStartIdx >= syncDispensationMoments.Count )
                        return 0;

                    syncTimeForLastBase = syncDispensationMoments[ -1 * syncStartIdx ];
                    mul = ( plotPosition - masterDispensationMoments[0] ) / masterPerBase;
                }
                else if ( ( lastT1 >= 0 ) && ( syncStartIdx < masterDispensationMoments.Count ) )
                {
                    // Example: master [0,10,20,30], sync [0,5,10,15], syncStartIdx 1, position 25
                    // gives masterBaseIdx 2, lastT1 20, syncBaseIdx 1, mul 0.5, result 5 + 0.5 × 5
                    // = 7.5.
                    syncTimeForLastBase = syncDispensationMoments[syncBaseIdx];
                    mul = ( plotPosition - lastT1 ) / masterPerBase;
                }
                else
                {
                    return 0;
                }

                mappedPosition = syncTimeForLastBase + mul * syncPerBase;
            }
            return mappedPosition;
        }
    }
}

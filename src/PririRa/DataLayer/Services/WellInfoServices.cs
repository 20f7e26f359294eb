/*
 * Creates CWellInfo objects and fills their notes, attaching a new CSample stamped with the
 * current local time only when a sample note is given.
 */
using System;
using System.Xml.Serialization;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;

namespace PririRa.DataLayer.Services
{
    public class WellInfoServices
    {
        public WellInfoServices()
        {
        }

        public static CWellInfo CreateWellInfo()
        {
            CWellInfo obj = new CWellInfo();
            return obj;
        }

        /// <summary>
        /// Each note is compared only against string.Empty. An empty note leaves the existing value
        /// untouched, but null passes the test and is assigned. The ref is never reassigned, so
        /// only wellInfo's members change.
        /// </summary>
        public static void SetDataToWellInfo(ref CWellInfo wellInfo, string sampleNote, string wellInfoNote)
        {
            if (wellInfoNote != string.Empty)
            {
                wellInfo.Note = wellInfoNote;
            }

            if (sampleNote != string.Empty)
            {
                CSample sample = new CSample();
                sample.CreatedDate = System.DateTime.Now;
                sample.Note = sampleNote;
                wellInfo.Sample = sample;
            }
        }
    }
}

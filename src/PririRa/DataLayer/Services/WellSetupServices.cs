/*
 * Creates CWellSetup objects stamped with the current local time, copies caller-supplied fields
 * onto them, and searches their WellAnalysisSetups collection for an entry with a matching assay
 * type.
 */
using System;
using System.Xml.Serialization;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;

namespace PririRa.DataLayer.Services
{
    public class WellSetupServices
    {
        public WellSetupServices()
        {
        }

        public static CWellSetup CreateWellSetup()
        {
            CWellSetup obj = new CWellSetup();
            obj.CreatedDate = System.DateTime.Now;
            return obj;
        }

        /// <summary>
        /// Copies all four values as given, including null or empty strings. The ref parameter is
        /// never reassigned; only the object's members change.
        /// </summary>
        public static void SetDataToWellSetup(ref CWellSetup wellSetup, string name, string createdBy, string dispensationOrder, string note)
        {
            wellSetup.CreatedBy = createdBy;
            wellSetup.DispensationOrder = dispensationOrder;
            wellSetup.Name = name;
            wellSetup.Note = note;
        }

        /// <summary>
        /// Scans the collection in order and returns true at the first entry whose Major, Minor and
        /// AssayType all match. An empty collection, or no match, returns false.
        /// </summary>
        public static bool HasTheWellSetupAWellAnalysisSetup(CWellSetup wellSetup, string type, int majorVersion, int minorVersion)
        {
            for (int i = 0; i < wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count; i++)
            {
                if (wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].Major == majorVersion &&
                    wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].Minor == minorVersion &&
                    wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].AssayType == type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan without the version check, so an entry of any version with this assay type
        /// counts as a match.
        /// </summary>
        public static bool HasTheWellSetupAWellAnalysisSetup(CWellSetup wellSetup, string type)
        {
            for (int i = 0; i < wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count; i++)
            {
                if (wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].AssayType == type)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

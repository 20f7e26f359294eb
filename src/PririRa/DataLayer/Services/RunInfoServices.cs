/*
 * Static helpers that read and edit per-well notes inside a CRunInfo, whose WellInfos list holds
 * CWellInfo entries matched by their WellNr string. Lookups scan the list and return the first
 * match, or null. The note setters read the existing entry and fill the note they were not given
 * from it. They then hand both notes to the private string overload of SetWellInfo, which updates,
 * creates or removes the entry.
 */
using System;
using System.Xml.Serialization;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer;

namespace PririRa.DataLayer.Services
{
	public class RunInfoServices
	{
        
        public static CRunInfo CreateRunInfo()
		{
			CRunInfo retVal = new CRunInfo();
			// Stamped with local machine time at creation.
			retVal.CreatedDate = DateTime.Now;			
			return retVal;
		}

        /// <summary>
        /// The ref parameter is never reassigned. The four fields are overwritten as given, null
        /// included.
        /// </summary>
        public static void SetDataToRunInfo(ref CRunInfo runInfo, string name, string createdBy, string cassette, string note)
		{
			runInfo.CreatedBy = createdBy;
            runInfo.Cassette = cassette;
			runInfo.Name = name;
			runInfo.Note = note;			
		}

        public static string GetWellInfoNote(CRunInfo runInfo, string wellName)
		{
			if (runInfo == null) {return null;}
			if (runInfo.WellInfos == null) {return null;}

			//find wellInfo with the same wellName that match the wellNr in runinfo
            foreach (CWellInfo wellInfo in runInfo.WellInfos)
			{
				if (wellInfo.WellNr == wellName)
				{
					return wellInfo.Note;
				}
			}
			return null;
		}

        /// <summary>
        /// Converts the number to its decimal string, so 3 becomes "3". It matches only an entry
        /// whose WellNr is stored in exactly that form.
        /// </summary>
        public static string GetWellInfoNote(PyroSmartDO runInfo, int wellNr)
		{
			if (runInfo == null) {return null;}
			if (runInfo.RunInfo == null) {return null;}
			//find wellInfo with the same wellName that match the wellNr in runinfo
			return GetWellInfoNote(runInfo.RunInfo, wellNr.ToString());
		}
        
        public static string GetWellSampleNote(CRunInfo runInfo, string wellName)
		{
			if (runInfo == null) {return null;}
			if (runInfo.WellInfos == null) {return null;}

			//find sampleinfo with the same wellName that match the wellNr in runinfo
			foreach (CWellInfo wellInfo in runInfo.WellInfos)
			{
				if (wellInfo.WellNr == wellName)
				{
					// The first entry with a matching name decides the result. If it has no
					// Sample, null is returned and the scan does not go on.
					return (wellInfo.Sample == null) ? null : wellInfo.Sample.Note;
				}
			}
			return null;
		}
		
        /// <summary>
        /// Builds a new entry and appends it through the CWellInfo overload of SetWellInfo; no
        /// existing entry with that name is looked up here.
        /// </summary>
        public static void SetDataToWellInfo(ref PyroSmartDO runInfo, string wellInfoNote, string sampleNote, string wellName)
		{
			if (runInfo == null) return;
			if (runInfo.RunInfo == null) return;
			
            // A property cannot be passed by ref, so the run info is copied to a local. Only the
            // reference is copied, so the new entry lands in runInfo.RunInfo's own list.
            CRunInfo runInfo2 = runInfo.RunInfo;
            CWellInfo wellInfo = WellInfoServices.CreateWellInfo();
            WellInfoServices.SetDataToWellInfo(ref wellInfo, sampleNote, wellInfoNote);
			SetWellInfo(ref runInfo2, wellInfo, wellName);
		}

        private static void SetWellInfo(ref CRunInfo runInfo, string wellInfoNote, string sampleNote, string wellName)
		{
			if (runInfo == null) return;
			if (runInfo.WellInfos == null)
			{
				runInfo.WellInfos = new WellInfos();
			}

			// The entry is removed only when both notes are exactly String.Empty. A null note does
			// not count as empty, so it goes on to the update or create path.
			if (wellInfoNote == String.Empty && sampleNote == String.Empty)
			{
				RemoveWellInfo(ref runInfo, wellName);
				return;
			}

            // An existing entry is updated in place, so the list keeps one entry for that well
            // name.
            CWellInfo wellInfo = GetWellInfo(runInfo, wellName);
			if (wellInfo != null)
			{				
				wellInfo.Note = wellInfoNote;
				wellInfo.Sample.Note = sampleNote;
			}
			else
			{
                wellInfo = WellInfoServices.CreateWellInfo();
                WellInfoServices.SetDataToWellInfo(ref wellInfo, sampleNote, wellInfoNote);
                wellInfo.WellNr = wellName;
                SetWellInfo(ref runInfo, wellInfo, wellName);
			}
		}
        
        private static void SetWellInfo(ref CRunInfo runInfo, CWellInfo wellInfo, string wellName)
		{
			if (runInfo == null) return;
			if (wellInfo == null) return;
			if (runInfo.WellInfos == null)
			{
				runInfo.WellInfos = new WellInfos();
			}

			// Overwrites WellNr with wellName and then appends; entries already holding that name
			// are not checked.
			wellInfo.WellNr = wellName;
			runInfo.WellInfos.Add(wellInfo);
		}

        public static void SetWellInfoNote(ref CRunInfo runInfo, string wellInfoNote, string wellName)
		{
			// Returns without change when WellInfos is null, so this path never creates a run's
			// first entry. For an existing entry, the current sample note is kept.
			if (runInfo == null || runInfo.WellInfos == null) {return;}
			string sampleNote = string.Empty;
            CWellInfo wellInfo = GetWellInfo(runInfo, wellName);
			if (wellInfo != null)
			{
				sampleNote = wellInfo.Sample.Note;			
			}		
			SetWellInfo(ref runInfo, wellInfoNote, sampleNote, wellName);
		}

        public static void SetWellInfoSampleNote(ref CRunInfo runInfo, string wellInfoSampleNote, string wellName)
		{
            if (runInfo == null || runInfo.WellInfos == null) { return; }
            string wellInfoNote = string.Empty;
            CWellInfo wellInfo = GetWellInfo(runInfo, wellName);
			if (wellInfo != null)
			{
				wellInfoNote = wellInfo.Note;			
			}		
			SetWellInfo(ref runInfo, wellInfoNote, wellInfoSampleNote, wellName);
		}

        public static void RemoveWellInfo(ref CRunInfo runInfo, string wellName)
		{
			if (runInfo == null) {return;}
			if (runInfo.WellInfos == null) {return;}

            foreach (CWellInfo wellInfo in runInfo.WellInfos)
			{
				if (wellInfo.WellNr == wellName)
				{
					// Returning straight after Remove stops the foreach before the changed list is
					// enumerated again. Only the first matching entry is removed.
					runInfo.WellInfos.Remove(wellInfo);
					return;
				}
			}
		}		

        private static CWellInfo GetWellInfo(CRunInfo runInfo, string wellName)
		{
			if (runInfo == null) {return null;}
			if (runInfo.WellInfos == null) {return null;}

            foreach (CWellInfo wellInfo in runInfo.WellInfos)
			{
				if (wellInfo.WellNr == wellName)
				{
					return wellInfo;
				}
			}
			return null;			
		}
        
	}

}

/*
 * Queries and edits the well setups of a run setup, where each setup is tied to a well by its
 * WellNr name. Lookups scan the WellSetups collection from the start and compare names; the match
 * helpers turn integer well numbers into names with PlateFormat.WellName in the EightByTwelve
 * format. A well counts as active when its setup has a non-empty dispensation order, and
 * GetActiveWells turns that into a list of position indexes. Adding a setup clones it, sets its
 * altered-after-run flag from the run's status, drops any setup already at that well name and
 * stores a wrapped copy under the given name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Security.Principal;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Xml.XPath;
using PririRa.DataLayer.Properties;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using SellezoUtils = PririRa.Utils;

namespace PririRa.DataLayer.Services
{
    /// <summary>
    /// RunSetup services
    /// </summary>
    public class RunSetupServices
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RunSetupServices()
        {
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Create RunSetup
        /// </summary>
        /// <returns></returns>
        public static CRunSetup CreateRunSetup()
        {
            // Stamps CreatedDate with local time; creator, name and note are filled later through
            // SetDataToRunSetup.
            CRunSetup runSetup = new CRunSetup();

            runSetup.CreatedDate = System.DateTime.Now;

            return runSetup;
        }

        /// <summary>
        /// Set data to the RunSetup object
        /// </summary>
        /// <param name="runSetup"></param>
        /// <param name="createdBy"></param>
        /// <param name="name"></param>
        /// <param name="note"></param>
        public static void SetDataToRunSetup(ref CRunSetup runSetup,
                                            string createdBy, string name, string note)
        {
            runSetup.CreatedBy = createdBy;
            runSetup.Name = name;
            runSetup.Note = note;
        }

        /// <summary>
        /// Checks if a WellSetup exists with the param name and dispensationOrder.
        /// </summary>
        /// <param name="runSetup"></param>
        /// <param name="name"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        public static bool ExistsWellSetup(CRunSetup runSetup,
                                            string name, string dispensationOrder, int? wellNr)
        {
            // A missing run setup or collection means nothing can match, so the answer is false
            // rather than an exception.
            if (runSetup == null || runSetup.WellSetups == null)
            {
                return false;
            }

            foreach (CWellSetup wellSetup in runSetup.WellSetups)
            {
                // A null name or dispensation order works as a wildcard. Exactly one of the four
                // blocks below applies, chosen by which of the two are null, and the first well
                // setup that satisfies it ends the scan with true. With both null and no wellNr,
                // any well setup at all gives true, and an empty collection gives false.
                if (name != null && dispensationOrder != null)
                {
                    if (wellNr != null)
                    {
                        if (name == wellSetup.Name &&
                            dispensationOrder == wellSetup.DispensationOrder && PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) == wellSetup.WellNr)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (name == wellSetup.Name &&
                            dispensationOrder == wellSetup.DispensationOrder)
                        {
                            return true;
                        }
                    }
                }
                if (name != null && dispensationOrder == null)
                {
                    if (wellNr != null)
                    {
                        if (name == wellSetup.Name && PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (name == wellSetup.Name)
                        {
                            return true;
                        }
                    }
                }
                if (name == null && dispensationOrder != null)
                {
                    if (wellNr != null)
                    {
                        if (dispensationOrder == wellSetup.DispensationOrder && PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (dispensationOrder == wellSetup.DispensationOrder)
                        {
                            return true;
                        }
                    }
                }
                if (name == null && dispensationOrder == null)
                {
                    if (wellNr != null)
                    {
                        if (PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if a WellSetup exists with the params name and != dispensationOrder.
        /// </summary>
        /// <param name="runSetup"></param>
        /// <param name="name"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        public static bool ExistsWellSetupWithOtherDispensationOrder(CRunSetup runSetup,
                                                                            string name, string dispensationOrder, int? wellNr)
        {
            // Unlike ExistsWellSetup, null is no wildcard here: a null name or dispensation order
            // returns false at once.
            if (runSetup == null || runSetup.WellSetups == null)
            {
                return false;
            }
            if (name == null || dispensationOrder == null)
            {
                return false;
            }
            foreach (CWellSetup wellSetup in runSetup.WellSetups)
            {
                // A hit is a setup with the same name but a different dispensation order. When
                // wellNr is given, it is turned into its EightByTwelve well name and the setup in
                // that well is excluded. Example: name "X", order "A", wellNr 0 returns true for a
                // setup named "X" with order "B" in any well other than position 0.
                if (name == wellSetup.Name &&
                    dispensationOrder != wellSetup.DispensationOrder)
                {
                        if (wellNr != null)
                        {
                            if (PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                        
                }
            }
            return false;
        }

        /// <summary>
        /// Find WellSetups with the params name and != dispensationOrder.
        /// </summary>
        /// <param name="runSetup"></param>
        /// <param name="name"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        public static CWellSetup[] FindWellSetupWithOtherDispensationOrder(CRunSetup runSetup,
                                                                          string name, string dispensationOrder, int wellNr)
        {
            // An empty array, never null, is returned when there is nothing to search or when name
            // or dispensation order is null.
            CWellSetup[] wellSetups = new CWellSetup[0];
            if (runSetup == null || runSetup.WellSetups == null)
            {
                return wellSetups;
            }
            if (name == null || dispensationOrder == null)
            {
                return wellSetups;
            }
            List<CWellSetup> list = new List<CWellSetup>();

            foreach (CWellSetup wellSetup in runSetup.WellSetups)
            {
                // Same test as ExistsWellSetupWithOtherDispensationOrder, but every hit is
                // collected in collection order instead of stopping at the first, and wellNr is
                // always required.
                if (name == wellSetup.Name &&
                    dispensationOrder != wellSetup.DispensationOrder)
                {
                    if (PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, wellNr) != wellSetup.WellNr)
                    {
                        list.Add(wellSetup);
                    }
                }
            }
            wellSetups = list.ToArray();
            return wellSetups;
        }

        /// <summary>
        /// Find WellSetups with the params name and dispensationOrder.
        /// Null values are treated as equal to all
        /// for name and dispensationOrder.
        /// </summary>
        public static CWellSetup[] FindWellSetup(
            CRunSetup runSetup, string name, string dispensationOrder, int? wellNr)
        {
            // Returns an empty array, not null, when the run setup or its collection is missing.
            List<CWellSetup> list = new List<CWellSetup>();
            if (runSetup == null || runSetup.WellSetups == null)
            {
                return new CWellSetup[0];
            }

            foreach (CWellSetup wellSetup in runSetup.WellSetups)
            {
                // Which block runs depends only on which of name and dispensationOrder are null,
                // so each setup is added at most once. When wellNr is given, every block also
                // leaves out the setup whose WellNr equals that position's EightByTwelve name, so
                // the result holds matches in other wells. Example: name null, order "A" and
                // wellNr null return every setup with order "A".
                if (name != null && dispensationOrder != null)
                {
                    if (wellNr != null)
                    {
                        if (name == wellSetup.Name &&
                            dispensationOrder == wellSetup.DispensationOrder && PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                        {
                            list.Add(wellSetup);
                        }
                    }
                    else
                    {
                        if (name == wellSetup.Name &&
                            dispensationOrder == wellSetup.DispensationOrder)
                        {
                            list.Add(wellSetup);
                        }
                    }
                }
                if (name != null && dispensationOrder == null)
                {
                    if (wellNr != null)
                    {
                        if (name == wellSetup.Name && PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                        {
                            list.Add(wellSetup);
                        }
                    }
                    else
                    {
                        if (name == wellSetup.Name)
                        {
                            list.Add(wellSetup);
                        }
                    }
                }
                if (name == null && dispensationOrder != null)
                {
                    if (wellNr != null)
                    {
                        if (dispensationOrder == wellSetup.DispensationOrder && PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                        {
                            list.Add(wellSetup);
                        }
                    }
                    else
                    {
                        if (dispensationOrder == wellSetup.DispensationOrder)
                        {
                            list.Add(wellSetup);
                        }
                    }
                }
                if (name == null && dispensationOrder == null)
                {
                    if (wellNr != null)
                    {
                        if (PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.EightByTwelve, (int)wellNr) != wellSetup.WellNr)
                        {
                            list.Add(wellSetup);
                        }
                    }
                    else
                    {
                        list.Add(wellSetup);
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Get a well setup.
        /// </summary>
        public static PyroSmartDO GetWellSetup(
            CRunSetup runSetup, string wellName)
        {
            // The found setup is handed to CreatePyroSmartDOWellSetup to build the returned
            // wrapper; a well with no setup gives null.
            CWellSetup cWellSetup = GetCWellSetup(runSetup, wellName);
            if (cWellSetup == null)
            {
                return null;
            }

            return PyroSmartDOServices.CreatePyroSmartDOWellSetup(
                                    cWellSetup);
        }

        /// <summary>
        /// Get a well setup c-object.
        /// </summary>
        private static CWellSetup GetCWellSetup(
            CRunSetup runSetup, string wellName)
        {
            if (runSetup == null || runSetup.WellSetups == null)
            {
                return null;
            }
            // Returns the first setup with that exact WellNr; any later setup with the same name
            // is never reached.
            foreach (CWellSetup wellSetup in runSetup.WellSetups)
            {
                if (wellSetup.WellNr == wellName)
                {                    
                    return wellSetup;
                }
            }
            return null;
        }

        /// <summary>
        /// Get which wells are active
        /// </summary>
        public static int[] GetActiveWells(
            CRunSetup runSetup, SellezoUtils.PlateFormats plateFormat)
        {
            // Gives null, not an empty array, when there are no setups, so callers must check for
            // it.
            if (runSetup == null || runSetup.WellSetups == null)
            {
                return null;
            }

            // Every position of the plate format is checked, rows times columns of them, each by
            // name through IsActiveWell, so the work grows with positions times setups.
            int no = SellezoUtils.PlateFormat.NrRows(plateFormat) * 
                     SellezoUtils.PlateFormat.NrColumns(plateFormat);

            int[] wellNos = new int[no];
            for (int i = 0; i < no; i++)
            {
                if (IsActiveWell(runSetup,
                                    SellezoUtils.PlateFormat.WellName(
                                                    plateFormat, i)))
                {
                    // Marker array: 0 for an active position and -1 for an inactive one; the next
                    // two loops count the zeros and copy out their indexes.
                    wellNos[i] = 0;
                }
                else
                {
                    wellNos[i] = -1;
                }
            }
            int count = 0;
            for (int i = 0; i < wellNos.Length; i++)
            {
                if (wellNos[i] == 0)
                {
                    count++;
                }
            }
            // The result lists active positions in ascending order. Example: a format of 2 rows by
            // 3 columns checks positions 0 to 5; if only 1 and 4 are active, the result is {1, 4}.
            int[] result = new int[count];
            int ix = 0;
            for (int i = 0; i < wellNos.Length; i++)
            {
                if (wellNos[i] == 0)                
                {
                    result[ix] = i;
                    ix++;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true if the well is active.
        /// </summary>
        public static bool IsActiveWell(
            CRunSetup runSetup, string wellName)
        {
            // An empty collection is treated like a missing one: no well is active.
            if (runSetup == null || runSetup.WellSetups == null
                || runSetup.WellSetups.Count == 0)
            {
                return false;
            }
            foreach (CWellSetup wellSetup in runSetup.WellSetups)
            {
                if (wellSetup.WellNr == wellName)
                {
                    // A setup with an empty dispensation order doesn't end the scan, so another
                    // setup with the same well name and a non-empty order still makes the well
                    // active.
                    if (!string.IsNullOrEmpty(wellSetup.DispensationOrder))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Return true if the well have a well analysis setup
        /// </summary>
        /// <param name="runSetup"></param>
        /// <param name="wellName"></param>
        /// <returns>True/False</returns>
        public static bool HasWellAnalysisSetup(CRunSetup runSetup,
                                                string wellName, string type)
        {
            // The lookup gives null when the well has no setup, and that null is passed on to
            // WellSetupServices unchanged.
            CWellSetup cWellSetup = GetCWellSetup(runSetup, wellName);
            return WellSetupServices.HasTheWellSetupAWellAnalysisSetup(cWellSetup, type);
        }

        /// <summary>
        /// Return the IsModified flag
        /// </summary>
        /// <param name="runSetup"></param>
        /// <param name="wellName"></param>
        /// <returns>The IsModified flag</returns>
        public static bool IsWellSetupModifedFlagSet(CRunSetup runSetup,
                                                string wellName)
        {
            // Reads through the wrapper from GetWellSetup; a well without a setup reports false.
            PyroSmartDO wellSetup = GetWellSetup(runSetup, wellName);
            if (wellSetup == null)
            {
                return false;
            }
            // A flag that was never specified is set to false before reading, so an unspecified
            // flag reports as not altered.
            if (!wellSetup.WellSetup.__AlteredAfterUsedToRunSpecified)
            {
                wellSetup.WellSetup.AlteredAfterUsedToRun = false;
            }
            return wellSetup.WellSetup.AlteredAfterUsedToRun;
        }


        #endregion


        #region Private Methods
        /// <summary>
        /// Add an InstrumentSetup to the runSetup.
        /// </summary>
        public static void AddInstrumentSetup(ref CRunSetup runSetup,
            CInstrumentSetup instrumentSetup)
        {
            // A null run setup or instrument setup makes the call do nothing. Otherwise the
            // instrument setup passes through CreatePyroSmartDOInstrumentSetup, and the wrapper's
            // instrument setup replaces any previous one.
            if (runSetup == null || instrumentSetup == null)
            {
                return;
            }
            PyroSmartDO pyroSmartDO = PyroSmartDOServices.CreatePyroSmartDOInstrumentSetup(
                                    instrumentSetup);

            runSetup.InstrumentSetup = pyroSmartDO.InstrumentSetup;
        }

        /// <summary>
        /// Add a WellSetup to the run
        /// </summary>
        public static void AddWellSetup(ref PyroSmartDO run,
                                            PyroSmartDO wellSetup,
                                            string wellName)
        {
            // Null wrappers, or wrappers lacking their run, well setup or run setup, make the call
            // do nothing.
            if (run == null || wellSetup == null)
            {
                return;
            }
            if (run.Run == null || wellSetup.WellSetup == null
                || run.Run.RunSetup == null)
            {
                return;
            }
            CRunSetup runSetup = run.Run.RunSetup;
            // Working on a clone keeps the caller's well setup untouched by the flag change below
            // and by the renaming in the private overload.
            PyroSmartDO wellSetup2 = PyroSmartDOServices.Clone(wellSetup);
            CWellSetup cWellSetup = wellSetup2.WellSetup;
            
            // Set the flag AlteredAfterUsedToRun.
            if (run.Run.Status == RunStatusST.FINISHED)
            {
                // A FINISHED run marks the added setup as altered after use, while CREATED,
                // RUNNING and UNKNOWN clear the mark; any other status leaves the flag as the
                // clone had it.
                cWellSetup.AlteredAfterUsedToRun = true;
            }
            if (run.Run.Status == RunStatusST.CREATED ||
                run.Run.Status == RunStatusST.RUNNING ||
                run.Run.Status == RunStatusST.UNKNOWN)
            {
                cWellSetup.AlteredAfterUsedToRun = false;
            }
            // Hands off to the private overload, which keeps one added setup per well name.
            AddWellSetup(ref runSetup, cWellSetup, wellName);
        }

        /// <summary>
        /// Add a WellSetup
        /// </summary>
        private static void AddWellSetup(ref CRunSetup runSetup,
                                            CWellSetup wellSetup,
                                            string wellName)
        {
            if (runSetup == null || wellSetup == null)
            {
                return;
            }
            // The collection is created on first use so the first setup of a run setup can be
            // added.
            if (runSetup.WellSetups == null)
            {
                runSetup.WellSetups = new WellSetups();
            }

            // Remove it if it already exist
            RemoveWellSetup(ref runSetup, wellName);

            // Any setup already at that well was removed above, so this becomes the only setup
            // added this way under the name. The wrapper from CreatePyroSmartDOWellSetup supplies
            // the stored setup, and its WellNr is overwritten with wellName, so the well number
            // inside the passed setup is ignored.
            PyroSmartDO pyroSmartDO = PyroSmartDOServices.CreatePyroSmartDOWellSetup(
                                                wellSetup);
            pyroSmartDO.WellSetup.WellNr = wellName;
            runSetup.WellSetups.Add(pyroSmartDO.WellSetup);
        }

        /// <summary>
        /// Remove a WellSetup
        /// </summary>
        public static void RemoveWellSetup(ref CRunSetup runSetup,
                                            string wellName)
        {
            if (runSetup == null)
            {
                return;
            }
            if (runSetup.WellSetups == null)
            {
                return;
            }
            // Only the first setup with the name is removed; returning right after Remove keeps
            // the loop from going on over the changed collection. No match leaves the collection
            // as it was.
            foreach (CWellSetup wellSetup in runSetup.WellSetups)
            {
                if (wellSetup.WellNr == wellName)
                {
                    runSetup.WellSetups.Remove(wellSetup);
                    return;
                }
            }
        }

        /// <summary>
        /// Remove a WellSetup
        /// </summary>
        public static void RemoveWellSetup(ref CRunSetup runSetup,
                                            CWellSetup wellSetup)
        {
            // Matches by WellNr only, so the first setup with the same well name is removed, which
            // need not be the passed object itself.
            RemoveWellSetup(ref runSetup, wellSetup.WellNr);
        }

        #endregion
    }
}

/*
 * Creates and updates run objects: it stamps a new run, fills its descriptive fields, and copies
 * run setup or run info into a run from another PyroSmartDO wrapper. It also derives a fresh run
 * from an existing one, converts between the stored RunStatusST and the RunState used by callers,
 * and renumbers wells after some are dropped. Copies go through PyroSmartDOServices.Clone so the
 * target doesn't share setup or info objects with the source. GetState writes a status back into
 * the run when none was stored, so later reads see it. RemoveWellsAndMoveRemainingWells edits four
 * per-well collections of one run in place with the same remove-then-rename passes.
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
using PririRa.Utils;

namespace PririRa.DataLayer.Services
{
    /// <summary>
    /// Run services
    /// </summary>
    public class RunServices
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RunServices()
        {
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Create Run
        /// </summary>
        /// <returns></returns>
        public static CRun CreateRun()
        {
            // Only CreatedDate is filled, using local time; name, creator and note are set
            // separately through SetDataToRun.
            CRun run = new CRun();

            run.CreatedDate = System.DateTime.Now;

            return run;
        }

        /// <summary>
        /// Set data to the Run object
        /// </summary>
        /// <param name="run"></param>
        /// <param name="name"></param>
        /// <param name="createdBy"></param>
        /// <param name="note"></param>
        public static void SetDataToRun(ref CRun run,
                                        string name,
                                        string createdBy, string note)
        {
            // Plain assignments with no checks, so null or empty values are stored as given.
            run.Name = name;
            run.CreatedBy = createdBy;
            run.Note = note;
        }

        /// <summary>
        /// Copy PyroSmartDO to run
        /// </summary>
        /// <param name="objToCopyTo"></param>
        /// <param name="objToCopy"></param>
        public static void CopyPyroSmartDOToRun(ref PyroSmartDO objToCopyTo,
                                                    PyroSmartDO objToCopy)
        {
            // Only a wrapper holding a run is written to; for any other wrapper type the call does
            // nothing. The run is taken out of the wrapper and passed on, and the private overload
            // sets its RunSetup or RunInfo.
            if (PyroSmartDOServices.GetPyroSmartDOType(objToCopyTo) ==
            PyroSmartDOServices.PyroSmartDOType.Run)
            {
                CRun cRun = objToCopyTo.Run;
                CopyPyroSmartDOToRun(ref cRun, objToCopy);
            }
        }

        /// <summary>
        /// Copy PyroSmartDO to run
        /// </summary>
        /// <param name="run"></param>
        /// <param name="objToCopy"></param>
        private static void CopyPyroSmartDOToRun(ref CRun run,
                                                    PyroSmartDO objToCopy)
        {
            // The source's wrapper type picks what is copied: a RunSetup wrapper replaces the
            // run's setup, a RunInfo wrapper replaces its info, and any other type leaves the run
            // unchanged.
            if (PyroSmartDOServices.GetPyroSmartDOType(objToCopy) ==
            PyroSmartDOServices.PyroSmartDOType.RunSetup)
            {
                CRunSetup cRunSetup = objToCopy.RunSetup;
                CopyRunSetupToRun(ref run, cRunSetup);
            }

            if (PyroSmartDOServices.GetPyroSmartDOType(objToCopy) ==
            PyroSmartDOServices.PyroSmartDOType.RunInfo)
            {
                CRunInfo cRunInfo = objToCopy.RunInfo;
                CopyRunInfoToRun(ref run, cRunInfo);
            }
        }

        /// <summary>
        /// Copy RunSetup and RunInfo from a run to a new run
        /// </summary>
        /// <param name="run"></param>
        public static PyroSmartDO CopyRunSetupAndRunInfoFromRunToNewRun(
                                            CRun run)
        {
            // The new run takes the source's setup, info and plate layout and is marked CREATED,
            // so GetState reports NotStarted for it; run data and analysis are not carried over.
            PyroSmartDO pyroSmartDORun = PyroSmartDOServices.CreatePyroSmartDORun();
            pyroSmartDORun.Run.RunSetup = run.RunSetup;
            pyroSmartDORun.Run.RunInfo = run.RunInfo;
            pyroSmartDORun.Run.PlateLayout = run.PlateLayout;
            pyroSmartDORun.Run.Status = RunStatusST.CREATED;
            // Clone it to "break" the relationship between the two objects.
            PyroSmartDO pyroSmartDORunCloned = PyroSmartDOServices.Clone(
                                               pyroSmartDORun);
            // The flag is cleared on the clone, after cloning, so the source run's own well setups
            // keep their values while every well setup of the new run starts out as not altered.
            foreach (CWellSetup wellSetup in pyroSmartDORunCloned.Run.RunSetup.WellSetups)
            {
                wellSetup.AlteredAfterUsedToRun = false;
            }

            return pyroSmartDORunCloned;
        }


        /// <summary>
        /// Copy RunSetup to run
        /// </summary>
        /// <param name="run"></param>
        /// <param name="runSetup"></param>
        private static void CopyRunSetupToRun(ref CRun run,
                                                    CRunSetup runSetup)
        {
            // The setup is wrapped in a RunSetup-type PyroSmartDO because Clone takes a wrapper;
            // only the cloned setup ends up in the run.
            PyroSmartDO pyroSmartDO = PyroSmartDOServices.CreatePyroSmartDORunSetup();
            pyroSmartDO.RunSetup = runSetup;
            // Clone it to "break" the relationship between the two objects.
            PyroSmartDO cloned = PyroSmartDOServices.Clone(pyroSmartDO);
            run.RunSetup = cloned.RunSetup;
        }

        /// <summary>
        /// Copy RunInfo to run
        /// </summary>
        /// <param name="run"></param>
        /// <param name="runInfo"></param>
        private static void CopyRunInfoToRun(ref CRun run,
                                                    CRunInfo runInfo)
        {
            // Same wrap, clone and unwrap steps as CopyRunSetupToRun, applied to run info.
            PyroSmartDO pyroSmartDO = PyroSmartDOServices.CreatePyroSmartDORunInfo();
            pyroSmartDO.RunInfo = runInfo;
            // Clone it to "break" the relationship between the two objects.
            PyroSmartDO cloned = PyroSmartDOServices.Clone(pyroSmartDO);
            run.RunInfo = cloned.RunInfo;
        }

        /// <summary>
        /// Set the status  
        /// </summary>
        /// <param name="run"></param>
        /// <param name="state"></param>
        public static void SetStatus(ref CRun run, RunState state)
        {
            // The status is converted through ToStatus first, so an unmapped RunState throws
            // before the run is touched.
            run.Status = ToStatus(state);
        }

        /// <summary>
        /// if the attribute "status" not have been set explicitly
        /// we have to set it one time.
        /// </summary>
        /// <param name="run"></param>
        /// <returns></returns>
        public static RunState GetState(ref CRun run)
        {
            // A status counts as missing when it was never specified or is UNKNOWN; the state is
            // then inferred from RunData.TimeStamps and saved into the run through SetStatus.
            // Example: an unspecified status with empty TimeStamps becomes CREATED and the method
            // returns NotStarted, while a run already RUNNING is returned as Running without
            // change.
            if (!run.__StatusSpecified || run.Status == RunStatusST.UNKNOWN)
            {
                // han denna inte blivit satt, följdaktligen, så har körningen bara skapats.
                if (String.IsNullOrEmpty(run.RunData.TimeStamps))
                {
                    SetStatus(ref run, RunState.NotStarted);
                }
                else
                {
                    // Ifall finns timestamps så måste ju testet ha avslutats
                    SetStatus(ref run, RunState.Finished);
                }
            }
            // Whether stored or just inferred, the status is translated back; a run whose status
            // is FINISHED reports Finished.
            return ToState(run.Status);
        }

        /// <summary>
        /// Convert RunStatusST to RunState
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private static RunState ToState(RunStatusST status)
        {
            // Mirror of ToStatus: each of the four handled statuses maps to one state, so
            // converting there and back gives the starting value. Any other value throws
            // UnsupportedStateException.
            switch (status)
            {
                case RunStatusST.CREATED:
                    return RunState.NotStarted;
                case RunStatusST.FINISHED:
                    return RunState.Finished;
                case RunStatusST.RUNNING:
                    return RunState.Running;
                case RunStatusST.UNKNOWN:
                    return RunState.UNKNOWN;
                default:
                    throw new PririRa.Exceptions.UnsupportedStateException(
                                            ExceptionMessages.UnsupportedRunStatus);
            }

        }

        /// <summary>
        /// Convert RunState to RunStatusST
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        private static RunStatusST ToStatus(RunState state)
        {
            // Inverse of ToState; a value outside the four handled states throws
            // UnsupportedStateException.
            switch (state)
            {
                case RunState.NotStarted:
                    return RunStatusST.CREATED;
                case RunState.Finished:
                    return RunStatusST.FINISHED;
                case RunState.Running:
                    return RunStatusST.RUNNING;
                case RunState.UNKNOWN:
                    return RunStatusST.UNKNOWN;
                default:
                    throw new PririRa.Exceptions.UnsupportedStateException(
                                            ExceptionMessages.UnsupportedRunStatus);
            }

        }


        /// <summary>
        /// Remove the unused wells from current run and
        /// move the remainin wells to the beggining of the run.
        /// </summary>
        public static void RemoveWellsAndMoveRemainingWells(
            ref CRun run, int[] wellsToKeep, int[] wellsToRemove,
            PlateFormats toPlateFormat, PlateFormats fromPlateFormat)
        {
            // WellSetups
            List<int> checkedWellsIndex = new List<int>(wellsToKeep.Length);

            // Each of the four collections (well setups, well infos, well datas, well analysis
            // results) goes through the same two passes. The removal pass deletes, for each index
            // in wellsToRemove, the first entry whose WellNr is that index's name in
            // fromPlateFormat; break leaves right after Remove, so the shifted positions are never
            // read. An index with no matching entry is skipped.
            for (int j = 0; j < wellsToRemove.Length; j++)
            {
                // Remove the node from the list:
                for (int i = 0; i < run.RunSetup.WellSetups.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(fromPlateFormat, wellsToRemove[j]);
                    if (run.RunSetup.WellSetups.WellSetupCollection[i].WellNr
                        == fromWellName)
                    {
                        run.RunSetup.WellSetups.Remove(i);
                        break;
                    }
                }
            }
            // The list holds positions within one collection, so it is emptied before each rename
            // pass.
            checkedWellsIndex.Clear();
            // The rename pass gives the j-th kept well the name of position j in toPlateFormat,
            // packing kept wells to the front in the order of wellsToKeep. Example: wellsToKeep =
            // {5, 9} renames the entry named for well 5 in the source format to the name of
            // position 0 in the target format, and the entry for well 9 to the name of position 1.
            for (int j = 0; j < wellsToKeep.Length; j++)
            {
                // Change the nodes:
                for (int i = 0; i < run.RunSetup.WellSetups.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(fromPlateFormat, wellsToKeep[j]);
                    string toWellName =
                        PlateFormat.WellName(toPlateFormat, j);
                    // checkedWellsIndex records entries already renamed in this pass. Without it,
                    // a renamed entry whose new name equals a later kept well's old name could be
                    // matched and renamed again. For example, keeping {1, 0} with the same format
                    // on both sides first gives well 1 the name of well 0, and the check makes the
                    // second step rename the original well 0 entry instead.
                    if (run.RunSetup.WellSetups.WellSetupCollection[i].WellNr
                        == fromWellName &&
                        !checkedWellsIndex.Contains(i))
                    {
                        // Mark as read:
                        checkedWellsIndex.Add(i);
                        // Change node value:
                        run.RunSetup.WellSetups.WellSetupCollection[i].WellNr
                            = toWellName;
                        break;
                    }
                }
            }

            // WellInfo => This is just placeholders. It is a strange feature in the
            // file-format.
            for (int j = 0; j < wellsToRemove.Length; j++)
            {
                for (int i = 0; i < run.RunInfo.WellInfos.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(fromPlateFormat, wellsToRemove[j]);
                    if (run.RunInfo.WellInfos.WellInfoCollection[i].WellNr
                        == fromWellName)
                    {
                        run.RunInfo.WellInfos.Remove(i);
                        break;
                    }
                }
            }
            // Reset because the positions below refer to the well-info collection, not the well
            // setups.
            checkedWellsIndex.Clear();
            for (int j = 0; j < wellsToKeep.Length; j++)
            {
                // Change the nodes:
                for (int i = 0; i < run.RunInfo.WellInfos.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(fromPlateFormat, wellsToKeep[j]);
                    string toWellName =
                        PlateFormat.WellName(toPlateFormat, j);
                    if (run.RunInfo.WellInfos.WellInfoCollection[i].WellNr
                        == fromWellName &&
                        !checkedWellsIndex.Contains(i))
                    {
                        // Mark as read:
                        checkedWellsIndex.Add(i);
                        // Change node value:
                        run.RunInfo.WellInfos.WellInfoCollection[i].WellNr
                            = toWellName;
                        break;
                    }
                }
            }

            // PrimaryWellDatas
            for (int j = 0; j < wellsToRemove.Length; j++)
            {
                // Remove the node from the list:
                for (int i = 0; i < run.RunData.WellDatas.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(fromPlateFormat, wellsToRemove[j]);
                    if (run.RunData.WellDatas.WellDataCollection[i].WellNr
                        == fromWellName)
                    {
                        run.RunData.WellDatas.Remove(i);
                        break;
                    }
                }
            }
            // Reset again for the well-data collection.
            checkedWellsIndex.Clear();
            for (int j = 0; j < wellsToKeep.Length; j++)
            {
                // Change the nodes:
                for (int i = 0; i < run.RunData.WellDatas.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(
                        fromPlateFormat, wellsToKeep[j]);
                    string toWellName =
                        PlateFormat.WellName(toPlateFormat, j);
                    if (run.RunData.WellDatas.WellDataCollection[i].WellNr
                        == fromWellName &&
                        !checkedWellsIndex.Contains(i))
                    {
                        // Mark as read:
                        checkedWellsIndex.Add(i);
                        // Change node value:
                        run.RunData.WellDatas.WellDataCollection[i].WellNr
                            = toWellName;
                        break;
                    }
                }
            }

            // WellAnalysisMethodResults
            for (int j = 0; j < wellsToRemove.Length; j++)
            {
                // Remove the node from the list:
                for (int i = 0; i < run.RunAnalysis.WellAnalysis.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(fromPlateFormat, wellsToRemove[j]);
                    if (run.RunAnalysis.WellAnalysis.
                        WellAnalysisMethodResultsCollection[i].WellNr
                        == fromWellName)
                    {
                        run.RunAnalysis.WellAnalysis.Remove(i);
                        break;
                    }
                }
            }
            // Reset again for the well-analysis collection.
            checkedWellsIndex.Clear();
            for (int j = 0; j < wellsToKeep.Length; j++)
            {
                // Change the nodes:
                for (int i = 0; i < run.RunAnalysis.WellAnalysis.Count; i++)
                {
                    string fromWellName =
                        PlateFormat.WellName(fromPlateFormat, wellsToKeep[j]);
                    string toWellName =
                        PlateFormat.WellName(toPlateFormat, j);
                    if (run.RunAnalysis.WellAnalysis.
                        WellAnalysisMethodResultsCollection[i].WellNr
                         == fromWellName &&
                        !checkedWellsIndex.Contains(i))
                    {
                        // Mark as read:
                        checkedWellsIndex.Add(i);
                        // Change node value:
                        run.RunAnalysis.WellAnalysis.
                        WellAnalysisMethodResultsCollection[i].WellNr
                            = toWellName;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}

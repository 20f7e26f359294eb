/*
 * Splits one 96-well run into five 24-well runs. ConvertToPyretRunFile asks PyroSmartBOFactory for
 * five copies of the run, and RemoveWellSetups trims each copy to one set of 24 well indices. It
 * then has RunServices move the kept wells into 24-well positions. Finally, each copy's plate
 * layout is switched from the 96-well form to an 8-column, 3-row 24-well layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PririRa.BusinessLayer.Exceptions;
using PririRa.BusinessLayer.Properties;
using PririRa.DataLayer.RunObjects;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer.Services;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.BusinessLayer.BusinessObjects
{
    public class PyroSmartDataTransforms
    {
        /// <summary>
        /// Each value selects 24 of the well indices 0 to 95. FirstQuarter keeps 0–7, 12–19 and
        /// 24–31, and First24 through Fourth24 keep the consecutive blocks 0–23, 24–47, 48–71 and
        /// 72–95.
        /// </summary>
        private enum WellsToKeep
        {
            FirstQuarter,
            First24,
            Second24,
            Third24,
            Fourth24
        }

        /// <summary>
        /// This function breaks down a 96-well run file into five 24-well run files
        /// </summary>
        /// <param name="path">the path to the run file</param>
        /// <returns>collection of IPyroSmartBO</returns>
        public static IPyroSmartBO[] ConvertToPyretRunFile(string path)
        {
            // The run is loaded from the path through the factory's Copy and then split like any
            // other IRun, giving the five-element array of the overload below.
            IPyroSmartBO runbo = PyroSmartBOFactory.Instance().Copy(path);
            IRun run = (IRun)runbo;
            return ConvertToPyretRunFile(run);
        }
        /// <summary>
        /// This function breaks down a 96-well run file into five 24-well run files
        /// </summary>
        public static IPyroSmartBO[] ConvertToPyretRunFile(IRun run)
        {
            // Array positions are fixed: index 0 holds the FirstQuarter run and indices 1 to 4
            // hold the four consecutive blocks. Each result is cast to RunBO, so the factory copy
            // must be a RunBO or the cast throws InvalidCastException.
            RunBO[] bo = new RunBO[5];
            bo[0] = (RunBO)RemoveWellSetups(run, WellsToKeep.FirstQuarter);
            bo[1] = (RunBO)RemoveWellSetups(run, WellsToKeep.First24);
            bo[2] = (RunBO)RemoveWellSetups(run, WellsToKeep.Second24);
            bo[3] = (RunBO)RemoveWellSetups(run, WellsToKeep.Third24);
            bo[4] = (RunBO)RemoveWellSetups(run, WellsToKeep.Fourth24);

            for (int k = 0; k < bo.Length; k++)
            {
                // The 8 columns times 3 rows give the 24 positions that the kept wells were moved
                // into.
                bo[k].PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells = null;
                bo[k].PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
                bo[k].PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
            }    
            return bo;
        }

        private static IRun RemoveWellSetups(IRun run, WellsToKeep keepOption)
        {
            // The well removal below works on the object returned by the factory's Copy, and that
            // object is what the method returns.
            IRun runClone = (IRun)PyroSmartBOFactory.Instance().Copy((IPyroSmartBO)run);
            List<int> wellNrIndex = new List<int>();
            List<int> wellNrIndexToKeep = new List<int>();
            // Every index from 0 to 95 lands in exactly one list, so for each option the kept list
            // ends with 24 entries and the removed list with 72.
            for (int i = 0; i < 96; ++i)
            {	
				switch (keepOption)
                {
					case WellsToKeep.FirstQuarter:
					    if ((i < 12 && i > 7) || (i < 24 && i > 19) || (i > 31))
						    wellNrIndex.Add(i);
						else
							wellNrIndexToKeep.Add(i);
						
						break;
					case WellsToKeep.First24:
						if (i > 23)
							wellNrIndex.Add(i);
						else
							wellNrIndexToKeep.Add(i);
						
						break;
				    case WellsToKeep.Second24:
						if (i < 24 || i > 47)
							wellNrIndex.Add(i);
						else
							wellNrIndexToKeep.Add(i);
						
						break;

					case WellsToKeep.Third24:
						if (i < 48 || i > 71)
							wellNrIndex.Add(i);
						else
							wellNrIndexToKeep.Add(i);
						
						break;
				    case WellsToKeep.Fourth24:
						if (i < 72)
							wellNrIndex.Add(i);
						else
							wellNrIndexToKeep.Add(i);
						
						break;
					// This is reached only for a value outside the five enum members.
					default:
                        throw new TransformPyroSmartDOException(ExceptionMessages.InvalidTransformOption);
				    }
			}

            CRun runInstr = ((RunBO)runClone).PyroSmartDO.Run;


            // Both lists are filled with rising i and so are already ascending; the sort keeps
            // them in that order for the call below.
            wellNrIndexToKeep.Sort();
            wellNrIndex.Sort();
            // Wells are mapped from the 96-well format to the 24-well format. runInstr is the
            // copy's CRun, so the copy returned below carries the result.
            RunServices.RemoveWellsAndMoveRemainingWells(ref runInstr, wellNrIndexToKeep.ToArray(), wellNrIndex.ToArray(), PlateFormats.P24Wells, PlateFormats.P96Wells);

            return runClone;
        }
    }
}

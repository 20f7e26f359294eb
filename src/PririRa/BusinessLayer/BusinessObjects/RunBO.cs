/*
 * Wraps the run object at FA.PyroSmartDO.Run as a business-level run. Most members read or write
 * that object directly, or hand its parts to the run, setup, info and data service helpers,
 * turning well numbers into well names through the plate format. Changing well or instrument
 * setups regenerates a text run instruction, which is built only for a P4 instrument on a 24-well
 * plate. Start creates per-well intensity and timestamp caches that intensity calls use while the
 * state is Running, and Finish writes them into the run data and discards them. Analysis results
 * and current analysis setups live in per-well collections keyed by well name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.IO;
using PririRa.Exceptions;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer.FileAccessor;
using PririRa.DataLayer.Services;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.BusinessLayer.Properties;
using PririRa.Utils.XmlDiffPatch;
using System.Xml;


namespace PririRa.BusinessLayer.BusinessObjects
{
    ///<summary>
    /// Business representation object for RunDO        
    ///</summary>
    public class RunBO : PyroSmartBO, IRun, IPyroSmart, IRunData
    {
        /// <summary>
        /// Selects which run instruction dialect GeneratePyretRunInstruction writes. It picks the
        /// opening header line; values of 2 or more add the fan, lid and cooling keys, and values
        /// of 3 or more also add the chamber heating stop key. It defaults to 3, so a new run gets
        /// the fullest output unless ChangeInstrumentVersion is called.
        /// </summary>
        private int _pyretRunInstructionVersion = 3;
        //Cache
        protected List<decimal>[] _intensityDataCache = null;
        /// <summary>
        /// Both caches stay null until Start allocates them and go back to null in Finish. The
        /// intensity cache is an array indexed by well number, not by position among active wells.
        /// Each active well's list grows in step with this timestamp list, so entry i of a well's
        /// list belongs to timestamp i.
        /// </summary>
        protected List<long> _timeStampsCache = null;

        /// <summary>
        /// Change which Pyret Instrument Run Instruction file should be generated
        /// </summary>
        /// <param name="i">1=P4 preliminary, 2=P4 version 1.0, 3=Italy Base Instruments</param>
        public void ChangeInstrumentVersion(int i)
        {
            // The field is set before regeneration because GeneratePyretRunInstruction reads it,
            // and the new text then replaces the stored instruction at once. A value outside 1 to
            // 3 writes no opening header line; values above 3 still get the version-2 and
            // version-3 keys, while values below 1 get neither.
            _pyretRunInstructionVersion = i;
            RunInstruction = GeneratePyretRunInstruction();
        }
        
        #region Construction methods

        ///<summary>
        /// Default constructor method
        ///</summary>
        public RunBO() : base()
        {
            //Controls that the run has been initialized
            RunState state = State;
            
            // A data object without a plate layout gets a 24-well layout of 8 columns by 3 rows,
            // while a run that already has a layout keeps it. PlateFormat, NrRows, NrColumns and
            // WellNrToWellName all depend on this layout being present and throw
            // UnsupportedStateException without one.
            if (FA.PyroSmartDO.Run.__PlateLayout == null)
            {
                FA.PyroSmartDO.Run.PlateLayout = new CPlateLayout();
                FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells = new C24WellPlateLayout();
                FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
                FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
            }
        }

        ///<summary>
        /// Creates a new run with the 24-well (8*3) or the 96-well (12*8) plate layout
        ///</summary>
        public RunBO(PlateFormats plateFormats) : base()
        {
            //Controls that the run has been initialized
            RunState state = State;

            // The layout is created only when the data object has none, so plateFormats has no
            // effect on a run that already carries a layout. Q24 gives 8 columns by 3 rows and Q96
            // gives 12 columns by 8 rows. Any other value leaves an empty CPlateLayout, on which
            // PlateFormat later throws UnsupportedStateException.
            if (FA.PyroSmartDO.Run.__PlateLayout == null)
            {
                FA.PyroSmartDO.Run.PlateLayout = new CPlateLayout();
                switch (plateFormats)
                {
                    case PlateFormats.Q24:
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells = new C24WellPlateLayout();
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
                        break;
                    case PlateFormats.Q96:
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells = new C96WellPlateLayout();
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Columns = 12;
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Rows = 8;
                        break;
                }
            }
        }

        ///<summary>
        /// Writeabble constructor method
        ///<param name="fa">FileAccessor containing all the runfields as PyroSmartRunDO</param>
        ///</summary>
        public RunBO(PyroSmartFA fa) : base(fa)
        {
            //Controls that the run has been initialized
            RunState state = State;
        }

        ///<summary>
        /// Replaceable constructor method
        ///<param name="smartObj">PyroSmartDO containing all the runfields</param>
        ///</summary>
        public RunBO(PyroSmartDO smartObj) : base(smartObj) { }

        /// <see cref="PyroSmartBO.CreateFromDataObject"/>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            // Wraps the given data object through the RunBO(PyroSmartDO) constructor, which passes
            // straight to the base and skips the plate layout set-up done by the other
            // constructors.
            PyroSmartBO bo = new RunBO(smartObj);
            return bo;
        }

        #endregion

        #region IPyroSmart

        /// <see cref="IPyroSmart.CreatedBy"/>
        public string CreatedBy
        {
            get { return FA.PyroSmartDO.Run.CreatedBy; }
            set { FA.PyroSmartDO.Run.CreatedBy = value; }
        }

        /// <see cref="IPyroSmart.CreatedDate"/>
        public DateTime CreatedDate
        {
            get { return FA.PyroSmartDO.Run.CreatedDate; }
            set { FA.PyroSmartDO.Run.CreatedDate = value; }
        }

        /// <see cref="IPyroSmart.Name"/>
        public string Name
        {
            get { return FA.PyroSmartDO.Run.Name; }
            set { FA.PyroSmartDO.Run.Name = value; }
        }

        #endregion

        #region IRun

        /// <summary>
        /// The run-level assay type is overwritten by SetWellSetup and by the private
        /// AddWellAnalysisResult with the type of whatever was stored last, so it tracks the most
        /// recent write rather than covering all wells.
        /// </summary>
        public string AssayType
        {
            get { return FA.PyroSmartDO.Run.AssayType; }
            set { FA.PyroSmartDO.Run.AssayType = value; }
        }

        public string Type
        {
            get { return FA.PyroSmartDO.Run.Type; }
            set { FA.PyroSmartDO.Run.Type = value; }
        }

        public string RunType
        {
            get { return FA.PyroSmartDO.Run.RunType; }
            set { FA.PyroSmartDO.Run.RunType = value; }
        }

        public string Note
        {
            get { return FA.PyroSmartDO.Run.Note; }
            set { FA.PyroSmartDO.Run.Note = value; }
        }

        /// <summary>
        /// The analysis note lives under RunAnalysis, apart from the run's own Note, so the two are
        /// read and written independently.
        /// </summary>
        public string AnalysisNote
        {
            get { return FA.PyroSmartDO.Run.RunAnalysis.Note; }
            set { FA.PyroSmartDO.Run.RunAnalysis.Note = value; }
        }

        public IRun CopyRunSetupAndRunInfoToNewRun()
        {
            CRun oldRun = FA.PyroSmartDO.Run;

            PyroSmartDO newRun = RunServices.CopyRunSetupAndRunInfoFromRunToNewRun(oldRun);

            // The copy is made by RunServices from the current run object. The new run's
            // instruction is then regenerated from its own instrument and well setups; when
            // generation yields an empty string, the setter clears it.
            RunBO run = new RunBO(newRun);
            run.RunInstruction = run.GeneratePyretRunInstruction();
            return run;
        }

        #region RunSetup
        #region Well setup

        /// <see cref="IRun.GetWellSetup(int)"/>
        public IWellSetup GetWellSetup(int wellNr)
        {
            // Inactive wells give null before any lookup. For an active well, a data object is
            // built from the run for that well's name and wrapped in a new WellSetupBO; a null
            // result from the service also yields null.
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            PyroSmartDO wellSetup = PyroSmartDOServices.CreatePyroSmartDOWellSetup(
                FA.PyroSmartDO.Run,
                WellNrToWellName(wellNr));

            if (wellSetup != null)
            {
                return new WellSetupBO(wellSetup);
            }
            return null;
        }

        /// <see cref="IRun.SetWellSetup(IWellSetup, int)"/>
        public bool SetWellSetup(IWellSetup wellSetup, int wellNr)
        {
            //Is it safe to add the Well setup?
            if (State != RunState.NotStarted)
            {
                // Well setups may only change before the run starts; any other state throws rather
                // than returning false. The checks then run in a fixed order: a wrong
                // implementation type returns false, a missing name or dispensation order throws,
                // a conflicting existing setup throws, and a missing multishot order throws with
                // the well name.
                throw new UnsupportedStateException(ExceptionMessages.UnsupportedState);
            }
            if (!(wellSetup is WellSetupBO))
            {
                return false;
            }
            if (
                wellSetup == null ||
                string.IsNullOrEmpty(wellSetup.DispensationOrder) ||
                string.IsNullOrEmpty(((IPyroSmart)wellSetup).Name))
            {
                throw new UniqueConstraintViolationException(ExceptionMessages.RunBO_SetWellSetup_ArgumentNull);
            }
            // Rejected when RunSetupServices reports a well setup with this name but a different
            // dispensation order, judged for this well number.
            if (ExistsWellSetupWithOtherDispensationOrder(
                ((IPyroSmart)wellSetup).Name,
                wellSetup.DispensationOrder,
                wellNr))
            {
                throw new UniqueConstraintViolationException(ExceptionMessages.RunBO_SetWellSetup_WellSetupAlreadyExists);
            }

            //Multishot?
            if (string.IsNullOrEmpty(wellSetup.MultiShotDispensationOrder))
            {
                // GeneratePyretRunInstruction writes the multishot order for each active well on
                // P4 runs and throws this same exception when it is missing. Checking here keeps a
                // setup that would break instruction generation from being stored.
                string wellName = WellNrToWellName(wellNr);
                throw new MissingMultiShotDispensationOrderException(wellName,
                    string.Format(
                        ExceptionMessages.RunBO_SetWellSetup_Missing_Multishot_Dispensationorder,
                        wellName));
            }

            WellSetupBO ws = (WellSetupBO)wellSetup;
            // The run's AssayType takes this well's type before storing, so after several calls it
            // holds the type of the last well set.
            AssayType = wellSetup.AssayType;

            return SetWellSetup(ws, wellNr);
        }

        /// <summary>
        /// Set a WellSetup
        /// </summary>
        private bool SetWellSetup(WellSetupBO wellSetup, int wellNr)
        {
            PyroSmartDO pyroSmartDO = FA.PyroSmartDO;
            // The setup is converted to its data object and added under the well's name. The
            // instruction is regenerated only when an instrument setup exists and is a P4; for
            // other instruments the stored instruction is left as it was.
            RunSetupServices.AddWellSetup(ref pyroSmartDO, wellSetup.ToPyroSmartDO(), WellNrToWellName(wellNr));

            //Update PyretRunInstruction            
            if (GetInstrumentSetup() != null && GetInstrumentSetup().InstrumentType == Utils.Instrument.SystemType.P4)
            {
                RunInstruction = GeneratePyretRunInstruction();
            }

            return true;
        }

        private bool ExistsWellSetup(string name, string dispensationOrder, int? wellNr)
        {
            // wellNr must have a value, because .Value on a null nullable int throws
            // InvalidOperationException.
            return RunSetupServices.ExistsWellSetup(FA.PyroSmartDO.Run.RunSetup, name, dispensationOrder, wellNr.Value);
        }

        /// <see cref="IRun.ExistsWellSetupWithOtherDispensationOrder(string,string,int?)"/>
        public bool ExistsWellSetupWithOtherDispensationOrder(string name, string dispensationOrder, int? wellNr)
        {
            return RunSetupServices.ExistsWellSetupWithOtherDispensationOrder(FA.PyroSmartDO.Run.RunSetup, name, dispensationOrder, wellNr);
        }

        /// <see cref="IRun.GetWellSetupDispensationOrder(int)"/>
        public string GetWellSetupDispensationOrder(int wellNr)
        {
            // Inactive wells and wells whose setup cannot be built both give an empty string
            // rather than null. GetWellsWithMatchingDispensationorderAndName tests this result
            // with string.IsNullOrEmpty.
            if (!IsActiveWell(wellNr))
            {
                return string.Empty;
            }
            PyroSmartDO wellSetup = PyroSmartDOServices.CreatePyroSmartDOWellSetup(
                FA.PyroSmartDO.Run,
                WellNrToWellName(wellNr));

            if (wellSetup == null)
            {
                return string.Empty;
            }
            return wellSetup.WellSetup.DispensationOrder;
        }

        /// <see cref="IRun.GetWellSetupName(int)"/>
        public string GetWellSetupName(int wellNr)
        {
            // Follows the same empty-string convention as GetWellSetupDispensationOrder, returning
            // the setup's name instead of its order.
            if (!IsActiveWell(wellNr))
            {
                return string.Empty;
            }
            PyroSmartDO wellSetup = PyroSmartDOServices.CreatePyroSmartDOWellSetup(
                FA.PyroSmartDO.Run, 
                WellNrToWellName(wellNr));

            if (wellSetup == null)
            {
                return string.Empty;
            }
            return wellSetup.WellSetup.Name;
        }

        /// <see cref="IRun.GetActiveWells()"/>
        public int[] GetActiveWells()
        {
            // Active wells come from the run setup, interpreted with the current plate format. The
            // array holds well numbers, which elsewhere index the intensity cache directly and
            // feed WellNrToWellName.
            return RunSetupServices.GetActiveWells(
                ToPyroSmartDO().Run.RunSetup,
                PlateFormat);
        }

        /// <see cref="IRun.GetActiveWellsWithWellAnalysisSetup(string)"/>
        public int[] GetActiveWellsWithWellAnalysisSetup(string type)
        {
            // Asks for each active well's version 1.0 analysis setup of the given type.
            // GetWellAnalysisSetup copies a setup found only in the well setup into the current
            // well analysis setups, so this query can add entries to the run document as a side
            // effect.
            int[] wells = GetActiveWells();
            List<int> activeWells = new List<int>();
            string note = string.Empty;
            foreach (int wellNr in wells)
            {
                //Get Latest WellAnalysisSetup
                IWellAnalysisSetup currentSetup = GetWellAnalysisSetup(wellNr, type, 1, 0, ref note);
                if (currentSetup == null)
                {
                    continue;
                }
                activeWells.Add(wellNr);
            }
            return activeWells.ToArray();
        }

        /// <see cref="IRun.GetUsedWellsOrActiveWellsForSpecificMode(string)"/>
        public int[] GetUsedWellsOrActiveWellsForSpecificMode(string type)
        {
            int[] wells = GetActiveWells();
            List<int> activeWells = new List<int>();
            string note = string.Empty;

            foreach (int wellNr in wells)
            {
                IWellSetup ws = GetWellSetup(wellNr);

                //Get Latest WellAnalysisSetup
                IWellAnalysisSetup currentSetup = GetWellAnalysisSetup(wellNr, type, 1, 0, ref note);
                // A well counts when it has a version 1.0 analysis setup of this type, current or
                // copied from the well setup with the same side effect as above. It also counts
                // when its well setup's assay type string equals type.
                if ((currentSetup != null) || ((ws != null) && (ws.AssayType.ToString() == type)))
                {
                    activeWells.Add(wellNr);
                }
            }
            return activeWells.ToArray();
        }

        /// <see cref="IRun.GetUsedWellsForSpecificAssayType(string)"/>
        public int[] GetUsedWellsForSpecificAssayType(string assayType)
        {
            int[] activeWells = this.GetActiveWells();
            // Keeps the active wells whose well setup assay type equals assayType by ordinal
            // string equality. Each well's setup is rebuilt through GetWellSetup during the
            // filter.
            return activeWells.Where(wellNr => this.GetWellSetup(wellNr).AssayType == assayType).ToArray();
        }

        /// <see cref="IRun.IsActiveWell(int)"/>
        public bool IsActiveWell(int wellNr)
        {
            // Most per-well accessors in this class call this first. When it is false they return
            // null, NaN, an empty string or long.MinValue, or do nothing.
            return RunSetupServices.IsActiveWell(ToPyroSmartDO().Run.RunSetup, WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetWellsWithMatchingDispensationorderAndName(int)"/>
        public int[] GetWellsWithMatchingDispensationorderAndName(int wellNr)
        {
            int[] activeWells = GetActiveWells();
            List<int> matchingWells = new List<int>();
            
            string name = GetWellSetupName(wellNr);
            string dispensationOrder = GetWellSetupDispensationOrder(wellNr);

            // An inactive or unset source well yields an empty name or order, so the result is an
            // empty array. Otherwise each other active well is compared on both name and order.
            // For example, if wells 0, 3 and 7 share a name and order ACGT, calling with 3 returns
            // [0, 7].
            if (string.IsNullOrEmpty(dispensationOrder) || string.IsNullOrEmpty(name))
            {
                return new int[]{};
            }
            
            foreach (int aWell in activeWells)
            {
                if ((aWell != wellNr) && (name == this.GetWellSetupName(aWell)) && (dispensationOrder == this.GetWellSetupDispensationOrder(aWell)))
                {
                    matchingWells.Add(aWell);
                }
            }

            return matchingWells.ToArray();
        }

        /// <see cref="IRun.CopyWellSetupToMatchingWells(int)"/>
        public void CopyWellSetupToMatchingWells(int wellNr)
        {
            // Reads the source setup once and writes it to each matching well through the public
            // SetWellSetup. Every write therefore passes the NotStarted check and the name,
            // uniqueness and multishot validations, and a throw midway leaves the earlier wells
            // already updated.
            int[] wellsWithMatchingDispensationorderAndName = this.GetWellsWithMatchingDispensationorderAndName(wellNr);
            IWellSetup ws = this.GetWellSetup(wellNr);

            if (ws == null)
            {
                return;
            }

            foreach (int matchingWell in wellsWithMatchingDispensationorderAndName)
            {
                SetWellSetup(ws, matchingWell);
            }
        }

        /// <see cref="IRun.RemoveWellSetup(int)"/>
        public void RemoveWellSetup(int wellNr)
        {
            // Inactive wells are ignored. After removal the instruction is regenerated
            // unconditionally; on non-P4 runs generation yields an empty string, which the
            // RunInstruction setter turns into a cleared instruction.
            if (!IsActiveWell(wellNr))
            {
                return;
            }
            CRunSetup runSetup = FA.PyroSmartDO.Run.RunSetup;
            RunSetupServices.RemoveWellSetup(ref runSetup, WellNrToWellName(wellNr));

            //Instruction was just updated.
            RunInstruction = GeneratePyretRunInstruction();
        }

        #endregion

        #region InstrumentSetup

        /// <see cref="IRun.SetInstrumentSetup(IInstrumentSetup)"/>
        public bool SetInstrumentSetup(IInstrumentSetup instrumentSetup)
        {
            // Only InstrumentSetupBO instances are accepted, because the private overload needs
            // their data object. Any other implementation returns false without changing the run.
            if (instrumentSetup is InstrumentSetupBO)
            {
                InstrumentSetupBO setup = (InstrumentSetupBO)instrumentSetup;
                return SetInstrumentSetup(setup);
            }
            return false;
        }

        /// <summary>
        /// Set a new Instrument setup 
        /// </summary>
        private bool SetInstrumentSetup(InstrumentSetupBO instrumentSetup)
        {
            // With FA set, the setup is added to the run setup and the instruction is rebuilt from
            // it. Switching to a non-P4 setup therefore clears the stored instruction, and a P4
            // setup refreshes it.
            if (FA != null)
            {
                CRunSetup runSetup = FA.PyroSmartDO.Run.RunSetup;
                RunSetupServices.AddInstrumentSetup(ref runSetup, instrumentSetup.ToPyroSmartDO().InstrumentSetup);
                //Instruction was just updated.
                RunInstruction = GeneratePyretRunInstruction();
                return true;
            }
            return false;
        }

        /// <see cref="IRun.GetInstrumentSetup()"/>
        public IInstrumentSetup GetInstrumentSetup()
        {
            if (FA != null)
            {
                // Returns null when FA is null or the service builds no instrument setup data
                // object. Otherwise it returns a new wrapper on each call, so repeated readers
                // such as the RunInstruction getter build it more than once.
                PyroSmartDO instrumentSetup = PyroSmartDOServices.CreatePyroSmartDOInstrumentSetup(FA.PyroSmartDO.Run);
                if (instrumentSetup != null)
                {
                    return new InstrumentSetupBO(instrumentSetup);
                }
            }
            return null;
        }

        /// <see cref="IRun.RemoveInstrumentSetupName(string)"/>
        public void RemoveInstrumentSetupName(string methodName)
        {
            if (FA == null)
            {
                return;
            }
            // The name is cleared only when it equals methodName exactly; other names and the rest
            // of the instrument setup stay as they are.
            if (FA.PyroSmartDO.Run.RunSetup.InstrumentSetup.Name == methodName)
            {
                FA.PyroSmartDO.Run.RunSetup.InstrumentSetup.Name = string.Empty;
            }
        }


        #endregion

        #endregion

        #region RunInfo
        /// <see cref="IRun.CassetteID"/>
        public string CassetteID
        {
            get { return FA.PyroSmartDO.Run.RunInfo.Cassette; }
            set { FA.PyroSmartDO.Run.RunInfo.Cassette = value; }
        }

        /// <see cref="IRun.ReagentLotNumber"/>
        public string ReagentLotNumber
        {
            get { return FA.PyroSmartDO.Run.RunInfo.ReagentLotNumber; }
            set { FA.PyroSmartDO.Run.RunInfo.ReagentLotNumber = value; }
        }

        /// <see cref="IRun.Barcode"/>
        public string Barcode
        {
            get { return FA.PyroSmartDO.Run.RunInfo.Barcode; }
            set { FA.PyroSmartDO.Run.RunInfo.Barcode = value; }
        }

        /// <see cref="IRun.PlateID"/>
        public string PlateID
        {
            get { return FA.PyroSmartDO.Run.RunInfo.PlateId; }
            set { FA.PyroSmartDO.Run.RunInfo.PlateId = value; }
        }

        /// <see cref="IRun.GetWellInfoNote(int)"/>
        public string GetWellInfoNote(int wellNr)
        {
            return RunInfoServices.GetWellInfoNote(FA.PyroSmartDO.Run.RunInfo, WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetWellInfoSampleNote(int)"/>
        public string GetWellInfoSampleNote(int wellNr)
        {
            return RunInfoServices.GetWellSampleNote(FA.PyroSmartDO.Run.RunInfo, WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.SetWellInfoNote(string, int)"/>
        public void SetWellInfoNote(string note, int wellNr)
        {
            CRunInfo runInfo = FA.PyroSmartDO.Run.RunInfo;
            RunInfoServices.SetWellInfoNote(ref runInfo, note, WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.SetWellInfoSampleNote(string, int)"/>
        public void SetWellInfoSampleNote(string sampleNote, int wellNr)
        {
            CRunInfo runInfo = FA.PyroSmartDO.Run.RunInfo;
            RunInfoServices.SetWellInfoSampleNote(ref runInfo, sampleNote, WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.RemoveWellInfoSampleNote(int)"/>
        public void RemoveWellInfoSampleNote(int wellNr)
        {
            // Removing a sample note stores an empty string through the setter rather than
            // deleting an entry; RemoveWellInfoNote below does the same for the well note.
            this.SetWellInfoSampleNote(string.Empty, wellNr);
        }

        /// <see cref="IRun.RemoveWellInfoNote(int)"/>
        public void RemoveWellInfoNote(int wellNr)
        {
            this.SetWellInfoNote(string.Empty, wellNr);
        }

        /// <see cref="IRun.ConvertWellSetupType(int[])"/>
        public void ConvertWellSetupType(int[] activeWells)
        {
            // Null input is ignored. Only the array's length is used: for i from 0 up to that
            // length, the i-th stored well setup is checked, whatever well numbers the array
            // holds.
            if (activeWells == null)
            {
                return;
            }
            for (int i = 0; i < activeWells.Length; i++)
            {
                if (this.FA.PyroSmartDO.Run.RunSetup.__WellSetups[i].Type == null || this.FA.PyroSmartDO.Run.RunSetup.__WellSetups[i].Type == "Unknown")
                {
                    // A setup with no type, or the type "Unknown", takes the assay type of its
                    // first well analysis setup, read through the CTypeAndVersion cast. That first
                    // well analysis setup must exist for this to work.
                    string assayType = ((TypeAndVersion.CTypeAndVersion)this.FA.PyroSmartDO.Run.RunSetup.WellSetups[i].WellAnalysisSetups.WellAnalysisSetupCollection[0]).AssayType;
                    this.FA.PyroSmartDO.Run.RunSetup.__WellSetups[i].Type = assayType;
                }

            }
        }

        #endregion

        #region RunData

        /// <see cref="IRun.AddEnvironmentData(EnvironmentDataType, long, double)"/>
        public void AddEnvironmentData(EnvironmentDataType type, long timeStamp, double signalValue)
        {
            // Each sample is stored as a value with its timestamp in the list that matches its
            // type. Enum values not listed throw UnsupportedStateException rather than being
            // dropped.
            CRunData runData = this.ToPyroSmartDO().Run.RunData;
            switch (type)
            {
                case EnvironmentDataType.BlockTemperature:
                    RunDataServices.AddBlockTemperature(ref runData, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.EnvironmentTemperature:
                    RunDataServices.AddEnvironmentTemperature(ref runData, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.MixerSpeed:
                    RunDataServices.AddMixerSpeed(ref runData, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.Pressure:
                    RunDataServices.AddPressure(ref runData, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.ProcessChamberLidTemperature:
                    RunDataServices.AddChamberLidTemperatureTemperature(ref runData, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.CoolerTemperature:
                    RunDataServices.AddCoolerTemperature(ref runData, signalValue, timeStamp);
                    break;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnsupportedState);
            }
        }

        /// <see cref="IRun.GetEnvironmentData(EnvironmentDataType)"/>
        public IEnvironmentData GetEnvironmentData(EnvironmentDataType type)
        {
            // Reads the value and timestamp arrays for the requested signal from the run data and
            // wraps them in a new EnvironmentData. An unhandled type throws before anything is
            // built.
            double[] signalValues;
            long[] timestamps;
            switch (type)
            {
                case EnvironmentDataType.Pressure:
                    RunDataServices.GetPressure(this.ToPyroSmartDO().Run.RunData, out signalValues, out timestamps);
                    break;
                case EnvironmentDataType.ProcessChamberLidTemperature:
                    RunDataServices.GetProcessChamberLidTemperature(this.ToPyroSmartDO().Run.RunData, out signalValues, out timestamps);
                    break;
                case EnvironmentDataType.CoolerTemperature:
                    RunDataServices.GetCoolerTemperature(this.ToPyroSmartDO().Run.RunData, out signalValues, out timestamps);
                    break;
                case EnvironmentDataType.BlockTemperature:
                    RunDataServices.GetBlockTemperature(this.ToPyroSmartDO().Run.RunData, out signalValues, out timestamps);
                    break;
                case EnvironmentDataType.EnvironmentTemperature:
                    RunDataServices.GetEnvironmentTemperature(this.ToPyroSmartDO().Run.RunData, out signalValues, out timestamps);
                    break;
                case EnvironmentDataType.MixerSpeed:
                    RunDataServices.GetMixerSpeed(this.ToPyroSmartDO().Run.RunData, out signalValues, out timestamps);
                    break;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnsupportedState);
            }
            EnvironmentData environmentData = new EnvironmentData(type, timestamps, signalValues);
            return environmentData;
        }

        /// <see cref="IRun.AddEvent(string, long, EventType, EventSeverity)"/>
        public void AddEvent(string message, long timeStamp, EventType type, EventSeverity severity)
        {
            CRunData runData = this.ToPyroSmartDO().Run.RunData;
            RunDataServices.AddEvent(ref runData, message, timeStamp, type, severity);
        }

        /// <see cref="IRun.GetEvents()"/>
        public IEvent[] GetEvents()
        {
            // An empty event list gives null, not an empty array, so callers must test for null.
            int size = this.ToPyroSmartDO().Run.RunData.RunEvents.Count;
            if (size == 0)
            {
                return null;
            }

            Event[] events = new Event[size];

            int i = 0;
            EventSeverity severity;
            EventType type;
            Event aEvent;

            foreach (RunEvent runEvent in this.ToPyroSmartDO().Run.RunData.RunEvents)
            {

                // Data-layer severity and type values are mapped one to one onto the public enums.
                // An unmapped value throws UnsupportedStateException and aborts the whole call, so
                // no events are returned at all.
                switch (runEvent.Severity)
                {
                    case RunEventSeverityST.Error:
                        severity = EventSeverity.Error;
                        break;
                    case RunEventSeverityST.Fatal:
                        severity = EventSeverity.Fatal;
                        break;
                    case RunEventSeverityST.Info:
                        severity = EventSeverity.Info;
                        break;
                    case RunEventSeverityST.Warning:
                        severity = EventSeverity.Warning;
                        break;

                    default:
                        throw new UnsupportedStateException(ExceptionMessages.UnsupportedState);
                }

                switch (runEvent.Type)
                {
                    case RunEventTypeST.Hardware:
                        type = EventType.Hardware;
                        break;
                    case RunEventTypeST.Software:
                        type = EventType.Software;
                        break;
                    case RunEventTypeST.Error:
                        type = EventType.Error;
                        break;
                    case RunEventTypeST.Warning:
                        type = EventType.Warning;
                        break;
                    case RunEventTypeST.Info:
                        type = EventType.Info;
                        break;
                    default:
                        throw new UnsupportedStateException(ExceptionMessages.UnsupportedState);
                }

                // Events fill the array in the stored collection order, with i counting positions;
                // the array length was taken from Count above.
                aEvent = new Event(runEvent.Message, runEvent.Timestamp, type, severity);
                events[i] = aEvent;
                i++;
            }
            return events;
        }


        #region PyrogramCharacteristic methods

        #region Getters

     
        /// <see cref="IRun.GetSignalValues(int)"/> 
        public double[] GetSignalValues(int wellNr)
        {
            // For inactive wells the array getters return null and the scalar getters below return
            // NaN; otherwise each getter reads the stored value for the well's name.
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetSignalValues(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetPeakAreas(int)"/> 
        public double[] GetPeakAreas(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetPeakAreas(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetPeakWidths(int)"/> 
        public double[] GetPeakWidths(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetPeakWidth(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetSignalToNoises(int)"/> 
        public double[] GetSignalToNoises(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetSignalToNoise(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetBaseLineOffsets(int)"/> 
        public double[] GetBaseLineOffsets(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetBaselineOffset(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetESNoise(int)"/>
        public double GetESNoise(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }
            return RunDataServices.GetESNoise(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetSSignalValue(int)"/>
        public double GetSSignalValue(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }
            return RunDataServices.GetSSignalValue(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetSPeakArea(int)"/>
        public double GetSPeakArea(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }
            return RunDataServices.GetSPeakArea(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetSPeakWidth(int)"/>
        public double GetSPeakWidth(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }
            return RunDataServices.GetSPeakWidth(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetSSignalToNoise(int)"/>
        public double GetSSignalToNoise(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }
            return RunDataServices.GetSSignalToNoise(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        #endregion

        #region Setters

        /// <see cref="IRun.SetPyrogramCharateristics(int, double[], double[], double[], double[], double[], double)"/>
        public void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double esNoise)
        {
            // Stores the five per-dispensation arrays and the ES noise for the well. No
            // active-well check is made here, and no S-peak values are written by this overload.
            CRunData runData = this.ToPyroSmartDO().Run.RunData;
            RunDataServices.SetPyrogramCharacteristics(ref runData, this.WellNrToWellName(wellNr),
                signalValues, peakAreas, peakWidths, signalToNoise, baselineOffset, esNoise);
        }

        /// <see cref="IRun.SetPyrogramCharateristics(int, double[], double[], double[], double[], double[], double, double, double, double, double)"/>
        public void SetPyrogramCharateristics(int wellNr, double[] signalValues, 
            double[] peakAreas, double[] peakWidths, double[] signalToNoise, 
            double[] baselineOffset, double sSignalValue, double sPeakArea,
            double sPeakWidth, double sSignalToNoise, double esNoise)
        {
            CRunData runData = this.ToPyroSmartDO().Run.RunData;
            RunDataServices.SetPyrogramCharacteristics(ref runData,
                this.WellNrToWellName(wellNr),
                signalValues, peakAreas, peakWidths, signalToNoise, baselineOffset, esNoise);
            // The S-peak values are stored only when all four are real numbers, while the arrays
            // above are stored regardless. For example, sPeakArea = NaN means no S-peak call is
            // made at all.
            if (!Double.IsNaN(sSignalValue) && !Double.IsNaN(sPeakArea) && !Double.IsNaN(sPeakWidth) && !Double.IsNaN(sSignalToNoise))
            {
                RunDataServices.SetSPeakCharacteristics(ref runData, this.WellNrToWellName(wellNr),
                    sSignalValue, sPeakArea, sPeakWidth, sSignalToNoise);
            }
        }
        #endregion

        #endregion

        #region Intensity data

        /// <see cref="IRun.GetWellData(int)"/>
        public IWellData GetWellData(int wellNr)
        {
            // Negative well numbers are rejected before the active-well check.
            if (wellNr < 0 || !this.IsActiveWell(wellNr))
            {
                return null;
            }

            string dispensationOrder = string.Empty;
            // The dispensation order comes back as characters and is joined into a string; for
            // example, ['A','C','G'] becomes "ACG".
            char[] doArray = RunDataServices.GetDispensationOrder(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));

            foreach (char substance in doArray)
            {
                dispensationOrder += substance.ToString();
            }

            double[] intensities;
            int[] timestamps;
            // While the run is Running, the data comes from the caches filled by CachePictureData,
            // converted from decimal and long; otherwise it is read from the run data.
            // Convert.ToInt32 throws OverflowException for a cached timestamp above
            // Int32.MaxValue.
            if (this.State == RunState.Running)
            {
                intensities = new double[_intensityDataCache[wellNr].Count];
                timestamps = new int[_timeStampsCache.Count];
                for (int i = 0; i < intensities.Length; i++)
                {
                    intensities[i] = Convert.ToDouble(_intensityDataCache[wellNr][i]);
                }
                for (int i = 0; i < timestamps.Length; i++)
                {
                    timestamps[i] = Convert.ToInt32(_timeStampsCache[i]);
                }
            }
            else
            {
                intensities = RunDataServices.GetIntensityDataDouble(this.ToPyroSmartDO().Run.RunData, WellNrToWellName(wellNr));
                timestamps = RunDataServices.GetTimeStampDataInt(this.ToPyroSmartDO().Run.RunData);
            }
            
            // Dispensation moments and the optional E and S moments are read from the stored run
            // data in both branches. During a run they therefore reflect the dispensations already
            // added with AddDispensation.
            WellData wellData = new WellData(intensities, timestamps, dispensationOrder,
                RunDataServices.GetDispensationMomentsInt(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr)),
                RunDataServices.GetEDispensationMomentInt(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr)),
                RunDataServices.GetSDispensationMomentInt(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr)));
            return wellData;
        }

        /// <see cref="IRun.GetInstensities(int)"/>
        public decimal[] GetInstensities(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            // In the Running state this returns a copy of the well's cache list, which exists only
            // for wells that were active when Start ran; in other states it reads the stored
            // intensities.
            if (State == RunState.Running)
            {
                return _intensityDataCache[wellNr].ToArray();
            }
            else
            {
                return RunDataServices.GetIntensityData(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
            }
        }

        /// <see cref="IRun.GetIntensityTimestamps()"/>
        public long[] GetIntensityTimestamps()
        {
            // In the Running state this copies the shared timestamp cache, which holds one entry
            // per picture across all active wells.
            if (State == RunState.Running)
            {
                return _timeStampsCache.ToArray();
            }
            else
            {
                return RunDataServices.GetTimeStampData(this.ToPyroSmartDO().Run.RunData);
            }
        }

        /// <see cref="IRun.GetDispensationOrder(int)"/>
        public char[] GetDispensationOrder(int wellNr)
        {
            // Unlike its neighbours, this makes no active-well check and passes the well name
            // straight to the service.
            return RunDataServices.GetDispensationOrder(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetDispensationMoments(int)"/>
        public long[] GetDispensationMoments(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetDispensationMoments(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr)); 
        }

        /// <see cref="IRun.GetEDispensationMoment(int)"/>
        public long? GetEDispensationMoment(int wellNr)
        {
            // An inactive well gives long.MinValue rather than null, so an inactive well and a
            // moment the service reports as absent return different values.
            if (!IsActiveWell(wellNr))
            {
                return long.MinValue;
            }
            return RunDataServices.GetEDispensationMoment(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }

        /// <see cref="IRun.GetSDispensationMoment(int)"/>
        public long? GetSDispensationMoment(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return long.MinValue;
            }
            return RunDataServices.GetSDispensationMoment(this.ToPyroSmartDO().Run.RunData, this.WellNrToWellName(wellNr));
        }


        /// <see cref="IRun.AddDispensation(char, long, int)"/>
        public void AddDispensation(char substance, long timeStamp, int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return;
            }
            // Dispensations are written straight into the run data even while Running, unlike
            // intensities, which stay cached until Finish. Finish later removes any dispensations
            // stored after the last picture timestamp.
            CRunData runData = this.FA.PyroSmartDO.Run.RunData;
            RunDataServices.AddDispensation(ref runData, timeStamp, substance, WellNrToWellName(wellNr));
        }

        #region AddIntensities

        private void AddIntensitiesToActiveWells(decimal[] wellIntensities, long timeStamp)
        {
            int[] activeWells = GetActiveWells();
            // wellIntensities is positional: entry i belongs to the i-th well returned by
            // GetActiveWells. A length mismatch throws a plain Exception, and nothing is stored.
            if (wellIntensities.Length == activeWells.Length)
            {
                CRunData runData = this.FA.PyroSmartDO.Run.RunData;

                //Convert well nr to well name
                string[] wellNames = new string[activeWells.Length];
                int wellNameIndex = 0;
                foreach (int wellNr in activeWells)
                {
                    wellNames[wellNameIndex] = WellNrToWellName(wellNr);
                    wellNameIndex++;
                }

                // In the Running state the picture goes to the in-memory caches, keyed by well
                // number, and the well names built above are not used. Otherwise the picture is
                // written at once to the run data with those names and the timestamp.
                if (State == RunState.Running)
                {
                    //Store picture in the cache.
                    this.CachePictureData(wellIntensities, timeStamp, activeWells);
                }
                else
                {
                    //Store picture in the xml file.
                    RunDataServices.AddPictureData(ref runData, wellIntensities, wellNames, timeStamp);
                }
            }
            else
            {
                throw new Exception(ExceptionMessages.RunBO_AddIntensitiesToActiveWells_UnableToAdd_number_isnot_that_of_active);
            }
        }

         /// <summary>
        /// Caches intensity data while the run is running
        /// </summary>
        private void CachePictureData(decimal[] wellIntensities, long timeStamp, int[] activeWells)
        {
            // Repeats the length check because the cache writes below pair intensities and wells
            // by position.
            if (wellIntensities.Length != activeWells.Length)
            {
                throw new Exception(ExceptionMessages.RunBO_CachePictureData_WellIntensties_notEqualTo_ActiveWells);
            }
            
            //Add intensity data, the cache will ensure that the data is stored in the correct order
            for (int i = 0; i < activeWells.Length; i++)
            {
                // Indexing is by well number and relies on Start having created a list for each of
                // these wells.
                _intensityDataCache[activeWells[i]].Add(wellIntensities[i]);
            }

            //The picture is taken on all active wells so it is 
            //only necessary to add one time stamp for all
            _timeStampsCache.Add(timeStamp);
        }

        /// <see cref="IRun.AddIntensities(ArrayList, long)"/>
        public void AddIntensities(ArrayList wellIntensities, long timeStamp)
        {
            // wellIntensities is indexed by well number across the plate, while the array built
            // here holds only active wells in GetActiveWells order. For example, active wells [0,
            // 5] with NaN at index 5 give [value at index 0, 0].
            int[] activeWells = GetActiveWells();
            decimal[] _wellIntensities = new decimal[activeWells.Length];

            for (int i = 0; i < activeWells.Length; i++)
            {
                // Each element is converted to float only to test for NaN and then converted to
                // decimal. NaN becomes 0 because Convert.ToDecimal throws OverflowException for
                // NaN.
                if (!float.IsNaN(Convert.ToSingle(wellIntensities[activeWells[i]])))
                {
                    _wellIntensities[i] = Convert.ToDecimal(wellIntensities[activeWells[i]]);
                }
                else
                {
                    _wellIntensities[i] = 0;
                }
            }
            AddIntensitiesToActiveWells(_wellIntensities, timeStamp);
        }
        #endregion

        #endregion

        #region WellAnalysis
        /// <see cref="IRun.GetWellAnalysisResult(int, int)"/>
        public IWellAnalysisResult GetWellAnalysisResult(int wellNr, int index)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            int collectionIndex = 0;

            // Finds the well's results entry by name and sorts that entry's list in place with
            // CWellAnalysisMethodResultComparer before indexing it. index therefore counts in
            // comparer order, and the stored order changes as a side effect; an index past the
            // end, or no entry, gives null.
            CWellAnalysisMethodResultComparer metoderesultComparer = new CWellAnalysisMethodResultComparer();

            foreach (WellAnalysisMethodResults waMetoder in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (waMetoder.WellNr == WellNrToWellName(wellNr))
                {
                    ((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Sort(metoderesultComparer);
                    if (((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count > index)
                    {
                        return new WellAnalysisResult(
                            this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[index]);
                    }
                    return null;
                }
                // collectionIndex follows the loop position so that the typed collection can be
                // indexed at the matching entry; the same pattern recurs in the methods below.
                collectionIndex++;
            }
            return null;
        }

        /// <summary>
        /// Scans the well's results from last to first and returns true at the first result whose
        /// assay type equals type. An inactive well, no entry, or an empty entry gives false.
        /// </summary>
        private bool HasWellAnalysisResult(int wellNr, string type)
        {
            if (!IsActiveWell(wellNr))
            {
                return false ;
            }

            int collectionIndex = 0;

            foreach (WellAnalysisMethodResults waMetoder in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (waMetoder.WellNr == WellNrToWellName(wellNr))
                {
                    if (((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count > 0)
                    {
                        for (int i = ((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count - 1; i >= 0; i--)
                        {
                            if (type ==
                            this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[i].WellAnalysisResult.AssayType)
                            {
                                return true;
                            }

                        }

                    }
                    else
                    {
                        return false; 
                    }
                
                }
                collectionIndex++;
            }
            return false;
        }


        // <see cref="IRun.GetActiveWellsWithWellAnalysisMethodResult(string)"/>        
        public int[] GetActiveWellsWithWellAnalysisMethodResult(string type)
        {
            // Keeps the active wells that hold at least one stored analysis result of the given
            // assay type, in GetActiveWells order.
            int[] wells =  this.GetActiveWells();
            List<int> wellList = new List<int>();

            foreach (int w in wells)
            {
                if (this.HasWellAnalysisResult(w, type))
                {
                    wellList.Add(w);
                }
            }           
            return wellList.ToArray();
        }

        /// <see cref="IRun.IsCompletelyAnalyzed(string)"/>
        public bool IsCompletelyAnalyzed(string type)
        {
            int[] activeWells = this.GetActiveWells();

            foreach (int w in activeWells)
            {
                // Only wells whose well setup assay type equals type are checked, and each of them
                // must hold a result of that type. A run with no such wells counts as completely
                // analysed.
                if ((this.GetWellSetup(w).AssayType == type) && (!this.HasWellAnalysisResult(w, type)))
                {
                    return false; 
                }
            }

            return true;            
        }

        /// <see cref="IRun.GetLatestWellAnalysisResult(int, string, int, int)"/>        
        public IWellAnalysisResult GetLatestWellAnalysisResult(int wellNr, string assayType, int major, int minor)
        {             
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            int collectionIndex = 0;
            int index;

            CWellAnalysisMethodResult result = null;
            CWellAnalysisMethodResultComparer comparer = new CWellAnalysisMethodResultComparer();
            CWellAnalysisMethodResult newResult;

            foreach (WellAnalysisMethodResults waMetoder in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (waMetoder.WellNr == WellNrToWellName(wellNr))
                {
                    if (((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count > 0)
                    {
                        // Among the results with this assay type and result version major.minor,
                        // the scan runs from last to first. The kept candidate is replaced only
                        // when Compare(kept, new) > 0, so the result is the candidate the comparer
                        // orders first; on a tie, the higher-indexed one met first stays.
                        for (index = ((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count - 1; index >= 0; index--)
                        {
                            if (this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[index].WellAnalysisResult.AssayType == assayType
                                && this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[index].WellAnalysisResult.Major == major
                                && this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[index].WellAnalysisResult.Minor == minor)
                            {
                                newResult = this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[index];
                                if (result == null)
                                {
                                    result = newResult;
                                }
                                else if (comparer.Compare(result, newResult) > 0)
                                {
                                    result = newResult;
                                }

                            }
                        }
                    }
                    else
                    {
                        // An empty results entry for the well ends the search at once, with null
                        // unless a candidate was already kept.
                        if (result == null)
                        {
                            return null;
                        }
                        return new WellAnalysisResult(result);
                    }
                    
                   
                }
                collectionIndex++;
            }

            if (result == null)
            {
                return null;
            }
            return new WellAnalysisResult(result);
        }

        /// <see cref="IRun.GetLatestWellAnalysisResult(int)"/>        
        public IWellAnalysisResult GetLatestWellAnalysisResult(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            int collectionIndex = 0;
             
            foreach (WellAnalysisMethodResults waMetoder in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (waMetoder.WellNr == WellNrToWellName(wellNr))
                {
                    if (((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count > 0)
                    {
                        // Returns the last entry in the well's result list, with no type or
                        // version filter. That is the most recently appended result unless
                        // GetWellAnalysisResult has sorted the list in place.
                        int index = ((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count - 1;
                        return new WellAnalysisResult(
                        this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[index]);
                    }
                    else
                    {
                        return null;
                    }
                }
                collectionIndex++;
            }
            return null;
        }


        /// <see cref="IRun.AddWellAnalysisResult(int, IWellAnalysisResult)"/>
        public void AddWellAnalysisResult(int wellNr, IWellAnalysisResult wellAnalysisResult)
        {
            if (!IsActiveWell(wellNr))
            {
                return;
            }

            int collectionIndex = 0;
            //Is the well already analysed
            foreach (WellAnalysisMethodResults waMetoder in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (waMetoder.WellNr == WellNrToWellName(wellNr))
                {
                   
                    // An existing results entry for the well is reused, and the result is added or
                    // replaced there.
                    AddWellAnalysisResult(wellAnalysisResult, collectionIndex++);
                    return;
                }
                collectionIndex++;
            }

            // The count is read before the add, so it equals the new entry's index; with 4
            // entries, the new one lands at index 4.
            collectionIndex = ((ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection).Count;
            //Not added yet.
            WellAnalysisMethodResults waMethodeResults = new WellAnalysisMethodResults();
            waMethodeResults.WellNr = WellNrToWellName(wellNr);
            this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection.Add(waMethodeResults);

            AddWellAnalysisResult(wellAnalysisResult, collectionIndex++);

        }

        private void AddWellAnalysisResult(IWellAnalysisResult wAR, int collectionIndex)
        {
            // The run-level AssayType is overwritten with the result's type. The result's XML, its
            // version and the method and application version fields are then copied into a new
            // data record.
            this.AssayType = wAR.Type;

            CWellAnalysisMethodResult result = new CWellAnalysisMethodResult();
            result.WellAnalysisResult.Any = wAR.ToXMLElement();
            result.WellAnalysisResult.AssayType = wAR.Type;
            result.WellAnalysisResult.Major = wAR.MajorVersion;
            result.WellAnalysisResult.Minor = wAR.MinorVersion;

            result.CreatedDate = wAR.CreatedDate;
            result.CreatedBy = wAR.CreatedBy;
            result.AnalysisMethodName = wAR.MethodName;
            result.Major = wAR.MethodMajorVersion;
            result.Minor = wAR.MethodMinorVersion;
            result.Build = wAR.MethodBuildVersion;
            result.Revision = wAR.MethodRevisionVersion;
            result.AppName = wAR.ApplicationName;
            result.AppMajor = wAR.ApplicationMajorVersion;
            result.AppMinor = wAR.ApplicationMinorVersion;
            result.AppBuild = wAR.ApplicationBuildVersion;
            result.AppRevision = wAR.ApplicationRevisionVersion;
            result.AnalysisMethodName = wAR.MethodName;

            WellAnalysisMethodResults waMetoder = this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex];
            // A stored result with the same created date, method major and minor version, and
            // method name counts as the same result. It is removed and the new one is appended at
            // the end with the old Index, so a replace moves the result to the end of the list.
            for (int i = 0; i < ((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count; i++)
            {
                CWellAnalysisMethodResult r1 = this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[i];
               //Hvis ja - så er det bare a replace           
                if (result.CreatedDate == r1.CreatedDate
                    && result.Major == r1.Major
                    && result.Minor == r1.Minor
                    && result.AnalysisMethodName == r1.AnalysisMethodName)
                {
                    // it is a replace
                    result.Index = r1.Index;
                    ((ArrayList)waMetoder.WellAnalysisMethodResultCollection).RemoveAt(i);
                    waMetoder.WellAnalysisMethodResultCollection.Add(result);
                    return;
                }
            }

            //Hvis nej - så tilføj til collectionen.
            result.Index = ((ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection).Count;
            // A new result gets Index equal to the count before adding; a well with 3 results
            // gives the new one Index 3. After a replace, Index values no longer match list
            // positions.
            this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection.Add(result);
        }

        #region Current WellSetup
        /// <see cref="IRun.SetCurrentWellAnalysisSetup(IWellAnalysisSetup, int, string)"/>
        public void SetCurrentWellAnalysisSetup(IWellAnalysisSetup setup, int wellNr, string note)
        {
            // The setup's XML, version and type are copied into a new record together with the
            // note. In the well's entry, a record with the same assay type, major and minor is
            // removed first and the new one appended, so, as long as records arrive through here,
            // each type and version appears once per well.
            CWellAnalysisSetup create = new CWellAnalysisSetup();
            create.Any = setup.ToXMLElement();
            create.Major = setup.MajorVersion;
            create.Minor = setup.MinorVersion;
            create.AssayType = setup.Type;
            create.Note = note;

            bool haveFound = false;

            foreach (CurrentWellAnalysisSetup setups in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.CurrentWellAnalysisSetupCollection)
            {
                if (setups.WellNr == WellNrToWellName(wellNr))
                {
                    // existing well
                    int index = 0;
                    // If there is already a well analysia of this type, remove it.
                    foreach (CWellAnalysisSetup setupsDO in setups)
                    {
                        // The loop breaks right after Remove, so the collection is not enumerated
                        // after it has changed.
                        if (
                            setupsDO.AssayType == create.AssayType &&
                            setupsDO.Major == create.Major &&
                            setupsDO.Minor == create.Minor)
                        {
                            setups.Remove(index);
                            break;
                        }
                        index++;
                    }
                    
                    //Append the setup for this new well and analysistype.
                    setups.Add(create);
                    haveFound = true;
                    break;
                }
            }
            // A well with no entry yet gets a new one named after the well, holding just this
            // record.
            if (!haveFound)
            {
                // new well
                CurrentWellAnalysisSetup well = new CurrentWellAnalysisSetup();
                well.WellNr = WellNrToWellName(wellNr);
                well.Add(create);
                this.FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.Add(well);
            }
        }

        /// <summary>
        /// Resets note to empty first, then returns the first current setup for the well whose
        /// type, major and minor all match, along with its note. With no match, note stays empty
        /// and the result is null.
        /// </summary>
        private IWellAnalysisSetup GetCurrentWellAnalysisSetup(int wellNr, string assayType, int major, int minor, ref string note)
        {
            //Get current well analysis setup
            note = string.Empty;
            foreach (CurrentWellAnalysisSetup cWAS in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.CurrentWellAnalysisSetupCollection)
            {
                if (cWAS.WellNr == WellNrToWellName(wellNr))
                {
                    foreach (CWellAnalysisSetup setup in cWAS)
                    {
                        if (setup.AssayType == assayType
                            && setup.Major == major
                            && setup.Minor == minor)
                        {
                            note = setup.Note;
                            return new WellAnalysisSetup(setup);
                        }
                    }
                }
            }
            return null;
        }
        #endregion        

        /// <see cref="IRun.GetWellAnalysisSetupFromWellSetup(int, string, int, int, ref string)"/>
        public IWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(int wellNr, string type, int major, int minor, ref string note)
        {
            // Looks only in the well's own setup; an inactive or unset well gives null.
            IWellSetup wellsetup = GetWellSetup(wellNr);

            if (wellsetup != null)
            {

                IWellAnalysisSetup wellAnalysisSetup = wellsetup.GetWellAnalysisSetup(type, major, minor);
                return wellAnalysisSetup;
            }
            
            return null;
        }

        /// <see cref="IRun.GetWellAnalysisSetup(int, string, int, int, ref string)"/>
        public IWellAnalysisSetup GetWellAnalysisSetup(int wellNr, string type, int major, int minor, ref string note)
        {
            IWellAnalysisSetup setup = null;

            //Prøv current well analysis setup først
            setup = GetCurrentWellAnalysisSetup(wellNr, type, major, minor, ref note);

            if (setup == null)
            {
                //Så prøv at finde den i well setuppen
                //Slå den i wellsetup'en op og kopier den til currentWASetup. Returner derefter currentWASetup.
                setup = this.GetWellAnalysisSetupFromWellSetup(wellNr, type, major, minor, ref note);
                // Current setups take priority over the well setup. When only the well setup has a
                // match, it is copied into the current setups with an empty note before returning,
                // so the next call finds it there and HasTheWellAnalysisSetupChanged can compare
                // the two.
                if (setup != null)
                {
                    //is the well setup copied to the current well setup? 
                    this.SetCurrentWellAnalysisSetup(setup, wellNr, string.Empty);
                }
            }
            return setup;
        }


        /// <see cref="IRun.HasTheWellAnalysisSetupChanged(int, string, int, int)"/>
        public bool HasTheWellAnalysisSetupChanged(int wellNr, string type, int major, int minor)
        {
            // No current setup means nothing has changed, so the result is false. A current setup
            // with no counterpart in the well setup counts as changed.
            string note = string.Empty;
            IWellAnalysisSetup currentSetup = GetCurrentWellAnalysisSetup(wellNr, type, major, minor, ref note);
            if (currentSetup == null)
            {
                return false;
            }

            IWellAnalysisSetup setup = GetWellAnalysisSetupFromWellSetup(wellNr, type, major, minor, ref note);

            if (setup == null)
            {
                return true;
            }

            // With these options, reformatting, renaming prefixes or reordering child elements
            // does not count as a change; only differing content does.
            XmlDiff diff = new XmlDiff();
            diff.IgnoreComments = true;
            diff.IgnoreWhitespace = true;
            diff.IgnoreXmlDecl = true;
            diff.IgnoreChildOrder = true;
            diff.IgnorePI = true;
            diff.IgnorePrefixes = true;
            bool b = diff.Compare((XmlNode)currentSetup.ToXMLElement(), (XmlNode)setup.ToXMLElement());
            // Compare reports equality, so its result is negated to report a change.
            return !b;
        }

        /// <see cref="IRun.NrWellAnalysisResult(int)"/>
        public int NrWellAnalysisResult(int wellNr)
        {
            // Counts the stored results in the well's entry; an inactive well or a well with no
            // entry gives 0.
            if (!IsActiveWell(wellNr))
            {
                return 0;
            }

            int collectionIndex = 0;

            foreach (WellAnalysisMethodResults waMetoder in (ArrayList)this.FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (waMetoder.WellNr == WellNrToWellName(wellNr))
                {
                    return ((ArrayList)waMetoder.WellAnalysisMethodResultCollection).Count;
                }
                collectionIndex++;
            }
            return 0;
        }
        #endregion

        /// <see cref="IRun.NrColumns"/>
        public int NrColumns
        {
            get
            {
                // The 24-well layout is checked first, so a data object carrying both layouts
                // reports the 24-well values. With neither layout, reading throws; NrRows and
                // PlateFormat follow the same order.
                if (this.ToPyroSmartDO().Run.PlateLayout.__PlateLayout_24Wells != null)
                {
                    return this.ToPyroSmartDO().Run.PlateLayout.PlateLayout_24Wells.Columns;
                }
                else if (this.ToPyroSmartDO().Run.PlateLayout.__PlateLayout_96Wells != null)
                {
                    return this.ToPyroSmartDO().Run.PlateLayout.PlateLayout_96Wells.Columns;
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
                }
            }
        }

        /// <see cref="IRun.NrRows"/>
        public int NrRows
        {
            get
            {
                if (this.ToPyroSmartDO().Run.PlateLayout.__PlateLayout_24Wells != null)
                {
                    return this.ToPyroSmartDO().Run.PlateLayout.PlateLayout_24Wells.Rows;
                }
                else if (this.ToPyroSmartDO().Run.PlateLayout.__PlateLayout_96Wells != null)
                {
                    return this.ToPyroSmartDO().Run.PlateLayout.PlateLayout_96Wells.Rows;
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
                }
            }
        }

        /// <see cref="IRun.NrWells"/>
        public int NrWells
        {
            get
            {
                // The well count comes from the PlateFormat utility for the current format rather
                // than from the stored layout's Rows and Columns.
                return PririRa.Utils.PlateFormat.NrRows(this.PlateFormat) * PririRa.Utils.PlateFormat.NrColumns(this.PlateFormat);
            }
        }

        /// <see cref="IRun.WellNrToWellName(int)"/>
        public string WellNrToWellName(int wellNr)
        {
            // Conversion goes through the current PlateFormat, so it throws
            // UnsupportedStateException when the run has no plate layout. Every per-well lookup in
            // this class keys data by this name.
            return PririRa.Utils.PlateFormat.WellName(PlateFormat, wellNr);
        }

        /// <see cref="IRun.PlateFormat"/>        
        public PlateFormats PlateFormat
        {
            get
            {
                if (this.ToPyroSmartDO().Run.PlateLayout.__PlateLayout_24Wells != null)
                {
                    return PlateFormats.P24Wells;
                }
                else if (this.ToPyroSmartDO().Run.PlateLayout.__PlateLayout_96Wells != null)
                {
                    return PlateFormats.P96Wells;
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
                }
            }
        }

        private string GeneratePyretRunInstruction()
        {
            IInstrumentSetup setup = this.GetInstrumentSetup();
            // An empty string means no instruction. It is returned for a missing or non-P4
            // instrument setup, and for P4 runs on any plate other than 24 wells, so the row and
            // column loops below can assume 3 rows of 8 wells.
            if (setup == null || setup.InstrumentType != Utils.Instrument.SystemType.P4)
            {
                return string.Empty;
            }
            if (setup.InstrumentType == Utils.Instrument.SystemType.P4 && PlateFormat != PlateFormats.P24Wells)
            {
                return string.Empty;
            }

            StringWriter sw = new StringWriter();
            // The header line depends on _pyretRunInstructionVersion, and any other value writes
            // no header. The closing tag is the same for every version.
            if (_pyretRunInstructionVersion == 1)
            {
                sw.WriteLine("{BEGIN_INSTRUCTION}");
            }
            else if (_pyretRunInstructionVersion == 2)
            {
                sw.WriteLine("{BEGIN_PYRET_INSTRUCTION<version=2>}");
            }
            else if (_pyretRunInstructionVersion == 3)
            {
                sw.WriteLine("{BEGIN_PYRET_RUN_INSTRUCTION<version=1>}");
            }

            sw.WriteLine("  {BEGIN_COMMON}");
            sw.WriteLine("    //# common setup");
            sw.WriteLine("    //# this group must be present and can not be omitted");

            // Numbers are formatted with XmlConvert.ToString, which is culture-independent, so
            // decimal separators do not change with the machine's locale.
            sw.WriteLine("    MixerSpeed = " + XmlConvert.ToString(setup.MixerSpeed));
            sw.WriteLine("    MixerSpeedDiff = " + XmlConvert.ToString(setup.MixerSpeedDiff));
            sw.WriteLine("    BlockTemperature = " + XmlConvert.ToString(setup.BlockTemperature));
            sw.WriteLine("    BlockTemperatureDiff = " + XmlConvert.ToString(setup.BlockTemperatureDiff));
            sw.WriteLine("    CycleTime = " + XmlConvert.ToString(setup.CycleTime));

            //Optional values
            if (setup.SyncronizedDispensing > -1)
            {
                // Optional settings are written only when they are zero or more; a value of -1 or
                // below leaves the key out of the instruction.
                sw.WriteLine("    SyncronizedDispensing = " + XmlConvert.ToString(setup.SyncronizedDispensing));
            }
            
            if (setup.PrePrimeDelay > -1)
            {
                sw.WriteLine("    PrePrimeDelay = " + XmlConvert.ToString(setup.PrePrimeDelay));
            }
            
            if (setup.MixerLateStart > -1)
            {
                sw.WriteLine("    MixerLateStart = " + XmlConvert.ToString(setup.MixerLateStart));
            }



            if (this._pyretRunInstructionVersion >= 2 && setup != null)
            {
                sw.WriteLine("    EnvironmentFanSpeed = " + XmlConvert.ToString(setup.FanSpeed));

                sw.WriteLine("    ProcessChamberLidTemperature = " + XmlConvert.ToString(setup.ProcessChamberLidTemperature));
                sw.WriteLine("    ProcessChamberLidTemperatureDiff = " + XmlConvert.ToString(setup.ProcessChamberLidTemperatureDiff));
                sw.WriteLine("    StartCoolingBlockTemperature = " + XmlConvert.ToString(setup.StartCoolingTemperature));

                sw.WriteLine("    CoolingTemperature = " + XmlConvert.ToString(setup.CoolingTemperature));
                sw.WriteLine("    CoolingTemperatureDiff = " + XmlConvert.ToString(setup.CoolingTemperatureDiff));
            }

            if (this._pyretRunInstructionVersion >= 3 && setup != null)
            {
                sw.WriteLine("    StopPChamberHeatingTemperature = " + XmlConvert.ToString(setup.StopProcessChamberLidTemperature));
            }

            // The ENZYMEMIX step and both syringe blocks are written only when ESFlag is set. Each
            // syringe block lists one marker line for every active well.
            if (setup.ESFlag)
            {
                sw.WriteLine("    {BEGIN_ENZYMEMIX_STEP}");
                sw.WriteLine("      ReagentPrimingPressure = " + XmlConvert.ToString(setup.ReagentPrimingPressure));
                sw.WriteLine("      ReagentPrimingPressureDiff = " + XmlConvert.ToString(setup.ReagentPrimingPressureDiff));
                sw.WriteLine("      ReagentPrimingTime = " + XmlConvert.ToString(setup.ReagentPrimingTime));
                sw.WriteLine("    {END_ENZYMEMIX_STEP}");
                sw.WriteLine();
                sw.WriteLine("    {BEGIN_SYRINGE_10UL}");
                sw.WriteLine("      ReagentPressure = " + XmlConvert.ToString(setup.ReagentPressure));
                sw.WriteLine("      ReagentPressureDiff = " + XmlConvert.ToString(setup.ReagentPressureDiff));
                sw.WriteLine("      EnzymemixPulseTime = " + XmlConvert.ToString(setup.EnzymemixPulseTime));
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 8; col++)
                    {
                        // Wells are numbered row by row across 8 columns, so row 1, column 2 gives
                        // well 10. Inactive wells get no line.
                        int wellNr = row * 8 + col;
                        if (IsActiveWell(wellNr))
                        {
                            sw.WriteLine("      //@ENZSTEP(" + WellNrToWellName(wellNr) + ")");
                        }
                    }
                }
                sw.WriteLine("    {END_SYRINGE_10UL}");
                sw.WriteLine("    {BEGIN_SYRINGE_50UL}");
                sw.WriteLine("      SubstratePulseTime = " + XmlConvert.ToString(setup.SubstratePulseTime));
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 8; col++)
                    {
                        int wellNr = row * 8 + col;
                        if (IsActiveWell(wellNr))
                        {
                            sw.WriteLine("      //@SUBSTEP(" + WellNrToWellName(wellNr) +")");
                        }
                    }
                }
                sw.WriteLine("    {END_SYRINGE_50UL}");
            }

            sw.WriteLine("  {BEGIN_NUCLEOTIDE_STEP}");
            sw.WriteLine("    NucleotidePrimingPressure = " + XmlConvert.ToString(setup.NucleotidePrimingPressure));
            sw.WriteLine("    NucleotidePrimingPressureDiff = " + XmlConvert.ToString(setup.NucleotidePrimingPressureDiff));
            sw.WriteLine("    NucleotidePrimingTime = " + XmlConvert.ToString(setup.NucleotidePrimingTime));
            sw.WriteLine("  {END_NUCLEOTIDE_STEP}");
            sw.WriteLine();
            sw.WriteLine("  {BEGIN_NUCLEOTIDE_DISPENSATIONS}");
            sw.WriteLine("    NucleotidePressure = " + XmlConvert.ToString(setup.NucleotidePressure));
            sw.WriteLine("    NucleotidePressureDiff = " + XmlConvert.ToString(setup.NucleotidePressureDiff));
            sw.WriteLine("    NucleotidePulseTime = " + XmlConvert.ToString(setup.NucleotidePulseTime));

            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 8; col++)
                {
                    int wellNr = row * 8 + col;
                    if (IsActiveWell(wellNr))
                    {
                        // Every active well needs a well setup with a multishot dispensation order
                        // here, and a missing order throws. SetWellSetup raises the same
                        // exception, so such a setup is normally rejected before this point.
                        string dispensationOrder = GetWellSetup(wellNr).MultiShotDispensationOrder;
                        
                        if (string.IsNullOrEmpty(dispensationOrder))
                        {
                            string wellName = WellNrToWellName(wellNr);
                            throw new MissingMultiShotDispensationOrderException(wellName,
                                string.Format(
                                    ExceptionMessages.RunBO_SetWellSetup_Missing_Multishot_Dispensationorder,
                                    wellName));
                        }

                        // The order is written in lower case after the well name; for example,
                        // "ACGT" becomes "acgt".
                        sw.WriteLine("      //@DISPENSATION(" + WellNrToWellName(wellNr) + ") " + dispensationOrder.ToLower());
                    }
                }
            }

            sw.WriteLine("{END_PYRET_INSTRUCTION}");
            // Closing a StringWriter keeps its buffer, so ToString after Close still returns the
            // full text.
            sw.Close();
            return sw.ToString();
        }

        #region Pyret
        /// <see cref="IRun.RunInstruction"/>
        public string RunInstruction
        {
            get
            {
                // Non-P4 runs always read as empty. For P4 runs, a missing stored instruction is
                // generated and stored on first read; if it is still missing after that, the
                // getter returns empty.
                if (this.GetInstrumentSetup() != null && this.GetInstrumentSetup().InstrumentType == Utils.Instrument.SystemType.P4)
                {
                    if (this.ToPyroSmartDO().Run.RunSetup.__RunInstruction == null)
                    {
                        RunInstruction = GeneratePyretRunInstruction();
                    }

                    if (this.ToPyroSmartDO().Run.RunSetup.__RunInstruction == null)
                    {
                        return string.Empty;
                    }
                    return ToPyroSmartDO().Run.RunSetup.RunInstruction.PyretRunInstruction.Instruction;
                }

                return string.Empty;
            }
            private set
            {
                // An empty value clears the stored instruction, as does any value when the run has
                // no P4 instrument setup. Only a P4 run stores the text, in the existing
                // instruction object.
                if (string.IsNullOrEmpty(value))
                {
                    ToPyroSmartDO().Run.RunSetup.RunInstruction = null;
                }
                else
                {
                    IInstrumentSetup setup = this.GetInstrumentSetup();
                    if (setup == null || setup.InstrumentType != Utils.Instrument.SystemType.P4)
                    {
                        this.ToPyroSmartDO().Run.RunSetup.RunInstruction = null;
                    }
                    else
                    {
                        this.ToPyroSmartDO().Run.RunSetup.RunInstruction.PyretRunInstruction.Instruction = value;
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Ok Manager...

        /// <see cref="IRun.State"/>
        public RunState State
        {
            get
            {
                // The state is read from the run object on every access rather than held here, so
                // it follows the SetStatus calls in Start and Finish at once.
                CRun runDO = FA.PyroSmartDO.Run;
                return PririRa.DataLayer.Services.RunServices.GetState(ref runDO);
            }
        }

        /// <see cref="IRun.Start(string, string, string, Utils.Instrument.SystemType)"/>
        public void Start(string instrumentName, string serialNumber, string ipNumber,
            Utils.Instrument.SystemType instrumentType)
        {
            // The array has 96 slots and is indexed directly by well number. Only the wells active
            // at this moment get a list, and these caches are what the intensity calls use once
            // the state is Running.
            _intensityDataCache = new List<decimal>[96];
            _timeStampsCache = new List<long>();

            int[] wells = GetActiveWells();
            
            foreach (int wellNr in wells)
            {
                _intensityDataCache[wellNr] = new List<decimal>();
            }

            // New run data is created with the instrument details and the current time. The state
            // is then set to Running, which switches intensity calls to the caches, and the
            // application version is stamped on the run data.
            CRun runDO = FA.PyroSmartDO.Run;
            RunDataServices.CreateNewRunData(ref runDO, instrumentName, serialNumber, ipNumber, instrumentType, DateTime.Now);
            RunServices.SetStatus(ref runDO, RunState.Running);
            runDO.RunData.Major = ApplicationInfo.MajorVersion;
            runDO.RunData.Minor = ApplicationInfo.MinorVersion;
            runDO.RunData.Build = ApplicationInfo.BuildVersion;
            runDO.RunData.Revision = ApplicationInfo.RevisionVersion;
        }

        /// <see cref="IRun.Finish()"/>
        public void Finish()
        {
            // Passing 0 makes Finish use the current time as the end date.
            Finish(0);
        }

        /// <see cref="IRun.Finish(uint)"/>
        public void Finish(uint timestamp)
        {
            // Requires Start to have run on this object, because the caches read below are created
            // there. The state is set to Finished first, and the whole timestamp cache is written
            // to the run data.
            CRun runDO = FA.PyroSmartDO.Run;
            RunServices.SetStatus(ref runDO, RunState.Finished);
            CRunData runData = this.FA.PyroSmartDO.Run.RunData;
            RunDataServices.SetTimeStampData(ref runData, _timeStampsCache.ToArray());
            //Ensure that no dispensations are stored after last picturetimestamp
            long maxTimeStamp = -1;
            if (_timeStampsCache.Count > 0)
            {
                foreach (long timestamp2 in _timeStampsCache)
                {
                    if (timestamp2 > maxTimeStamp)
                    {
                        maxTimeStamp = timestamp2;
                    }
                }
            }
            // The largest picture timestamp bounds which dispensations are kept. With no pictures,
            // maxTimeStamp stays -1, and that bound is passed on.
            RunDataServices.RemoveDispensations(ref runData, maxTimeStamp);

            //Store Data
            // overwrite data saved in RunBO - uses cached data instead
            int[] wells = this.GetActiveWells();
            // Intensities are written per active well from the cache. The wells active now must
            // match those Start created lists for.
            foreach (int wellNr in wells)
            {
                RunDataServices.SetIntensityData(ref runData, _intensityDataCache[wellNr].ToArray(), WellNrToWellName(wellNr));
            }

            //No reason to keep the intensity data now!
            _intensityDataCache = null;
            _timeStampsCache = null;

            //End time of the run

            CRunData newRunData = this.FA.PyroSmartDO.Run.RunData;
            DateTime start = this.StartDate;
            // A nonzero timestamp is taken as milliseconds after the start date. One millisecond
            // is 10,000 DateTime ticks, so 90,000 gives an end 90 seconds after the start. The
            // uint-by-int product is computed as long, so it cannot overflow.
            newRunData.EndDate = timestamp > 0 ?
                StringDate.ToString(new DateTime(start.Ticks + timestamp * 10000)) :
                StringDate.ToString(DateTime.Now);
        }

        /// <see cref="IRun.StartDate"/>
        public DateTime StartDate
        {
            get
            {
                return StringDate.ToDate(FA.PyroSmartDO.Run.RunData.StartDate);
            }
        }

        /// <see cref="IRun.EndDate"/>
        public DateTime EndDate
        {
            get
            {
                return StringDate.ToDate(FA.PyroSmartDO.Run.RunData.EndDate);
            }
        }

        /// <see cref="IRun.Terminated"/>
        public RunTerminated Terminated
        {
            get
            {
                return RunDataServices.ToRunTerminated(FA.PyroSmartDO.Run.RunData.Termination);
            }
        }

        /// <see cref="IRun.InstrumentType"/>
        public Utils.Instrument.SystemType InstrumentType
        {
            get
            {
                return RunDataServices.ToInstrumentType(FA.PyroSmartDO.Run.RunData.Instrument.InstrumentType);
            }
        }

        /// <see cref="IRun.InstrumentName"/>
        public string InstrumentName
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.Name;
            }
        }

        /// <see cref="IRun.SerialNumber"/>
        public string SerialNumber
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.SerialNumber;
            }
        }

        /// <see cref="IRun.IPNumber"/>
        public string IPNumber
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.IPNumber;
            }
        }

        #endregion
        #endregion

        #region Private classes

        /// <summary>
        /// Holds the arrays and moments built by GetWellData in readonly fields and returns its
        /// arrays as given, without copying. The optional E and S moments are kept apart from the
        /// normal order and moments, and only GetDispensationOrder and GetDispensationMoments place
        /// them in front.
        /// </summary>
        private class WellData : IWellData
        {
            private readonly double[] _intensities;
            private readonly int[] _timestamps;
            private readonly string _dispensationorder;
            private readonly int[] _dispensationMoments;
            private readonly int? _eDispensationMoment;
            private readonly int? _sDispensationMoment;

            public WellData(double[] intensities, int[] timestamps, string dispensationorder, int[] dispensationMoments, int? eDispensationMoment, int? sDispensationMoment)
            {
                _intensities = intensities;
                _timestamps = timestamps;
                _dispensationorder = dispensationorder;
                _dispensationMoments = dispensationMoments;
                _sDispensationMoment = sDispensationMoment;
                _eDispensationMoment = eDispensationMoment;           
            }

            /// <see cref="IWellData.GetInstensities()"/>
            public double[] GetInstensities()
            {
                return _intensities;
            }

            /// <see cref="IWellData.GetIntensityTimestamps()"/>
            public int[] GetIntensityTimestamps()
            {
                return _timestamps;
            }

            /// <see cref="IWellData.GetDispensationOrder()"/>
            public string GetDispensationOrder()
            {
                string dispensationOrder = string.Empty;
                // The prefix letters follow which moments are present: both give "ES", and only
                // one gives "S" or "E". For example, order "ACGT" with both moments gives
                // "ESACGT".
                if (_sDispensationMoment != null && _eDispensationMoment != null)
                {
                    dispensationOrder = "ES";
                }
                else if (_sDispensationMoment != null)
                {
                    dispensationOrder = "S";
                }
                else if (_eDispensationMoment != null)
                {
                    dispensationOrder = "E";
                }
                dispensationOrder += _dispensationorder;
                return dispensationOrder;
            }

            /// <see cref="IWellData.GetDispensationMoments()"/>
            public int[] GetDispensationMoments()
            {
                // The result has one slot per stored moment, plus one each for S and E when
                // present. E comes first, then S, then the stored moments: E=100, S=200 and
                // moments [300, 400] give [100, 200, 300, 400].
                int length = _dispensationMoments.Length;
                if (_sDispensationMoment != null)
                {
                    length++;
                }
                if (_eDispensationMoment != null)
                {
                    length++;
                }

                int[] dispensationMoments = new int[length];
                if (_sDispensationMoment != null && _eDispensationMoment != null)
                {
                    dispensationMoments[0] = (int)this._eDispensationMoment;
                    dispensationMoments[1] = (int)this._sDispensationMoment;
                }
                else if (_sDispensationMoment != null)
                {
                    dispensationMoments[0] = (int)this._sDispensationMoment;
                }
                else if (_eDispensationMoment != null)
                {
                    dispensationMoments[0] = (int)this._eDispensationMoment;
                }

                // The copy starts after the 0, 1 or 2 prefix slots, at the length minus the stored
                // count.
                _dispensationMoments.CopyTo(dispensationMoments, length - _dispensationMoments.Length);
                return dispensationMoments;
            }

            /// <see cref="IWellData.GetEDispensationMoment()"/>
            public int? GetEDispensationMoment()
            {
                return this._eDispensationMoment;
            }

            /// <see cref="IWellData.GetSDispensationMoment()"/>
            public int? GetSDispensationMoment()
            {
                return this._sDispensationMoment;
            }

            /// <see cref="IWellData.GetDispensationOrderWithoutES()"/>
            public string GetDispensationOrderWithoutES()
            {
                // Returns the stored order without the E/S prefix that GetDispensationOrder adds.
                return this._dispensationorder;
            }

            /// <see cref="IWellData.GetDispensationMomentsWithoutES()"/>
            public int[] GetDispensationMomentsWithoutES()
            {
                return this._dispensationMoments;
            }         
        }

        /// <summary>
        /// A read-only event record, created by GetEvents from each stored run event after its type
        /// and severity are mapped.
        /// </summary>
        private class Event : IEvent
        {
            private readonly string _message;
            private readonly long _timeStamp;
            private readonly EventType _type;
            private readonly EventSeverity _severity;

            private Event() { }

            public Event(string message, long timeStamp, EventType type, EventSeverity severity)
            {
                _message = message;
                _timeStamp = timeStamp;
                _type = type;
                _severity = severity;
            }

            public string Message
            {
                get { return _message; }
            }
            public long TimeStamp
            {
                get { return _timeStamp; }
            }
            public EventType Type
            {
                get { return _type; }
            }
            public EventSeverity Severity
            {
                get { return _severity; }
            }
        }

        /// <summary>
        /// The public holder returned by GetEnvironmentData. It pairs one signal type with its
        /// timestamp and value arrays, which are kept as passed in.
        /// </summary>
        public class EnvironmentData : IEnvironmentData
        {
            private readonly double[] __signalValues;
            private readonly long[] __timeStamps;
            private readonly EnvironmentDataType __environmentDataType;

            public EnvironmentData(EnvironmentDataType environmentDataType, long[] timeStamps, double[] signalValues)
            {
                __environmentDataType = environmentDataType;
                __timeStamps = timeStamps;
                __signalValues = signalValues;
            }

            public EnvironmentDataType EnvironmentDataType
            {
                get { return __environmentDataType; }
            }
            public double[] SignalValues
            {
                get { return __signalValues; }
            }
            public long[] TimeStamps
            {
                get { return __timeStamps; }
            }
        }

        #endregion

    }


}

/*
 * Wraps one run data object (FA.PyroSmartDO.Run) behind the IRun interface. It covers the plate
 * layout, well and instrument setups, run info and notes, environment data, events, intensity
 * data, well analysis setups and results. Every well-number method first maps the number to a well
 * name through WellNrToWellName. That mapping depends on PlateFormat, which depends on which plate
 * layout object is present. Between Start and Finish the State is InProgress: intensities and
 * timestamps then go into two in-memory caches that Start creates and Finish writes into the run
 * data, and reads outside that window go to the data layer. Changing a well or instrument setup
 * regenerates a text run instruction, which is stored only when the instrument setup's type is
 * SystemType.PyretSt.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Properties;
using Sellezo.PyroSmart.DataLayer;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.TypeAndVersion;
using Sellezo.PyroSmart.Utils.XmlDiffPatch;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
	#region RunBO

	/// <summary>
	/// Holds no copy of the run data; every property and method reads and writes through
	/// FA.PyroSmartDO or PyroSmartDO on the base class, so changes land directly in that data
	/// object.
	/// </summary>
	public class RunBO : PyroSmartBO, IRun
    {
        // The instrument version. By default this is 3.
        int m_InstrumentVersion = 3;

        /// <summary>
        /// Per-well intensity buffer used while the run is InProgress, indexed by well number.
        /// Start allocates 96 slots and creates a list only for the wells active at that moment;
        /// the other slots stay null. Finish hands each active well's list to the data layer and
        /// then nulls the array.
        /// </summary>
        List<decimal>[] _intensityDataCache;
        /// <summary>
        /// Timestamps buffered alongside _intensityDataCache. CachePictureData adds one entry per
        /// call and one intensity to each active well's list, so the i-th timestamp belongs to the
        /// i-th entry of every cached well list.
        /// </summary>
        List<long> _timeStampsCache;

        /// <summary>
        /// Change the instrument version.
        /// This function regenerates the run instruction.
        /// </summary>
        public void ChangeInstrumentVersion(int i)
        {
            // The version is stored before regenerating because GeneratePyretRunInstruction reads
            // m_InstrumentVersion for its header line and its optional lines. For example, 1
            // writes "Version 0.1" and leaves out the fan, cooling and lid-stop lines.
            m_InstrumentVersion = i;
            // Goes through the RunInstruction setter, so the text is stored only for a
            // SystemType.PyretSt instrument setup and cleared otherwise.
            RunInstruction = GeneratePyretRunInstruction();
        }

		#region Construction

		/// <summary>
		/// Creates a new run setup.
		/// </summary>
		public RunBO()
            : base()
		{
            // Just check the state to create the analysis directory.
            RunState state = State;

            // By default this is 384 Well layout.
            if (FA.PyroSmartDO.Run.__PlateLayout == null)
            {
                // Runs only when the data object has no layout yet. It creates the 24-well layout
                // object with 8 columns × 3 rows; PlateFormat maps the presence of that object to
                // PlateFormats.Plate384Wells.
                FA.PyroSmartDO.Run.PlateLayout = new CPlateLayout();
                FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells = new C24WellPlateLayout();
                FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
                FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
            }
		}

        /// <summary>
        /// Creates a new Run object.
        /// </summary>
        /// <param name="plateFormats">
        /// Plate format.
        /// </param>
        public RunBO(PlateFormats plateFormats)
            : base()
        {
			// Just check the state to create the analysis directory.
			RunState state = State;

            // A layout already present in the data object is kept as it is, and the plateFormats
            // argument is then ignored.
            if (FA.PyroSmartDO.Run.__PlateLayout == null)
            {
            // From here on the layout container exists even if the switch below matches no case.
            FA.PyroSmartDO.Run.PlateLayout = new CPlateLayout();

                // Only the two listed formats fill in a child layout. For any other value the
                // container stays empty, and PlateFormat, NrRows and NrColumns then throw
                // UnsupportedStateException.
                switch (plateFormats)
                {
                    case PlateFormats.Plate384Wells:
                        // Plate384Wells is represented by the 24-well layout object with 8 × 3
                        // cells, the same as the parameterless constructor.
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells = new C24WellPlateLayout();
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
                        break;

                    case PlateFormats.Plate96Wells:
                        // 12 columns × 8 rows gives 96 wells; PlateFormat reports Plate96Wells
                        // when only this child is set.
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells = new C96WellPlateLayout();
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Columns = 12;
                        FA.PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Rows = 8;
                        break;
                }
            }
        }


        /// <summary>
        /// Creates a Run object with a RunFA object from the DataLayer.
        /// </summary>
        public RunBO(PyroSmartFA fa)
            : base(fa)
        {
			// Just check the state to create the analysis directory.
			RunState state = State;
        }

        /// <summary>
        /// Creates a Run object from a data object.
        /// </summary>
        public RunBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        /// <summary>
        /// Factory used through the base type: it wraps the given data object in a new RunBO. That
        /// constructor does not read State and does not touch the plate layout.
        /// </summary>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            PyroSmartBO run = new RunBO(smartObj);

            return run;
        }

		#endregion // Construction

		#region Public IRun interface

        #region Run details

        /// <summary>
        /// These run-detail properties pass straight through to the run object with no validation
        /// or state check.
        /// </summary>
        public string CreatedBy
        {
            get { return FA.PyroSmartDO.Run.CreatedBy; }
            set { FA.PyroSmartDO.Run.CreatedBy = value; }
        }

        public DateTime CreatedDate
        {
            get { return FA.PyroSmartDO.Run.CreatedDate; }
            set { FA.PyroSmartDO.Run.CreatedDate = value; }
        }

        public string Name
        {
            get { return FA.PyroSmartDO.Run.Name; }
            set { FA.PyroSmartDO.Run.Name = value; }
        }

        public AssayType Type
        {
            // The stored run type is converted to and from the AssayType enum through
            // AssayTypeConversion in both directions.
            get { return AssayTypeConversion.ConvertToAssayType(FA.PyroSmartDO.Run.Type); }
            set { FA.PyroSmartDO.Run.Type = AssayTypeConversion.ConvertFromAssayType(value); }
        }

        public string Note
        {
            get { return FA.PyroSmartDO.Run.Note; }
            set { FA.PyroSmartDO.Run.Note = value; }
        }

        public string AnalysisNote
        {
            // The analysis note lives on RunAnalysis, separate from the run's own Note.
            get { return FA.PyroSmartDO.Run.RunAnalysis.Note; }
            set { FA.PyroSmartDO.Run.RunAnalysis.Note = value; }
        }

        /// <summary>
        /// Copies the setup and run info into a new run.
        /// </summary>
        public IRun CopyRunSetupAndRunInfoToNewRun()
        {
            // The source run is only read here; the copy is produced by RunServices as a separate
            // data object.
            CRun oldRun = FA.PyroSmartDO.Run;

            PyroSmartDO newRun = RunServices.CopyRunSetupAndRunInfoFromRunToNewRun(oldRun);

            // The new RunBO starts with the default instrument version 3, so the instruction below
            // uses that version rather than this run's m_InstrumentVersion.
            RunBO bo = new RunBO(newRun);

            // Regenerated from the copy's own setup. It ends up empty (cleared) unless the copied
            // instrument setup is SystemType.PyretSt.
            bo.RunInstruction = bo.GeneratePyretRunInstruction();

            return bo;
        }

        #endregion // Run details

        #region Well setups

        /// <summary>
        /// Gets the well setup object associated with the active well sent as a parameter of this function.
        /// </summary>
        /// <returns>Returns null if the well is not an active well or the well doesn't have a well setup.</returns>
        public IWellSetup GetWellSetup(int wellNr)
        {
            // Inactive wells return null before any data object is built for the well.
            if (!IsActiveWell(wellNr))
            {
                return null;
            }

            // Builds a separate data object holding the named well's setup. A null result means
            // the well has no setup, and null is returned then too.
            PyroSmartDO smartObj = PyroSmartDOServices.CreatePyroSmartDOWellSetup(FA.PyroSmartDO.Run, WellNrToWellName(wellNr));
            if (smartObj != null)
            {
                return new WellSetupBO(smartObj);
            }

            return null;
        }

        /// <summary>
        /// Sets a well setup and associates this with the well sent in as argument.
        /// </summary>
        public bool SetWellSetup(IWellSetup wellSetup, int wellNr)
        {
            // Setups can be changed only while the run is in SettingUp; in any other state the
            // call throws UnsupportedStateException instead of returning false.
            if (State == RunState.SettingUp)
            {
                // Only WellSetupBO instances can be stored, because the private overload needs
                // their PyroSmartDO. Other IWellSetup implementations, and null, fail this type
                // test and return false without changing anything.
                if (wellSetup is WellSetupBO)
                {
                    // A setup with an empty dispensation order or an empty name is rejected with
                    // UniqueConstraintViolationException.
                    if( wellSetup == null || 
                        String.IsNullOrEmpty( wellSetup.DispensationOrder ) || 
                        String.IsNullOrEmpty( wellSetup.Name ) )
                    {
                        throw new UniqueConstraintViolationException("Could not add Assay setup to the run. Dispensation order was empty.");
                    }

                    // Setups that share a name must share a dispensation order across the run. For
                    // example, if "X" with order "ACGT" sits in one well, assigning "X" with "ACG"
                    // to another well throws here.
                    if (ExistsWellSetupWithOtherDispensationOrder(wellSetup.Name, wellSetup.DispensationOrder, wellNr))
                    {
                        throw new UniqueConstraintViolationException("Could not add Assay setup to the run. All the assay setups with a certain name loaded to a run setup must have the same dispensation orders.");
                    }

                    WellSetupBO wellSetupBo = (WellSetupBO)wellSetup;

                    // Set the type
                    Type = wellSetup.Type;
                    // The static type here is WellSetupBO, so overload resolution calls the
                    // private overload, which does the actual storing.
                    return SetWellSetup(wellSetupBo, wellNr);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                throw new UnsupportedStateException("It's not possilbe to change the WellSetup After starting a run.");
            }
        }

        /// <summary>
        /// Sets a well setup for a specific well.
        /// </summary>
        private bool SetWellSetup(WellSetupBO wellSetup, int wellNr)
        {
            // Copied into a local because RunSetupServices.AddWellSetup takes the data object by
            // ref.
            PyroSmartDO psDO = FA.PyroSmartDO;

            // The setup is stored under the well's name, not its number, so the plate format
            // decides where it lands.
            RunSetupServices.AddWellSetup(ref psDO, wellSetup.PyroSmartDO, WellNrToWellName(wellNr));

			// The instruction is regenerated only for a SystemType.PyretSt instrument setup.
			// GetInstrumentSetup builds a new wrapper on each of its two calls here.
			if (GetInstrumentSetup() != null &&
				GetInstrumentSetup().InstrumentType == Sellezo.PyroSmart.Utils.Instrument.SystemType.PyretSt)
			{
				RunInstruction = GeneratePyretRunInstruction();
			}

            // State is read and the value discarded, the same as in the constructors.
            RunState state = State;

            return true;
        }

        /// <summary>
        /// This function check if there already exists as well setup with the same name
        /// and dispensation order.
        /// </summary>
        private bool ExistsWellSetup(string name, string dispensationOrder, int? wellNr)
        {
            // wellNr.Value throws InvalidOperationException when null is passed, unlike the public
            // overload below, which hands the nullable on unchanged.
            return RunSetupServices.ExistsWellSetup(FA.PyroSmartDO.Run.RunSetup, name, dispensationOrder, wellNr.Value);
        }

        public bool ExistsWellSetupWithOtherDispensationOrder( string name, string dispensationOrder, int? wellNr )
        {
            // Returns true when another setup with this name but a different dispensation order
            // exists. SetWellSetup uses this to reject the assignment.
            return Sellezo.PyroSmart.DataLayer.Services.RunSetupServices.ExistsWellSetupWithOtherDispensationOrder(FA.PyroSmartDO.Run.RunSetup, name, dispensationOrder, wellNr);
        }

        /// <summary>
        /// Returns the dispensation order for a specific well.
        /// </summary>
        public string GetWellSetupDispensationOrder(int wellNr)
        {
            // An empty string, never null, is returned for an inactive well or a well without a
            // setup, which GetWellsWithMatchingDispensationorderAndName relies on.
            if (!IsActiveWell(wellNr))
            {
                return String.Empty;
            }

            PyroSmartDO smartObj = PyroSmartDOServices.CreatePyroSmartDOWellSetup(FA.PyroSmartDO.Run, WellNrToWellName(wellNr));
            if (smartObj == null)
            {
                return String.Empty;
            }

            return smartObj.WellSetup.DispensationOrder;
        }

        /// <summary>
        /// Returns the name of the well setup.
        /// </summary>
        /// <param name="wellNr">The number of the well for wich to get the name. Starts from 0.</param>
        /// <returns>Returns an empty string if the well is not an active well or the well doesn't have a well setup.
        /// Otherwise returns the name of the well setup.</returns>
        public string GetWellSetupName(int wellNr)
        {
            // Follows the same empty-string rules as GetWellSetupDispensationOrder, so the two can
            // be compared directly across wells.
            if (!IsActiveWell(wellNr))
            {
                return String.Empty;
            }

            PyroSmartDO smartObj = PyroSmartDOServices.CreatePyroSmartDOWellSetup(FA.PyroSmartDO.Run, WellNrToWellName(wellNr));
            if (smartObj == null)
            {
                return String.Empty;
            }

            return smartObj.WellSetup.Name;
        }

        #endregion // Well setups

        #region Well setup management

        /// <summary>
        /// Gets all the active wells.
        /// </summary>
        public int[] GetActiveWells()
        {
            // Most well-iterating methods start from this list, and its order sets the order of
            // intensities expected by AddIntensitiesToActiveWells.
            return RunSetupServices.GetActiveWells(PyroSmartDO.Run.RunSetup, PlateFormat);
        }

        /// <summary>
        /// Gets a list with wells that has a validated well analysis setup for the specified type.
        /// </summary>
        public int[] GetActiveWellsWithWellAnalysisSetup(string type)
        {
            // A well is included when GetWellAnalysisSetup finds a setup of the given type at
            // version 1.0. That call can copy a setup from the well setup into the current setups,
            // so this query can change stored data.
            int[] activeWells = GetActiveWells();

            // Check the well analysis methods for every active well
            List<int> wells = new List<int>();
            // The note is required by the ref parameter but is discarded.
            String note = String.Empty;

            foreach (int well in activeWells)
            {
                if (GetWellAnalysisSetup(well, type, 1, 0, ref note) != null)
                {
                    wells.Add(well);
                }
            }
            return wells.ToArray();
        }

        /// <summary>
        /// Like GetActiveWellsWithWellAnalysisSetup, but it also includes wells with no version 1.0
        /// analysis setup when their well setup's Type, as text, equals type.
        /// </summary>
        public int[] GetUsedWellsOrActiveWellsForSpecificMode(string type)
        {
            int[] activeWells = GetActiveWells();

            // Check the well analysis methods for every active well
            List<int> wells = new List<int>();
            String note = String.Empty;
            IWellSetup wellSetup;

            foreach (int well in activeWells)
            {
                // The well setup is fetched for every active well, even when the analysis setup
                // check alone would include the well.
                wellSetup = GetWellSetup(well);

                // This call has the same side effect as in GetActiveWellsWithWellAnalysisSetup: a
                // setup taken from the well setup is stored as the current one.
                if (GetWellAnalysisSetup(well, type, 1, 0, ref note) != null)
                {
                    wells.Add(well);
                }
                else if( wellSetup != null && (wellSetup.Type).ToString() == type )
                {
                    wells.Add(well);
                }
            }
            return wells.ToArray();
        }

        /// <summary>
        /// Checks if a certain well is an active well.
        /// An active well is an well that is loaded with an well analysis setup.
        /// </summary>
        public bool IsActiveWell(int wellNr)
        {
            // All per-well getters and setters that check activity go through this test on the
            // well's name.
            return RunSetupServices.IsActiveWell(PyroSmartDO.Run.RunSetup, WellNrToWellName(wellNr));
        }

        public int[] GetWellsWithMatchingDispensationorderAndName(int wellNr)
        {
            // Returns the other active wells whose setup has both the same name and the same
            // dispensation order. For example, if wells 0, 1 and 4 hold "X"/"ACGT" and the call is
            // for 0, the result is [1, 4].
            int[] wellsNrs = GetActiveWells();

            List<int> wellNrsMatchingWells = new List<int>();
            String setupName = GetWellSetupName(wellNr);
            String dispensationOrder = GetWellSetupDispensationOrder(wellNr);
            // A well without a setup yields an empty name and order, which would match other empty
            // wells, so it returns an empty array instead.
            if (String.IsNullOrEmpty(dispensationOrder) ||
                String.IsNullOrEmpty(setupName))
            {
                return new int[0];
            }

            // The loop variable holds a well number despite its name.
            foreach (int wellName in wellsNrs)
            {
                // The source well itself is excluded so it is not reassigned to itself.
                if (wellName != wellNr &&
                    setupName == GetWellSetupName(wellName) &&
                    dispensationOrder == GetWellSetupDispensationOrder(wellName))
                {
                    wellNrsMatchingWells.Add(wellName);
                }
            }
            return wellNrsMatchingWells.ToArray();
        }

        public void CopyWellSetupToMatchingWells(int wellNr)
        {
            // The matching wells are computed before any reassignment; the copy below does not
            // change names or orders, so the list stays valid.
            int[] matchingWellNrs = GetWellsWithMatchingDispensationorderAndName(wellNr);

            // A well without a setup has no matching wells either, so returning here leaves
            // everything as it is.
            IWellSetup wellSetup = GetWellSetup(wellNr);
            if(wellSetup == null)
            {
                return;
            }

            foreach (int well in matchingWellNrs)
            {
                // Goes through the public SetWellSetup, so the SettingUp state check and
                // validation apply, and the instruction may be regenerated once per matching well.
                SetWellSetup(wellSetup, well);
            }
        }

        /// <summary>
        /// Removes a well setup with the corresponding well type from the list of active wells.
        /// </summary>
        public void RemoveWellSetup(int wellNr)
        {
            // Removing from an inactive well is a silent no-op.
            if (!IsActiveWell(wellNr))
            {
                return;
            }

            // Copied to a local because RemoveWellSetup takes the run setup by ref.
            CRunSetup runSetup = FA.PyroSmartDO.Run.RunSetup;

            RunSetupServices.RemoveWellSetup(ref runSetup, WellNrToWellName(wellNr));

            // Regenerated whatever the instrument type; for a setup that is not SystemType.PyretSt
            // the setter clears the stored instruction.
            RunInstruction = GeneratePyretRunInstruction();
        }

        #endregion // Well setup management

        #region Instrument setup

        #region Instrument run setup

        /// <summary>
        /// Sets the instrument setup for the run setup.
        /// </summary>
        public bool SetInstrumentSetup(IInstrumentSetup instrumentSetup)
        {
            // Only InstrumentSetupBO is accepted; other implementations return false. Unlike
            // SetWellSetup there is no state check, so this can also run after the run has
            // started.
            if (instrumentSetup is InstrumentSetupBO)
            {
                InstrumentSetupBO instrumentSetupBo = (InstrumentSetupBO)instrumentSetup;
                return SetInstrumentSetup(instrumentSetupBo);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the instrument setup in the run setup.
        /// </summary>
        private bool SetInstrumentSetup(InstrumentSetupBO instrumentSetup)
        {
            CRunSetup runSetup = FA.PyroSmartDO.Run.RunSetup;

            // The instrument setup's inner data object is stored into the run setup; the wrapper
            // itself is not kept.
            RunSetupServices.AddInstrumentSetup(ref runSetup, instrumentSetup.PyroSmartDO.InstrumentSetup);

			// Regenerated here because the instruction depends on the instrument type and every
			// pressure, time and temperature value in the setup.
			RunInstruction = GeneratePyretRunInstruction();

            return true;
        }

        /// <summary>
        /// Gets the instrument setup from the run.
        /// </summary>
        public IInstrumentSetup GetInstrumentSetup()
        {
            // Each call builds a new data object and a new wrapper; null means the run has no
            // instrument setup.
            PyroSmartDO smartObj = PyroSmartDOServices.CreatePyroSmartDOInstrumentSetup(FA.PyroSmartDO.Run);
            if (smartObj != null)
            {
                return new InstrumentSetupBO(smartObj);
            }
            return null;
        }

        #endregion // Instrument run setup

        #endregion // Instrument setup

        #region Run info

        #region Public

        /// <summary>
        /// Gets/Sets the cassette id for the run.
        /// </summary>
        public string CassetteID
        {
            // The run-info properties pass straight through to RunInfo without validation.
            get { return FA.PyroSmartDO.Run.RunInfo.Cassette; }
            set { FA.PyroSmartDO.Run.RunInfo.Cassette = value; }
        }

        /// <summary>
        /// Gets/Sets the reagent id for the run.
        /// </summary>
        public string ReagentID
        {
            get { return FA.PyroSmartDO.Run.RunInfo.ReagentId; }
            set { FA.PyroSmartDO.Run.RunInfo.ReagentId = value; }
        }

        /// <summary>
        /// Gets/Sets the barcode for the run.
        /// </summary>
        public string Barcode
        {
            get { return FA.PyroSmartDO.Run.RunInfo.Barcode; }
            set { FA.PyroSmartDO.Run.RunInfo.Barcode = value; }
        }

        /// <summary>
        /// Gets/Sets the plate id for the run.
        /// </summary>
        public string PlateID
        {
            get { return FA.PyroSmartDO.Run.RunInfo.PlateId; }
            set { FA.PyroSmartDO.Run.RunInfo.PlateId = value; }
        }

        #endregion // Public

        #region Well Info

        public String GetWellInfoNote(int wellNr)
        {
            // Notes are kept per well name in RunInfo, so they follow the plate format's name
            // mapping.
            return RunInfoServices.GetWellInfoNote(FA.PyroSmartDO.Run.RunInfo, WellNrToWellName(wellNr));
        }

        public String GetWellInfoSampleNote(int wellNr)
        {
            return RunInfoServices.GetWellSampleNote(FA.PyroSmartDO.Run.RunInfo, WellNrToWellName(wellNr));
        }

        public void SetWellInfoNote(String note, int wellNr)
        {
            // Copied into a local because RunInfoServices takes RunInfo by ref.
            Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1.CRunInfo runInfo = FA.PyroSmartDO.Run.RunInfo;
            RunInfoServices.SetWellInfoNote(ref runInfo, note, WellNrToWellName(wellNr));
        }

        public void SetWellInfoSampleNote(String sampleNote, int wellNr)
        {
            Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1.CRunInfo runInfo = FA.PyroSmartDO.Run.RunInfo;
            RunInfoServices.SetWellInfoSampleNote(ref runInfo, sampleNote, WellNrToWellName(wellNr));
        }

        public void RemoveWellInfoSampleNote(int wellNr)
        {
            // Removing a note means storing an empty string, not deleting the entry.
            SetWellInfoSampleNote(String.Empty, wellNr);
        }

        public void RemoveWellInfoNote(int wellNr)
        {
            SetWellInfoNote(String.Empty, wellNr);
        }

        #endregion // Well Info

        #endregion // Run info

        #region Run Data

        #region Environment Data

        public void AddEnvironmentData(EnvironmentDataType type, long timeStamp, double signalValue)
        {
            // Copied into a local because every RunDataServices add method takes the run data by
            // ref.
            Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1.CRunData rundata = PyroSmartDO.Run.RunData;

            // Each sample is stored with its timestamp under the series for its type. A type not
            // listed throws UnsupportedStateException and stores nothing.
            switch (type)
            {
                case EnvironmentDataType.BlockTemperature:
                    RunDataServices.AddBlockTemperature(ref rundata, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.EnvironmentTemperature:
                    RunDataServices.AddEnvironmentTemperature(ref rundata, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.MixerSpeed:
                    RunDataServices.AddMixerSpeed(ref rundata, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.Pressure:
                    RunDataServices.AddPressure(ref rundata, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.ProcessChamberLidTemperature:
                    RunDataServices.AddChamberLidTemperatureTemperature(ref rundata, signalValue, timeStamp);
                    break;
                case EnvironmentDataType.CoolerTemperature:
                    RunDataServices.AddCoolerTemperature(ref rundata, signalValue, timeStamp);
                    break;
                default:
                    throw new UnsupportedStateException("There no other types of environment data known to the application");

            }
        }

        public IEnvironmentData GetEnvironmentData(EnvironmentDataType type)
        {
            // Filled through out parameters by whichever case matches. The default case throws, so
            // both arrays are always assigned before use below.
            double[] signalValues;
            long[] timeStamps;

            switch (type)
            {
                case EnvironmentDataType.BlockTemperature:
                    RunDataServices.GetBlockTemperature(PyroSmartDO.Run.RunData, out signalValues, out timeStamps);
                    break;
                case EnvironmentDataType.EnvironmentTemperature:
                    RunDataServices.GetEnvironmentTemperature(PyroSmartDO.Run.RunData, out signalValues, out timeStamps);
                    break;
                case EnvironmentDataType.MixerSpeed:
                    RunDataServices.GetMixerSpeed(PyroSmartDO.Run.RunData, out signalValues, out timeStamps);
                    break;
                case EnvironmentDataType.Pressure:
                    RunDataServices.GetPressure(PyroSmartDO.Run.RunData, out signalValues, out timeStamps);
                    break;
                case EnvironmentDataType.CoolerTemperature:
                    RunDataServices.GetCoolerTemperature(PyroSmartDO.Run.RunData, out signalValues, out timeStamps);
                    break;
                case EnvironmentDataType.ProcessChamberLidTemperature:
                    RunDataServices.GetProcessChamberLidTemperature(PyroSmartDO.Run.RunData, out signalValues, out timeStamps);
                    break;
                default:
                    throw new UnsupportedStateException("There no other types of environment data known to the application");

            }

            // The two arrays are handed over as they came from RunDataServices, and
            // EnvironmentData keeps those references.
            EnvironmentData data = new EnvironmentData(type, timeStamps, signalValues);
            return data;
        }


        /// <summary>
        /// Immutable holder pairing one environment series with its type. SignalValues and
        /// TimeStamps are parallel arrays and are returned by reference, so callers share their
        /// contents.
        /// </summary>
        public class EnvironmentData : IEnvironmentData
        {
            #region Member variables

            private readonly double[] _signalValues;
            private readonly long[] _timeStamps;
            private readonly EnvironmentDataType _environmentDataType;

            #endregion // Member variables

            #region Constructor

            public EnvironmentData(EnvironmentDataType environmentDataType, long[] timeStamps, double[] signalValues)
            {
                _environmentDataType = environmentDataType;
                _timeStamps = timeStamps;
                _signalValues = signalValues;
            }

            #endregion // Constructor

            #region Public interface
        
            public EnvironmentDataType EnvironmentDataType
            {
                get
                {
                    return _environmentDataType;
                }
            }

            public double[] SignalValues
            {
                get
                {
                    return _signalValues;
                }
            }

            public long[] TimeStamps
            {
                get
                {
                    return _timeStamps;
                }
            }

            #endregion // Public interface
        }

        #endregion // Environment Data
        
        #region Event management

        /// <summary>
        /// Events go straight into the run data with no active-well or state check.
        /// </summary>
        public void AddEvent(string message, long timeStamp, EventType type, EventSeverity severity)
        {
            CRunData runData = PyroSmartDO.Run.RunData;

            RunDataServices.AddEvent(ref runData, message, timeStamp, type, severity);
        }

        /// <summary>
        /// Returns null, not an empty array, when the run has no events, so callers must check for
        /// null.
        /// </summary>
        public IEvent[] GetEvents()
        {
            int count = PyroSmartDO.Run.RunData.RunEvents.Count;
            if (count == 0)
            {
                return null;
            }

            // Sized from Count and filled in the collection's enumeration order, so the result
            // keeps the stored order.
            Event[] events = new Event[count];

            int i = 0;
            foreach (RunEvent runEvent in PyroSmartDO.Run.RunData.RunEvents)
            {
                EventSeverity severity;
                // Converts the stored severity to the interface enum. An unknown value throws
                // UnsupportedStateException and aborts the whole call, not just that event.
                switch (runEvent.Severity)
                {
                    case RunEventSeverityST.Error:
                        severity = EventSeverity.Error;
                        break;
                    case RunEventSeverityST.Warning:
                        severity = EventSeverity.Warning;
                        break;
                    case RunEventSeverityST.Information:
                        severity = EventSeverity.Information;
                        break;
                    case RunEventSeverityST.Other:
                        severity = EventSeverity.Other;
                        break;
                    default:                    
                        throw new UnsupportedStateException("This run event severity is unknow to the application");
                }

                EventType type;
                // Event types are converted the same way; an unknown type also aborts the call.
                switch (runEvent.Type)
                {
                    case RunEventTypeST.Information:
                        type = EventType.Information;
                        break;
                    case RunEventTypeST.Other:
                        type = EventType.Other;
                        break;
                    case RunEventTypeST.ToolEnded:
                        type = EventType.ToolEnded;
                        break;
                    case RunEventTypeST.ToolStarted:
                        type = EventType.ToolStarted;
                        break;
                    case RunEventTypeST.UserAction:
                        type = EventType.UserAction;
                        break;

                    default:                    
                        throw new UnsupportedStateException("This run event type is unknow to the application");
                }

                Event evt = new Event(runEvent.Message, runEvent.Timestamp, type, severity);

                events[i] = evt;

                i++;
            }

            return events;
        }

        #endregion // Event management

        #region Pyrogram/intensity management

        #region Pyrogram (Signal)

        /// <summary>
        /// Gets the signal value of a well.
        /// </summary>
        public double[] GetSignalValues(int wellNr)
        {
            // These pyrogram array getters return null for inactive wells; otherwise the data
            // layer supplies the arrays by well name.
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetSignalValues(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the peak area of a well.
        /// </summary>
        public double[] GetPeakAreas(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetPeakAreas(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the peak width of a well.
        /// </summary>
        public double[] GetPeakWidths(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetPeakWidth(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the signal to noise of a well.
        /// </summary>
        public double[] GetSignalToNoises(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            return RunDataServices.GetSignalToNoise(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the baseline offset of a well.
        /// </summary>
        public double[] GetBaseLineOffsets(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }

            return RunDataServices.GetBaselineOffset(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the ES noise of a well.
        /// </summary>
        public double GetESNoise(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                // The scalar getters return NaN for inactive wells instead of null or throwing.
                return double.NaN;
            }

            return RunDataServices.GetESNoise(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the signal value causued by the substrate dispensation.
        /// </summary>
        public double GetSSignalValue(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }

            return RunDataServices.GetSSignalValue(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the peak area of the substrate peak in a well.
        /// </summary>
        public double GetSPeakArea(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }

            return RunDataServices.GetSPeakArea(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the peak width of the substrate peak in a well.
        /// </summary>
        public double GetSPeakWidth(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }

            return RunDataServices.GetSPeakWidth(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the signal to noise of the substrate peak in a well.
        /// </summary>
        public double GetSSignalToNoise(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                return double.NaN;
            }

            return RunDataServices.GetSSignalToNoise(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Adds the pyrogram characteristic of the run.
        /// </summary>
        public void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double esNoise)
        {
            // Copied to a local for the by-ref call. This overload stores the main characteristics
            // and esNoise only, never the substrate-peak values.
            CRunData runData = PyroSmartDO.Run.RunData;

            RunDataServices.SetPyrogramCharacteristics(ref runData, WellNrToWellName(wellNr), signalValues, peakAreas, peakWidths, signalToNoise, baselineOffset, esNoise);
        }

        public void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double sSignalValue, double sPeakArea, double sPeakWidth, double sSignalToNoise, double esNoise)
        {
            CRunData runData = PyroSmartDO.Run.RunData;

            // The main characteristics are stored whatever the substrate-peak values are.
            RunDataServices.SetPyrogramCharacteristics(ref runData, WellNrToWellName(wellNr), signalValues, peakAreas, peakWidths, signalToNoise, baselineOffset, esNoise);

            // The substrate-peak values are stored only when all four are numbers. For example, if
            // only sPeakWidth is NaN, none of the four is stored, while the main characteristics
            // above already are.
            if (!double.IsNaN(sSignalValue) && 
                !double.IsNaN(sPeakArea) && 
                !double.IsNaN(sPeakWidth) && 
                !double.IsNaN(sSignalToNoise))
            {
                RunDataServices.SetSPeakCharacteristics(ref runData, WellNrToWellName(wellNr), sSignalValue, sPeakArea, sPeakWidth, sSignalToNoise);
            }
        }

        #endregion // Pyrogram (Signal)

        #region Intensities

        public IWellData GetWellData(int wellNr)
        {
            // A negative well number returns null before the activity test.
            if (wellNr < 0 || !IsActiveWell(wellNr))
            {
                return null;
            }

            string dispensationorder = string.Empty;

            // The data layer returns the order as chars; they are joined into a string one char at
            // a time.
            var dispensationOrderChars = RunDataServices.GetDispensationOrder(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
            foreach (char c in dispensationOrderChars)
            {
                dispensationorder += c.ToString();
            }

            double[] intensities;
            int[] timestamps;

            // During the run the intensities come from the caches, because Finish is what writes
            // them into the run data. Decimals become doubles, and long timestamps go through
            // Convert.ToInt32, which throws OverflowException above int.MaxValue.
            if (State == RunState.InProgress)
            {
                // This needs Start to have created a cache list for wellNr; the intensity and
                // timestamp arrays are sized from their own lists.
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
                // Outside InProgress the stored data is used, already converted to double and int
                // by RunDataServices.
                intensities = RunDataServices.GetIntensityDataDouble(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
                timestamps = RunDataServices.GetTimeStampDataInt(PyroSmartDO.Run.RunData);

            }

            // Dispensation moments, including the separate E and S moments, always come from the
            // run data, whatever the state.
            var wellData = new WellData(intensities, timestamps, dispensationorder, RunDataServices.GetDispensationMomentsInt(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr)), RunDataServices.GetEDispensationMomentInt(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr)), RunDataServices.GetSDispensationMomentInt(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr)));

            return wellData;
        }

        /// <summary>
        /// Per-well snapshot returned by GetWellData. The E and S dispensation moments are kept
        /// apart from the main dispensation list and merged in by GetDispensationOrder and
        /// GetDispensationMoments.
        /// </summary>
        private class WellData : IWellData
        {
            public WellData(double[] intensities, int[] timestamps, string dispensationorder, int[] dispensationMoments, int? eDispensationMoment, int? sDispensationMoment)
            {
                _intensities = intensities;
                _timestamps = timestamps;
                _dispensationorder = dispensationorder;
                _dispensationMoments = dispensationMoments;
                _sDispensationMoment = sDispensationMoment;
                _eDispensationMoment = eDispensationMoment;
            }

            private readonly double[] _intensities;
            private readonly int[] _timestamps;
            private readonly string _dispensationorder;
            private readonly int[] _dispensationMoments;
            private readonly int? _eDispensationMoment;
            private readonly int? _sDispensationMoment;

            public double[] GetInstensities()
            {
                return _intensities;
            }

            public int[] GetIntensityTimestamps()
            {
                return _timestamps;
            }

            public string GetDispensationOrder()
            {
                int length = _dispensationMoments.Length;
                if (_sDispensationMoment != null)
                {
                    length++;
                }
                if (_eDispensationMoment != null)
                {
                    length++;
                }

                string dispensationorder = string.Empty;

                // The prefix records which extra dispensations exist: "ES" when both are set, "S"
                // or "E" when only one is. For example, order "ACGT" with both set gives "ESACGT".
                if ((_sDispensationMoment != null) && (_eDispensationMoment != null))
                {
                    dispensationorder = "ES";
                }
                else if (_sDispensationMoment != null)
                {
                    dispensationorder = "S";
                }
                else if (_eDispensationMoment != null)
                {
                    dispensationorder = "E";
                }
                dispensationorder += _dispensationorder;

                return dispensationorder;
            }

            public int[] GetDispensationMoments()
            {
                // The merged array has one slot per main moment plus one for each of the S and E
                // moments that is set.
                int length = _dispensationMoments.Length;
                if (_sDispensationMoment != null)
                {
                    length++;
                }

                if (_eDispensationMoment != null)
                {
                    length++;
                }

                int[] dispensationmoments = new int[length];

                // When both are set, E comes first and S second, matching the "ES" prefix of
                // GetDispensationOrder.
                if ((_eDispensationMoment != null) && (_sDispensationMoment != null))
                {
                    dispensationmoments[0] = _eDispensationMoment.Value;
                    dispensationmoments[1] = _sDispensationMoment.Value;
                }
                else if (_sDispensationMoment != null)
                {
                    dispensationmoments[0] = _sDispensationMoment.Value;
                }
                else if (_eDispensationMoment != null)
                {
                    dispensationmoments[0] = _eDispensationMoment.Value;
                }

                // The main moments are copied after the prefix slots. For example, main [100, 200]
                // with E=10 and S=50 gives length 4 and the result [10, 50, 100, 200]; with only
                // S=50 it gives [50, 100, 200].
                _dispensationMoments.CopyTo(dispensationmoments, length - _dispensationMoments.Length);

                return dispensationmoments;
            }

            public int? GetEDispensationMoment()
            {
                return _eDispensationMoment;
            }

            public int? GetSDispensationMoment()
            {
                return _sDispensationMoment;
            }

            /// <summary>
            /// Returns the order as stored, without the E/S prefix.
            /// </summary>
            public string GetDispensationOrderWithoutES()
            {
                return _dispensationorder;
            }

            /// <summary>
            /// Returns the stored array itself, not a copy.
            /// </summary>
            public int[] GetDispensationMomentsWithoutES()
            {
                return _dispensationMoments;
            }
        }

        /// <summary>
        /// Gets the current intensity data from a well.
        /// </summary>
        public decimal[] GetInstensities(int wellNr)
        {
            // Decimal counterpart of GetWellData's intensities: it returns null for inactive wells
            // and has no negative-number check.
            if(!IsActiveWell( wellNr ))
            {
                return null;
            }

            if (State == RunState.InProgress)
            {   
                // ToArray gives the caller a copy, so later caching does not change the returned
                // array.
                return _intensityDataCache[wellNr].ToArray();
            }

            return RunDataServices.GetIntensityData(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        public long[] GetIntensityTimestamps()
        {
            // The cached timestamps are shared by all wells, so there is no well check here.
            if (State == RunState.InProgress)
            {
                return _timeStampsCache.ToArray();
            }

            return RunDataServices.GetTimeStampData(PyroSmartDO.Run.RunData);
        }

        public char[] GetDispensationOrder(int wellNr)
        {
            // Unlike the other well getters, this does no activity check and passes any well
            // number straight to the data layer.
            return RunDataServices.GetDispensationOrder(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Gets the dispensation moments for a certain well.
        /// </summary>
        public long[] GetDispensationMoments(int wellNr)
        {
            // Returns null for inactive wells; otherwise it returns the main moments from the run
            // data, without E or S.
            if( !IsActiveWell(wellNr) )
            {
                return null;
            }
            return RunDataServices.GetDispensationMoments(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        public long? GetEDispensationMoment(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                // An inactive well yields long.MinValue rather than null. Null comes only from the
                // data layer, for a well that has no E moment.
                return long.MinValue;
            }
            return RunDataServices.GetEDispensationMoment(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        public long? GetSDispensationMoment(int wellNr)
        {
            if (!IsActiveWell(wellNr))
            {
                // Uses the same inactive-well convention as GetEDispensationMoment.
                return long.MinValue;
            }
            return RunDataServices.GetSDispensationMoment(PyroSmartDO.Run.RunData, WellNrToWellName(wellNr));
        }

        /// <summary>
        /// Add a dispensation and timestamp to the well.
        /// </summary>
        public void AddDispensation(char substance, long timeStamp, int wellNr)
        {
            // Dispensations for inactive wells are dropped silently.
            if( !IsActiveWell( wellNr ))
            {
                return;
            }

            CRunData runData = FA.PyroSmartDO.Run.RunData;

            // Dispensations are written straight into the run data even during InProgress; only
            // intensities are cached.
            RunDataServices.AddDispensation(ref runData, timeStamp, substance, WellNrToWellName(wellNr));
        }

        private void AddIntensitiesToActiveWells(decimal[] wellIntensities, long timeStamp)
        {
            // The active well list fixes the meaning of each position in wellIntensities.
            int[] activeWells = GetActiveWells();

            // This verifies that the number of active wells and number of intensities 
            // sent in as argument is the same.
            if (wellIntensities.Length == activeWells.Length)
            {
                CRunData runData = FA.PyroSmartDO.Run.RunData;
                // Names are built in the same order as activeWells, so wellNames[i] labels
                // wellIntensities[i].
                string[] wellNames = new string[activeWells.Length];

                int i = 0;
                foreach (int well in activeWells)
                {
                    wellNames[i] = WellNrToWellName(well);
                    i++;
                }

                // While InProgress the values are cached until Finish, and the names and runData
                // are left unused. In any other state the picture is written directly with its
                // timestamp.
                if (State == RunState.InProgress)
                {
                    CachePictureData(wellIntensities, timeStamp, activeWells);
                }
                else
                {
                    RunDataServices.AddPictureData(ref runData, wellIntensities, wellNames, timeStamp);
                }
            }
            else
            {
                throw new Exception("The number of intensities doesn't agree with the number of wells used.");
            }
        }

        /// <summary>
        /// Appends intensity i to the list of well activeWells[i], then one timestamp for the whole
        /// picture. For example, active [2, 7] with [1.5, 3.0] adds 1.5 to slot 2 and 3.0 to slot
        /// 7. Every listed well needs a list created by Start.
        /// </summary>
        private void CachePictureData(decimal[] wellIntensities, long timeStamp, int[] activeWells)
        {
            // The same length rule as in AddIntensitiesToActiveWells, checked again for this
            // private entry point.
            if( wellIntensities.Length != activeWells.Length )
            {
                throw new Exception("The dimensions of the two arrays doesn't agree");
            }

            for (int i= 0; i <activeWells.Length; i++)
            {
                _intensityDataCache[activeWells[i]].Add(wellIntensities[i]);
            }

            // One timestamp per call keeps the timestamp list the same length as each well's
            // intensity list.
            _timeStampsCache.Add(timeStamp);
        }

        /// <summary>
        /// Adds a intensity point to all the wells in a run.
        /// </summary>
        /// <param name="wellIntensities">
        /// Array of the same length as the number 
        /// of wells in a run containing intensities.
        /// </param>
        /// <param name="timeStamp">
        /// When the intensities where gathered in ms.
        /// </param>
        [Obsolete( "This functions adds intensity data even to wells that isn't used in the run. Use public void AddIntensities(System.Collections.ArrayList wellIntensities, long timeStamp) instead." )]
        public void AddIntensities(decimal[] wellIntensities, long timeStamp)
        {
            // Passes the full array with PlateFormat and no active-well filtering or caching, so
            // it goes to the run data even during InProgress.
            CRunData runData = FA.PyroSmartDO.Run.RunData;
            RunDataServices.AddPictureData(ref runData, wellIntensities, timeStamp, PlateFormat);
        }

        /// <summary>
        /// Adds a intensity point to all the wells in a run.
        /// </summary>
        /// <param name="wellIntensities">
        /// ArrayList of the same length as the number 
        /// of wells in a run containing intensities.
        /// </param>
        /// <param name="timeStamp">
        /// When the intensities where gathered in ms.
        /// </param>
        public void AddIntensities(System.Collections.ArrayList wellIntensities, long timeStamp)
        {
            // The ArrayList is indexed by well number across the plate; only active wells' entries
            // are picked, in active-well order. For example, 24 values with active [0, 3] give
            // [value0, value3].
            int[] activeWells = GetActiveWells();
            decimal[] wellIntensitiesArray = new decimal[activeWells.Length];
            for (int i = 0; i < activeWells.Length; i++)
            {
                // Decimal cannot hold NaN, so each entry is tested as a Single first and NaN is
                // stored as 0; for example, if entry 3 is NaN, [value0, 0] is passed on.
                if (!Single.IsNaN(Convert.ToSingle(wellIntensities[activeWells[i]])))
                {
                    wellIntensitiesArray[i] = Convert.ToDecimal(wellIntensities[activeWells[i]]);
                }
                else
                {
                    wellIntensitiesArray[i] = 0;
                }
            }
            // The array length always equals the active well count, so the length check downstream
            // passes.
            AddIntensitiesToActiveWells(wellIntensitiesArray, timeStamp);
        }

        #endregion // Intensities

        #endregion // Pyrogram/intensity management

        #region Well Analysis Results

        /// <summary>
        /// Finds this well's result entry by name and returns the result at index after sorting the
        /// entry's results with CWellAnalysisMethodResultComparer. The sort reorders the stored
        /// collection itself. An index past the end returns null.
        /// </summary>
        public IWellAnalysisResult GetWellAnalysisResult(int wellNr, int index)
        {
            if (!IsActiveWell(wellNr))
            {
                return null;
            }
            int i = 0;
            CWellAnalysisMethodResultComparer comparer = new CWellAnalysisMethodResultComparer();
            // The collection is enumerated as an ArrayList. i counts the position so that the
            // typed indexer further down reads the same entry.
            foreach (WellAnalysisMethodResults wellResult in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (wellResult.WellNr == WellNrToWellName(wellNr))
                {
                    // Sort the array. This is needed here since several computers could have modified the data leaving it unsorted.
                    ((ArrayList)wellResult.WellAnalysisMethodResultCollection).Sort(comparer);
                    if (((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count > index)
                    {
                        return new WellAnalysisResult(FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[index]);
                    }
                    else
                    {
                        return null;
                    }
                }
                i++;
            }
            return null;
        }

        /// <summary>
        /// Check if a well has got a specific well analysis result.
        /// </summary>
        private bool HasWellAnalysisResult(int wellNr, string type)
        {
            // Returns false for inactive wells, for a well without a result entry, and for an
            // entry with no results.
            if (!IsActiveWell(wellNr))
            {
                return false;
            }

            int i = 0;

            foreach (WellAnalysisMethodResults wellResult in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (wellResult.WellNr == WellNrToWellName(wellNr))
                {
                    if (((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count > 0)
                    {
                        // Scans from the newest position backwards and returns true at the first
                        // result whose Type matches.
                        for (int j = ((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count - 1; j >= 0; j--)
                        {
                            if (type == FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Type)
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
                i++;
            }

            return false;
        }

        /// <summary>
        /// Returns a list with the wells containing a well analysis result of a specific type.
        /// </summary>
        public int[] GetActiveWellsWithWellAnalysisMethodResult(string type)
        {
            // Keeps the active wells for which HasWellAnalysisResult finds a result of the given
            // type, in active-well order.
            int[] activeWells = GetActiveWells();

            List<int> wells = new List<int>();
            foreach (int well in activeWells)
            {
                if (HasWellAnalysisResult(well, type))
                {
                    wells.Add(well);
                }
            }
            return wells.ToArray();
        }

        /// <summary>
        /// Returns the latest well analysis result for the well sent as an argument filtered by the variables type major and
        /// minor.
        /// </summary>
        /// <returns>Returns null if no analysis results were of the specified type was found for the well nr.</returns>
        public IWellAnalysisResult GetLatestWellAnalysisResult(int wellNr, string type, int major, int minor)
        {
            // Among the well's results matching type, major and minor, keeps the one the comparer
            // orders first. A candidate replaces the kept one only when Compare(kept, candidate) >
            // 0. Returns null when nothing matches or the well is inactive.
            if (!IsActiveWell(wellNr))
            {
                return null;
            }

            int i = 0;
            int j = 0;
            CWellAnalysisMethodResult latestWellAnalysisMethodResult = null;
            CWellAnalysisMethodResultComparer comparer = new CWellAnalysisMethodResultComparer();
            foreach (WellAnalysisMethodResults wellResult in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (wellResult.WellNr == WellNrToWellName(wellNr))
                {
                    if (((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count > 0)
                    {
                        // Every result of the entry is inspected. The order of the scan does not
                        // matter, because selection goes through the comparer, not position.
                        for (j = ((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count - 1; j >= 0; j--)
                        {
                            if (FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Type == type &&
                                 FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Major == major &&
                                 FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j].WellAnalysisResult.Minor == minor)
                            {
                                CWellAnalysisMethodResult wellMethodRes = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[j];
                                if (latestWellAnalysisMethodResult == null)
                                {
                                    latestWellAnalysisMethodResult = wellMethodRes;
                                }
                                else if (comparer.Compare(latestWellAnalysisMethodResult, wellMethodRes) > 0)
                                {
                                    latestWellAnalysisMethodResult = wellMethodRes;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An entry with no results returns right away with whatever was kept from
                        // earlier entries, instead of scanning the rest.
                        if (latestWellAnalysisMethodResult == null)
                        {
                            return null;
                        }
                        else
                        {
                            return new WellAnalysisResult(latestWellAnalysisMethodResult);
                        }
                    }
                }
                i++;
            }

            if (latestWellAnalysisMethodResult == null)
            {
                return null;
            }
            return new WellAnalysisResult(latestWellAnalysisMethodResult);
        }

        /// <summary>
        /// Returns the latest well analysis result for the well sent as an argument.
        /// </summary>
        /// <returns>Returns null if no analysis results were found for the well nr.</returns>
        public IWellAnalysisResult GetLatestWellAnalysisResult(int wellNr)
        {
            // Unlike the filtered overload, this one takes the last result by stored position and
            // does not sort or compare. For example, with three results it returns the one at
            // position 2.
            if (!IsActiveWell(wellNr))
            {
                return null;
            }

            int i = 0;

            foreach (WellAnalysisMethodResults wellResult in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (wellResult.WellNr == WellNrToWellName(wellNr))
                {
                    if (((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count > 0)
                    {
                        int index = ((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count - 1;
                        return new WellAnalysisResult(FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[i].WellAnalysisMethodResultCollection[index]);
                    }
                    else
                    {
                        return null;
                    }
                }
                i++;
            }
            return null;
        }

        /// <summary>
        /// Adds a well analysis result to a well.
        /// </summary>
        public void AddWellAnalysisResult(int wellNr, IWellAnalysisResult wellAnalysisResult)
        {
            // Adds a result to an inactive well as a silent no-op.
            if (!IsActiveWell(wellNr))
            {
                return;
            }

            int i = 0;

            // Checks if a analysis already exists.
            foreach (WellAnalysisMethodResults wellResults in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (wellResults.WellNr == WellNrToWellName(wellNr))
                {
                    // Post-increment passes the current position of the well's existing entry. The
                    // value of i after that is irrelevant because the method returns at once.
                    AddWellAnalysisResult(wellAnalysisResult, i++);
                    return;
                }
                i++;
            }

            // Count is read before the new entry is added, so it equals the new entry's position.
            // For example, 2 existing entries give position 2.
            i = ((ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection).Count;

            WellAnalysisMethodResults wellAnalysisMethodResults = new WellAnalysisMethodResults();
            wellAnalysisMethodResults.WellNr = WellNrToWellName(wellNr);

            FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection.Add(wellAnalysisMethodResults);
            // The new entry is already in the collection, so the private overload can fetch it by
            // that position.
            AddWellAnalysisResult(wellAnalysisResult, i++);
        }

        /// <summary>
        /// Adds the result from a well analysis to the run analysis.
        /// </summary>
        private void AddWellAnalysisResult(IWellAnalysisResult wAR, int collectionIndex)
        {
            // Set the type of the run to the type of the result.
            Type = AssayTypeConversion.ConvertToAssayType(wAR.Type);

            // The stored result carries the result's XML together with the result, method and
            // application version fields.
            CWellAnalysisMethodResult wellAnalysisMethodResult = new CWellAnalysisMethodResult();
            wellAnalysisMethodResult.WellAnalysisResult.AnyElement = wAR.ToXMLElement();
            wellAnalysisMethodResult.WellAnalysisResult.Type = wAR.Type;
            wellAnalysisMethodResult.WellAnalysisResult.Major = wAR.MajorVersion;
            wellAnalysisMethodResult.WellAnalysisResult.Minor = wAR.MinorVersion;
            wellAnalysisMethodResult.CreatedDate = wAR.CreatedDate;
            wellAnalysisMethodResult.CreatedBy = wAR.CreatedBy;
            wellAnalysisMethodResult.AnalysisMethodName = wAR.MethodName;
            wellAnalysisMethodResult.Major = wAR.MethodMajorVersion;
            wellAnalysisMethodResult.Minor = wAR.MethodMinorVersion;
            wellAnalysisMethodResult.Build = wAR.MethodBuildVersion;
            wellAnalysisMethodResult.Revision = wAR.MethodRevisionVersion;
            wellAnalysisMethodResult.AppName = wAR.ApplicationName;
            wellAnalysisMethodResult.AppMajor = wAR.ApplicationMajorVersion;
            wellAnalysisMethodResult.AppMinor = wAR.ApplicationMinorVersion;
            wellAnalysisMethodResult.AppBuild = wAR.ApplicationBuildVersion;
            wellAnalysisMethodResult.AppRevision = wAR.ApplicationRevisionVersion;
            wellAnalysisMethodResult.AnalysisMethodName = wAR.MethodName;

            CWellAnalysisMethodResult wellMethodRes;

            WellAnalysisMethodResults wellRes = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex];
            // A result counts as the same when CreatedDate, the method's Major and Minor, and
            // AnalysisMethodName all match. It is then replaced instead of added twice.
            for (int i = 0; i < ((ArrayList)wellRes.WellAnalysisMethodResultCollection).Count; i++)
            {
                wellMethodRes = FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection[i];
                if (wellAnalysisMethodResult.CreatedDate == wellMethodRes.CreatedDate &&
                    wellAnalysisMethodResult.Major == wellMethodRes.Major &&
                    wellAnalysisMethodResult.Minor == wellMethodRes.Minor &&
                    wellAnalysisMethodResult.AnalysisMethodName == wellMethodRes.AnalysisMethodName)
                {
                    // Keep the same index so we can add it in the correct place again.
                    wellAnalysisMethodResult.Index = wellMethodRes.Index;
                    ((ArrayList)wellRes.WellAnalysisMethodResultCollection).RemoveAt(i);
                    // The replacement is appended at the end with the old Index, so its position
                    // changes while its Index stays the same.
                    wellRes.WellAnalysisMethodResultCollection.Add(wellAnalysisMethodResult);
                    return;
                }
            }

            // A new result gets the current count as its Index; for example, with 3 results
            // already stored it gets Index 3.
            wellAnalysisMethodResult.Index = ((ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection).Count;
            FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection[collectionIndex].WellAnalysisMethodResultCollection.Add(wellAnalysisMethodResult);
        }

        #endregion // Well Analysis Results

        #region Well Analysis Setup

        /// <summary>
        /// Sets the current Well Analysis Setup.
        /// </summary>
        public void SetCurrentWellAnalysisSetup(IWellAnalysisSetup setup, int wellNr, string note)
        {
            // Replaces, for one well, the current analysis setup with the same type, major and
            // minor, or adds it when none matches. Either way it ends up last in the well's list.
            // There is no active-well or state check.
            CWellAnalysisSetup wellAnalysisSetup = new CWellAnalysisSetup();
            wellAnalysisSetup.AnyElement = setup.ToXMLElement();
            wellAnalysisSetup.Major = setup.MajorVersion;
            wellAnalysisSetup.Minor = setup.MinorVersion;
            wellAnalysisSetup.Type = setup.Type;
            wellAnalysisSetup.Note = note;
            CurrentWellAnalysisSetup cwas;
            bool found = false;
            int index;
            foreach (CurrentWellAnalysisSetup cwasTmp in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.CurrentWellAnalysisSetupCollection)
            {
                if (cwasTmp.WellNr == WellNrToWellName(wellNr))
                {
                    index = 0;
                    // Only the first setup with the same type and version is removed. The loop
                    // breaks right after Remove so enumeration does not continue over the changed
                    // collection.
                    foreach (CWellAnalysisSetup cWAS in cwasTmp)
                    {
                        if (cWAS.Type == wellAnalysisSetup.Type &&
                            cWAS.Major == wellAnalysisSetup.Major &&
                            cWAS.Minor == wellAnalysisSetup.Minor)
                        {
                            // We should remove the containt since we are going to add the new one...
                            cwasTmp.Remove(index);
                            break;
                        }
                        index++;
                    }

                    cwasTmp.Add(wellAnalysisSetup);
                    found = true;
                    break;
                }
            }

            // A well without a current-setup entry gets a new one holding just this setup.
            if (!found)
            {
                cwas = new CurrentWellAnalysisSetup();
                cwas.WellNr = WellNrToWellName(wellNr);
                cwas.Add(wellAnalysisSetup);
                FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.Add(cwas);
            }
        }

        /// <summary>
        /// Returns a well analysis setup.
        /// </summary>
        private IWellAnalysisSetup GetCurrentWellAnalysisSetup(int wellNr, string type, int major, int minor, ref string note)
        {
            // Reset first so callers get an empty note whenever no current setup matches.
            note = string.Empty;

            foreach (CurrentWellAnalysisSetup cwasTmp in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.CurrentWellSetup.CurrentWellAnalysisSetupCollection)
            {
                if (cwasTmp.WellNr == WellNrToWellName(wellNr))
                {
                    foreach (CWellAnalysisSetup cWAS in cwasTmp)
                    {
                        if (cWAS.Type == type &&
                            cWAS.Major == major &&
                            cWAS.Minor == minor)
                        {
                            note = cWAS.Note;
                            return new WellAnalysisSetup(cWAS);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the well analysis setup associated with a specific well.
        /// </summary>
        public IWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(int wellNr, string type, int major, int minor, ref string note)
        {
            // Looks only in the well setup's own analysis setups; note is left unchanged.
            IWellSetup wellSetup = GetWellSetup(wellNr);
            if (wellSetup != null)
            {
                IWellAnalysisSetup wellAnalysisSetupTmp = wellSetup.GetWellAnalysisSetup(type, major, minor);
                return wellAnalysisSetupTmp;
            }
            return null;
        }

        public IWellAnalysisSetup GetWellAnalysisSetup(int wellNr, string type, int major, int minor, ref string note)
        {
            IWellAnalysisSetup wellAnalysisSetupTmp = null;

            // First check if there is a current well analysis setup.
            wellAnalysisSetupTmp = GetCurrentWellAnalysisSetup(wellNr, type, major, minor, ref note);

            if (wellAnalysisSetupTmp == null)
            {
                wellAnalysisSetupTmp = GetWellAnalysisSetupFromWellSetup(wellNr, type, major, minor, ref note);

                if (wellAnalysisSetupTmp != null)
                {
                    // A setup found only in the well setup is stored as the current one with an
                    // empty note, so later calls return it from the current setups. This is also
                    // what HasTheWellAnalysisSetupChanged compares against.
                    SetCurrentWellAnalysisSetup(wellAnalysisSetupTmp, wellNr, String.Empty);
                }
            }
            return wellAnalysisSetupTmp;
        }

        /// <summary>
        /// Verifies that the well analysis setup have modified during the analysis session.
        /// </summary>
        public bool HasTheWellAnalysisSetupChanged(int wellNr, string type, int major, int minor)
        {
            // Returns false when no current setup exists. It returns true when a current setup
            // exists but the well setup no longer has one with that type and version. Otherwise it
            // compares the two setups' XML.
            IWellAnalysisSetup wellAnalysisSetupCurrent = null;
            IWellAnalysisSetup wellAnalysisSetupTmp = null;
            string note = String.Empty;

            wellAnalysisSetupCurrent = GetCurrentWellAnalysisSetup(wellNr, type, major, minor, ref note);

            if (wellAnalysisSetupCurrent == null)
            {
                return false;
            }

            wellAnalysisSetupTmp = GetWellAnalysisSetupFromWellSetup(wellNr, type, major, minor, ref note);

            if (wellAnalysisSetupTmp == null)
            {
                return true;
            }
            else
            {
                // The comparison ignores comments, whitespace, the XML declaration, child order,
                // processing instructions and prefixes. Two setups that differ only in the order
                // of child elements therefore count as unchanged.
                XmlDiff diff = new XmlDiff() { IgnoreComments = true, IgnoreWhitespace = true, IgnoreXmlDecl = true, IgnoreChildOrder = true, IgnorePI = true, IgnorePrefixes = true };
                bool isEqual = diff.Compare(wellAnalysisSetupCurrent.ToXMLElement(), wellAnalysisSetupTmp.ToXMLElement());

                return !isEqual;
            }
        }

        /// <summary>
        /// Gets the nr of well analysis results.
        /// </summary>
        public int NrWellAnalysisResult(int wellNr)
        {
            // Returns 0 for inactive wells and for wells without a result entry; otherwise it
            // returns the first matching entry's result count.
            if (!IsActiveWell(wellNr))
            {
                return 0;
            }
            int i = 0;
            foreach (WellAnalysisMethodResults wellResult in (ArrayList)FA.PyroSmartDO.Run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection)
            {
                if (wellResult.WellNr == WellNrToWellName(wellNr))
                {
                    return ((ArrayList)wellResult.WellAnalysisMethodResultCollection).Count;
                }
                i++;
            }
            return 0;
        }

        #endregion // Well Analysis Setup

		#region Well / Plate Layout

		/// <summary>
		/// Gets the number of columns in a plate.
		/// </summary>
		public int NrColumns
		{
			get
			{
				// Reads the stored layout object, checking the 24-well layout first. If neither
				// exists it throws UnsupportedStateException.
				if (PyroSmartDO.Run.PlateLayout.__PlateLayout_24Wells != null)
				{
					return PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns;
				}
				else if (PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells != null)
				{
					return PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Columns;
				}
				throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
			}
		}

		/// <summary>
		///	Gets the number of rows in a plate.
		/// </summary>
		public int NrRows
		{
			get
			{
				if (PyroSmartDO.Run.PlateLayout.__PlateLayout_24Wells != null)
				{
					return PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows;
				}
				else if (PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells != null)
				{
					return PyroSmartDO.Run.PlateLayout.PlateLayout_96Wells.Rows;
				}
				throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
			}
		}

		/// <summary>
		/// Gets the number of wells in the plate.
		/// </summary>
        public int NrWells
        {
            get 
            { 
                // Computed from PlateFormat through the shared plate utilities, not from the
                // stored Rows and Columns that NrRows and NrColumns return.
                return Sellezo.PyroSmart.Utils.PlateFormat.NrRows(PlateFormat) * Sellezo.PyroSmart.Utils.PlateFormat.NrColumns(PlateFormat); 
            }
        }

        public string WellNrToWellName(int wellNr)
        {
            // Every well-number method goes through this mapping, so its result depends on
            // PlateFormat.
            return Sellezo.PyroSmart.Utils.PlateFormat.WellName(PlateFormat, wellNr);
        }

        /// <summary>
        /// This is only a wrapper for the CPlate layout to return a plate layout.
        /// </summary>
        public PlateFormats PlateFormat
        {
            get
            {
                // The format is inferred from which child layout exists; the 24-well object
                // reports Plate384Wells and is checked first when both exist.
                if (PyroSmartDO.Run.PlateLayout.__PlateLayout_24Wells != null)
                {
                    return PlateFormats.Plate384Wells;
                }
                else if (PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells != null)
                {
                    return PlateFormats.Plate96Wells;
                }
                throw new UnsupportedStateException(ExceptionMessages.UnsupportedWellLayout);
            }
        }

		#endregion // Well / Plate Layout

		#region Run Instruction

		/// <summary>
		/// Builds the plain-text instruction line by line. Without an instruction setup, or with
		/// any type other than SystemType.PyretSt, it returns an empty string, which the
		/// RunInstruction setter turns into a removed instruction.
		/// </summary>
		private string GeneratePyretRunInstruction()
		{
            IInstrumentSetup instrumentSetup = GetInstrumentSetup();

			if (instrumentSetup == null ||
				instrumentSetup.InstrumentType != Sellezo.PyroSmart.Utils.Instrument.SystemType.PyretSt)
			{
				return String.Empty;
			}

			StringWriter sw = new StringWriter();

			// Only versions 1, 2 and 3 write a version header; any other value writes none.
			if (m_InstrumentVersion == 1)
			{
				sw.WriteLine("Version 0.1");
			}
			else if (m_InstrumentVersion == 2)
			{
				sw.WriteLine("Version 0.2");
			}
            else if (m_InstrumentVersion == 3)
            {
                sw.WriteLine("Version 0.3");
            }
			sw.WriteLine("Type 0");
			sw.WriteLine("Extern Foobar");
			sw.WriteLine("Instrument Pyret");

			// XmlConvert.ToString formats numbers culture-independently, so the instruction uses
			// '.' as the decimal separator whatever the machine's locale.
			sw.WriteLine("MixerSpeed " + XmlConvert.ToString(instrumentSetup.MixerSpeed));
			sw.WriteLine("MixerSpeedDeviation " + XmlConvert.ToString(instrumentSetup.MixerSpeedDiff));
			sw.WriteLine("BlockTemperature " + XmlConvert.ToString(instrumentSetup.BlockTemperature));
			sw.WriteLine("BlockTemperatureDeviation " + XmlConvert.ToString(instrumentSetup.BlockTemperatureDiff));
			sw.WriteLine("CycleTime " + XmlConvert.ToString(instrumentSetup.CycleTime));

			// Versions above 1 add fan, lid and cooling settings; versions above 2 then also add
			// the lid stop temperature.
			if (m_InstrumentVersion > 1)
			{
				if (instrumentSetup != null)
				{
					sw.WriteLine("FanSpeed " + XmlConvert.ToString(instrumentSetup.FanSpeed));
					sw.WriteLine("ProcessChamberLidTemperature " + XmlConvert.ToString(instrumentSetup.ProcessChamberLidTemperature));
                    sw.WriteLine("ProcessChamberLidTemperatureDeviation " + XmlConvert.ToString(instrumentSetup.ProcessChamberLidTemperatureDiff));

					sw.WriteLine("StartCoolingTemperature " + XmlConvert.ToString(instrumentSetup.StartCoolingTemperature));
					sw.WriteLine("CoolingTemperature " + XmlConvert.ToString(instrumentSetup.CoolingTemperature));
					sw.WriteLine("CoolingTemperatureDeviation " + XmlConvert.ToString(instrumentSetup.CoolingTemperatureDiff));
				}
			}

			// The 3rd version of the run instruction
			if (m_InstrumentVersion > 2)
			{
				if (instrumentSetup != null)
				{
					sw.WriteLine("StopProcessChamberLidTemperature " + XmlConvert.ToString(instrumentSetup.StopProcessChamberLidTemperature));
				}
			}

			// With ESFlag set, three blocks are written first: priming into the sink, then enzyme
			// "e" and substrate "s" to each active well.
			if (instrumentSetup.ESFlag == true)
			{
				// Priming enzyme...
				sw.WriteLine("Title Priming");
				sw.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetup.ReagentPrimingPressure));
				sw.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetup.ReagentPrimingPressureDiff));
				sw.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetup.ReagentPrimingTime));
				sw.WriteLine("Well sink es");
				sw.WriteLine("run");

				// Enzyme dispensation...
				sw.WriteLine("Title Running");
				sw.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetup.ReagentPressure));
				sw.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetup.ReagentPressureDiff));
				sw.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetup.EnzymemixPulseTime));
				// Walks well numbers 0–23 as 3 rows of 8 (wellNr = i * 8 + j, so i=1, j=2 is well
				// 10). Only those 24 numbers are considered, whatever the plate format.
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						int wellNr = i * 8 + j;
						if (IsActiveWell(wellNr))
						{
							sw.WriteLine("Well " + WellNrToWellName(wellNr) + " e");
						}
					}
				}
				sw.WriteLine("run");

				// Substrate dispensation...
				sw.WriteLine("Title Running");
				sw.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetup.SubstratePulseTime));

				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						int wellNr = i * 8 + j;
						if (IsActiveWell(wellNr))
						{
							sw.WriteLine("Well " + WellNrToWellName(wellNr) + " s");
						}
					}
				}
				sw.WriteLine("run");
			}

			// Priming nucleotides...
			sw.WriteLine("Title Priming");
			sw.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetup.NucleotidePrimingPressure));
			sw.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetup.NucleotidePrimingPressureDiff));
			sw.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetup.NucleotidePrimingTime));
			sw.WriteLine("Well sink acgt");
			sw.WriteLine("run");

			// Nucleotide dispnesation...
			sw.WriteLine("Title Running");
			sw.WriteLine("Pressure " + XmlConvert.ToString(instrumentSetup.NucleotidePressure));
			sw.WriteLine("PressureDeviation " + XmlConvert.ToString(instrumentSetup.NucleotidePressureDiff));
			sw.WriteLine("PulseTime " + XmlConvert.ToString(instrumentSetup.NucleotidePulseTime));

			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					int wellNr = i * 8 + j;
					if (IsActiveWell(wellNr))
					{
						// Each active well among 0–23 needs a well setup here. Its order is
						// written in lower case, so "ACGT" becomes "Well <name> acgt".
						string dispensationOrder = GetWellSetup(wellNr).DispensationOrder;
						sw.WriteLine("Well " + WellNrToWellName(wellNr) + " " + dispensationOrder.ToLower());
					}
				}
			}
			sw.WriteLine("run");

			sw.Close();

			// StringWriter.ToString still returns the accumulated text after Close.
			return sw.ToString();
		}

		/// <summary>
		/// Gets the run instruction if it exists.
		/// </summary>
		public string RunInstruction
		{
			get 
			{
				IInstrumentSetup instrumentSetup = GetInstrumentSetup();

				if (instrumentSetup != null &&
					instrumentSetup.InstrumentType == Sellezo.PyroSmart.Utils.Instrument.SystemType.PyretSt)
				{
					// Created on first read: when no instruction is stored and the instrument is
					// SystemType.PyretSt, one is generated and stored through the setter.
					if (PyroSmartDO.Run.RunSetup.__RunInstruction == null)
					{
						RunInstruction = GeneratePyretRunInstruction();
					}

					// Checked again because the setter removes the instruction when the generated
					// text is empty. For example, when generation yields "" the getter returns "".
					if (PyroSmartDO.Run.RunSetup.__RunInstruction == null)
					{
						return string.Empty;
					}
					return PyroSmartDO.Run.RunSetup.RunInstruction.PyretRunInstruction.Instruction;
				}

				return String.Empty;
			}
			private set
			{
				// An empty or null value removes the whole instruction object rather than storing
				// an empty one.
				if (String.IsNullOrEmpty(value))
				{
					PyroSmartDO.Run.RunSetup.RunInstruction = null;
					return;
				}

                IInstrumentSetup instrumentSetup = GetInstrumentSetup();

				// Even a non-empty value is discarded when the instrument is not
				// SystemType.PyretSt, so only instructions for that type can exist.
				if (instrumentSetup == null ||
					instrumentSetup.InstrumentType != Sellezo.PyroSmart.Utils.Instrument.SystemType.PyretSt)
				{
					PyroSmartDO.Run.RunSetup.RunInstruction = null;
					return;
				}

				PyroSmartDO.Run.RunSetup.RunInstruction.PyretRunInstruction.Instruction = value;
			}
        }

		#endregion // Run Instruction

        #region Run Status

        /// <summary>
        /// Get the state of the run.
        /// </summary>
        public RunState State
        {
            get
            {
                CRun run = FA.PyroSmartDO.Run;
                // The state is recomputed from the run data on every read and is not cached. That
                // is why the InProgress branches track Start and Finish.
                return RunServices.GetState(ref run);
            }
        }

        /// <summary>
        /// Sets the run status to inprogress.
        /// </summary>
        public void Start(string instrumentName, string serialNumber, string ipNumber, Instrument.SystemType instrumentType)
        {
            // Slots exist for well numbers 0–95 only; wells that become active after this call get
            // no cache list.
            _intensityDataCache = new List<decimal>[96];
            _timeStampsCache = new List<long>(0);
            foreach (int wellNr in GetActiveWells())
            {
                _intensityDataCache[wellNr] = new List<decimal>(0);
            }

            CRun run = FA.PyroSmartDO.Run;

            // New run data is created with the current time as start. The status is set to
            // InProgress afterwards, so the next intensities go to the caches.
            RunDataServices.CreateNewRunData(ref run, instrumentName, serialNumber, ipNumber, instrumentType, DateTime.Now);

            RunServices.SetStatus(ref run, RunState.InProgress);

            // Set the main version of the PyroSmart run
            run.RunData.Major = ApplicationInfo.MajorVersion;
            // The run data is stamped with this application's version; the instrument version does
            // not take part.
            run.RunData.Minor = ApplicationInfo.MinorVersion;
            run.RunData.Build = ApplicationInfo.BuildVersion;
            run.RunData.Revision = ApplicationInfo.RevisionVersion;
        }

        /// <summary>
        /// Finishes a run.
        /// </summary>
        public void Finish()
        {
            CRun run = FA.PyroSmartDO.Run;

            // Completed is set first. From then on, GetWellData, GetInstensities and
            // GetIntensityTimestamps read from the run data written below.
            RunServices.SetStatus(ref run, RunState.Completed);

            CRunData runData = FA.PyroSmartDO.Run.RunData;

            RunDataServices.SetTimeStampData(ref runData, _timeStampsCache.ToArray());
            // Holds the largest cached timestamp, or -1 when none were cached. For example, [0,
            // 500, 1000] gives 1000, which is passed to RemoveDispensations.
            long timeStamp = -1;
            if (_timeStampsCache.Count > 0)
            {
                foreach (long ts in _timeStampsCache)
                {
                    if (ts > timeStamp)
                    {
                        timeStamp = ts;
                    }
                }
            }

            RunDataServices.RemoveDispensations(ref runData, timeStamp);

            int[] activeWells = GetActiveWells();
            foreach (int wellNr in activeWells)
            {
                // Each currently active well needs a cache list created by Start. The lists line
                // up with the timestamps written above.
                RunDataServices.SetIntensityData(ref runData, _intensityDataCache[wellNr].ToArray(), WellNrToWellName(wellNr));
            }

            // The caches are released after the data is stored, so any later InProgress read needs
            // a new Start.
            _intensityDataCache = null;
            _timeStampsCache = null;
            // Stored as a string through StringDate, the same form that EndDate parses back.
            runData.EndDate = StringDate.ToString(DateTime.Now);
        }


        /// <summary>
        /// Get the date when the run was started.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Parses the string that Start stored through CreateNewRunData.
                return StringDate.ToDate(FA.PyroSmartDO.Run.RunData.StartDate);
            }
        }

        /// <summary>
        /// Gets the date when the run was finished.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return StringDate.ToDate(FA.PyroSmartDO.Run.RunData.EndDate);
            }
        }

        public RunTerminated Terminated
        {
            get
            {
                // Converts the stored termination value to the RunTerminated enum in
                // RunDataServices.
                return RunDataServices.ToRunTerminated(FA.PyroSmartDO.Run.RunData.Termination);
            }
        }
        #endregion // Run Status

        #region Instrument data

        /// <summary>
        /// Gets the type of instrument.
        /// </summary>
        public Instrument.SystemType InstrumentType
        {
            get
            {
                // Comes from the run data written by Start. This is separate from the instrument
                // setup's InstrumentType, which decides the run instruction.
                return RunDataServices.ToInstrumentType(FA.PyroSmartDO.Run.RunData.Instrument.InstrumentType);
            }
        }

        /// <summary>
        /// Gets the instrument name of the instrument that performed the run.
        /// </summary>
        public string InstrumentName
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.Name;
            }
        }

        /// <summary>
        /// Gets the serial number of the instrument that performed the run.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.SerialNumber;
            }
        }

        /// <summary>
        /// Gets the IP number of the instrument that performed the run.
        /// </summary>
        public string IPNumber
        {
            get
            {
                return FA.PyroSmartDO.Run.RunData.Instrument.IPNumber;
            }
        }

        #endregion // Instrument data

        #endregion // Run Data

        #endregion // Public IRun interface
        
        #region Events

        /// <summary>
        /// Immutable event record returned by GetEvents. The private parameterless constructor
        /// leaves the public constructor as the only way to create one with values.
        /// </summary>
        private class Event : IEvent
        {
            private Event() { }

            public Event(string message, long timeStamp, EventType type, EventSeverity severity)
            {
                _message = message;
                _timeStamp = timeStamp;
                _type = type;
                _severity = severity;
            }

            private readonly string _message;
            private readonly long _timeStamp;
            private readonly EventType _type;
            private readonly EventSeverity _severity;

            public string Message
            {
                get
                {
                    return _message;
                }
            }
            public long TimeStamp
            {
                get
                {
                    return _timeStamp;
                }
            }
            public EventType Type
            {
                get
                {
                    return _type;
                }
            }
            public EventSeverity Severity
            {
                get
                {
                    return _severity;
                }
            }
        }

        #endregion // Events
    }
    #endregion


}

/*
 * Wraps the instrument setup section of a PyroSmart data object as a business object whose
 * properties read and write that section on every access and keep no copies of their own. The
 * metadata (creator, creation date, name, note) is read and written directly on the
 * CInstrumentSetup reached through FA.PyroSmartDO. Every instrument parameter instead goes through
 * a static getter or setter on InstrumentSetupServices. Each setter follows a fixed pattern: fetch
 * the setup into a local, then hand that local by ref to the matching service call. The system
 * type changes only through the three ClearAllValuesAndSetType methods, and the Pyret cooling
 * values have getters only.
 */
using System;
using System.Windows.Forms;
using PririRa.DataLayer.FileAccessor;
using PririRa.DataLayer.FileAccessor.BO;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PyroSmartDO_1_2 = PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.Utils;
using PririRa.DataLayer.Services;
using PririRa.Interfaces;
// using PririRa.Utils.Diagnostics; (nothing here uses it)
using PririRa.Utils.Instrument;

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Declares no fields, so every value it returns comes from FA.PyroSmartDO.InstrumentSetup at
    /// the moment of the call. A change made through another reference to that same setup object
    /// shows up here on the next read.
    /// </summary>
    public class InstrumentSetupBO : PyroSmartBO, IInstrumentSetup 
    {
        #region Constructors

        /// <summary>
        /// Runs the base parameterless constructor implicitly, then stamps the creation date. The
        /// setup object must already be reachable once base construction ends, or the assignment
        /// below throws a NullReferenceException.
        /// </summary>
        public InstrumentSetupBO()
        {

            PyroSmartDO_1_2.CInstrumentSetup cInstrumentSetup;
            cInstrumentSetup = FA.PyroSmartDO.InstrumentSetup;
            // DateTime.Now is local machine time, not UTC, so the stored date depends on the time
            // zone setting of the computer that created the setup.
            cInstrumentSetup.CreatedDate = DateTime.Now;

        }

        /// <summary>
        /// Constructor takes in a file accessor.
        /// </summary>
        /// <param name="fa">The file accessor. 
        /// It has to be a initialized instance of a PyrosSmartFA for
        /// a specific plugin</param>
        public InstrumentSetupBO(PyroSmartFA fa)
            : base(fa)
        {

        }

        /// <summary>
        /// clear all values of an Instrument Setup and set it to ID System. 
        /// </summary>
        public void ClearAllValuesAndSetTypeToID()
        {
            // The setup is copied into a local because C# cannot pass a property as a ref
            // argument. The whole effect of this method comes from SetSystemType with
            // SystemType.ID, and nothing else is reset in this class.
            PyroSmartDO_1_2.CInstrumentSetup setup;
            setup = FA.PyroSmartDO.InstrumentSetup;
            InstrumentSetupServices.SetSystemType(ref setup, SystemType.ID);
        }

        /// <summary>
        /// clear all values of an Instrument Setup and set it to MD System. 
        /// </summary>
        public void ClearAllValuesAndSetTypeToMD()
        {
            // Same two steps as ClearAllValuesAndSetTypeToID, differing only in passing
            // SystemType.MD to SetSystemType.
            PyroSmartDO_1_2.CInstrumentSetup setup;
            setup = FA.PyroSmartDO.InstrumentSetup;
            InstrumentSetupServices.SetSystemType(ref setup, SystemType.MD);
        }

        /// <summary>
        /// clear all values of an Instrument Setup and set it to Pyret System. 
        /// </summary>
        public void ClearAllValuesAndSetTypeToPyret()
        {
            // Same two steps again, passing SystemType.Pyret. Only these three methods alter the
            // system type, since InstrumentType has no setter.
            PyroSmartDO_1_2.CInstrumentSetup setup;
            setup = FA.PyroSmartDO.InstrumentSetup;
            InstrumentSetupServices.SetSystemType(ref setup, SystemType.Pyret);
        }

        /// <summary>
        /// Constructor takes in a data object.
        /// </summary>
        /// <param name="smartObj">A DataObject with data.</param>
        public InstrumentSetupBO(PyroSmartDO_1_2.PyroSmartDO smartObj)
            : base(smartObj)
        {

        }

        /// <summary>
        /// creates an instance of InstrumentSetupBO from a DataObject
        /// </summary>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO_1_2.PyroSmartDO smartObj)
        {
            // Because this is an override, calls made through a PyroSmartBO reference land here
            // and yield an InstrumentSetupBO built over smartObj. The current instance is left
            // unchanged.
            PyroSmartBO pyroBo;
            pyroBo = new InstrumentSetupBO(smartObj);
            return pyroBo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// This property and CreatedDate, Name and Note bypass InstrumentSetupServices. They read
        /// and write the setup object's members directly, with no conversion or checking in
        /// between.
        /// </summary>
        public string CreatedBy
        {
            get { return FA.PyroSmartDO.InstrumentSetup.CreatedBy; }
            set { FA.PyroSmartDO.InstrumentSetup.CreatedBy = value; }

        }

        /// <summary>
        /// Setting this overwrites the DateTime.Now stamp written by the parameterless constructor.
        /// For example, assigning a date read from an older setup keeps that date instead of the
        /// construction time.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return FA.PyroSmartDO.InstrumentSetup.CreatedDate; }
            set { FA.PyroSmartDO.InstrumentSetup.CreatedDate = value; }
        }

        public string Name
        {
            get { return FA.PyroSmartDO.InstrumentSetup.Name; }
            set { FA.PyroSmartDO.InstrumentSetup.Name = value; }
        }

        public string Note
        {
            get { return FA.PyroSmartDO.InstrumentSetup.Note; }
            set { FA.PyroSmartDO.InstrumentSetup.Note = value; }
        }

        /// <summary>
        /// Both accessors delegate to InstrumentSetupServices and pass the decimal through
        /// unchanged. This class applies no range check or unit conversion of its own.
        /// </summary>
        public Decimal BlockTemperature
        {
            get { return InstrumentSetupServices.GetBlockTemperature(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                // The local exists only because a property cannot be passed by ref. The same
                // fetch-then-call pattern repeats in every setter below, so a new parameter should
                // copy it.
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetBlockTemperature(ref setup, value);

            }
        }

        /// <summary>
        /// Each Diff property is read and written on its own. Setting BlockTemperature does not
        /// change BlockTemperatureDiff anywhere in this class, so callers must set both when both
        /// matter.
        /// </summary>
        public Decimal BlockTemperatureDiff
        {
            get { return InstrumentSetupServices.GetBlockTemperatureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetBlockTemperatureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// Any Int32 value, including zero or a negative number, reaches SetCycleTime without a
        /// check here.
        /// </summary>
        public Int32 CycleTime
        {
            get { return InstrumentSetupServices.GetCycleTime(FA.PyroSmartDO.InstrumentSetup); }

            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetCycleTime(ref setup, value);
            }
        }

        /// <summary>
        /// Also an Int32, passed to SetSyncronizedDispensing as given. The name's spelling matches
        /// the InstrumentSetupServices members it calls, so renaming it means renaming those calls
        /// too.
        /// </summary>
        public Int32 SyncronizedDispensing
        {
            get { return InstrumentSetupServices.GetSyncronizedDispensing(FA.PyroSmartDO.InstrumentSetup); }

            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetSyncronizedDispensing(ref setup, value);
            }
        }

        public Int32 PrePrimeDelay
        {
            get { return InstrumentSetupServices.GetPrePrimeDelay(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetPrePrimeDelay(ref setup, value);
            }
        }

        public Int32 MixerLateStart
        {
            get { return InstrumentSetupServices.GetMixerLateStart(FA.PyroSmartDO.InstrumentSetup); }

            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetMixerLateStart(ref setup, value);
            }
        }

        /// <summary>
        /// Stored as float, while the temperatures and mixer speeds are Decimal. Code that moves
        /// values between the two kinds needs an explicit cast, because C# has no implicit float
        /// and decimal conversion.
        /// </summary>
        public float EnzymemixPulseTime
        {
            get { return InstrumentSetupServices.GetEnzymemixPulseTime(FA.PyroSmartDO.InstrumentSetup); }

            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetEnzymemixPulseTime(ref setup, value);
            }
        }

        /// <summary>
        /// Decimal like BlockTemperature, and paired with MixerSpeedDiff in the same way the block
        /// temperature is paired with its Diff.
        /// </summary>
        public Decimal MixerSpeed
        {
            get { return InstrumentSetupServices.GetMixerSpeed(FA.PyroSmartDO.InstrumentSetup); }

            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetMixerSpeed(ref setup, value);
            }
        }

        public Decimal MixerSpeedDiff
        {
            get { return InstrumentSetupServices.GetMixerSpeedDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetMixerSpeedDiff(ref setup, value);
            }
        }

        /// <summary>
        /// The nucleotide group runs from here to NucleotidePulseTime: pressure, its Diff, priming
        /// time, priming pressure, its Diff, and pulse time. Pressures are int and times are float.
        /// </summary>
        public int NucleotidePressure
        {
            get { return InstrumentSetupServices.GetNucleotidePressure(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetNucleotidePressure(ref setup, value);
            }
        }

        public int NucleotidePressureDiff
        {
            get { return InstrumentSetupServices.GetNucleotidePressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetNucleotidePressureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// A float priming time, passed to SetNucleotidePrimingTime without any conversion to the
        /// integer units the pressure values use.
        /// </summary>
        public float NucleotidePrimingTime
        {
            get { return InstrumentSetupServices.GetNucleotidePrimingTime(FA.PyroSmartDO.InstrumentSetup); }

            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetNucleotidePrimingTime(ref setup, value);
            }
        }

        public int NucleotidePrimingPressure
        {
            get { return InstrumentSetupServices.GetNucleotidePrimingPressure(FA.PyroSmartDO.InstrumentSetup); }

            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetNucleotidePrimingPressure(ref setup, value);
            }
        }

        public int NucleotidePrimingPressureDiff
        {
            get { return InstrumentSetupServices.GetNucleotidePrimingPressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetNucleotidePrimingPressureDiff(ref setup, value);
            }
        }

        public float NucleotidePulseTime
        {
            get { return InstrumentSetupServices.GetNucleotidePulseTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetNucleotidePulseTime(ref setup, value);
            }
        }

        /// <summary>
        /// The reagent group mirrors the nucleotide group: pressure, Diff, priming time, priming
        /// pressure and its Diff, with the same int and float split. It has no reagent pulse time.
        /// </summary>
        public int ReagentPressure
        {
            get { return InstrumentSetupServices.GetReagentPressure(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetReagentPressure(ref setup, value);
            }
        }

        public int ReagentPressureDiff
        {
            get { return InstrumentSetupServices.GetReagentPressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetReagentPressureDiff(ref setup, value);
            }
        }

        public float ReagentPrimingTime
        {
            get { return InstrumentSetupServices.GetReagentPrimingTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetReagentPrimingTime(ref setup, value);
            }
        }

        public int ReagentPrimingPressure
        {
            get { return InstrumentSetupServices.GetReagentPrimingPressure(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetReagentPrimingPressure(ref setup, value);
            }
        }

        public int ReagentPrimingPressureDiff
        {
            get { return InstrumentSetupServices.GetReagentPrimingPressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetReagentPrimingPressureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// SubstratePulseTime is the last float pulse time, alongside EnzymemixPulseTime and
        /// NucleotidePulseTime.
        /// </summary>
        public float SubstratePulseTime
        {
            get { return InstrumentSetupServices.GetSubstratePulseTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetSubstratePulseTime(ref setup, value);
            }
        }

        /// <summary>
        /// A boolean setting that goes through the same service getter and setter pattern as the
        /// numeric ones.
        /// </summary>
        public Boolean ESFlag
        {
            get { return InstrumentSetupServices.GetESFlag(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                PyroSmartDO_1_2.CInstrumentSetup setup;
                setup = FA.PyroSmartDO.InstrumentSetup;

                InstrumentSetupServices.SetESFlag(ref setup, value);
            }
        }

        /// <summary>
        /// Read-only. Within this class its value changes only when one of the three
        /// ClearAllValuesAndSetType methods calls SetSystemType.
        /// </summary>
        public SystemType InstrumentType
        {
            get
            {
                return InstrumentSetupServices.GetSystemType(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        #region Temperatures for Thermal DNA Engine Cooling & Power Measurement (Pyret method)

        /// <summary>
        /// Every property in this region has a getter only, and each calls an
        /// InstrumentSetupServices member without a Get prefix. Callers cannot set these values
        /// through this class.
        /// </summary>
        public Decimal ProcessChamberLidTemperature
        {
            get
            {
                return InstrumentSetupServices.ProcessChamberLidTemperature(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public Decimal ProcessChamberLidTemperatureDiff
        {
            get
            {
                return InstrumentSetupServices.ProcessChamberLidTemperatureDiff(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public Decimal StopProcessChamberLidTemperature
        {
            get
            {
                return InstrumentSetupServices.StopProcessChamberLidTemperature(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public Decimal StartCoolingTemperature
        {
            get
            {
                return InstrumentSetupServices.StartCoolingTemperature(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public Decimal CoolingTemperature
        {
            get
            {
                return InstrumentSetupServices.CoolingTemperature(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public Decimal CoolingTemperatureDiff
        {
            get
            {
                return InstrumentSetupServices.CoolingTemperatureDiff(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        /// <summary>
        /// FanSpeed is Int32, while the other values in this region are Decimal, so callers must
        /// not assume a common type across this region.
        /// </summary>
        public Int32 FanSpeed
        {
            get
            {
                return InstrumentSetupServices.FanSpeed(FA.PyroSmartDO.InstrumentSetup);
            }
        }

        #endregion

        #endregion

    }
}

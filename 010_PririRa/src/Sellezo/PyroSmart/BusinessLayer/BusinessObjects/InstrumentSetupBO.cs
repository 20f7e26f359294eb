/*
 * Exposes the instrument setup section of a PyroSmart data object as typed properties. Every
 * accessor goes through FA.PyroSmartDO.InstrumentSetup at call time and caches nothing, so values
 * track whichever data object the FA currently holds. Four properties read and write the setup's
 * own fields directly. Most of the rest are read and written through static
 * InstrumentSetupServices getters and setters, and a final group is read-only. The system type is
 * changed only through the two ClearAllValuesAndSetTypeTo methods, and CreateFromDataObject lets a
 * base reference build a new instance around another data object.
 */
using System;

using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    using Sellezo.PyroSmart.DataLayer.FileAccessor;

    /// <summary>
    /// InstrumentSetupBO class. A business object for the instrument setup.
    /// </summary>
    public class InstrumentSetupBO : PyroSmartBO, IInstrumentSetup, IPyroSmart
    {
        /// <summary>
        /// Construct a new InstrumentSetupBO
        /// </summary>
        public InstrumentSetupBO()
        {
            // Only the parameterless constructor stamps the creation time; the FA and data-object
            // constructors keep whatever CreatedDate the supplied setup already carries. It
            // reaches the setup through PyroSmartDO, whereas the other members go through
            // FA.PyroSmartDO.
            this.PyroSmartDO.InstrumentSetup.CreatedDate = DateTime.Now;
        }

        /// <summary>
        /// Construct a new InstrumentSetupBO with a specific pyroSmartFA
        /// </summary>
        /// <param name="fa">
        /// Specific PyroSmartFA
        /// </param>
        public InstrumentSetupBO(PyroSmartFA fa)
            : base(fa)
        {
        }

        /// <summary>
        /// Clears all values and sets the <see cref="InstrumentSetupBO.InstrumentType"/> = ID
        /// </summary>
        public void ClearAllValuesAndSetTypeToID()
        {
            // SetSystemType takes the setup by ref, and C# cannot pass a property by ref, so the
            // setup is first copied into a local. Nothing else happens in this method: any
            // clearing is done inside SetSystemType, with SystemType.ID as the new type.
            var setup = this.FA.PyroSmartDO.InstrumentSetup;
            InstrumentSetupServices.SetSystemType(ref setup, SystemType.ID);
        }

        /// <summary>
        /// Clears all values and sets the <see cref="InstrumentSetupBO.InstrumentType"/> = MD
        /// </summary>
        public void ClearAllValuesAndSetTypeToMD()
        {
            // This follows the same pattern as the ID variant and differs only in passing
            // SystemType.MD. These two methods are the only way this class changes InstrumentType,
            // which has no setter.
            var setup = this.FA.PyroSmartDO.InstrumentSetup;
            InstrumentSetupServices.SetSystemType(ref setup, SystemType.MD);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="smartObj">
        /// PyroSmartDO object
        /// </param>
        public InstrumentSetupBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        /// <summary>
        /// Allows to a PyroSmartBO object's to act as a Factory for creating a true object of the same type
        /// </summary>
        /// <param name="smartObj">
        /// PyroSmartDO object
        /// </param>
        /// <returns>
        /// PyroSmartBO object
        /// </returns>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            // Returns a new InstrumentSetupBO wrapping smartObj, so code holding only a
            // PyroSmartBO base reference can produce a fresh object of this concrete type for
            // another data object.
            PyroSmartBO ret = new InstrumentSetupBO(smartObj);
            return ret;
        }
        #region IInstrumentSetup Members ------------------------------------------------

        #region "Properties"

        /// <summary>
        /// CreatedBy, CreatedDate, Name and Note are plain pass-throughs to the setup's fields with
        /// no validation; null or empty strings are stored as given.
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return this.FA.PyroSmartDO.InstrumentSetup.CreatedBy;
            }
            set
            {
                this.FA.PyroSmartDO.InstrumentSetup.CreatedBy = value;
            }
        }

        /// <summary>
        /// Assigning here overwrites the timestamp set by the parameterless constructor; reading
        /// returns whatever the setup currently holds.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return this.FA.PyroSmartDO.InstrumentSetup.CreatedDate;
            }
            set
            {
                this.FA.PyroSmartDO.InstrumentSetup.CreatedDate = value;
            }
        }

        public string Name
        {
            get
            {
                return this.FA.PyroSmartDO.InstrumentSetup.Name;
            }
            set
            {
                this.FA.PyroSmartDO.InstrumentSetup.Name = value;
            }
        }

        public string Note
        {
            get
            {
                return this.FA.PyroSmartDO.InstrumentSetup.Note;
            }
            set
            {
                this.FA.PyroSmartDO.InstrumentSetup.Note = value;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// gets/sets the block temperature
        /// </summary>
        public decimal BlockTemperature
        {
            // From here on, values are not read straight from setup fields but through
            // InstrumentSetupServices, which receives the setup without ref for reads; any
            // conversion or defaulting happens there.
            get
            {
                return InstrumentSetupServices.GetBlockTemperature(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                // The setter copies the setup into a local because the service setter needs a ref
                // variable. Every writable property below repeats this copy-to-local,
                // call-with-ref pattern.
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetBlockTemperature(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the block temperature diff
        /// </summary>
        public decimal BlockTemperatureDiff
        {
            // Each Diff property pairs with the base value of the same name through its own
            // service getter and setter. This class does not relate the two, so setting one never
            // changes the other here.
            get
            {
                return InstrumentSetupServices.GetBlockTemperatureDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetBlockTemperatureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the cycle time
        /// </summary>
        public int CycleTime
        {
            // CycleTime is an int, while the pulse and priming times below are floats and the
            // temperatures and mixer speeds are decimals. These types follow the service
            // signatures, so changing a type here must match InstrumentSetupServices.
            get
            {
                return InstrumentSetupServices.GetCycleTime(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetCycleTime(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the enzymemix pulse time
        /// </summary>
        public float EnzymemixPulseTime
        {
            // Pulse times are float, so a value such as 0.1 is passed with binary rounding, unlike
            // the decimal temperatures.
            get
            {
                return InstrumentSetupServices.GetEnzymemixPulseTime(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetEnzymemixPulseTime(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the mixer speed
        /// </summary>
        public decimal MixerSpeed
        {
            get
            {
                return InstrumentSetupServices.GetMixerSpeed(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetMixerSpeed(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the mixer speed diff
        /// </summary>
        public decimal MixerSpeedDiff
        {
            get
            {
                return InstrumentSetupServices.GetMixerSpeedDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetMixerSpeedDiff(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the nucleotide pressure
        /// </summary>
        public int NucleotidePressure
        {
            // Pressures and priming pressures are ints, so fractional pressure values cannot pass
            // through this class.
            get
            {
                return InstrumentSetupServices.GetNucleotidePressure(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePressure(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the nucleotide pressure diff
        /// </summary>
        public int NucleotidePressureDiff
        {
            get
            {
                return InstrumentSetupServices.GetNucleotidePressureDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePressureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the nucleotide priming time
        /// </summary>
        public float NucleotidePrimingTime
        {
            // Priming time and priming pressure are settings separate from the plain pressure and
            // pulse time. Each has its own service accessor.
            get
            {
                return InstrumentSetupServices.GetNucleotidePrimingTime(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePrimingTime(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the nucleotide priming pressure
        /// </summary>
        public int NucleotidePrimingPressure
        {
            get
            {
                return InstrumentSetupServices.GetNucleotidePrimingPressure(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePrimingPressure(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the nucleotide priming pressure diff
        /// </summary>
        public int NucleotidePrimingPressureDiff
        {
            get
            {
                return InstrumentSetupServices.GetNucleotidePrimingPressureDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePrimingPressureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the nucleotide pulse time
        /// </summary>
        public float NucleotidePulseTime
        {
            get
            {
                return InstrumentSetupServices.GetNucleotidePulseTime(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePulseTime(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the reagent pressure
        /// </summary>
        public int ReagentPressure
        {
            // The reagent group repeats the nucleotide pressure and priming accessors one for one;
            // only the nucleotide side has a pulse time in this class.
            get
            {
                return InstrumentSetupServices.GetReagentPressure(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPressure(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the reagent pressure diff
        /// </summary>
        public int ReagentPressureDiff
        {
            get
            {
                return InstrumentSetupServices.GetReagentPressureDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPressureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the reagent priming time
        /// </summary>
        public float ReagentPrimingTime
        {
            get
            {
                return InstrumentSetupServices.GetReagentPrimingTime(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPrimingTime(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the reagent priming pressure
        /// </summary>
        public int ReagentPrimingPressure
        {
            get
            {
                return InstrumentSetupServices.GetReagentPrimingPressure(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPrimingPressure(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the reagent priming pressure diff
        /// </summary>
        public int ReagentPrimingPressureDiff
        {
            get
            {
                return InstrumentSetupServices.GetReagentPrimingPressureDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPrimingPressureDiff(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the substrate pulse time
        /// </summary>
        public float SubstratePulseTime
        {
            get
            {
                return InstrumentSetupServices.GetSubstratePulseTime(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetSubstratePulseTime(ref setup, value);
            }
        }

        /// <summary>
        /// gets/sets the ESFlag
        /// </summary>
        public bool ESFlag
        {
            // ESFlag is the only bool setting, and like the others it is read through the service
            // rather than from a setup field.
            get
            {
                return InstrumentSetupServices.GetESFlag(this.FA.PyroSmartDO.InstrumentSetup);
            }

            set
            {
                var setup = this.FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetESFlag(ref setup, value);
            }
        }

        /// <summary>
        /// InstrumentType is get-only; the type changes only via the two ClearAllValuesAndSetTypeTo
        /// methods above.
        /// </summary>
        public SystemType InstrumentType
        {
            get
            {
                return InstrumentSetupServices.GetSystemType(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }

        /// <summary>
        /// The lid, cooling and fan values from here to the end have getters only. The matching
        /// InstrumentSetupServices members have no Get prefix, and this class offers no way to set
        /// these values.
        /// </summary>
        public decimal ProcessChamberLidTemperature
        {
            get
            {
                return InstrumentSetupServices.ProcessChamberLidTemperature(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public decimal ProcessChamberLidTemperatureDiff
        {
            get
            {
                return InstrumentSetupServices.ProcessChamberLidTemperatureDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public decimal StopProcessChamberLidTemperature
        {
            get
            {
                return InstrumentSetupServices.StopProcessChamberLidTemperature(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }

        /// <summary>
        /// StartCoolingTemperature, CoolingTemperature and CoolingTemperatureDiff are three
        /// separate service reads; this class enforces no ordering between them.
        /// </summary>
        public decimal StartCoolingTemperature
        {
            get
            {
                return InstrumentSetupServices.StartCoolingTemperature(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public decimal CoolingTemperature
        {
            get
            {
                return InstrumentSetupServices.CoolingTemperature(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }

        public decimal CoolingTemperatureDiff
        {
            get
            {
                return InstrumentSetupServices.CoolingTemperatureDiff(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }

        /// <summary>
        /// FanSpeed is the only int among the read-only values. Each read calls the service again,
        /// so repeated reads see any change made to the setup in between.
        /// </summary>
        public int FanSpeed
        {
            get
            {
                return InstrumentSetupServices.FanSpeed(this.FA.PyroSmartDO.InstrumentSetup);
            }
        }
    }
}

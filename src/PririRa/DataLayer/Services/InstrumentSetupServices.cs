/*
 * Static helpers that create an instrument setup record and read or write its run parameters.
 * Those parameters live in one of three parameter objects (ID, MD or Pyret) attached to the setup.
 * GetSystemType picks the active kind by testing the double-underscore members in the fixed order
 * ID, MD, Pyret. Every per-field getter and setter calls it, then reads or writes the matching
 * non-underscore property. Setups are usually built with CreateInstrumentSetup, then given text
 * fields and a parameter object by SetDataToInstrumentSetup or SetSystemType, then filled by the
 * bulk or per-field setters. Float times are stored as decimal through Convert.ToDecimal and read
 * back with an explicit float cast.
 */
#region Using Directives

using System;

using PririRa.Utils.Instrument;

using DO = PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using Exce = PririRa.Exceptions;
using Properties = PririRa.DataLayer.Properties;

#endregion

namespace PririRa.DataLayer.Services
{
    /// <summary>
    /// All members are static and the class keeps no fields, so every call works only on the setup
    /// passed to it and calls do not affect one another.
    /// </summary>
    public class InstrumentSetupServices
    {
        #region GetSystemType

        /// <summary>
        /// Maps a setup to its SystemType by looking only at the three double-underscore members,
        /// not at the properties the setters below write. The checks run in the order ID, MD,
        /// Pyret, so when more than one member is non-null the first in that order wins. For
        /// example, a setup with both ID and Pyret members set reports PyroMarkID. A null setup is
        /// not guarded, and member access on it throws NullReferenceException.
        /// </summary>
        public static SystemType GetSystemType(DO.CInstrumentSetup instrumentSetup)
        {
            // When all three are null the result is Unknown rather than an exception. Callers that
            // need a type, such as the per-field accessors, therefore fall through their own
            // branches and do the throwing themselves.
            if (instrumentSetup.__PyroMarkIDInstrumentParameters == null &&
                instrumentSetup.__PyroMarkMDInstrumentParameters == null &&
                instrumentSetup.__PyretInstrumentParameters == null)
            {
                return SystemType.Unknown;
            }

            // From here on at least one member is non-null, so the first non-null member in ID,
            // MD, Pyret order decides the result.
            if (instrumentSetup.__PyroMarkIDInstrumentParameters != null)
            {
                return SystemType.PyroMarkID;
            }

            if (instrumentSetup.__PyroMarkMDInstrumentParameters != null)
            {
                return SystemType.PyroMarkMD;
            }

            if (instrumentSetup.__PyretInstrumentParameters != null)
            {
                return SystemType.Pyret;
            }

            throw new Exce.UnsupportedStateException("The only allowed supported instrument types are ID, MD, and Pyret.");
        }

        #endregion

        #region New

        /// <summary>
        /// Builds a setup stamped with local time from DateTime.Now, not UTC. Name, creator, note
        /// and parameter object are not touched here; SetDataToInstrumentSetup or SetSystemType
        /// fills them afterwards.
        /// </summary>
        public static DO.CInstrumentSetup CreateInstrumentSetup()
        {
            var instrumentSetup = new DO.CInstrumentSetup();

            instrumentSetup.CreatedDate = DateTime.Now;

            return instrumentSetup;
        }

        #endregion

        #region Set data

        /// <summary>
        /// Copies the three text fields exactly as passed, with no null or empty checks, and then
        /// creates the parameter object for the given type. The ref parameter is never reassigned,
        /// so the caller's variable still points at the same setup object, which is changed in
        /// place.
        /// </summary>
        public static void SetDataToInstrumentSetup(ref DO.CInstrumentSetup instrumentSetup, SystemType type, string name, string createdBy, string note)
        {
            instrumentSetup.CreatedBy = createdBy;
            instrumentSetup.Name = name;
            instrumentSetup.Note = note;

            // Runs after the text fields are written, so those fields are stored even when type is
            // Unknown and no parameter object gets created.
            SetSystemType(ref instrumentSetup, type);
        }

        /// <summary>
        /// Assigns a fresh parameter object for the chosen type, so any values the previous object
        /// of that type held are discarded and must be set again. This method writes only that one
        /// property. For instance, choosing MD leaves an existing ID or Pyret object as it was.
        /// </summary>
        public static void SetSystemType(ref DO.CInstrumentSetup instrumentSetup, SystemType type)
        {
            switch (type)
            {
                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters = new DO.CPyroMarkMDInstrumentParameters();
                    break;

                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters = new DO.CPyroMarkIDInstrumentParameters();
                    break;

                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters = new DO.CPyretInstrumentParameters();
                    break;

                // Unknown, or any value outside the three named cases, falls through without
                // creating an object and without raising an error.
                default:
                    break;
            }
        }


        /// <summary>
        /// Writes every Pyret field in one call. Unlike the single-field setters, it never throws
        /// for a missing setup or a missing parameter object; it just returns and changes nothing.
        /// The int temperature and mixer arguments go into properties that the single-field setters
        /// fill with decimal, so here they widen implicitly with no loss. For example, 37 is stored
        /// as 37m.
        /// </summary>
        public static void SetPyretInstrumentParameters(ref DO.CInstrumentSetup instrumentSetup,
                                                        int blockTemperature,
                                                        int blockTemperatureDiff,
                                                        int cycleTime,
                                                        float enzymemixPulseTime,
                                                        int mixerSpeed,
                                                        int mixerSpeedDiff,
                                                        int nucleotidePressure,
                                                        int nucleotidePressureDiff,
                                                        float nucleotidePrimingTime,
                                                        int nucleotidePrimingPressure,
                                                        int nucleotidePrimingPressureDiff,
                                                        float nucleotidePulseTime,
                                                        int reagentPressure,
                                                        int reagentPressureDiff,
                                                        float reagentPrimingTime,
                                                        int reagentPrimingPressure,
                                                        int reagentPrimingPressureDiff,
                                                        float substratePulseTime,
                                                        bool eSFlag)
        {
            // Both null checks run before any float is converted. If the setup or its Pyret object
            // is missing, even NaN arguments return quietly instead of throwing.
            if (instrumentSetup == null)
            {
                return;
            }

            // The check uses the non-underscore property, the same one the assignments below
            // write. The object must already exist, for example from SetSystemType with
            // SystemType.Pyret.
            if (instrumentSetup.PyretInstrumentParameters == null)
            {
                return;
            }

            DO.CPyretInstrumentParameters pyretInstrumentParameters = instrumentSetup.PyretInstrumentParameters;
            pyretInstrumentParameters.BlockTemperature = blockTemperature;
            pyretInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
            pyretInstrumentParameters.CycleTime = cycleTime;
            // Convert.ToDecimal on a float keeps at most seven significant digits, so 0.1f is
            // stored as 0.1 rather than its exact binary value 0.100000001490116. NaN, infinities
            // and values outside the decimal range throw OverflowException, and the fields
            // assigned on the lines above keep their new values.
            pyretInstrumentParameters.EnzymemixPulseTime = Convert.ToDecimal(enzymemixPulseTime);
            pyretInstrumentParameters.MixerSpeed = mixerSpeed;
            pyretInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
            pyretInstrumentParameters.NucleotidePressure = nucleotidePressure;
            pyretInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
            pyretInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
            pyretInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
            pyretInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
            pyretInstrumentParameters.NucleotidePulseTime = Convert.ToDecimal(nucleotidePulseTime);
            pyretInstrumentParameters.ReagentPressure = reagentPressure;
            pyretInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
            pyretInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
            pyretInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
            pyretInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
            pyretInstrumentParameters.SubstratePulseTime = Convert.ToDecimal(substratePulseTime);
            pyretInstrumentParameters.ESFlag = eSFlag;

        }


        /// <summary>
        /// Same layout as the Pyret bulk setter, but it targets the MD parameter object. Argument
        /// order and conversions match, so a caller can pass an identical value list to either
        /// method.
        /// </summary>
        public static void SetMDInstrumentParameters(ref DO.CInstrumentSetup instrumentSetup,
                                                     int blockTemperature,
                                                     int blockTemperatureDiff,
                                                     int cycleTime,
                                                     float enzymemixPulseTime,
                                                     int mixerSpeed,
                                                     int mixerSpeedDiff,
                                                     int nucleotidePressure,
                                                     int nucleotidePressureDiff,
                                                     float nucleotidePrimingTime,
                                                     int nucleotidePrimingPressure,
                                                     int nucleotidePrimingPressureDiff,
                                                     float nucleotidePulseTime,
                                                     int reagentPressure,
                                                     int reagentPressureDiff,
                                                     float reagentPrimingTime,
                                                     int reagentPrimingPressure,
                                                     int reagentPrimingPressureDiff,
                                                     float substratePulseTime,
                                                     bool eSFlag)
        {
            if (instrumentSetup == null)
            {
                return;
            }

            // A missing MD object turns the whole call into a silent no-op. Nothing is written and
            // no error is raised.
            if (instrumentSetup.PyroMarkMDInstrumentParameters == null)
            {
                return;
            }

            DO.CPyroMarkMDInstrumentParameters mdInstrumentParameters = instrumentSetup.PyroMarkMDInstrumentParameters;
            mdInstrumentParameters.BlockTemperature = blockTemperature;
            mdInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
            mdInstrumentParameters.CycleTime = cycleTime;
            mdInstrumentParameters.EnzymemixPulseTime = Convert.ToDecimal(enzymemixPulseTime);
            mdInstrumentParameters.MixerSpeed = mixerSpeed;
            mdInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
            mdInstrumentParameters.NucleotidePressure = nucleotidePressure;
            mdInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
            mdInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
            mdInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
            mdInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
            mdInstrumentParameters.NucleotidePulseTime = Convert.ToDecimal(nucleotidePulseTime);
            mdInstrumentParameters.ReagentPressure = reagentPressure;
            mdInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
            mdInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
            mdInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
            mdInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
            mdInstrumentParameters.SubstratePulseTime = Convert.ToDecimal(substratePulseTime);
            mdInstrumentParameters.ESFlag = eSFlag;
        }


        /// <summary>
        /// ID counterpart of the two bulk setters above. It returns silently on a null setup or a
        /// null ID object and converts the five float times to decimal the same way.
        /// </summary>
        public static void SetIDInstrumentparameters(ref DO.CInstrumentSetup instrumentSetup,
                                                     int blockTemperature,
                                                     int blockTemperatureDiff,
                                                     int cycleTime,
                                                     float enzymemixPulseTime,
                                                     int mixerSpeed,
                                                     int mixerSpeedDiff,
                                                     int nucleotidePressure,
                                                     int nucleotidePressureDiff,
                                                     float nucleotidePrimingTime,
                                                     int nucleotidePrimingPressure,
                                                     int nucleotidePrimingPressureDiff,
                                                     float nucleotidePulseTime,
                                                     int reagentPressure,
                                                     int reagentPressureDiff,
                                                     float reagentPrimingTime,
                                                     int reagentPrimingPressure,
                                                     int reagentPrimingPressureDiff,
                                                     float substratePulseTime,
                                                     bool eSFlag)
        {
            if (instrumentSetup == null)
            {
                return;
            }

            // The test reads the non-underscore ID property, so a setup whose GetSystemType
            // reports ID but whose property is null is skipped silently here.
            if (instrumentSetup.PyroMarkIDInstrumentParameters == null)
            {
                return;
            }

            DO.CPyroMarkIDInstrumentParameters idInstrumentParameters = instrumentSetup.PyroMarkIDInstrumentParameters;
            idInstrumentParameters.BlockTemperature = blockTemperature;
            idInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
            idInstrumentParameters.CycleTime = cycleTime;
            idInstrumentParameters.EnzymemixPulseTime = Convert.ToDecimal(enzymemixPulseTime);
            idInstrumentParameters.MixerSpeed = mixerSpeed;
            idInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
            idInstrumentParameters.NucleotidePressure = nucleotidePressure;
            idInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
            idInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
            idInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
            idInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
            idInstrumentParameters.NucleotidePulseTime = Convert.ToDecimal(nucleotidePulseTime);
            idInstrumentParameters.ReagentPressure = reagentPressure;
            idInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
            idInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
            idInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
            idInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
            idInstrumentParameters.SubstratePulseTime = Convert.ToDecimal(substratePulseTime);
            idInstrumentParameters.ESFlag = eSFlag;
        }


        /// <summary>
        /// Writes the decimal into whichever object GetSystemType selects. GetSystemType is called
        /// again for each test, so a Pyret setup evaluates it three times. The selection reads the
        /// double-underscore members but the write goes to the non-underscore property; if that
        /// property is null, the member access throws NullReferenceException.
        /// </summary>
        public static void SetBlockTemperature(ref DO.CInstrumentSetup instrumentSetup, decimal blockTemperature)
        {
            // ID is tested first. Because GetSystemType already prefers ID, a setup with several
            // members set always writes to its ID object.
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.BlockTemperature = blockTemperature;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.BlockTemperature = blockTemperature;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.BlockTemperature = blockTemperature;
                return;
            }

            // Reached only when GetSystemType reports Unknown. This method uses an inline message,
            // while its siblings use the shared SupportedSystemTypes resource string.
            throw new Exce.UnsupportedStateException("The only supported system types are ID, MD and Pyret.");
        }


        /// <summary>
        /// Same ID, MD, Pyret dispatch as SetBlockTemperature for the tolerance value. With no
        /// matching type it throws UnsupportedStateException carrying the shared resource message.
        /// </summary>
        public static void SetBlockTemperatureDiff(ref DO.CInstrumentSetup instrumentSetup, decimal blockTemperatureDiff)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Writes an int cycle time through the same dispatch. No range check is made, so zero or
        /// negative values are stored as given.
        /// </summary>
        public static void SetCycleTime(ref DO.CInstrumentSetup instrumentSetup, int cycleTime)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.CycleTime = cycleTime;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.CycleTime = cycleTime;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.CycleTime = cycleTime;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Switch form of the dispatch, which calls GetSystemType only once instead of up to three
        /// times.
        /// </summary>
        public static void SetEnzymemixPulseTime(ref DO.CInstrumentSetup instrumentSetup, float enzymemixPulseTime)
        {
            // The conversion runs before the type is known. A NaN or out-of-range float throws
            // OverflowException even for an Unknown setup, ahead of the UnsupportedStateException
            // in the default branch.
            decimal element = Convert.ToDecimal(enzymemixPulseTime);

            switch (GetSystemType(instrumentSetup))
            {
                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters.EnzymemixPulseTime = element;
                    return;

                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters.EnzymemixPulseTime = element;
                    return;
                
                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters.EnzymemixPulseTime = element;
                    return;

                default:
                    throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
            }
        }


        /// <summary>
        /// Takes mixer speed as decimal, while the bulk setters pass an int for the same field.
        /// Both forms end up in the same decimal property.
        /// </summary>
        public static void SetMixerSpeed(ref DO.CInstrumentSetup instrumentSetup, decimal mixerSpeed)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.MixerSpeed = mixerSpeed;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.MixerSpeed = mixerSpeed;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.MixerSpeed = mixerSpeed;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Decimal tolerance for mixer speed, dispatched like the other single-field setters.
        /// Unknown type ends in UnsupportedStateException.
        /// </summary>
        public static void SetMixerSpeedDiff(ref DO.CInstrumentSetup instrumentSetup, decimal mixerSpeedDiff)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// The local copy changes nothing about the value; the int is written unchanged to the
        /// matching object, and Unknown reaches the default throw.
        /// </summary>
        public static void SetNucleotidePressure(ref DO.CInstrumentSetup instrumentSetup, int nucleotidePressure)
        {
            int element = nucleotidePressure;

            switch (GetSystemType(instrumentSetup))
            {
                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePressure = element;
                    return;

                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePressure = element;
                    return;

                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters.NucleotidePressure = element;
                    return;

                default:
                    throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
            }
        }


        /// <summary>
        /// Int tolerance for nucleotide pressure, written through the repeated GetSystemType tests.
        /// Any int, including negatives, is accepted.
        /// </summary>
        public static void SetNucleotidePressureDiff(ref DO.CInstrumentSetup instrumentSetup, int nucleotidePressureDiff)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Each branch converts the float itself, so the conversion happens only once a type has
        /// matched. For example, 1.5f becomes 1.5m on the selected object. An Unknown setup throws
        /// UnsupportedStateException even for NaN input, unlike SetEnzymemixPulseTime.
        /// </summary>
        public static void SetNucleotidePrimingTime(ref DO.CInstrumentSetup instrumentSetup, float nucleotidePrimingTime)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Switch dispatch with a single GetSystemType call; the int is stored as given.
        /// </summary>
        public static void SetNucleotidePrimingPressure(ref DO.CInstrumentSetup instrumentSetup, int nucleotidePrimingPressure)
        {
            switch (GetSystemType(instrumentSetup))
            {
                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
                    return;

                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
                    return;

                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
                    return;

                default:
                    throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
            }
        }


        /// <summary>
        /// Int tolerance for nucleotide priming pressure, using the if-chain dispatch. Only an
        /// Unknown result reaches the throw.
        /// </summary>
        public static void SetNucleotidePrimingPressureDiff(ref DO.CInstrumentSetup instrumentSetup, int nucleotidePrimingPressureDiff)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Converts before dispatch like SetEnzymemixPulseTime. Overflowing or NaN input therefore
        /// throws OverflowException before the type is checked, and 0.05f is stored as 0.05m.
        /// </summary>
        public static void SetNucleotidePulseTime(ref DO.CInstrumentSetup instrumentSetup, float nucleotidePulseTime)
        {
            decimal element = Convert.ToDecimal(nucleotidePulseTime);

            switch (GetSystemType(instrumentSetup))
            {
                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePulseTime = element;
                    return;

                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePulseTime = element;
                    return;

                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters.NucleotidePulseTime = element;
                    return;

                default:
                    throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
            }
        }


        /// <summary>
        /// Switch dispatch for reagent pressure. The int goes unchanged to the matching object, and
        /// Unknown falls to the default throw.
        /// </summary>
        public static void SetReagentPressure(ref DO.CInstrumentSetup instrumentSetup, int reagentPressure)
        {
            switch (GetSystemType(instrumentSetup))
            {
                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPressure = reagentPressure;
                    return;

                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPressure = reagentPressure;
                    return;

                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters.ReagentPressure = reagentPressure;
                    return;

                default:
                    throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
            }
        }


        /// <summary>
        /// If-chain dispatch for the reagent pressure tolerance. GetSystemType is re-evaluated for
        /// each branch tested.
        /// </summary>
        public static void SetReagentPressureDiff(ref DO.CInstrumentSetup instrumentSetup, int reagentPressureDiff)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Converts inside each branch, as SetNucleotidePrimingTime does, so a type mismatch is
        /// reported before any float conversion can fail.
        /// </summary>
        public static void SetReagentPrimingTime(ref DO.CInstrumentSetup instrumentSetup, float reagentPrimingTime)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Switch dispatch for reagent priming pressure, stored as an int with no range check.
        /// </summary>
        public static void SetReagentPrimingPressure(ref DO.CInstrumentSetup instrumentSetup, int reagentPrimingPressure)
        {
            switch (GetSystemType(instrumentSetup))
            {
                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
                    return;

                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
                    return;

                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
                    return;

                default:
                    throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
            }
        }


        /// <summary>
        /// If-chain dispatch for the reagent priming pressure tolerance. Unknown ends in
        /// UnsupportedStateException with the shared message.
        /// </summary>
        public static void SetReagentPrimingPressureDiff(ref DO.CInstrumentSetup instrumentSetup, int reagentPrimingPressureDiff)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Converts once before the switch. A float outside the decimal range raises
        /// OverflowException regardless of the setup's type.
        /// </summary>
        public static void SetSubstratePulseTime(ref DO.CInstrumentSetup instrumentSetup, float substratePulseTime)
        {
            decimal element = Convert.ToDecimal(substratePulseTime);

            switch (GetSystemType(instrumentSetup))
            {
                case SystemType.PyroMarkID:
                    instrumentSetup.PyroMarkIDInstrumentParameters.SubstratePulseTime = element;
                    return;

                case SystemType.PyroMarkMD:
                    instrumentSetup.PyroMarkMDInstrumentParameters.SubstratePulseTime = element;
                    return;

                case SystemType.Pyret:
                    instrumentSetup.PyretInstrumentParameters.SubstratePulseTime = element;
                    return;

                default:
                    throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
            }
        }


        /// <summary>
        /// Stores the flag on the selected object. Even a plain bool write needs a known type, so
        /// an Unknown setup throws instead of ignoring the value.
        /// </summary>
        public static void SetESFlag(ref DO.CInstrumentSetup instrumentSetup, bool eSFlag)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                instrumentSetup.PyroMarkIDInstrumentParameters.ESFlag = eSFlag;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                instrumentSetup.PyroMarkMDInstrumentParameters.ESFlag = eSFlag;
                return;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.ESFlag = eSFlag;
                return;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }

        #endregion

        #region Read data

        /// <summary>
        /// Reads from the object GetSystemType selects, using the same ID, MD, Pyret order as the
        /// setters. Unknown ends in UnsupportedStateException, and a null property on the selected
        /// branch throws NullReferenceException.
        /// </summary>
        public static decimal GetBlockTemperature(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.BlockTemperature;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.BlockTemperature;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.BlockTemperature;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the decimal tolerance stored by SetBlockTemperatureDiff or a bulk setter, with
        /// the same dispatch and failure cases as GetBlockTemperature.
        /// </summary>
        public static decimal GetBlockTemperatureDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.BlockTemperatureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.BlockTemperatureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.BlockTemperatureDiff;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int cycle time unchanged from whichever object the type check selects.
        /// </summary>
        public static int GetCycleTime(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.CycleTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.CycleTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.CycleTime;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Decimal values are narrowed to float with an explicit cast. Values set through
        /// SetEnzymemixPulseTime round-trip: 0.25f is stored as 0.25m and comes back as 0.25f. A
        /// decimal with more digits than a float can hold comes back rounded to the nearest float.
        /// </summary>
        public static float GetEnzymemixPulseTime(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return (float)instrumentSetup.PyroMarkIDInstrumentParameters.EnzymemixPulseTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return (float)instrumentSetup.PyroMarkMDInstrumentParameters.EnzymemixPulseTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return (float)instrumentSetup.PyretInstrumentParameters.EnzymemixPulseTime;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the decimal mixer speed with no conversion, so a value written as an int by a
        /// bulk setter comes back as the equivalent decimal, for example 20 as 20m.
        /// </summary>
        public static decimal GetMixerSpeed(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.MixerSpeed;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.MixerSpeed;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.MixerSpeed;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the decimal mixer speed tolerance through the same three-way dispatch.
        /// </summary>
        public static decimal GetMixerSpeedDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.MixerSpeedDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.MixerSpeedDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.MixerSpeedDiff;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int nucleotide pressure. Only an Unknown type reaches the throw.
        /// </summary>
        public static int GetNucleotidePressure(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.NucleotidePressure;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int nucleotide pressure tolerance from the selected object.
        /// </summary>
        public static int GetNucleotidePressureDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.NucleotidePressureDiff;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Narrows the stored decimal priming time to float, so 1.5m reads back as 1.5f.
        /// </summary>
        public static float GetNucleotidePrimingTime(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return (float)instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePrimingTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return (float)instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePrimingTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return (float)instrumentSetup.PyretInstrumentParameters.NucleotidePrimingTime;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int nucleotide priming pressure through the usual ID, MD, Pyret order.
        /// </summary>
        public static int GetNucleotidePrimingPressure(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePrimingPressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePrimingPressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressure;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int tolerance for nucleotide priming pressure. Unknown throws with the
        /// shared resource message.
        /// </summary>
        public static int GetNucleotidePrimingPressureDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePrimingPressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePrimingPressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressureDiff;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Narrows the stored decimal nucleotide pulse time to float with an explicit cast.
        /// </summary>
        public static float GetNucleotidePulseTime(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return (float)instrumentSetup.PyroMarkIDInstrumentParameters.NucleotidePulseTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return (float)instrumentSetup.PyroMarkMDInstrumentParameters.NucleotidePulseTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return (float)instrumentSetup.PyretInstrumentParameters.NucleotidePulseTime;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int reagent pressure from the object the type check selects.
        /// </summary>
        public static int GetReagentPressure(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.ReagentPressure;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int reagent pressure tolerance through the same repeated GetSystemType tests
        /// as the other readers.
        /// </summary>
        public static int GetReagentPressureDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.ReagentPressureDiff;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Narrows the stored decimal reagent priming time to float. Precision beyond float's range
        /// of digits is rounded away.
        /// </summary>
        public static float GetReagentPrimingTime(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return (float)instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPrimingTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return (float)instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPrimingTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return (float)instrumentSetup.PyretInstrumentParameters.ReagentPrimingTime;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int reagent priming pressure from the selected object.
        /// </summary>
        public static int GetReagentPrimingPressure(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPrimingPressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPrimingPressure;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressure;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the int reagent priming pressure tolerance. Unknown throws
        /// UnsupportedStateException.
        /// </summary>
        public static int GetReagentPrimingPressureDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.ReagentPrimingPressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.ReagentPrimingPressureDiff;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressureDiff;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Narrows the stored decimal substrate pulse time to float, mirroring the conversion in
        /// SetSubstratePulseTime.
        /// </summary>
        public static float GetSubstratePulseTime(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return (float)instrumentSetup.PyroMarkIDInstrumentParameters.SubstratePulseTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return (float)instrumentSetup.PyroMarkMDInstrumentParameters.SubstratePulseTime;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return (float)instrumentSetup.PyretInstrumentParameters.SubstratePulseTime;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Returns the flag from the selected object. An Unknown setup throws rather than returning
        /// false, so callers cannot treat a missing type as an unset flag.
        /// </summary>
        public static bool GetESFlag(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkID)
            {
                return instrumentSetup.PyroMarkIDInstrumentParameters.ESFlag;
            }

            if (GetSystemType(instrumentSetup) == SystemType.PyroMarkMD)
            {
                return instrumentSetup.PyroMarkMDInstrumentParameters.ESFlag;
            }

            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.ESFlag;
            }

            throw new Exce.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
        }


        /// <summary>
        /// Pyret-only reader. Only the Pyret branch is tested, so an ID or MD setup throws exactly
        /// as an Unknown one does.
        /// </summary>
        public static decimal ProcessChamberLidTemperature(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.ProcessChamberLidTemperature;
            }

            // The message is a fixed literal, not the shared SupportedSystemTypes resource used by
            // the three-type methods.
            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }


        /// <summary>
        /// Pyret-only decimal tolerance reader. Any type other than Pyret throws
        /// UnsupportedStateException.
        /// </summary>
        public static decimal ProcessChamberLidTemperatureDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.ProcessChamberLidTemperatureDiff;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }


        /// <summary>
        /// Reads the Pyret stop temperature as decimal. ID and MD setups are rejected with the same
        /// exception as Unknown.
        /// </summary>
        public static decimal StopProcessChamberLidTemperature(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.StopProcessChamberLidTemperature;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }


        /// <summary>
        /// Pyret-only reader for the start cooling temperature, returned as decimal without
        /// conversion.
        /// </summary>
        public static decimal StartCoolingTemperature(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.StartCoolingTemperature;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }


        /// <summary>
        /// Pyret-only reader for the cooling temperature. The type check runs once, since there is
        /// only one branch.
        /// </summary>
        public static decimal CoolingTemperature(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.CoolingTemperature;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }


        /// <summary>
        /// Pyret-only reader for the cooling temperature tolerance. Non-Pyret setups throw.
        /// </summary>
        public static decimal CoolingTemperatureDiff(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.CoolingTemperatureDiff;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }


        /// <summary>
        /// Returns the Pyret fan speed as an int. Setups of any other type throw
        /// UnsupportedStateException.
        /// </summary>
        public static int FanSpeed(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.FanSpeed;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }

                // Pyret-only parameters the PririRa InstrumentSetupBO reads and writes, in the style of the readers above.
        public static int GetSyncronizedDispensing(DO.CInstrumentSetup instrumentSetup)
        {
            // The type must be Pyret; the value is then read from the non-underscore Pyret
            // property, which throws NullReferenceException if that property is null.
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.SyncronizedDispensing;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }

        /// <summary>
        /// Writes the int only for a Pyret setup, and any other type throws. Neither this method
        /// nor the Pyret bulk setter is restricted to a set of allowed values, so any int is
        /// stored.
        /// </summary>
        public static void SetSyncronizedDispensing(ref DO.CInstrumentSetup instrumentSetup, int value)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.SyncronizedDispensing = value;
                return;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }

        /// <summary>
        /// Pyret-only reader for the pre-prime delay, returned as an int exactly as stored.
        /// </summary>
        public static int GetPrePrimeDelay(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.PrePrimeDelay;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }

        /// <summary>
        /// Pyret-only writer for the pre-prime delay. The ref is not reassigned, so the write lands
        /// on the caller's existing setup object.
        /// </summary>
        public static void SetPrePrimeDelay(ref DO.CInstrumentSetup instrumentSetup, int value)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.PrePrimeDelay = value;
                return;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }

        /// <summary>
        /// Pyret-only reader for the mixer late start value. ID, MD and Unknown setups all throw.
        /// </summary>
        public static int GetMixerLateStart(DO.CInstrumentSetup instrumentSetup)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                return instrumentSetup.PyretInstrumentParameters.MixerLateStart;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }

        /// <summary>
        /// Pyret-only writer for the mixer late start value, stored as given with no range check.
        /// Any other type throws UnsupportedStateException.
        /// </summary>
        public static void SetMixerLateStart(ref DO.CInstrumentSetup instrumentSetup, int value)
        {
            if (GetSystemType(instrumentSetup) == SystemType.Pyret)
            {
                instrumentSetup.PyretInstrumentParameters.MixerLateStart = value;
                return;
            }

            throw new Exce.UnsupportedStateException("This parameter is only supported by PyroMark Q 24");
        }

        #endregion
    }
}

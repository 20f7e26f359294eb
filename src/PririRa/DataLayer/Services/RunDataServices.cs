using PririRa.DataLayer.Exceptions;
using PririRa.DataLayer.Properties;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.Exceptions;
using PririRa.Utils;
using System;
using System.Xml;
using System.Collections.Generic;

namespace PririRa.DataLayer.Services
{
    /// <summary>
    /// Contains methods and help functions for handling data to and from the RunData structure.
    /// </summary>
    public class RunDataServices
    {
        /// <summary>
        /// Create a new runDataServices object.
        /// </summary>
        public RunDataServices()
        {
        }

        /// <summary>
        /// Number format info.
        /// Culture formatting is short,long and interger format, like English (United States):
        /// ShortDatePattern      M/d/yyyy
        /// LongDatePattern       dddd, MMMM dd, yyyy
        /// ShortTimePattern      t
        /// LongTimePattern       T
        /// </summary>
        private static System.Globalization.NumberFormatInfo numberInfo
            = System.Globalization.CultureInfo.CreateSpecificCulture("en-US").NumberFormat;

        #region IntensityData

        /// <summary>
        /// Adds picture data for all wells in B1-H12.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="intensities">All intensity data in the format B1..H12.</param>
        /// <param name="timeStamp">The time stamp for when the data were read.</param>
        /// <param name="plateFormat">Datalayer format for the plateformat of the run.</param>
        public static void AddPictureData(ref CRunData runData,
            decimal[] intensities, long timeStamp,
            Utils.PlateFormats plateFormat)
        {
            // Index i of intensities is taken as the plate's i-th well, so the array must follow
            // the plate format's well order.
            string[] selectedWells = new string[intensities.Length];

            for (int i = 0; i < intensities.Length; i++)
            {
                // The well name comes from the plate format and position, so the same index names
                // a different well on a different plate format.
                selectedWells[i] = Utils.PlateFormat.WellName(plateFormat, i);
            }

            AddPictureData(ref runData,
                intensities,
                selectedWells,
                timeStamp);
        }

        /// <summary>
        /// Adds picture data for all the selected wells. The string checks that the well is among those in selectedWells
        /// and that the length of the intensity array is the same as the number of wells in selectedWells.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="intensities">The intensity data.</param>
        /// <param name="selectedWells">The selected wells.</param>
        /// <param name="timeStamp">The time stamp for when the data were read.</param>
        public static void AddPictureData(
            ref CRunData runData,
            decimal[] intensities,
            string[] selectedWells,
            long timeStamp)
        {
            // Intensities and well names are paired by index, so a length mismatch is rejected
            // before anything is written.
            if (intensities.Length != selectedWells.Length)
            {
                throw new AddRunDataException(ExceptionMessages.TheNumberOfIntensitiesDoesntmatchTheNumberOfWells);
            }

            for (int i = 0; i < selectedWells.Length; i++)
            {
                AddIntensityData(ref runData, intensities[i], selectedWells[i]);
            }

            // The time stamp is added once per picture, after all its wells. One picture then adds
            // one intensity per selected well and one time stamp, which keeps the counts equal for
            // GetIntensityData.
            AddTimeStamp(ref runData, timeStamp);
        }

        /// <summary>
        /// Adds a time stamp.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="timeStamp">The time stamp for when the data were read.</param>
        public static void AddTimeStamp(ref CRunData runData, long timeStamp)
        {
            // Appends one entry such as "1200;". Entries are stored in the order they are added;
            // readers sort them.
            string timeString = timeStamp.ToString() + ";";
            runData.TimeStamps += timeString;
        }

        /// <summary>
        /// Adds one intensity value. After each value on intensity string a ';' is added.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="intensity">The intensity data.</param>
        /// <param name="wellName">The well where the intensity data were read.</param>
        public static void AddIntensityData(ref CRunData runData,
            decimal intensity, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);

            // If not created yet, create a new well data object.
            if (wellData == null)
            {
                wellData = new CWellData();
                SetWellData(ref runData, ref wellData, wellName);
            }

            // The builder is seeded with the existing text, so each call appends one value to the
            // well's intensity row.
            System.Text.StringBuilder numberString
                = new System.Text.StringBuilder(wellData.Intensity);
            
            // The fixed en-US format always writes '.' as the decimal separator.
            // XmlConvert.ToDecimal in GetIntensityData depends on that to read the values back.
            // The value is rounded to two decimals, so 12.345 becomes "12.34" (banker's rounding)
            // followed by ';'.
            numberString.Append(
                System.Convert.ToString(
                Math.Round(intensity, 2),
                numberInfo));

            numberString.Append(';');
            wellData.Intensity = numberString.ToString();
        }

        /// <summary>
        /// Sets all the intensity data in one row for the specified well.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="intensities">The intensity data.</param>
        /// <param name="wellName">The well where the intensity data were read.</param>
        public static void SetIntensityData(ref CRunData runData,
            decimal[] intensities, string wellName)
        {
            // Collect the intensity data in one line.
            string intensity;
            // The capacity is only a starting size in characters; the builder grows as needed.
            System.Text.StringBuilder intensityBuilder
                = new System.Text.StringBuilder(intensities.Length);

            foreach (decimal value in intensities)
            {
                // The same rounding and culture are used as in AddIntensityData, so rows written
                // by either method parse the same way.
                intensity = System.Convert.ToString(
                    Math.Round(value, 2),
                    numberInfo);

                intensityBuilder.Append(intensity);
                intensityBuilder.Append(';');
            }

            CWellData wellData = GetWellData(runData, wellName);

            // If well doesn't exist it is created and added.
            if (wellData == null)
            {
                wellData = new CWellData();
                SetWellData(ref runData, ref wellData, wellName);
            }

            // The whole row is replaced here, unlike AddIntensityData, which appends.
            wellData.Intensity = intensityBuilder.ToString();
        }
        #endregion

        #region RunEvents

        /// <summary>
        /// Adds an event to the run data structure.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="message">The message string.</param>
        /// <param name="timeStamp">The time stamp for when the data were read.</param>
        /// <param name="type">The type of the event (run unit, lid, instrument,...).</param>
        /// <param name="severity">The severity for the event (warning, error,...).</param>
        public static void AddEvent(ref CRunData runData, string message, long timeStamp,
            EventType type, EventSeverity severity)
        {
            RunEventSeverityST s;
            RunEventTypeST t;

            // Temperature events are stored as EnvironmentData. Any type not listed throws before
            // anything is added.
            switch (type)
            {
                case EventType.Instrument:
                    t = RunEventTypeST.Instrument;
                    break;
                case EventType.ENVIRONMENTDATA:
                    t = RunEventTypeST.EnvironmentData;
                    break;
                case EventType.LID:
                    t = RunEventTypeST.Lid;
                    break;
                case EventType.RECOVERY:
                    t = RunEventTypeST.Recovery;
                    break;
                case EventType.USEREVENT:
                    t = RunEventTypeST.User;
                    break;
                default:
                    throw new AddEventException(ExceptionMessages.AttemptToAddUnsupportedEvents);
            }

            // Only these four severities are stored; any other value throws, and no event is
            // added.
            switch (severity)
            {
                case EventSeverity.Error:
                    s = RunEventSeverityST.Error;
                    break;
                case EventSeverity.Fatal:
                    s = RunEventSeverityST.Fatal;
                    break;
                case EventSeverity.Warning:
                    s = RunEventSeverityST.Warning;
                    break;
                case EventSeverity.Information:
                    s = RunEventSeverityST.Information;
                    break;
                default:
                    throw new AddEventException(ExceptionMessages.UnsupportedSeverityValue);
            }
            // Both mappings must succeed before the event is added, so a failed call leaves
            // RunEvents unchanged.
            AddEvent(ref runData, timeStamp, t, s, message);
        }

        /// <summary>
        /// Redundant method just to easier add the dispensation and E/S data onto the rundata object.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="timeStamp">The time stamp for when the data were read.</param>
        /// <param name="type">The type of the event (run unit, lid, instrument,...).</param>
        /// <param name="severity">The severity for the event (warning, error,...).</param>
        /// <param name="message">The message string.</param>
        public static void AddEvent(ref CRunData runData, long timeStamp,
            RunEventTypeST type, RunEventSeverityST severity, string message)
        {
            RunEvent runEvent = new RunEvent();
            runEvent.Timestamp = timeStamp;
            runEvent.Message = message;
            runEvent.Severity = severity;
            runEvent.Type = type;
            // Index is the event's position in the list at the time it is added, so the first
            // event gets 0. Removing events would break that match.
            runEvent.Index = runData.RunEvents.Count;

            runData.RunEvents.Add(runEvent);
        }
        #endregion

        #region EnvironmentData

        /// <summary>
        /// Gets temperature(s).
        /// </summary>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="signalValues">Sensor values for pressure structure for AddSensorValueSignalTypeST.Temperature</param>
        /// <param name="timeStamps">DateTime string structure for AddSensorValueSignalTypeST.Temperature</param>
        public static void GetBlockTemperature(CRunData runData,
            out double[] signalValues, out long[] timeStamps)
        {
            string pairedDataSeries = runData.EnvironmentData.BlockTemperature;
            GetDataFromPairedDataSeries(pairedDataSeries, out signalValues, out timeStamps);
        }

        /// <summary>
        /// Gets environment pressure.
        /// </summary>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="signalValues">Sensor values for pressure structure for AddSensorValueSignalTypeST.Pressure</param>
        /// <param name="timeStamps">DateTime string structure for AddSensorValueSignalTypeST.Pressure</param>
        public static void GetPressure(CRunData runData,
            out double[] signalValues, out long[] timeStamps)
        {
            string pairedDataSeries = runData.EnvironmentData.Pressure;
            GetDataFromPairedDataSeries(pairedDataSeries, out signalValues, out timeStamps);
        }

        /// <summary>
        /// Gets Mixer speed.
        /// </summary>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="signalValues">Sensor values for mixer speed structure for period time AddSensorValueSignalTypeST.MixerSpeed</param>
        /// <param name="timeStamps">DateTime string structure for period time AddSensorValueSignalTypeST.MixerSpeed</param>
        public static void GetMixerSpeed(CRunData runData,
            out double[] signalValues, out long[] timeStamps)
        {
            string pairedDataSeries = runData.EnvironmentData.MixerSpeed;
            GetDataFromPairedDataSeries(pairedDataSeries, out signalValues, out timeStamps);
        }

        /// <summary>
        /// Gets environment temperature.
        /// </summary>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="signalValues">Sensor values for temperature structure for AddSensorValueSignalTypeST.ControlBoardTemperature</param>
        /// <param name="timeStamps">DateTime string structure for AddSensorValueSignalTypeST.ControlBoardTemperature</param>
        public static void GetEnvironmentTemperature(CRunData runData,
            out double[] signalValues, out long[] timeStamps)
        {
            string pairedDataSeries = runData.EnvironmentData.EnvironmentTemperature;
            GetDataFromPairedDataSeries(pairedDataSeries, out signalValues, out timeStamps);
        }

        /// <summary>
        /// Gets Process Chamber Lid temperature.
        /// </summary>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="signalValues">Sensor values for Process Chamber Lid structure for AddSensorValueSignalTypeST.ProcessChamberLidTemperature</param>
        /// <param name="timeStamps">DateTime string structure for AddSensorValueSignalTypeST.ProcessChamberLidTemperature</param>
        public static void GetProcessChamberLidTemperature(CRunData runData,
            out double[] signalValues, out long[] timeStamps)
        {
            string pairedDataSeries = runData.EnvironmentData.ProcessChamberLidTemperature;
            GetDataFromPairedDataSeries(pairedDataSeries, out signalValues, out timeStamps);
        }

        /// <summary>
        /// Gets cooler temperature.
        /// </summary>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="signalValues">Sensor values for cooler structure for AddSensorValueSignalTypeST.CoolerTemperature</param>
        /// <param name="timeStamps">DateTime string structure for AddSensorValueSignalTypeST.CoolerTemperature</param>
        public static void GetCoolerTemperature(CRunData runData,
            out double[] signalValues, out long[] timeStamps)
        {
            string pairedDataSeries = runData.EnvironmentData.CoolerTemperature;
            GetDataFromPairedDataSeries(pairedDataSeries, out signalValues, out timeStamps);
        }

        /// <summary>
        /// Sets temperature(s).
        /// </summary>
        /// <param name="signalValue">Sensor values for temperature.</param>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="timeStamp">Time stamp for when the Block Temperature is read.</param>
        public static void AddBlockTemperature(ref CRunData runData,
            double signalValue, long timeStamp)
        {
            runData.EnvironmentData.BlockTemperature
                += ToPairedValue(signalValue, timeStamp);
        }

        /// <summary>
        /// Sets environment pressure.
        /// </summary>
        /// <param name="signalValue">Sensor values for pressure.</param>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="timeStamp">Time stamp for when the pressure is read.</param>
        public static void AddPressure(ref CRunData runData,
            double signalValue, long timeStamp)
        {
            runData.EnvironmentData.Pressure
                += ToPairedValue(signalValue, timeStamp);
        }

        /// <summary>
        /// Sets environment temperature.
        /// </summary>
        /// <param name="signalValue">Sensor values for environment temperature.</param>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="timeStamp">Time stamp for when the environment temperature is read.</param>
        public static void AddEnvironmentTemperature(ref CRunData runData,
            double signalValue, long timeStamp)
        {
            runData.EnvironmentData.EnvironmentTemperature
                += ToPairedValue(signalValue, timeStamp);
        }

        /// <summary>
        /// Sets cooler temperature.
        /// </summary>
        /// <param name="signalValue">Sensor values for cooler temperature.</param>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="timeStamp">Time stamp for when the cooler temperature is read.</param>
        public static void AddCoolerTemperature(ref CRunData runData,
            double signalValue, long timeStamp)
        {
            runData.EnvironmentData.CoolerTemperature
                += ToPairedValue(signalValue, timeStamp);
        }

        /// <summary>
        /// Sets Process Chamber Lid temperature.
        /// </summary>
        /// <param name="signalValue">Sensor values for process chamber lid temperature.</param>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="timeStamp">Time stamp for when the process chamber lid temperature is read.</param>
        public static void AddChamberLidTemperatureTemperature(ref CRunData runData,
            double signalValue, long timeStamp)
        {
            runData.EnvironmentData.ProcessChamberLidTemperature
                += ToPairedValue(signalValue, timeStamp);
        }

        /// <summary>
        /// Sets Mixer speed.
        /// </summary>
        /// <param name="signalValue">Sensor values for mixer speed.</param>
        /// <param name="runData">Run data to set values in.</param>
        /// <param name="timeStamp">Time stamp for when the mixer speed is read.</param>
        public static void AddMixerSpeed(ref CRunData runData,
            double signalValue, long timeStamp)
        {
            runData.EnvironmentData.MixerSpeed
                += ToPairedValue(signalValue, timeStamp);
        }

        /// <summary>
        /// Converts value and timestamp to paired value structure.
        /// </summary>
        /// <param name="signalValue">The sensor value.</param>
        /// <param name="timeStamp">The time stamp for when the sensor value was received.</param>
        /// <returns>paired value structure.</returns>
        private static string ToPairedValue(double signalValue, long timeStamp)
        {
            // The value goes through decimal to round to two places, so 21.456 is stored as
            // "21.46". XmlConvert keeps the decimal point independent of the current culture.
            string signalValueString = XmlConvert.ToString(
                Math.Round(Convert.ToDecimal(signalValue), 2));

            string timeStampString = XmlConvert.ToString(timeStamp);
            // Every call appends one "timeStamp:value;" entry, so a series reads like
            // "1200:21.46;1300:21.5;".
            string pairedData = timeStampString + ":"
                + signalValueString + ";";
            return pairedData;
        }

        /// <summary>
        /// Used when getting sensor values.
        /// </summary>
        /// <param name="pairedDataSeries">Paired value structute.</param>
        /// <param name="signalValues">Sensor Values arrays.</param>
        /// <param name="timeStamps">TimeStamps after equal interger value.</param>
        private static void GetDataFromPairedDataSeries(string pairedDataSeries,
            out double[] signalValues, out long[] timeStamps)
        {
            // A series with no data gives null arrays, not empty ones, so callers must check for
            // null.
            if (pairedDataSeries == null || pairedDataSeries.Length < 1)
            {
                signalValues = null;
                timeStamps = null;
                return;
            }

            // Trailing separators and line breaks are removed so Split does not produce an empty
            // last entry. For "1200:23.45;1300:23.5;\r\n" it yields two pairs.
            string dataString = pairedDataSeries.TrimEnd(';', '\n', ' ', '\r');

            dataString = dataString.TrimStart('\r', '\n');

            // Handle if cancelled before time stamps are added.
            if (dataString.Length < 1)
            {
                signalValues = null;
                timeStamps = null;
                return;
            }

            // Each entry must hold exactly one ':'. An entry without one makes pairedData[1]
            // throw, and the arrays are then left partly filled.
            string[] dataStrings = dataString.Split(';');
            string[] pairedData;

            int numberOfValues = dataStrings.Length;
            signalValues = new double[numberOfValues];
            timeStamps = new long[numberOfValues];

            int i = 0;
            foreach (string value in dataStrings)
            {
                pairedData = value.Split(':');
                // Each pair is "timeStamp:value", e.g. "1200:23.45", giving time stamp 1200 and
                // value 23.45. It is parsed with XmlConvert to match the culture-invariant text
                // written by ToPairedValue.
                signalValues[i] = Convert.ToDouble(
                    XmlConvert.ToDecimal(pairedData[1]));

                timeStamps[i] = XmlConvert.ToInt64(pairedData[0]);
                i++;
            }
        }

        #endregion

        #region Dispensation

        /// <summary>
        /// Adds the dispensation to run data.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="moment">Time stamp when starting the dispensation.</param>
        /// <param name="substance">The substance dispensed.</param>
        /// <param name="wellName">The well that the dispensation was made on.</param>
        /// <exception cref="AddRunDataException">Happens if unsupported value is added.</exception>
        public static void AddDispensation(ref CRunData runData,
            long moment, char substance, string wellName)
        {
            // The well is created on first use, so dispensations may be added before any intensity
            // data.
            CWellData wellData = GetWellData(runData, wellName);

            // If well does not exist it is created and added.
            if (wellData == null)
            {
                wellData = new CWellData();
                SetWellData(ref runData, ref wellData, wellName);
            }

            // Add the corresponding dispensation object.
            switch (substance)
            {
                // A well has only one E and one S slot, so a repeated E or S replaces the earlier
                // one. A, C, G and T are appended, so each call adds another dispensation.
                case 'E':
                    EDispensation eDisp = new EDispensation();
                    eDisp.Moment = moment;
                    wellData.EDispensation = eDisp;
                    break;
                case 'S':
                    SDispensation sDisp = new SDispensation();
                    sDisp.Moment = moment;
                    wellData.SDispensation = sDisp;
                    break;
                case 'A':
                    Dispensation aDisp = new Dispensation();
                    aDisp.Moment = moment;
                    aDisp.Substance = substance.ToString();
                    wellData.Dispensations.Add(aDisp);
                    break;
                case 'C':
                    Dispensation cDisp = new Dispensation();
                    cDisp.Moment = moment;
                    cDisp.Substance = substance.ToString();
                    wellData.Dispensations.Add(cDisp);
                    break;
                case 'G':
                    Dispensation gDisp = new Dispensation();
                    gDisp.Moment = moment;
                    gDisp.Substance = substance.ToString();
                    wellData.Dispensations.Add(gDisp);
                    break;
                case 'T':
                    Dispensation tDisp = new Dispensation();
                    tDisp.Moment = moment;
                    tDisp.Substance = substance.ToString();
                    wellData.Dispensations.Add(tDisp);
                    break;
                // Any character other than E, S, A, C, G or T throws after the well has already
                // been created.
                default:
                    throw new AddRunDataException(ExceptionMessages.UnsupportedDispensationCharacter);
            }
        }

        #endregion

        /// <summary>
        /// Sets the well data structure in run data.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellData">The well data where information are to be added.</param>
        /// <param name="wellNr">The well number, e.g. A1.</param>
        private static void SetWellData(ref CRunData runData,
            ref CWellData wellData, string wellNr)
        {
            // Null input is silently ignored, so the caller's well data is not added.
            if (runData == null || wellData == null)
            {
                return;
            }

            if (runData.WellDatas == null)
            {
                runData.WellDatas = new WellDatas();
            }

            // WellNr is set before the duplicate check, so the new object is matched by the given
            // name.
            wellData.WellNr = wellNr;

            // If there already exists one for the same well, it is removed first.
            foreach (CWellData wMatch in runData.WellDatas)
            {
                if (wMatch.WellNr == wellNr)
                {
                    runData.WellDatas.Remove(wMatch);
                }
            }

            // The new well data is always added last, so the list order follows creation order,
            // not the plate layout.
            runData.WellDatas.Add(wellData);
        }

        /// <summary>
        /// receives a well data structure in run data.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well that the dispensation was made on.</param>
        /// <returns>The request wellData, if not found null returned.</returns>
        private static CWellData GetWellData(CRunData runData, string wellName)
        {
            string match = wellName;

            // Lookup is a linear scan with exact, case-sensitive comparison of the name. The first
            // match is returned.
            foreach (CWellData wMatch in runData.WellDatas)
            {
                if (wMatch.WellNr == match)
                {
                    return wMatch;
                }
            }

            return null;
        }

        /// <summary>
        /// Creates a new RunData object inside a CRun object. For storing data inside a RunData object,
        /// use the methods in this class.
        /// </summary>
        /// <param name="run">The run that the run data is created in.</param>
        /// <param name="instrumentName">The instrument name of the machine that did the run.</param>
        /// <param name="serialNumber">The serial number of the machine.</param>
        /// <param name="ipNumber">The ip number of the machine, a running number starting at 0. Used to specify the names of
        /// the outbound ports, outbound sensor files folder and outbound images folder.</param>
        /// <param name="instrumentType">The instrument type of the machine. </param>
        /// <param name="startDate">(UTC) The time when the run was started.</param>
        public static void CreateNewRunData(
            ref CRun run,
            string instrumentName,
            string serialNumber,
            string ipNumber,
            Utils.Instrument.SystemType instrumentType,
            DateTime startDate)
        {
            // The instrument type is converted before run.RunData is assigned. An unsupported type
            // throws and leaves the run unchanged.
            CRunData runData = new CRunData();
            runData.Instrument.InstrumentType = ToInstrumentType(instrumentType);
            runData.Instrument.IPNumber = ipNumber;
            runData.Instrument.Name = instrumentName;
            runData.Instrument.SerialNumber = serialNumber;
            // The start date is stored as text produced by StringDate.
            runData.StartDate = PririRa.Utils.StringDate.ToString(startDate);

            run.RunData = runData;
        }

        /// <summary>
        /// Converts instrument type to DataLayer instrument type.
        /// </summary>
        /// <param name="instrumentType">The instrument type.</param>
        /// <returns>DataLayer instrument type.</returns>
        public static InstrumentTypeST ToInstrumentType(Utils.Instrument.SystemType instrumentType)
        {
            switch (instrumentType)
            {
                case Utils.Instrument.SystemType.ID:
                    return InstrumentTypeST.ID;
                case Utils.Instrument.SystemType.MD:
                    return InstrumentTypeST.MD;
                case Utils.Instrument.SystemType.Pyret:
                    return InstrumentTypeST.Pyret;
                // Undefined gets its own message, separate from values this converter does not
                // know.
                case Utils.Instrument.SystemType.Undefined:
                    throw new AddRunDataException(ExceptionMessages.AttemptToAddDataForunknownInstrumentType);
                default:
                    throw new AddRunDataException(ExceptionMessages.UnsupportedInstrumentType);
            }
        }

        /// <summary>
        /// Converts DataLayer instrument type to instrument type.
        /// </summary>
        /// <param name="instrumentType">The DataLayer instrument type.</param>
        /// <returns>Instrument type.</returns>
        public static Utils.Instrument.SystemType ToInstrumentType(InstrumentTypeST instrumentType)
        {
            // Undefined has no DataLayer value here and falls to the default throw.
            switch (instrumentType)
            {
                case InstrumentTypeST.ID:
                    return Utils.Instrument.SystemType.ID;
                case InstrumentTypeST.MD:
                    return Utils.Instrument.SystemType.MD;
                case InstrumentTypeST.Pyret:
                    return Utils.Instrument.SystemType.Pyret;
                default:
                    throw new AddRunDataException(ExceptionMessages.UnsupportedInstrumentType);
            }
        }

        /// <summary>
        /// Sets all time stamps in run data.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="timeStamps">The time stamps.</param>
        public static void SetTimeStampData(
            ref CRunData runData,
            long[] timeStamps)
        {
            // The capacity is only a starting size in characters. Any earlier time stamps are
            // replaced, not appended.
            System.Text.StringBuilder timeStampsStringBuilder
                = new System.Text.StringBuilder(timeStamps.Length);

            foreach (long timeStamp in timeStamps)
            {
                timeStampsStringBuilder.Append(timeStamp.ToString());
                timeStampsStringBuilder.Append(";");
            }
            runData.TimeStamps = timeStampsStringBuilder.ToString();
        }

        /// <summary>
        /// Remove all dispensations that are made after the last intensity measurement was made.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="lastIntensityTimeStamp"> The last time stamp an intensity measurement was done.</param>
        public static void RemoveDispensations(
            ref CRunData runData,
            long lastIntensityTimeStamp)
        {
            CWellData wellData;
            int dispensationAmount;
            // The well count is read once before the loop, so wells added during the loop are not
            // visited.
            for (int i = runData.WellDatas.Count, j = 0; j < i; j++)
            {
                wellData = (CWellData)runData.WellDatas[j];
                dispensationAmount = wellData.Dispensations.Count;

                int o = 0;
                // The index only advances when nothing was removed, because removing shifts the
                // next item into position o.
                while (o < wellData.Dispensations.Count)
                {
                    Dispensation dispensation = wellData.Dispensations[o];
                    // A dispensation at exactly the last intensity time stamp is also removed.
                    if (dispensation.Moment >= lastIntensityTimeStamp)
                    {
                        wellData.Dispensations.Remove(o);
                    }
                    else
                    {
                        o++;
                    }
                }

                if (wellData.EDispensation.Moment >= lastIntensityTimeStamp)
                {
                    wellData.EDispensation = null;
                }

                if (wellData.SDispensation.Moment >= lastIntensityTimeStamp)
                {
                    wellData.SDispensation = null;
                }
            }
        }

        /// <summary>
        /// Gets intensity data for the specified well from the RunData structure.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the intensity data are to be fetched, e.g. B1, H12,...</param>
        /// <returns>The intensity data.</returns>
        public static decimal[] GetIntensityData(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);

            // A missing well or an empty intensity string gives an empty array, not null.
            if (wellData == null || String.IsNullOrEmpty(wellData.Intensity) == true)
            {
                return new decimal[0];
            }

            // Trim the string of the intenisty splitter (';').
            string intensity = wellData.Intensity.TrimEnd(';');
            string[] intensities = intensity.Split(';');
            decimal[] intensitiesInt = new decimal[intensities.Length];

            // Add all intensity values.
            int i = 0;
            // The multiplication factor is applied when the values are read. The stored text keeps
            // the unscaled values, so a changed setting affects all earlier runs too. With factor
            // 2, a stored "1.5" is returned as 3.0.
            double factor = DataLayerSettings.Value.IntensityMultiplicationValue;
            decimal factorDecimal = Convert.ToDecimal(factor);
            foreach (string intensityString in intensities)
            {
                // Each entry must be culture-invariant decimal text as written by AddIntensityData
                // or SetIntensityData.
                decimal inti = XmlConvert.ToDecimal(intensityString);
                inti = factorDecimal * inti;
                intensitiesInt[i] = inti;

                i++;
            }

            DataLayerSettings.Value.IntensityMultiplicationValue
                = DataLayerSettings.Value.IntensityMultiplicationValue;

            DataLayerSettings.Value.Save();

            // Time stamps
            string[] timeStamps;
            // A well with intensities requires runData.TimeStamps to be set, because the time
            // stamps are read without a null check.
            string timeStamp = runData.TimeStamps.TrimEnd(';');

            timeStamps = timeStamp.Split(';');

            Int64[] timeStampData = new Int64[timeStamps.Length];
            i = 0;
            foreach (string timeStampString in timeStamps)
            {
                timeStampData[i] = XmlConvert.ToInt64(timeStampString);
                i++;
            }

            // Intensities and time stamps are paired by position. If the counts differ the pairing
            // is unknown, and an empty array is returned rather than misaligned data.
            if (timeStampData.Length != intensitiesInt.Length)
            {
                // The number of timestamps and indtensities should be the same. 
                return new decimal[0];
            }

            // Sort the data based on the time stamps.
            Array.Sort(timeStampData, intensitiesInt);

            return intensitiesInt;
        }

        /// <summary>
        /// Gets intensity data for all wells that is specified.
        /// </summary>
        /// <param name="runData">The rundata.</param>
        /// <param name="wellName">The wellName.</param>
        /// <returns>Intensity values as double.</returns>
        public static double[] GetIntensityDataDouble(CRunData runData, string wellName)
        {
            decimal[] intensities = GetIntensityData(runData, wellName);
            double[] intensitiesD = new double[intensities.Length];

            for (int i = 0; i < intensities.Length; i++)
            {
                intensitiesD[i] = (double)intensities[i];
            }

            return intensitiesD;            
        }

        /// <summary>
        /// Get the moment for E dispensation.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The moment for E dispensation.</returns>
        public static long? GetEDispensationMoment(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            // A missing well, a missing E dispensation and a moment that was never specified all
            // give null, so callers can tell "not set" from 0.
            if (wellData == null || wellData.__EDispensation == null || wellData.__EDispensation.__MomentSpecified == false)
            {
                return null;
            }

            return wellData.EDispensation.Moment;
        }

        public static long? GetSDispensationMoment(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            // Same rule as GetEDispensationMoment, but for the S dispensation.
            if (wellData == null || wellData.__SDispensation == null || wellData.__SDispensation.__MomentSpecified == false)
            {
                return null;
            }

            return wellData.SDispensation.Moment;
        }

        /// <summary>
        /// Needs an existing well with an S dispensation; no null checks are done before the values
        /// are read.
        /// </summary>
        public static double GetSSignalValue(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            
            return Convert.ToDouble(wellData.SDispensation.SPeakValues.SignalValue);            
        }

        public static double GetSPeakArea(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);

            return Convert.ToDouble(wellData.SDispensation.SPeakValues.PeakArea);
        }

        public static double GetSPeakWidth(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);

            return Convert.ToDouble(wellData.SDispensation.SPeakValues.PeakWidth);
        }

        public static double GetSSignalToNoise(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);

            return Convert.ToDouble(wellData.SDispensation.SPeakValues.SignalToNoise);
        }

        public static int? GetSDispensationMomentInt(CRunData runData, string wellName)
        {
            long? moment = GetSDispensationMoment(runData, wellName);
            if (!moment.HasValue)
            {
                return null;
            }
            // A narrowing cast: the moment must fit in an int to keep its value.
            return (int)moment;
        }

        public static int? GetEDispensationMomentInt(CRunData runData, string wellName)
        {
            long? moment = GetEDispensationMoment(runData, wellName);
            if (!moment.HasValue)
            {
                return null;
            }
            // A narrowing cast: the moment must fit in an int to keep its value.
            return (int)moment;
        }

        public static long[] GetDispensationMoments(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);

            // Moments are returned in ascending order, whatever the storage order.
            // SetPyrogramCharacteristics relies on this order to line up its arrays.
            long[] moments = new long[wellData.Dispensations.Count];
            int i, numb;
            numb = wellData.Dispensations.Count;
            i = 0;
            foreach (Dispensation d in wellData.Dispensations)
            {
                moments[i] = d.Moment;
                i++;
            }
            Array.Sort(moments);
            return moments;
        }

        public static int[] GetDispensationMomentsInt(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            // A missing well gives an empty array here, while GetDispensationMoments needs the
            // well to exist.
            if (null != wellData)
            {
                int[] moments = new int[wellData.Dispensations.Count];
                int i, numb;
                numb = wellData.Dispensations.Count;
                i = 0;
                foreach (Dispensation d in wellData.Dispensations)
                {
                    // Each moment is cast to int and must fit in that range.
                    moments[i] = (int)d.Moment;
                    i++;
                }
                Array.Sort(moments);
                return moments;
            }
            return new int[] { };
        }

        /// <summary>
        /// Sets the pyrogram charachteristics.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <param name="signalValues">The signal values.</param>
        /// <param name="peakAreas">The peak areas.</param>
        /// <param name="peakWidths">The peak widths.</param>
        /// <param name="signalToNoise">The signal to noise.</param>
        /// <param name="baselineOffset">The baseline offset.</param>
        /// <param name="esNoise">The es noise.</param>
        /// <exception cref="AddPeakDataException">If some dispensation doesn't have corresponding peak information or no information is supplied.</exception>
        public static void SetPyrogramCharacteristics(
            ref CRunData runData,
            string wellName,
            double[] signalValues,
            double[] peakAreas,
            double[] peakWidths,
            double[] signalToNoise,
            double[] baselineOffset,
            double esNoise)
        {
            // Both lookups use the same well. GetDispensationMoments fails if the well has no
            // data, so the well must have dispensations before peak data is set.
            CWellData wellData = GetWellData(runData, wellName);

            long[] dispensationMoments = GetDispensationMoments(runData, wellName);

            // Every per-dispensation array must have exactly one entry per stored dispensation, or
            // nothing is written. esNoise is excluded because it is a single value for the whole
            // well.
            if (dispensationMoments.Length != signalValues.Length
                    || dispensationMoments.Length != peakAreas.Length
                    || dispensationMoments.Length != peakWidths.Length
                    || dispensationMoments.Length != signalToNoise.Length
                    || dispensationMoments.Length != baselineOffset.Length)
            {
                throw new AddPeakDataException(ExceptionMessages.NoPeakCharacterizationdataForAllDispensations);
            }

            // Sort peek area etc depending on the dispensations order.
            int[] numbers = new int[dispensationMoments.Length];
            // numbers[i] becomes the storage position, in wellData.Dispensations, of the
            // dispensation with the i-th earliest moment. The input arrays are in moment order.
            // Example: stored moments 30, 10, 20 sort to 10, 20, 30, so numbers is 1, 2, 0. If two
            // dispensations share a moment, the later stored one wins the match.
            for (int i = 0; i < dispensationMoments.Length; i++)
            {
                // Get the index for the dispensation.
                int numb = 0;
                foreach (Dispensation d in wellData.Dispensations)
                {
                    if (dispensationMoments[i] == d.Moment)
                    {
                        numbers[i] = numb;
                    }
                    numb++;
                }
            }

            // Map the values to the order the dispensations are stored in.
            Array.Sort((int[])numbers.Clone(), signalValues);
            // Each sort gets its own copy of numbers because Array.Sort reorders its key array in
            // place. Continuing the example, values a, b, c keyed by 1, 2, 0 come out as c, a, b.
            // Stored position 0, moment 30, then receives c, the latest value. Reusing one keys
            // array would leave it already sorted, and the later arrays would not be reordered.
            Array.Sort((int[])numbers.Clone(), peakAreas);
            Array.Sort((int[])numbers.Clone(), peakWidths);
            Array.Sort((int[])numbers.Clone(), signalToNoise);
            Array.Sort((int[])numbers.Clone(), baselineOffset);
            
            // Add the information to the correct well.
            for (int i = 0; i < dispensationMoments.Length; i++)
            {
                // After the sorts, index i of every input array lines up with stored dispensation
                // i. Each value is rounded to two decimals before it is stored.
                wellData.Dispensations[i].PeakValues.SignalValue = Math.Round(Convert.ToDecimal(signalValues[i]), 2);
                wellData.Dispensations[i].PeakValues.PeakArea = Math.Round(Convert.ToDecimal(peakAreas[i]), 2);
                wellData.Dispensations[i].PeakValues.PeakWidth = Math.Round(Convert.ToDecimal(peakWidths[i]), 2);
                wellData.Dispensations[i].PeakValues.SignalToNoise = Math.Round(Convert.ToDecimal(signalToNoise[i]), 2);
                wellData.Dispensations[i].PeakValues.BaselineOffset = Math.Round(Convert.ToDecimal(baselineOffset[i]), 2);
            }

            // NaN means no ES noise was supplied, and the stored value is then left unchanged.
            // Zero is accepted, and only negative values are rejected.
            if (!Double.IsNaN(esNoise))
            {
                if (esNoise< 0)
                {
                    throw new AddPeakDataException("The root mean square value of the noise must be positive.");
                }
                wellData.PyrogramValues.ESNoise = Math.Round(Convert.ToDecimal(esNoise), 2);
            }
        }

        public static void SetSPeakCharacteristics(
            ref CRunData runData,
            string wellName,
            double sSignalValue,
            double sPeakArea,
            double sPeakWidth,
            double sSignalToNoise)
        {
            // All four values are checked before any is written, so a NaN leaves the stored S peak
            // values untouched.
            if (Double.IsNaN(sSignalValue))
            {
                throw new AddPeakDataException(ExceptionMessages.MissingSpeakSignalValue);
            }
            if (Double.IsNaN(sPeakArea))
            {
                throw new AddPeakDataException(ExceptionMessages.MissingSpeakArea);
            }
            if (Double.IsNaN(sPeakWidth))
            {
                throw new AddPeakDataException(ExceptionMessages.MissingSpeakWidth);
            }
            if (Double.IsNaN(sSignalToNoise))
            {
                throw new AddPeakDataException(ExceptionMessages.MissingSpeakSignalToNoise);
            }

            CWellData wellData = GetWellData(runData, wellName);

            // Needs the well and its S dispensation to exist. Values are rounded to two decimals.
            wellData.SDispensation.SPeakValues.SignalValue = Math.Round(Convert.ToDecimal(sSignalValue), 2);
            wellData.SDispensation.SPeakValues.PeakArea = Math.Round(Convert.ToDecimal(sPeakArea), 2);
            wellData.SDispensation.SPeakValues.PeakWidth = Math.Round(Convert.ToDecimal(sPeakWidth), 2);
            wellData.SDispensation.SPeakValues.SignalToNoise = Math.Round(Convert.ToDecimal(sSignalToNoise), 2);
            
        }
        


        /// <summary>
        /// Gets the signal values of the pyrogram.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The signal values.</returns>
        public static  double[] GetSignalValues(CRunData runData,
            string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            // A missing well gives null here, while GetDispensationOrder returns an empty array.
            if (null == wellData)
            {
                return null;
            }

            long[] dispensationMoments = new long[wellData.Dispensations.Count];
            double[] dispensationSignalValues = new double[wellData.Dispensations.Count];

            int i = 0;
            foreach (Dispensation d in wellData.Dispensations)
            {
                dispensationMoments[i] = d.Moment;
                dispensationSignalValues[i] = Convert.ToDouble(d.PeakValues.SignalValue);
                i++;
            }

            // Sort the dispensation while keeping the true peak values.
            Array.Sort(dispensationMoments, dispensationSignalValues);

            return dispensationSignalValues;
        }

        /// <summary>
        /// Gets the peak areas of the pyrogram.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The peak areas.</returns>
        public static double[] GetPeakAreas(
            CRunData runData,
            string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            if (null == wellData)
            {
                return null;
            }
            long[] dispensationMoments = new long[wellData.Dispensations.Count];
            double[] dispensationSignalValues = new double[wellData.Dispensations.Count];

            int i = 0;
            foreach (Dispensation d in wellData.Dispensations)
            {
                dispensationMoments[i] = d.Moment;
                dispensationSignalValues[i] = Convert.ToDouble(d.PeakValues.PeakArea);
                i++;
            }

            // Sort the dispensation while keeping the true peak values.
            Array.Sort(dispensationMoments, dispensationSignalValues);

            return dispensationSignalValues;
        }

        /// <summary>
        /// Gets the peak widths of the pyrogram.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The peak widths.</returns>
        public static double[] GetPeakWidth(CRunData runData,
            string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            if (null == wellData)
            {
                return null;
            }

            long[] dispensationMoments = new long[wellData.Dispensations.Count];
            double[] dispensationSignalValues = new double[wellData.Dispensations.Count];

            int i = 0;
            foreach (Dispensation d in wellData.Dispensations)
            {
                dispensationMoments[i] = d.Moment;
                dispensationSignalValues[i] = Convert.ToDouble(d.PeakValues.PeakWidth);
                i++;
            }

            // Sort the dispensation while keeping the true peak values.
            Array.Sort(dispensationMoments, dispensationSignalValues);

            return dispensationSignalValues;
        }

        /// <summary>
        /// Gets the signal to noise values of the pyrogram.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The signal to noise values.</returns>
        public static double[] GetSignalToNoise(CRunData runData,
            string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            if (null == wellData)
            {
                return null;
            }
            long[] dispensationMoments = new long[wellData.Dispensations.Count];
            double[] dispensationSignalValues = new double[wellData.Dispensations.Count];

            int i = 0;
            foreach (Dispensation d in wellData.Dispensations)
            {
                dispensationMoments[i] = d.Moment;
                dispensationSignalValues[i] = Convert.ToDouble(d.PeakValues.SignalToNoise);
                i++;
            }

            // Sort the dispensation while keeping the true peak values.
            Array.Sort(dispensationMoments, dispensationSignalValues);

            return dispensationSignalValues;
        }

        /// <summary>
        /// Gets the baseline offsets of the pyrogram.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The baseline offsets.</returns>
        public static double[] GetBaselineOffset(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            if (null == wellData)
            {
                return null;
            }
            long[] dispensationMoments = new long[wellData.Dispensations.Count];
            double[] dispensationSignalValues = new double[wellData.Dispensations.Count];

            int i = 0;
            foreach (Dispensation d in wellData.Dispensations)
            {
                dispensationMoments[i] = d.Moment;
                dispensationSignalValues[i] = Convert.ToDouble(d.PeakValues.BaselineOffset);
                i++;
            }

            // Sort the dispensation while keeping the true peak values.
            Array.Sort(dispensationMoments, dispensationSignalValues);

            return dispensationSignalValues;
        }

        /// <summary>
        /// Returns the es noise value.
        /// </summary>
        /// <param name="runData">The run data where the data is stored.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The ESNoise value. If the well is not found NaN is returned.</returns>
        public static double GetESNoise(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            if (null == wellData)
            {
                // NaN marks a missing well, so it is not confused with a stored value of 0.
                return Double.NaN;
            }
            return Convert.ToDouble(wellData.PyrogramValues.ESNoise);
        }

        /// <summary>
        /// Get the order the dispensations were dispensed.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <param name="wellName">The well name of which the moment is to be fetched, e.g. B1, H12,...</param>
        /// <returns>The dispensation order.</returns>
        public static char[] GetDispensationOrder(CRunData runData, string wellName)
        {
            CWellData wellData = GetWellData(runData, wellName);
            if (null != wellData)
            {
                long[] dispensationMoments = new long[wellData.Dispensations.Count];
                char[] substances = new char[wellData.Dispensations.Count];

                int i = 0;
                foreach (Dispensation d in wellData.Dispensations)
                {
                    dispensationMoments[i] = d.Moment;
                    // Only the first character of the substance is used, which is the single
                    // letter stored by AddDispensation.
                    substances[i] = d.Substance.ToCharArray(0, 1)[0];
                    i++;
                }

                // Sort dispensation based on moments.
                Array.Sort(dispensationMoments, substances);
                return substances;
            }
            return new char[] { };
        }

        /// <summary>
        /// Get the time stamps sorted on when the data were read.
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <returns>The sorted timestamps.</returns>
        public static long[] GetTimeStampData(CRunData runData)
        {
            // Null or empty time stamps give an empty array.
            if ((runData.TimeStamps != null) && (runData.TimeStamps.Length > 0))
            {
                string[] timeStamps;
                string timeStamp = runData.TimeStamps.TrimEnd(';');

                timeStamps = timeStamp.Split(';');

                Int64[] timeStampData = new Int64[timeStamps.Length];
                int i = 0;
                foreach (string timeStampString in timeStamps)
                {
                    timeStampData[i] = XmlConvert.ToInt64(timeStampString);
                    i++;
                }

                // Sort the time stamps.
                Array.Sort(timeStampData);

                return timeStampData;
            }
            return new long[] { };
        }


        /// <summary>
        /// Get the time stamps sorted on when the data were read and returns int[] .
        /// </summary>
        /// <param name="runData">The run data where the picture data are to be added.</param>
        /// <returns>The sorted timestamps.</returns>
        public static int[] GetTimeStampDataInt(CRunData runData)
        {
            if ((runData.TimeStamps != null) && (runData.TimeStamps.Length > 0))
            {
                string[] timeStamps;
                string timeStamp = runData.TimeStamps.TrimEnd(';');

                timeStamps = timeStamp.Split(';');

                int[] timeStampData = new int[timeStamps.Length];
                int i = 0;
                foreach (string timeStampString in timeStamps)
                {
                    // XmlConvert.ToInt32 throws OverflowException for a time stamp beyond the int
                    // range, where the long version would not.
                    timeStampData[i] = XmlConvert.ToInt32(timeStampString);
                    i++;
                }

                // Sort the time stamps.
                Array.Sort(timeStampData);

                return timeStampData;
            }
            else
            {
                return new int[] { };
            }
        }

        /// <summary>
        /// Sets starting and ending time dates to run data.
        /// </summary>
        /// <param name="runData">Run data where the value is to be set to.</param>
        /// <param name="startedDate">The time that the run was ACTUALLY started.</param>
        /// <param name="endDate">The time that the run was finished or cancelled.</param>
        public static void SetDataToRunData(
            ref CRunData runData,
            DateTime startedDate,
            DateTime endDate)
        {
            // Both dates are stored with StringDate, the same as in CreateNewRunData, so this
            // overwrites the start date set at creation.
            runData.StartDate = PririRa.Utils.StringDate.ToString(startedDate);
            runData.EndDate = PririRa.Utils.StringDate.ToString(endDate);
        }


        /// <summary>
        /// Converts TerminationST to RunTerminated.
        /// </summary>
        /// <param name="terminated"></param>
        /// <returns></returns>
        /// <exception cref="UnsupportedStateException">Happens if unsupported value is added.</exception>
        public static Utils.RunTerminated ToRunTerminated(PririRa.DataLayer.RunObjects.PyroSmartDO_1_2.TerminationST terminated)
        {
            switch (terminated)
            {
                // A run cancelled because values could not be adjusted counts as aborted with an
                // error.
                case PririRa.DataLayer.RunObjects.PyroSmartDO_1_2.TerminationST.CancelledCouldNotAdjustValues:
                    return Utils.RunTerminated.CancelledCouldNotAdjustValues;
                case PririRa.DataLayer.RunObjects.PyroSmartDO_1_2.TerminationST.Failure:
                    return Utils.RunTerminated.Failure;
                case PririRa.DataLayer.RunObjects.PyroSmartDO_1_2.TerminationST.Normal:
                    return Utils.RunTerminated.Normal;
                case PririRa.DataLayer.RunObjects.PyroSmartDO_1_2.TerminationST.StoppedByUser:
                    return Utils.RunTerminated.StoppedByUser;
                default:
                    // Any termination not listed, including values added to TerminationST later,
                    // throws instead of falling back to a default.
                    throw new UnsupportedStateException("This value isn't supported.");
            }
        }
    }
}

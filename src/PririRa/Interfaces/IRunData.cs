using PririRa.Utils;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Measured data and plate metadata read from a run.
    /// </summary>
    public interface IRunData
    {

        /// <summary>
        /// Gets the note attached to a particular well in the well info	
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        string GetWellInfoNote(int wellNr);

        /// <summary>
        /// Gets the samplenote attached to a particular well in the well info	
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        string GetWellInfoSampleNote(int wellNr);


        /// <summary>
        /// Accessor for the cassetten barcode
        /// </summary>
        string CassetteID
        {
            // Barcode of the cassette.
            get;
            set;
        }

        /// <summary>
        /// Accessor for the cassetten reagent lotnumber
        /// </summary>
        string ReagentLotNumber
        {
            // Reagent lot number of the cassette.
            get;
            set;
        }

        /// <summary>
        /// Contains the 2 DTM code of the origin barcode of the plate
        /// </summary>
        string Barcode
        {
            // Barcode read from the plate.
            get;
            set;
        }

        /// <summary>
        /// This field is provided by the API through the barcode and holds
        /// the unique id cointained in a 2D plate barcode.
        /// </summary>
        string PlateID
        {
            // Id read from the 2D plate barcode.
            get;
            set;
        }

        /// <summary>
        /// Gets an array with all the intensity values for a certain well
        /// </summary>
        /// <param name="wellNr">The well to get the intensities from</param>
        /// <returns></returns>
        decimal[] GetInstensities(int wellNr);

        /// <summary>
        /// Gets an array with all the timestamps for the run
        /// </summary>
        /// <returns></returns>
        long[] GetIntensityTimestamps();

        /// <summary>
        /// Gets the raw dispensationOrder for the well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        char[] GetDispensationOrder(int wellNr);

        /// <summary>
        /// Gets the moment or dispensations in each well in the Dispensation order
        /// 0 -> no dispensation in that well
        /// >0 -> datapoint for that dispensation
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        long[] GetDispensationMoments(int wellNr);


        /// <summary>
        /// Gets the the pyrograms signalvalues for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double[] GetSignalValues(int wellNr);


        /// <summary>
        /// Gets the the pyrograms peakareas for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double[] GetPeakAreas(int wellNr);

        /// <summary>
        /// Gets the the pyrograms peakwidths for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double[] GetPeakWidths(int wellNr);

        /// <summary>
        /// Gets the the pyrograms signal2noise values for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double[] GetSignalToNoises(int wellNr);

        /// <summary>
        /// Gets the the pyrograms baseLineOffsets for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double[] GetBaseLineOffsets(int wellNr);

        /// <summary>
        /// Gets the the pyrograms esnoise for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double GetESNoise(int wellNr);


        /// <summary>
        /// Gets the pyrograms signalvalue for the short disp in question for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double GetSSignalValue(int wellNr);

        /// <summary>
        /// Gets the pyrograms peakarea for the short disp in question for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double GetSPeakArea(int wellNr);

        /// <summary>
        /// Gets the pyrograms peakwidths for the short disp in question for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double GetSPeakWidth(int wellNr);

        /// <summary>
        /// Gets the pyrograms signaltonoise value for the short disp in question for a specific well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        double GetSSignalToNoise(int wellNr);

        /// <summary>
        /// Gets only WellData if there is any logged - otherwise it will be an Exception
        /// </summary>
        /// <param name="wellNr">The well to get the logInfo for</param>
        IWellData GetWellData(int wellNr);


        /// <summary>
        /// A accessor for the Environment Controlled ILogs
        /// </summary>
        /// <param name="type">Specifies which environment controlled item</param>
        /// <returns>An IEnvironmentData containing the logging for this</returns>
        IEnvironmentData GetEnvironmentData(EnvironmentDataType type);

        /// <summary>
        /// Gets the instrument setup or null if none exist. This can only occur if the
        /// application is vaettiget with hte LogIncludes Intensities etc. = false. All 
        /// real file has to have an instrumentsetup
        /// </summary>
        /// <returns></returns>
        IInstrumentSetup GetInstrumentSetup();


        /// <summary>
        /// AssayType, Type and RunType are free-form strings that the well setups are matched
        /// against.
        /// </summary>
        string AssayType
        {
            get;
            set;
        }
        /// <summary>
        /// Type of the run.
        /// </summary>
        string Type
        {
            get;
            set;
        }

        /// <summary>
        /// RunType.
        /// </summary>
        string RunType
        {
            get;
            set;
        }

        /// <summary>
        /// Plate format, either 96 or 384 wells.
        /// </summary>
        PlateFormats PlateFormat
        {
            get;
        }

        /// <summary>
        /// Instruction text for the run.
        /// </summary>
        string RunInstruction
        {
            get;
        }

        /// <summary>
        /// Should equal NrColumns times NrRows.
        /// </summary>
        int NrWells
        {
            get;
        }

        /// <summary>
        /// Turns a 1-based well number into its plate name.
        /// </summary>
        string WellNrToWellName(int wellNr);

        /// <summary>
        /// Events logged during the run, with the timestamps they were given in AddEvent.
        /// </summary>
        IEvent[] GetEvents();

    }
}

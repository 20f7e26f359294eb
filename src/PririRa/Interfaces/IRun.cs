using System;
using System.Collections;
using PririRa.Utils;

namespace PririRa.Interfaces
{

    /// <summary>
    /// A run document: setup, measured data, per-well setups and analysis results.
    /// </summary>
    public interface IRun : IPyroSmart, IRunData
    {


        /// <summary>
        /// Makes a copy of the run setup and run info and sets it as a new run object that
        /// is returned to the caller
        /// </summary>
        /// <returns></returns>
        IRun CopyRunSetupAndRunInfoToNewRun();

        /// <summary>
        /// Sets the instrument setup connected to the entire run. Yes, it is possible to attatch many
        /// different instrument setups.
        /// </summary>
        /// <param name="instrumentSetup">The instrumentSetup to set</param>
        /// <returns>True if set, false if it was not set since the versioning of the instrument setup
        /// was not matching.</returns>
        bool SetInstrumentSetup(IInstrumentSetup instrumentSetup);


        /// <summary>
        /// Removes the stored instrument setup from the DO that has the same name as the one sent
        /// in the parameter
        /// </summary>
        /// <param name="methodName">The method name to remove</param>
        void RemoveInstrumentSetupName(string methodName);


        /// <summary>
        /// Sets the note attached to a particular well in the well info
        /// </summary>
        /// <param name="note"> The note to set</param>
        /// <param name="wellNr"> The well number</param>
        void SetWellInfoNote(string note, int wellNr);

        /// <summary>
        /// Sets the samplenote attached to a specific item in the tooltips
        /// </summary>
        /// <param name="sampleNote"> The note to set</param>
        /// <param name="wellNr"> The well number</param>
        void SetWellInfoSampleNote(string sampleNote, int wellNr);

        /// <summary>
        /// Removes the note attached to a particular well in the well info	
        /// </summary>
        /// <param name="wellNr">The well number</param>
        void RemoveWellInfoNote(int wellNr);

        /// <summary>
        /// Remvoes the samplenote attached to a particular well in the well info	
        /// </summary>
        /// <param name="wellNr">The well number</param>
        void RemoveWellInfoSampleNote(int wellNr);

        /// <summary>
        /// Accessor for the start time of the run
        /// </summary>
        DateTime StartDate
        {
            // Only meaningful once the run has been started.
            get;
        }

        /// <summary>
        /// Accessor for the time the run ended
        /// </summary>
        DateTime EndDate
        {
            // Only meaningful once the run has finished.
            get;
        }

        /// <summary>
        /// The reason that the run was terminated
        /// </summary>
        RunTerminated Terminated
        {
            // Why the run stopped.
            get;
        }

        /// <summary>
        /// Accessor for what type of instrument that the run was run on
        /// </summary>
        Utils.Instrument.SystemType InstrumentType
        {
            // Type of the instrument, recorded when the run starts.
            get;
        }

        /// <summary>
        /// Accessor for the name of the instrument the run was run on
        /// </summary>
        string InstrumentName
        {
            // The instrument fields are copied from Start, so they stay empty until then.
            get;
        }

        /// <summary>
        /// Accessor for the serial number of the instrument the run was run on
        /// </summary>
        string SerialNumber
        {
            // Serial number of the instrument.
            get;
        }

        /// <summary>
        /// Accessor for the ipnumber of the instrument the run was run on
        /// </summary>
        string IPNumber
        {
            // IP number of the instrument.
            get;
        }

        /// <summary>
        /// Sets the wellsetup the index is starting from 1
        /// </summary>
        /// <param name="wellSetup"></param>
        bool SetWellSetup(IWellSetup wellSetup, int wellNr);

        /// <summary>
        /// Method to remove well setup from a well nr
        /// </summary>
        /// <param name="wellNr">The wellNr to remove the wellsetup from</param>
        void RemoveWellSetup(int wellNr);

        /// <summary>
        /// Gets the wellsetup name
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        string GetWellSetupName(int wellNr);

        /// <summary>
        /// Gets the wellsetup the index is starting from 1
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        IWellSetup GetWellSetup(int wellNr);

        /// <summary>
        /// Gets the analysis setup on the well - or if none exists then the current one
        /// </summary>
        /// <param name="wellNr">The well number</param>
        /// <param name="type">The method type</param>
        /// <param name="major">The nr of the major version</param>
        /// <param name="minor">The nr of the minor version</param>
        /// <param name="note">The well note</param>
        IWellAnalysisSetup GetWellAnalysisSetup(int wellNr, string type, int major, int minor, ref string note);
        /// <summary>
        /// Reads only the setup on the well, without falling back to the current one.
        /// </summary>
        IWellAnalysisSetup GetWellAnalysisSetupFromWellSetup(int wellNr, string type, int major, int minor, ref string note);

        /// <summary>
        /// Stores the setup as current for that well, together with the note.
        /// </summary>
        void SetCurrentWellAnalysisSetup(IWellAnalysisSetup setup, int wellNr, string note);

        /// <summary>
        /// Gets the wellnumbers positioned after this that are identical
        /// </summary>
        /// <param name="wellNr"></param>
        int[] GetWellsWithMatchingDispensationorderAndName(int wellNr);

        /// <summary>
        /// Copies the wellsetup to all that has matching dispensation order and name
        /// </summary>
        /// <param name="wellNr"></param>
        void CopyWellSetupToMatchingWells(int wellNr);


        /// <summary>
        /// Gets all the active wells in the run DO
        /// </summary>
        /// <returns></returns>
        int[] GetActiveWells();


        /// <summary>
        /// Gets the activewells with a specific well analysis setup on it
        /// </summary>
        /// <param name="type">The method type</param>
        /// <returns>The wellnumbers that is active and has a wellanalsis setup</returns>
        int[] GetActiveWellsWithWellAnalysisSetup(string type);


        /// <summary>
        /// Determines if all the wells that has wellsetups with type of this protocol, also has
        /// an analysis setup setup so that it can be run through analysis.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        bool IsCompletelyAnalyzed(string type);


        /// <summary>
        /// Gets the activewells with a specific well analysis result on it
        /// </summary>
        /// <param name="type">The method type</param>
        /// <returns>The wellnumbers that is active and has a wellanalsis result</returns>
        int[] GetActiveWellsWithWellAnalysisMethodResult(string type);

        /// <summary>
        /// Useful for determining which wells to show in view
        /// </summary>
        /// <returns></returns>
        int[] GetUsedWellsOrActiveWellsForSpecificMode(string type);

        /// <summary>
        /// Gets a string array of well numbers that has specific assaytype in their wellsetups
        /// </summary>
        /// <param name="assayType"></param>
        /// <returns></returns>
        int[] GetUsedWellsForSpecificAssayType(string assayType);


        /// <summary>
        /// Determines if the wellanalysissetup on a well is the same as the current one, and hence is changed
        /// </summary>
        /// <param name="wellNr"></param>
        /// <param name="type"></param>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <returns></returns>
        bool HasTheWellAnalysisSetupChanged(int wellNr, string type, int major, int minor);


        /// <summary>
        /// Determines if a specific well is used in the Run
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        bool IsActiveWell(int wellNr);

        /// <summary>
        /// Converts the wellsetup of an already opened run to what is chosen in the runsetup view
        /// Classic to PSQ casecade for the moment
        /// </summary>
        /// <param name="activeWells"></param>
        void ConvertWellSetupType(int[] activeWells);


        /// <summary>
        /// Adds a set of environment controlled logs to the environment controlled log collection
        /// </summary>
        /// <param name="type">What im this log about</param>
        /// <param name="timeStamp">When was it logged</param>
        /// <param name="signalValue">The signal value</param>
        void AddEnvironmentData(EnvironmentDataType type,
                                 long timeStamp, double signalValue);


        /// <summary>
        /// Adds a dispensation of any type to the run
        /// </summary>
        /// <param name="substance">The dispensation character</param>
        /// <param name="timeStamp">The timestamp</param>
        /// <param name="wellNr">The collumn index</param>
        void AddDispensation(char substance,
                                    long timeStamp, int wellNr);


        /// <summary>
        /// Accessor for the est dispensation moment.
        /// </summary>
        /// <param name="WellNr">Which well, 1-96</param>
        /// <returns>The moment for which es was dispatched</returns>
        Nullable<long> GetEDispensationMoment(Int32 WellNr);

        /// <summary>
        /// Accessor for the start dispensation moment.
        /// </summary>
        /// <param name="WellNr">Which well, 1-96</param>
        /// <returns>The moment for which s was dispatched</returns>
        Nullable<long> GetSDispensationMoment(Int32 WellNr);

        /// <summary>
        /// Adds the data to the list of intensities
        /// </summary>
        /// <param name="wellIntensities">The intensity values</param>
        /// <param name="timeStamp">The timestamp for when the values were gathered</param>
        void AddIntensities(ArrayList wellIntensities, long timeStamp);


        /// <summary>
        /// Sets the pyrogram
        /// </summary>
        /// <param name="wellNr">Determines which short dispensation was made last for the well</param>
        /// <param name="signalValues">An array of the signal values for the dispensations</param>
        void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double esNoise);


        /// <summary>
        /// Sets the pyrogram charateristic
        /// </summary>
        /// <param name="wellNr">Determines which short dispensation was made last for the well</param>
        /// <param name="signalValues">An array of the signal values for the dispensations</param>
        /// <param name="peakAreas">An array of the peak areas for the dispensations</param>
        /// <param name="peakWidths">An array of the peak widths for the dispensations</param>
        /// <param name="signalToNoise">An array of the signal to noise for the dispensations</param>
        /// <param name="sSignalValue">The PyrogramSignalValue for the Short dispensation</param>
        /// <param name="sPeakArea">The PyrogramPeakArea for the Short dispensation</param>
        /// <param name="sPeakWidth">The PyrogramPeakWidth for the Short dispensation</param>
        /// <param name="sSignalToNoise">The PyrogramSignalToNoise for the Short dispensation</param>
        void SetPyrogramCharateristics(int wellNr, double[] signalValues, double[] peakAreas, double[] peakWidths,
                                               double[] signalToNoise, double[] baselineOffset,
                                                double sSignalValue, double sPeakArea, double sPeakWidth, double sSignalToNoise,
                                                double esNoise);

        /// <summary>
        /// Uses to add events from the runincontroler. these events are color coded in the diplayed pyrograms and
        /// can be read out using getEvents from the WellData
        /// </summary>
        /// <param name="message">At what did the event occur?</param>
        /// <param name="timeStamp">When did it occur</param>
        /// <param name="type">Was this a fail/pass/re/long/short e</param>
        /// <param name="severity">What severity - deepcheck cutoff = low, dcf = medel, er failure high</param>
        void AddEvent(string message, long timeStamp, EventType type, EventSeverity severity);


        /// <summary>
        /// Determines if the run document contains a wellsetup with the name of the sent in wellsetup, but with 
        /// a different dispensationorder.
        /// This is used as a check before any merge of wellsetups, and user is asked if it is okay to overwrite the current
        /// </summary>
        /// <returns></returns>
        bool ExistsWellSetupWithOtherDispensationOrder(string name, string dispensationOrder, Int32? wellNr);

        /// <summary>
        /// Method to Retrieve a wellsetup
        /// </summary>
        /// <param name="wellNr">The number of the well to retrieve the setup from</param>
        /// <param name="index">The index of the setup to retrieve starting with 0 signigying the first in the collection</param>
        /// <returns>The IWellAnalysisResult interface representing the setup retrieved</returns>
        IWellAnalysisResult GetWellAnalysisResult(Int32 wellNr, Int32 index);


        /// <summary>
        /// Gets the latest wellanalysisresult for the selected well
        /// </summary>
        /// <param name="wellNr">WellNr to get latest wellanalysisresult from</param>
        /// <returns>A IWellAnalysisResult for the well - or null if no such result can be found</returns>
        IWellAnalysisResult GetLatestWellAnalysisResult(Int32 wellNr);

        /// <summary>
        /// Gets the latest wellanalysisresult for the selected well
        /// </summary>
        /// <param name="wellNr">The wellNr of the well to test for wellanalysisresult for</param>
        /// <param name="assayType">The type to get result from</param>
        /// <param name="major">The major version</param>
        /// <param name="minor">The minor version</param>
        /// <returns>A IWellAnalysisResult for the well - or null if no such result can be found</returns>
        IWellAnalysisResult GetLatestWellAnalysisResult(Int32 wellNr, string assayType, Int32 major, Int32 minor);

        /// <summary>
        /// Method to get the nr of WellAnalysisResults on a well
        /// </summary>
        /// <param name="wellNr">well to get nr from</param>
        /// <returns>Nr of wellanalysisresults on the well with the specified nr</returns>
        int NrWellAnalysisResult(Int32 wellNr);

        /// <summary>
        /// Method to add a wellAnalysisResult to a specific well
        /// </summary>
        /// <param name="wellNr">The number of the well to add result to</param>
        /// <param name="wellAnalysisResult">The analysis result to add</param>
        void AddWellAnalysisResult(Int32 wellNr, IWellAnalysisResult wellAnalysisResult);


        /// <summary>
        /// Note for the analysis as a whole, separate from the per-well notes.
        /// </summary>
        String AnalysisNote
        {
            get;
            set;
        }

        /// <summary>
        /// Accessor for the present state of the run
        /// </summary>
        RunState State
        {
            // Moved on by Start and Finish.
            get;
        }

        /// <summary>
        /// Method to start run
        /// </summary>
        /// <param name="instrumentName">The instruments name that is starting the run</param>
        /// <param name="serialNumber">The instruments serialnumber that is starting the run</param>
        /// <param name="ipNumber">The instruments ipnumber that is starting the run</param>
        /// <param name="instrumentType">The instrument sttart type</param>
        void Start(String instrumentName, String serialNumber, String ipNumber, Utils.Instrument.SystemType instrumentType);

        /// <summary>
        /// Constructs a date utc and sends that to the finish with timestamp method
        /// </summary>
        void Finish();

        /// <summary>
        /// Finishes the run and calculates time difference between start and end
        /// </summary>
        void Finish(uint timestamp);

        #region modification to allow 384 wells
        ///<summary>
        ///Accessor for the number of columns - x axis
        ///</summary>
        int NrColumns
        {
            // NrColumns times NrRows gives NrWells, for example 12 × 8 = 96.
            get;
        }


        ///<summary>
        ///Accessor for the number of rows - y axis
        ///</summary>
        int NrRows
        {
            // Rows of the plate, along the y axis.
            get;
        }

        #endregion

        #region modification to allow for converting to higher versions

        /// <summary>
        /// Moves the document to a higher instrument version; the int is the target version.
        /// </summary>
        void ChangeInstrumentVersion(Int32 i);

        #endregion

    }

}

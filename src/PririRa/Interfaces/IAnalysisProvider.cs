using PririRa.Utils;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Delegate for events informing that a well has been analyzed.
    /// </summary>
    /// <param name="wellNr">The analyzed well.</param>
    public delegate void WellAnalyzeUpdatedEventHandler(int wellNr);

    /// <summary>
    /// Interface with method requirements for all analysis forms.
    /// </summary>
    public interface IAnalysisProvider
    {

        /// <summary>
        /// <para>The run on which the analyze will have its focus toward.</para>
        /// Can be set or readout.
        /// </summary>
        IRun RunDocument
        {
            // The provider analyses this run, so set it before any Analyze call.
            get;
            set;
        }


        /// <summary>
        /// Instantiating a call to analyze all wells in the run matching the flag.
        /// </summary>
        /// <param name="assayType">assay type for analysis.</param>
        /// <returns>True if success, false otherwise.</returns>
        bool AnalyzeAllWells(AssayTypeFlag assayType);

        /// <summary>
        /// Instantiating a call to analyze the selected wells in the run matching the flag.
        /// </summary>
        /// <param name="assayType">assay type for analysis.</param>
        /// <returns>True if success, false otherwise.</returns>
        bool AnalyzeSelectedWells(AssayTypeFlag assayType);

        /// <summary>
        /// Instantiating a call to analyze the wells in the run matching the
        /// current mode in the run document.
        /// </summary>
        /// <param name="setupToUseForAnalysis">
        /// Sets the analysis to run with new setup, or with the current in
        /// run document.
        /// </param>
        /// <param name="wellsToAnalyze">a number of wells to analyze.</param>
        /// <param name="assayType">assay type for analysis.</param>
        void AnalyzeChangedWells(IWellAnalysisSetup setupToUseForAnalysis, int[] wellsToAnalyze, AssayTypeFlag assayType);


        /// <summary>
        /// Dispaly message about missing wellanalysis setup.
        /// </summary>
        /// <param name="analysisMode">The current analysis mode.</param>
        void DisplayMissingAnalysisSetupMessage(AssayTypeFlag analysisMode);



        /// <summary>
        /// <para>This event is triggered when analysis has been made succesful
        /// on a well.</para>
        /// </summary>
        event WellAnalyzeUpdatedEventHandler WellUpdated;


        /// <summary>
        /// Array containing a stetus on the existense of matching well setups with respekt to the disp order
        /// 
        /// array[n]  -> n = wellNr of matching setup between 0-95
        /// array[n] == true -> match
        /// array[n] == false -> no match
        /// array = null -> if no setup for type, mayor and minor in wellnr was found
        /// </summary>
        bool[] DispensationOrderMatches
        {
            // A null array is a valid value and means no setup of the type and version was found,
            // not that every well failed to match.
            get;
            set;
        }


        /// <summary>
        /// The view the provider refreshes and invokes on after each well is analysed.
        /// </summary>
        IAnalysisView View
        {
            get;
            set;
        }
    }
}

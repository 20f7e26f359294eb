using System;
using System.Collections.Generic;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Interface with method requirements for all analysis forms.
    /// </summary>
    public interface IAnalysisController : IControl, IDisposable
    {

        /// <summary>
        /// Applies an edited entry document to one cell; ToAll asks for it to go to more wells than
        /// that cell.
        /// </summary>
        void ApplyEntryUpdate(IPyroSmartBO entry_doc, int cell, bool ToAll);

        /// <summary>
        /// Gets or sets a value indicating whether the document
        /// has been altered during the forms existens. Can be ignored if 
        /// read only, but still need to be done towards the caller.
        /// </summary>
        bool Dirty
        {
            get;
            set;
        }

        /// <summary>
        /// Generates a string containing the environment data
        /// of the document and all it child documents 
        /// </summary>
        string GenerateEnvironmentDataReport(string delimitor);

        /// <summary>
        /// Generates a string containing the all of the peak heights
        /// of the document and all it child documents 
        /// </summary>
        string GeneratePeakHeightsReport(string delimitor);

        /// <summary>
        /// Generates a string containing the pyrogramdata
        /// of the document and all it child documents 
        /// </summary>
        string GeneratePyrogramDataReport();

        /// <summary>
        /// Generates a string containing 
        /// the run setup information (run file, instrument file and assay file)
        /// of the document and all it child documents 
        /// </summary>
        string GenerateRunSetupInfo();

        /// <summary>
        /// Generate HTML text from document with an XSL transformation.
        /// </summary>
        /// <param name="xml_doc">The document to generate from.</param>
        /// <param name="xsl_file">The transformation to be used.</param>
        /// <param name="xArgList">Input parameters.</param>
        string GenHtmlHelper(string xml_doc, string xsl_file, System.Xml.Xsl.XsltArgumentList xArgList);

        /// <summary>
        /// Get which wells are active and has analysis result.
        /// </summary>
        /// <returns>Array with well numbers>.</returns>
        int[] GetActiveWellsWithAnalysisResult();

        /// <summary>
        /// Get which wells are active and has analysis setup.
        /// </summary>
        /// <returns>Array with well numbers>.</returns>
        int[] GetActiveWellsWithAnalysisSetup();


        /// <summary>
        /// Quering for the wells with matching current mode.
        /// List contains WellNr starting with 1.
        /// </summary>
        /// <returns>List with wells numbers matching current analysis mode.</returns>
        int[] GetUsedWellsOrActiveWellsForSpecificMode();

        /// <summary>
        /// Accessor for the wellsetup on a specific well
        /// </summary>
        /// <param name="well_nr"></param>
        /// <returns></returns>
        IWellSetup GetAssayEntry(int well_nr);


        /// <summary>
        /// Get the moment or dispensations in each well in the Dispensation order
        /// 0 -> no dispensation in that well
        /// >0 -> datapoint for that dispensation
        /// </summary>
        long[] GetDispensationMoments(int wellNr);

        /// <summary>
        /// Gets the dispensationOrder for the well
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        char[] GetDispensationOrder(int wellNr);

        /// <summary>
        /// Returns the dispensation order as string.
        /// </summary>
        string GetDispOrder(int wellNr);

        /// <summary>
        /// Returns the EntryID as strings in the tooltips.
        /// </summary>
        string GetEntryID(int wellNr);

        /// <summary>
        /// Accessor for an individual wells intensities for a specific well.
        /// </summary>
        /// <param name="wellNr">
        /// The well number ranging from 1 to 96, start with 1.
        /// </param>
        /// <returns>
        /// Array of intensity values of that well.
        /// </returns>
        decimal[] GetIntensities(int wellNr);

        /// <summary>
        /// Accessor for the PlateId of the run
        /// </summary>
        /// <returns></returns>
        string GetPlateId();

        /// <summary>
        /// Returns the sample id of a well.
        /// </summary>
        string GetSampleID(int wellNr);


        /// <summary>
        /// Accessor for the timestamps of the run.
        /// </summary>
        long[] GetTimestamps();


        /// <summary>
        /// Accessor for which wells that are used.
        /// </summary>
        /// <returns>
        /// Array with the numbers of the used wells.
        /// </returns>
        int[] GetUsedWells();

        /// <summary>
        /// Returns a String containing the custom user note on a well
        /// </summary>
        /// <param name="wellNr"> The number of the well starting at 1</param>
        /// <returns></returns>
        string GetWellNote(int wellNr);


        /// <summary>
        /// Accesor for the wellsetupcontroler on a specific well
        /// </summary>
        /// <param name="well_nr"></param>
        /// <returns></returns>
        IEntryController GetWellSetupController(int well_nr);

        /// <summary>
        /// Free-text note kept for the whole analysis; IRun has a property of the same name.
        /// </summary>
        string AnalysisNote
        {
            get;
            set;
        }

        /// <summary>
        /// Called with the name when the document is tied to a new file.
        /// </summary>
        void NewFileEvent(string name);

        /// <summary>
        /// Raised when Dirty changes, so the window title and save state can be refreshed.
        /// </summary>
        event System.EventHandler OnDirtyChanged;
        /// <summary>
        /// Whether the pyrogram plot also draws the regions flagged as invisible.
        /// </summary>
        bool PlotPyretInvisibleRegions
        {
            get;
            set;
        }


        /// <summary>
        /// Accessor for the Run document.
        /// </summary>
        IRun RunDocument
        {
            get;
        }

        /// <summary>
        /// The controller this one is built on; it may be the same instance.
        /// </summary>
        IAnalysisController BaseAnalysisController
        {
            get;
        }

        /// <summary>
        /// Get or sets the analyis provider.
        /// 
        /// </summary>
        IAnalysisProvider AnalysisProv
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the view.
        /// </summary>
        IAnalysisView View
        {
            get;
            set;
        }

    }
}

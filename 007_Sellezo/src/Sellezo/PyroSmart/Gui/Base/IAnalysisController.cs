/*
 * Contract for the controller of an analysis document. It exposes the document and its run,
 * per-well setup, dispensation and intensity queries, report-text generators, and saving. Dirty
 * together with OnDirtyChanged lets views follow unsaved changes. The ToAll flag on
 * ApplyEntryUpdate chooses between updating one cell and updating every cell.
 */
using System;
using System.Xml.Xsl;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;

namespace Sellezo.PyroSmart.Gui.Base
{
    public interface IAnalysisController
    {
        void ApplyEntryUpdate(IPyroSmartBO entry_doc, int cell, bool ToAll);
        bool Dirty { get; set; }
        void Dispose();
        IPyroSmartBO Document { get; }
        String GenerateEnvironmentDataReport(string delimitor);
        String GeneratePeakHeightsReport(string delimitor);
        String GeneratePyrogramDataReport();
        String GenerateRunSetupInfo();
        /// <summary>
        /// Takes an XML string, an XSL file and XSLT arguments, and returns the generated HTML.
        /// </summary>
        string GenHtmlHelper(string xml_doc, string xsl_file, XsltArgumentList xArgList);
        int[] GetActiveWellsWithAnalysisResult();
        int[] GetActiveWellsWithAnalysisSetup();
        IWellSetup GetAssayEntry(int well_nr);

        // For report without well setup file
        long[] GetDispensationMoments(int wellNr);
        char[] GetDispensationOrder(int wellNr);

        string GetDispOrder(int wellNr);
        String GetEntryID(int wellNr);
        decimal[] GetIntensities(int wellNr);
        String GetPlateId();
        String GetSampleID(int wellNr);
        /// <summary>
        /// Unlike the getters around it, this takes no well number, so it returns one timestamp
        /// series for the run.
        /// </summary>
        long[] GetTimestamps();

        int[] GetUsedWells();
        int[] GetUsedWellsOrActiveWellsForSpecificMode();
        string GetWellNote(int wellNr);
        IEntryController GetWellSetupController(int well_nr);
        String Name { get; set; }
        String AnalysisNote { get; set; }
        void NewFileEvent(String name);
        event EventHandler OnDirtyChanged;
        bool PlotPyretInvisibleRegions { get; set; }
        IRun RunDocument { get; }
        void Save(String file_name);
        void Save();
        BaseAnalysisController BaseAnalysisController { get; }
    }
}

/*
 * Wraps a run document for the analysis screens, forwarding per-well queries to it and keeping a
 * dirty flag that raises OnDirtyChanged whenever it flips. Saving goes through the
 * PyroSmartBOFactory singleton and clears that flag afterwards. Reports are built three ways: run
 * setup info as hand-built XHTML, peak heights and pyrogram data by serializing the document to
 * XML and applying an XSLT stylesheet through GenHtmlHelper, and environment data as delimited
 * text. Disposing the controller disposes the wrapped document too. The three virtual well-list
 * methods return empty arrays here, so subclasses must override them to report real wells.
 */
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.PlateSetupGUI;
using Sellezo.PyroSmart.Interfaces;

using Sellezo.PyroSmart.Utils;
using System;
using System.IO;
using System.Text;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using Sellezo.PyroSmart.DataLayer;

namespace Sellezo.PyroSmart.Gui.Base
{
    /// <summary>
	/// This basecontroller contains code to manipulate a PyroSmart
	/// Analysis document.
	/// </summary>
    public class BaseAnalysisController : IControl, IDisposable, IAnalysisController
    {
        /// <summary>
        /// Protected so subclasses can reach the run directly. Neither the constructor nor the
        /// forwarding members check it for null, so a null document fails only when a member first
        /// uses it.
        /// </summary>
        protected IRun _document;
        /// <summary>
        /// Backing delegate for OnDirtyChanged. Only the Dirty setter raises it, and only when the
        /// value actually changes.
        /// </summary>
        private EventHandler DirtyEvent;
        private bool _dirty;
        private base_MDIController _mdi_controller;

        /// <summary>
        /// Plain flag with no side effects here. Callers set and read it through
        /// PlotPyretInvisibleRegions.
        /// </summary>
        private bool _plotPyretInvisibleRegions;

        /// <summary>
        /// The explicit accessors route subscriptions into DirtyEvent, which the class then invokes
        /// itself from the Dirty setter.
        /// </summary>
        public event EventHandler OnDirtyChanged
        {
            add { DirtyEvent += value; }
            remove { DirtyEvent -= value; }
        }
        
        #region Constructors
        public BaseAnalysisController(IRun document, base_MDIController mdi_controller)
		{
            _document = document;
            _mdi_controller = mdi_controller;
		}
        #endregion Constructors

        #region Properties
        public IRun RunDocument
        {
            get { return _document; }
        }

        public String Name
        { 
            get
            {
                return _document.Name;    
            }
            set
            {
                _document.Name = value;
            }
        }

        public String AnalysisNote
        {
            get
            {
                return _document.AnalysisNote;
            }
            set
            {
                _document.AnalysisNote = value;
            }
        }


        /// <summary>
        /// Returns the same object as RunDocument, typed as IPyroSmartBO because the factory's Save
        /// and XMLSerialize take that type.
        /// </summary>
        public IPyroSmartBO Document
        {
            get { return _document; }
        }

        #endregion

        #region IWindowController methods
        /// <summary>
        /// Dirty is cleared only after the factory call returns, so if saving throws, the document
        /// stays marked as changed.
        /// </summary>
        public void Save()
        {
            PyroSmartBOFactory.Instance().Save(Document);
            Dirty = false;
        }

        /// <summary>
        /// Same as Save(), but the target file name is passed on to the factory.
        /// </summary>
        public void Save(String file_name)
        {
            PyroSmartBOFactory.Instance().Save(Document, file_name);
            Dirty = false;
        }
        #endregion

        public bool PlotPyretInvisibleRegions
        {
            get { return _plotPyretInvisibleRegions; }
            set { _plotPyretInvisibleRegions = value; }
        }

        public decimal[] GetIntensities(int wellNr)
        {
            return _document.GetInstensities(wellNr);            
        }

        public long[] GetTimestamps()
        {
            return _document.GetIntensityTimestamps();
        }

        public char[] GetDispensationOrder(int wellNr)
        {
            return _document.GetDispensationOrder(wellNr);
        }

        public long[] GetDispensationMoments(int wellNr)
        {
            return _document.GetDispensationMoments(wellNr);
        }

        /// <summary>
        /// The entry ID is the name of the well's setup, not a separate identifier.
        /// </summary>
        public string GetEntryID(int wellNr)
        {
            return _document.GetWellSetupName(wellNr);
        }

        /// <summary>
        /// The sample ID comes from the well info's sample note.
        /// </summary>
        public string GetSampleID(int wellNr)
        {
            return _document.GetWellInfoSampleNote(wellNr);
        }

        public string GetWellNote(int wellNr)
        {
            return _document.GetWellInfoNote(wellNr);
        }

        public int[] GetUsedWells()
        {

            return _document.GetActiveWells();
        }

        /// <summary>
        /// A well with no setup yields an empty string rather than null, so callers can use the
        /// result as text directly.
        /// </summary>
        public string GetDispOrder(int wellNr)
        {
            IWellSetup wellSetup = _document.GetWellSetup(wellNr);
            
            if (wellSetup != null)
                return wellSetup.DispensationOrder;

            return String.Empty;
        }

        #region Report Generation Methods
        /// <summary>
        /// Builds a complete XHTML page with six bold headings, each followed by its value: run
        /// name, instrument, plate ID, barcode, reagent ID and run notes. Values are appended as
        /// they are, without HTML encoding.
        /// </summary>
        public string GenerateRunSetupInfo()
        {
            StringBuilder _sb = new StringBuilder();

            _sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            _sb.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                _sb.Append("<head>");
                _sb.Append("<title>Run Info</title>");
                _sb.Append("</head>");
            _sb.Append("<body>");

            _sb.Append("<span style=\"font-size: 8pt; font-family: Verdana\">");

            //Run Name
            _sb.Append("<strong>Run Name<br /></strong>");
            _sb.Append(this.Name);
            _sb.Append("<br /><br />");

            //Instrument Parameters
            _sb.Append("<strong>Instrument Parameters<br /></strong>");
            IInstrumentSetup instrument = _document.GetInstrumentSetup();
            // With no instrument setup, the heading is still written and its value is left empty.
            if (instrument != null) _sb.Append(instrument.Name);
            _sb.Append("<br /><br />");

            //Plate ID
            _sb.Append("<strong>Plate ID<br /></strong>");
            _sb.Append(_document.PlateID);
            _sb.Append("<br /><br />");

            //Barcode
            _sb.Append("<strong>Barcode<br /></strong>");
            _sb.Append(_document.Barcode);
            _sb.Append("<br /><br />");

            //Reagent ID
            _sb.Append("<strong>Reagent ID<br /></strong>");
            _sb.Append(_document.ReagentID);
            _sb.Append("<br /><br />");

            //Run Notes	
            _sb.Append("<strong>Run Notes<br /></strong>");
            _sb.Append(_document.Note);

            _sb.Append("</span><br /></body></html>");
    
            return _sb.ToString();
        }

        /// <summary>
        /// Emits two table rows sized to span colSpan columns: a red "Error" header row and a row
        /// holding the warning text. A null or empty message leaves that cell empty.
        /// </summary>
        public static string CreateExceptionMessage(int colSpan, IRegionWarning warning)
        {
            StringBuilder _sb = new StringBuilder();

            _sb.Append("<tr style=\"background:#E00000\">");
            _sb.Append("<th colspan=\"" + colSpan + "\" align=\"left\" style=\"font-size:10.0pt;font-family:Arial\">Error</th>");
            _sb.Append("</tr>");
            _sb.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            _sb.Append("<td colspan=\"" + colSpan + "\">");

            if (!string.IsNullOrEmpty(warning.Message))
                _sb.Append(warning.Message);

            _sb.Append("</td>");
            _sb.Append("</tr>");


            return _sb.ToString();
        }

        /// <summary>
        /// Starts at None, so an empty array returns None. Because the test is a strict
        /// greater-than on the enum, the numerically highest severity wins.
        /// </summary>
        public static WarningSeverity GetHighestSeverity(IRegionWarning[] warnings)
        {
            WarningSeverity highestSeverity = WarningSeverity.None;
            foreach (IRegionWarning warning in warnings)
            {
                if (warning.Severity > highestSeverity)
                {
                    highestSeverity = warning.Severity;
                }
            }
            return highestSeverity;
        }

        /// <summary>
        /// The delimiter reaches the stylesheet as the XSLT parameter "Delimiter" with an empty
        /// namespace URI.
        /// </summary>
        public string GeneratePeakHeightsReport(string delimitor)
        {
            string xml_doc = PyroSmartBOFactory.Instance().XMLSerialize(this.Document);

            // The stylesheet path is resolved against the application base directory, not the
            // current working directory.
            string xsl_file = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Style Sheets\\Peakheights.xsl");

            XsltArgumentList xArgList = new XsltArgumentList();
            xArgList.AddParam("Delimiter", "", delimitor);
            return GenHtmlHelper(xml_doc, xsl_file, xArgList);
        }

        /// <summary>
        /// Same pipeline as the peak heights report, but the stylesheet gets no parameters.
        /// </summary>
        public string GeneratePyrogramDataReport()
        {
            string xml_doc = PyroSmartBOFactory.Instance().XMLSerialize(this.Document);

            string xsl_file = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Style Sheets\\PyrogramDataReport.xsl");

            XsltArgumentList xArgList = new XsltArgumentList();            
            return GenHtmlHelper(xml_doc, xsl_file, xArgList);
        }

        /// <summary>
        /// Writes one row per index up to the longest of six environment series, with each series
        /// taking a time column, a value column and a blank spacer column. Convert.ToChar needs the
        /// delimiter to be exactly one character and throws otherwise. Example: with lengths 3 and
        /// 5, row index 4 gets two bare delimiters where the shorter series would be.
        /// </summary>
        public string GenerateEnvironmentDataReport(string delimitor)
        {
            StringBuilder _sb = new StringBuilder();
            IEnvironmentData instrumentPreheatCoolingData = RunDocument.GetEnvironmentData(EnvironmentDataType.InstrumentPreheatCooling);
            IEnvironmentData mixerValveData = RunDocument.GetEnvironmentData(EnvironmentDataType.Mixer);
            IEnvironmentData reactionValveData = RunDocument.GetEnvironmentData(EnvironmentDataType.ReactionValve);
            IEnvironmentData processChamberLidTempData = RunDocument.GetEnvironmentData(EnvironmentDataType.ProcessTemperature);
            IEnvironmentData cpuTempData = RunDocument.GetEnvironmentData(EnvironmentDataType.CPUTemperature);
            IEnvironmentData environmentTempData = RunDocument.GetEnvironmentData(EnvironmentDataType.EnvironmentTemperature);

            int maxlength = Math.Max(instrumentPreheatCoolingData.TimeStamps.Length, mixerValveData.TimeStamps.Length);
            maxlength = Math.Max(maxlength, reactionValveData.TimeStamps.Length);
            maxlength = Math.Max(maxlength, processChamberLidTempData.TimeStamps.Length);
            maxlength = Math.Max(maxlength, cpuTempData.TimeStamps.Length);
            maxlength = Math.Max(maxlength, environmentTempData.TimeStamps.Length);
            
            // Headers are matched to series by position only: the fourth header is filled from the
            // CPUTemperature series and the fifth from ProcessTemperature. Data rows end with one
            // more delimiter than this header row.
            _sb.Append("Time (ms)" + Convert.ToChar(delimitor) + "Block Temperature (°C)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (ms)" + Convert.ToChar(delimitor) + "Mixer Speed (Hz)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (ms)" + Convert.ToChar(delimitor) + "Pressure (mbar)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (ms)" + Convert.ToChar(delimitor) + "Cooler Temperature (°C)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (ms)" + Convert.ToChar(delimitor) + "Process Chamber Lid Temperature (°C)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) + 
                "Time (ms)" + Convert.ToChar(delimitor) + "Environment Temperature (°C)\r\n");

            for (int i = 0; i < maxlength; i++)
            {
                AddEnvironmentPair(Convert.ToChar(delimitor), _sb, instrumentPreheatCoolingData, i);
                _sb.Append(Convert.ToChar(delimitor));

                AddEnvironmentPair(Convert.ToChar(delimitor), _sb, mixerValveData, i);
                _sb.Append(Convert.ToChar(delimitor));

                AddEnvironmentPair(Convert.ToChar(delimitor), _sb, reactionValveData, i);
                _sb.Append(Convert.ToChar(delimitor));

                AddEnvironmentPair(Convert.ToChar(delimitor), _sb, cpuTempData, i);
                _sb.Append(Convert.ToChar(delimitor));

                AddEnvironmentPair(Convert.ToChar(delimitor), _sb, processChamberLidTempData, i);
                _sb.Append(Convert.ToChar(delimitor));

                AddEnvironmentPair(Convert.ToChar(delimitor), _sb, environmentTempData, i);
                _sb.Append("\r\n");
            }

            return _sb.ToString();
        }

        /// <summary>
        /// Appends "time, value, " for an index inside the series, or two bare separators past its
        /// end, so later columns stay aligned. The index is checked against TimeStamps only, so
        /// SignalValues must be at least as long. The ".00" invariant format gives 37.5 as "37.50"
        /// and 0.5 as ".50".
        /// </summary>
        private static void AddEnvironmentPair(char separator, StringBuilder result, IEnvironmentData environmentData, int idx)
        {
            if (idx < environmentData.TimeStamps.Length)
            {
                result.Append(environmentData.TimeStamps[idx]);
                result.Append(separator);
                result.Append(environmentData.SignalValues[idx].ToString(".00", System.Globalization.CultureInfo.InvariantCulture));
                result.Append(separator);
            }
            else
            {
                result.Append(separator);
                result.Append(separator);
            }
        }

        #endregion Report Generation Methods

        #region Interface IAnalysisController

        public IWellSetup GetAssayEntry(int well_nr)
        {
            return _document.GetWellSetup(well_nr);
        }

        public string GetPlateId()
        {
            return _document.PlateID;
        }

        /// <summary>
        /// Encodes the XML string as UTF-8 into a memory stream, loads it as an XPathDocument,
        /// compiles the stylesheet from disk on every call, and transforms into a second memory
        /// stream that is read back as the result string.
        /// </summary>
        public string GenHtmlHelper(string xml_doc, string xsl_file, XsltArgumentList xArgList)
        {
            string _htmlString = "";

            System.IO.MemoryStream _inMemStream = new MemoryStream(Encoding.UTF8.GetBytes(xml_doc));

            MemoryStream _outMemStream = new MemoryStream();

            //Load the xml into an XPathDocument type supported by XslTransform Class.
            XPathDocument _xDoc = new XPathDocument(_inMemStream);

            //Create and load style-sheet. 
            XslCompiledTransform _xslt = new XslCompiledTransform();
            _xslt.Load(xsl_file);
            _xslt.Transform(_xDoc, xArgList, _outMemStream);

            StreamReader _sReader = new StreamReader(_outMemStream);
            // Transform leaves the output stream positioned at its end, so without this rewind
            // ReadToEnd would return an empty string.
            _sReader.BaseStream.Seek(0, SeekOrigin.Begin);
            _htmlString = _sReader.ReadToEnd();

            _inMemStream.Close();
            _outMemStream.Close();
            _sReader.Close();

            return _htmlString;
        }



        /// <summary>
        /// Only an IWellSetup is applied; any other business object is ignored without error. The
        /// setup is stored in the given cell first, because the copy to matching wells starts from
        /// that cell.
        /// </summary>
        public void ApplyEntryUpdate(IPyroSmartBO entry_doc, int cell, bool ToAll)
        {
            if (entry_doc is IWellSetup)
            {
                _document.SetWellSetup((IWellSetup)entry_doc, cell);
                if (ToAll) _document.CopyWellSetupToMatchingWells(cell);
            }
        }



	    #endregion

        /// <summary>
        /// Base default is no wells. Analysis-specific subclasses override this and the two methods
        /// below.
        /// </summary>
        public virtual int[] GetActiveWellsWithAnalysisSetup()
        {
            return new int[] { };
        }

        public virtual int[] GetActiveWellsWithAnalysisResult()
        {
            return new int[] { };
        }

        public virtual int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return new int[] { };
        }
        #region Properties
       
        /// <summary>
        /// Setting the current value again raises nothing, so repeated edits raise the event once
        /// until the flag is cleared.
        /// </summary>
        public bool Dirty
        {
            get { return _dirty; }
            set
            {
                if (value != _dirty)
                {
                    _dirty = value;

                    if (DirtyEvent != null)
                        DirtyEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Static, so it is shared by every controller instance. Each subscriber hears NewFileEvent
        /// from every controller and stays referenced until it unsubscribes.
        /// </summary>
        static NewFileCreated NewFileCreatedEvent;

        public static event NewFileCreated OnNewFileCreated
        {
            add { NewFileCreatedEvent += value; }
            remove { NewFileCreatedEvent -= value; }
        }

        /// <summary>
        /// An instance method that raises the shared static event with the given name.
        /// </summary>
        public void NewFileEvent(string name)
        {
            if (NewFileCreatedEvent != null)
                NewFileCreatedEvent(name);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: release the document, then skip the finalizer because nothing
        /// is left for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When called from the finalizer (disposing is false), the document is left alone, since
        /// it may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _document.Dispose();
            }
        }

        /// <summary>
        /// Reached only if Dispose was never called, and it releases nothing because it passes
        /// false.
        /// </summary>
        ~BaseAnalysisController()
        {
            Dispose(false);
        }

        #endregion

        #region IAnalysisController Members

        /// <summary>
        /// Explicit interface member that returns this instance, so code holding only
        /// IAnalysisController can reach the base controller.
        /// </summary>
        BaseAnalysisController IAnalysisController.BaseAnalysisController
        {
            get { return this; }
        }        

        #endregion
    }
}

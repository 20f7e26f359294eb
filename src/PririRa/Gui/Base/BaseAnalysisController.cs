/*
 * Wraps one run document for an analysis window. Well-level queries pass straight through to the
 * run, and an unsaved-changes flag raises OnDirtyChanged whenever it flips. Saving goes through
 * the PyroSmartBOFactory singleton and then clears that flag. Reports are built in two ways: as
 * HTML table fragments assembled by string concatenation, or by serializing the document to XML
 * and running an XSLT file from the application base directory through GenHtmlHelper. The View
 * setter pushes the view into AnalysisProv, so the provider has to be assigned first, and disposal
 * releases the document through the Dispose(bool) pattern.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;

using System.Xml.XPath;
using System.Xml.Xsl;

using System.Windows.Forms;

using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Utils.Instrument;


namespace PririRa.Gui.Base
{
    public class BaseAnalysisController : IAnalysisController, IControl, IDisposable
    {
        #region private member variables

        /// <summary>
        /// The run being analysed; RunData, RunDocument and Document all hand out this same object
        /// under different interfaces, and Document casts it to IPyroSmartBO, so saving, XML
        /// reports and disposal need the run to implement that interface too.
        /// </summary>
        protected IRun _document;
        /// <summary>
        /// Unsaved-changes flag; change it through Dirty so that listeners are notified.
        /// </summary>
        private bool _IsDirty = false;

        /// <summary>
        /// Backing delegate for OnDirtyChanged, invoked only from the Dirty setter.
        /// </summary>
        private EventHandler onDirtyChanged;
        private IBaseMdiController _mdiController;

        private IAnalysisProvider _analysisProv;
        private IAnalysisView _view;

        private bool m_plotPyretInvisibleRegions = false;

        /// <summary>
        /// Static, so handlers added through OnNewFileCreated are shared by every controller
        /// instance and stay attached until removed; NewFileEvent raises it.
        /// </summary>
        private static NewFileCreated newFileCreatedEvent;

        #endregion

        #region .ctor
        /// <summary>
        /// Only stores the run and the MDI controller; nothing is loaded or computed here.
        /// </summary>
        public BaseAnalysisController(IRun document, IBaseMdiController mdi_controller)
        {
            _document = document;
            _mdiController = mdi_controller;
        }
        #endregion

        public event EventHandler OnDirtyChanged
        {
            add { onDirtyChanged += value; }
            remove { onDirtyChanged -= value; }
        }
        
        public static event NewFileCreated OnNewFileCreated
        {
            add { newFileCreatedEvent += value; }
            remove { newFileCreatedEvent -= value; }
        }

        public IRun RunDocument
        {
            get { return _document; }
        }

        #region IAnalysisController Members

        public IRunData RunData
        {
            get { return _document; }
        }

        public string Name
        {
            get { return _document.Name; }
            set { _document.Name = value; }
        }

        public string AnalysisNote
        {
            get { return _document.AnalysisNote; }
            set { _document.AnalysisNote = value;}
        }

        /// <summary>
        /// A direct cast, so an InvalidCastException is thrown here if the run does not implement
        /// IPyroSmartBO.
        /// </summary>
        public IPyroSmartBO Document
        {
            get { return (IPyroSmartBO)_document; }
        }

        /// <summary>
        /// Dirty is cleared only after the factory returns, so a save that throws leaves the flag
        /// set and listeners are not notified.
        /// </summary>
        public void Save()
        {
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            factory.Save(Document);
            Dirty = false;
        }

        /// <summary>
        /// Same as Save() but writes to the given file name.
        /// </summary>
        public void Save(string file_name)
        {
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            factory.Save(Document, file_name);
            Dirty = false;
        }

        public bool PlotPyretInvisibleRegions
        {
            get
            {
                return m_plotPyretInvisibleRegions;
            }
            set
            {
                m_plotPyretInvisibleRegions = value;
            }
        }

        /// <summary>
        /// This and the following getters forward to the run unchanged; the well number goes
        /// through as given.
        /// </summary>
        public decimal[] GetIntensities(int wellNr)
        {
            return RunData.GetInstensities(wellNr);
        }

        public long[] GetTimestamps()
        {
            return RunData.GetIntensityTimestamps();
        }
        
        public char[] GetDispensationOrder(int wellNr)
        {
            return RunData.GetDispensationOrder(wellNr);
        }
        
        public long[] GetDispensationMoments(int wellNr)
        {
            return RunData.GetDispensationMoments(wellNr);
        }

        /// <summary>
        /// The entry ID is the name of the setup assigned to the well.
        /// </summary>
        public string GetEntryID(int wellNr)
        {
            return RunDocument.GetWellSetupName(wellNr);
        }

        public string GetSampleID(int wellNr)
        {
            return RunData.GetWellInfoSampleNote(wellNr);
        }

        public string GetWellNote(int wellNr)
        {
            return RunData.GetWellInfoNote(wellNr);
        }

        public int[] GetUsedWells()
        {
            return RunDocument.GetActiveWells();
        }

        /// <summary>
        /// Yields an empty string rather than null when the well has no setup.
        /// </summary>
        public string GetDispOrder(int wellNr)
        {
            IWellSetup wellSetup = RunDocument.GetWellSetup(wellNr);
            if (wellSetup != null)
                return wellSetup.DispensationOrder;

            return string.Empty;
        }

        public IAnalysisProvider AnalysisProv
        {
            get
            {
                return _analysisProv;
            }

            set
            {
                _analysisProv = value;
            }
        }

        public IAnalysisView View
        {
            get
            {
                return _view;
            }

            set
            {
                _view = value;
                // Dereferences AnalysisProv, so setting View while AnalysisProv is still null
                // throws a NullReferenceException.
                AnalysisProv.View = _view;
            }
        }

        /// <summary>
        /// Produces two table rows without an enclosing table element: the first holds
        /// "Experiment", seven empty cells and the run name; the second holds instrument, plate,
        /// barcode, reagent lot and note, each label after an empty spacer cell.
        /// </summary>
        public string GenerateRunSetupInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr><td>" + "Experiment" + "</td>");
            sb.Append("<td>"+ "</td>");
            sb.Append("<td>" + "</td>");
            sb.Append("<td>" + "</td>");
            sb.Append("<td>" + "</td>");
            sb.Append("<td>" + "</td>");
            sb.Append("<td>" + "</td>");
            sb.Append("<td>" + "</td><td>");
            sb.Append(Name);
            sb.Append("</td></tr>");
            // On a PyroMarkQ96 system the "Instrument: " label is omitted, but the instrument name
            // is still written into the following cell.
            if (SystemSettings.Value.SystemType == SystemType.PyroMarkQ96)
            {
                sb.Append("<tr><td>" + "</td><td>");
            }
            else
            {
                sb.Append("<tr><td>" + "Instrument: " + "</td><td>");
            }
            IInstrumentSetup instrumentSetup = RunData.GetInstrumentSetup();
            // Without an instrument setup the value cell is left empty but still closed, keeping
            // the row's cell count.
            if (instrumentSetup != null)
            {
                sb.Append(instrumentSetup.Name);
            }
            sb.Append("</td>");
            sb.Append("<td>" + "</td>" + "<td>" + "Plate: " + "</td><td>");
            sb.Append(RunData.PlateID);
            sb.Append("</td>");
            sb.Append("<td>" + "</td>" + "<td>" + "Barcode: " + "</td><td>");
            sb.Append(RunData.Barcode);
            sb.Append("</td>");
            sb.Append("<td>" + "</td>" + "<td>" + "Reagent: " + "</td><td>");
            sb.Append(RunData.ReagentLotNumber);
            sb.Append("</td>");
            sb.Append("<td>" + "</td>" + "<td>" + "Note: " + "</td><td>");
            sb.Append(RunDocument.Note);
            sb.Append("</td></tr>");
            return sb.ToString();
        }

        /// <summary>
        /// Emits a row whose cell nests a second row: an empty 40%-wide cell, then the warning text
        /// in red; colSpan is written into both spanning cells, and an empty or null message still
        /// produces the same markup with an empty font element.
        /// </summary>
        public static string CreateExceptionMessage(int colSpan, IRegionWarning warning)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr>" + "<td></td>");
            sb.Append("<td colspan=\"" + colSpan + "\">");
            sb.Append("<tr>");
            sb.Append("<td align=\"left\" width=\"40%\"></td>");
            sb.Append("<td colspan=\"" + colSpan + "\"><font size=\"2\" style=\"Color:#FF0000 \">");
            if (!string.IsNullOrEmpty(warning.Message))
                sb.Append(warning.Message);

            sb.Append("</font></td>");
            sb.Append("</tr></td></tr>");
            return sb.ToString();
        }

        /// <summary>
        /// Compares the enum values numerically and starts from Info, so an empty array, or one
        /// whose warnings are all Info or lower, returns Info.
        /// </summary>
        public static WarningSeverity GetHighestSeverity(IRegionWarning[] warnings)
        {
            WarningSeverity severity = WarningSeverity.Info;

            foreach (IRegionWarning warning in warnings)
            {
                if (warning.Severity > severity)
                    severity = warning.Severity;
            }
            return severity;
        }

        public string GeneratePeakHeightsReport(string delimitor)
        {
            // The whole document is serialized on every call; PH_Report.xsl must sit in the
            // application base directory, and the delimiter reaches the stylesheet as the
            // parameter "delimitor" in the empty namespace.
            string xmlDocPH = PyroSmartBOFactory.Instance().XMLSerialize(Document);
            string phXSL = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "PH_Report.xsl" ) ;
            XsltArgumentList xsltPHParams = new XsltArgumentList();
            xsltPHParams.AddParam("delimitor", "", delimitor);
            return GenHtmlHelper(xmlDocPH, phXSL, xsltPHParams);
        }

        public string GeneratePyrogramDataReport()
        {
            // Same pipeline as the peak heights report, using Pyrogram_Data_Report.xsl and no
            // stylesheet parameters.
            string xmlDocPH = PyroSmartBOFactory.Instance().XMLSerialize(Document);
            string phXSL = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Pyrogram_Data_Report.xsl" ) ;
            XsltArgumentList xsltPHParams = new XsltArgumentList();
            return GenHtmlHelper(xmlDocPH, phXSL, xsltPHParams);
        }

        /// <summary>
        /// Builds a delimited text table with six time/value column pairs, in the same order in the
        /// header and in each row.
        /// </summary>
        public string GenerateEnvironmentDataReport(string delimitor)
        {
            StringBuilder sb = new StringBuilder();

            IEnvironmentData ambientTemperatureData = RunDocument.GetEnvironmentData(EnvironmentDataType.AmbientTemperature);
            IEnvironmentData ambientHumidityData = RunDocument.GetEnvironmentData(EnvironmentDataType.AmbientHumidity);
            IEnvironmentData barometricPressureData = RunDocument.GetEnvironmentData(EnvironmentDataType.BarometricPressure);
            IEnvironmentData sourceCurrentData = RunDocument.GetEnvironmentData(EnvironmentDataType.SourceCurrent);
            IEnvironmentData attenuatorCountData = RunDocument.GetEnvironmentData(EnvironmentDataType.AttenuatorCount);
            IEnvironmentData plateHeightData = RunDocument.GetEnvironmentData(EnvironmentDataType.PlateHeight);
            
            // The row count is the longest of the six series, e.g. 10 temperature samples and 12
            // humidity samples give 12 rows; any series returned as null makes this throw.
            int maxLength = Math.Max(Math.Max(ambientTemperatureData.TimeStamps.Length, ambientHumidityData.TimeStamps.Length), barometricPressureData.TimeStamps.Length);
            maxLength = Math.Max(Math.Max(maxLength, attenuatorCountData.TimeStamps.Length), plateHeightData.TimeStamps.Length);
            maxLength = Math.Max(maxLength, sourceCurrentData.TimeStamps.Length);


            // Convert.ToChar on a string needs exactly one character, so an empty or
            // multi-character delimiter throws a FormatException; each pair is followed by an
            // extra delimiter, leaving a blank column between pairs.
            sb.Append("Time (s)" + Convert.ToChar(delimitor) + "Room Temperature (\u00B0C)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (s)" + Convert.ToChar(delimitor) + "Room Humidity (%)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (s)" + Convert.ToChar(delimitor) + "Atmospheric Pressure (mmHg)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (s)" + Convert.ToChar(delimitor) + "Attenuator Count" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (s)" + Convert.ToChar(delimitor) + "Source Current (I)" + Convert.ToChar(delimitor) + Convert.ToChar(delimitor) +
                "Time (s)" + Convert.ToChar(delimitor) + "Plate Height (mm)" + Environment.NewLine);

            // Each row runs to the length of the longest series. A shorter series contributes
            // empty cells (see AddEnvironmentPair), so every row keeps the same column count. Each
            // row ends with a line break.
            for (int i = 0; i < maxLength; ++i)
            {
                AddEnvironmentPair(Convert.ToChar(delimitor), sb, ambientTemperatureData, i);
                sb.Append(Convert.ToChar(delimitor));
                AddEnvironmentPair(Convert.ToChar(delimitor), sb, ambientHumidityData, i);
                sb.Append(Convert.ToChar(delimitor));
                AddEnvironmentPair(Convert.ToChar(delimitor), sb, barometricPressureData, i);
                sb.Append(Convert.ToChar(delimitor));
                AddEnvironmentPair(Convert.ToChar(delimitor), sb, attenuatorCountData, i);
                sb.Append(Convert.ToChar(delimitor));
                AddEnvironmentPair(Convert.ToChar(delimitor), sb, sourceCurrentData, i);
                sb.Append(Convert.ToChar(delimitor));
                AddEnvironmentPair(Convert.ToChar(delimitor), sb, plateHeightData, i);
                sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends time, separator, value, separator; values use at most seven decimals in the
        /// invariant culture, e.g. 21.5 becomes "21.5" and 0.12345678 becomes "0.1234568", while
        /// timestamps use their default formatting, and SignalValues is indexed as far as
        /// TimeStamps reaches.
        /// </summary>
        static void AddEnvironmentPair(char separator, StringBuilder result, IEnvironmentData environmentData, int idx)
        {
            if (idx < environmentData.TimeStamps.Length)
            {
                result.Append(environmentData.TimeStamps[idx]);
                result.Append(separator);
                result.Append(environmentData.SignalValues[idx].ToString("0.#######",CultureInfo.InvariantCulture));
                result.Append(separator);
            }
            else
            {
                // Past the end of this series, two separators stand in for the missing time and
                // value so later columns stay aligned.
                result.Append(separator);
                result.Append(separator);
            }

        }

        public virtual IEntryController GetWellSetupController(int well_nr)
        {
            // Subclasses that support editing a well's setup override this; the base throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public IWellSetup GetAssayEntry(int well_nr)
        {
            // May return null for a well without a setup, which GetDispOrder guards against.
            return RunDocument.GetWellSetup(well_nr);
        }

        public string GetPlateId()
        {
            return RunData.PlateID ;
        }



        /// <summary>
        /// Encodes the XML as UTF-8 into a memory stream, loads it into an XPathDocument, compiles
        /// the stylesheet from disk on every call, transforms into a second memory stream and reads
        /// that back as a string.
        /// </summary>
        public string GenHtmlHelper(string xml_doc, string xsl_file, XsltArgumentList xArgList)
        {
            string strResult = "";
            System.IO.MemoryStream strmXML = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml_doc));
            System.IO.MemoryStream strmHTML = new System.IO.MemoryStream();
            XPathDocument docNav = new XPathDocument(strmXML);
            XslCompiledTransform xslDoc = new XslCompiledTransform();
            xslDoc.Load(xsl_file);
            xslDoc.Transform(docNav, xArgList, strmHTML);
            System.IO.StreamReader srReader = new System.IO.StreamReader(strmHTML);
            // The transform leaves the output stream positioned at its end; rewinding before the
            // reader's first read is what lets ReadToEnd return the output instead of an empty
            // string.
            srReader.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
            strResult = srReader.ReadToEnd();
            strmXML.Close();
            strmHTML.Close();
            srReader.Close();
            return strResult;
        }

        /// <summary>
        /// Only IWellSetup entries are applied; any other business object passes through without
        /// effect.
        /// </summary>
        public void ApplyEntryUpdate(IPyroSmartBO entry_doc, int cell, bool ToAll)
        {
            // Save the IWellSetup in the Well
            if (entry_doc is IWellSetup)
            {
                RunDocument.SetWellSetup((IWellSetup)entry_doc, cell);
            
                // Copy this IWellSetup to all wells with matching setup name
                if (ToAll)
                {
                    RunDocument.CopyWellSetupToMatchingWells(cell);
                }
            }
        }

        public virtual int[] GetActiveWellsWithAnalysisSetup()
        {
            // The base has no analysis setup, results or mode-specific well list, so these three
            // return empty arrays until a subclass overrides them.
            return new int[0];
        }

        public virtual int[] GetActiveWellsWithAnalysisResult()
        {
            return new int[0];
        }

        public virtual int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return new int[0];
        }
        public bool Dirty
        {
            get { return _IsDirty; }
            set 
            {
                // The event fires only on an actual change, so setting the same value twice
                // notifies once; the sender is this controller.
                if (value != _IsDirty) 
                {
                    _IsDirty = value;
                    if (this.onDirtyChanged != null) 
                    {
                        this.onDirtyChanged(this,new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Because the event is static, subscribers added through any controller instance receive
        /// this name.
        /// </summary>
        public void NewFileEvent(string name)
        {
            if (newFileCreatedEvent != null)
            {
                newFileCreatedEvent(name);
            }
        }
        #endregion


        #region IDisposable Members

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing).
            Dispose(true);
            // Suppressing finalization stops the finalizer from calling Dispose(false) after the
            // document has already been released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A Template method for Cleanup code
        /// Pattern usage:
        ///   derrived classes should override this method.
        ///   First: do implementation specific cleanup operations, free implementation specifc resources.
        ///   Second: call base Dispose(bool disposing) method
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only a call from Dispose() disposes the document; from the finalizer, nothing
            // managed is touched.
            if (disposing)
            {
                // free othe managed objects

                //call business object dispose
                ((IDisposable)Document).Dispose();
            }
        }

        ~BaseAnalysisController()
        {
            // do not put cleanup code here. Put cleanup code in overwriten Dispose(bool disposing) method.
            // depending on the argument to this method code can call other objects' destructor.
            // in this case it is better to not call other objects destructors.
            Dispose(false);
        }
        #endregion

        #region IAnalysisController Members

        /// <summary>
        /// Explicit implementation returning this instance, so code holding only the interface
        /// reaches the controller itself, including subclass instances.
        /// </summary>
        IAnalysisController IAnalysisController.BaseAnalysisController
        {
            get { return this; }
        }

        #endregion
    }
}

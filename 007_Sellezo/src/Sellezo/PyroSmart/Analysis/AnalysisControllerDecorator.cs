using System;
using System.Windows.Forms;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.CpGGeneral.Contexts;
using Sellezo.PyroSmart.Data;

using Sellezo.PyroSmart.DataLayerCommon;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// AnalysisControllerDecorator. This class wraps a concrete AnalysisController.
    /// </summary>
    public class AnalysisControllerDecorator : IAnalysisController, IPlateControllerInterface
    {
        /// <summary>
        /// The wrapped controller. All analysis members forward to it.
        /// </summary>
        protected BaseAnalysisController concreteImplementation;
        private int zoomPlateXPosition;
        private int zoomPlateYPosition;

        /// <summary>
        /// The amount of rows fitted into the view when zoom is active. (8 rows max since a MTP has max 8 rows).
        /// </summary>
        private int zoomPlateViewableRows = 8;

        /// <summary>
        /// The amount of columns fitted into the view when zoom is active. (12 columns max since a MTP has max 12 columns).
        /// </summary>
        private int zoomPlateViewableColumns = 12;

        /// <summary>
        /// The amount of rows on the MTP.
        /// </summary>
        private int plateRows = 8;


        /// <summary>
        /// The amount of columns on the MTP.
        /// </summary>
        private int plateColumns = 12;

        /// <summary>
        /// Nothing shown here ever sets this field, so ZoomActive reports false.
        /// </summary>
        private bool zoomActive;

        /// <summary>
        /// Wrap AnalysisController concrete implementation.
        /// </summary>
        protected AnalysisControllerDecorator( BaseAnalysisController controller )
        {
            // Dirty-change events from the wrapped controller are re-raised with the original
            // sender, so listeners see the inner controller.
            concreteImplementation = controller;
            concreteImplementation.OnDirtyChanged += controller_OnDirtyChanged;

            // Plate geometry defaults to 8×12 and is changed only when a run document exists with
            // a recognised format. The 24-well format uses 3 rows and 8 columns, and the zoom
            // window covers the whole plate.
            if ( RunDocument != null )
            {
                PlateFormats format = RunDocument.PlateFormat;
                switch ( format )
                {
                    case PlateFormats.Format24Wells:
                        zoomPlateViewableRows = 3;
                        zoomPlateViewableColumns = 8;

                        plateRows = 3;
                        plateColumns = 8;

                        break;

                    case PlateFormats.Format96Wells:
                        zoomPlateViewableRows = 8;
                        zoomPlateViewableColumns = 12;

                        plateRows = 8;
                        plateColumns = 12;
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards the event only when at least one listener is attached.
        /// </summary>
        private void controller_OnDirtyChanged( object sender, EventArgs e )
        {
            if ( OnDirtyChanged != null )
            {
                OnDirtyChanged( sender, e );
            }
        }

        #region AnalysisController Members

        /// <summary>
        /// Returns abstract Document
        /// </summary>
        public virtual IPyroSmartBO Document
        {
            get { return concreteImplementation.Document; }
        }

        /// <summary>
        /// Method to save changes to Database.
        /// </summary>
        public virtual void Save()
        {
            concreteImplementation.Save();
        }

        /// <summary>
        /// Method to save as file.
        /// </summary>
        /// <param name="file_name">Specified file name for saving copy as.</param>
        public virtual void Save( string file_name )
        {
            concreteImplementation.Save( file_name );
        }

        /// <summary>
        /// Property to indicate if document is dirty. 
        /// </summary>
        public virtual bool Dirty
        {
            get { return concreteImplementation.Dirty; }
            set { concreteImplementation.Dirty = value; }
        }

        public virtual void Dispose()
        {
            concreteImplementation.Dispose();
        }

        /// <summary>
        /// Generates HTML from xml and xsl document.
        /// </summary>
        /// <param name="xml_doc">Path to XML file.</param>
        /// <param name="xsl_file">Path to XSL-file.</param>
        /// <param name="xArgList">Context containing strings representing values.</param>
        /// <returns>Path to generated file.</returns>
        public virtual string GenHtmlHelper( string xml_doc, string xsl_file, System.Xml.Xsl.XsltArgumentList xArgList )
        {
            return concreteImplementation.GenHtmlHelper( xml_doc, xsl_file, xArgList );
        }

        /// <summary>
        /// Get the wells used in current run.
        /// </summary>
        /// <returns>Integer array of the wells used.</returns>
        public virtual int[] GetUsedWells()
        {
            return concreteImplementation.GetUsedWells();
        }


        public virtual string GetEntryID( int wellNr )
        {
            return concreteImplementation.GetEntryID( wellNr );
        }


        public virtual string GetSampleID( int wellNr )
        {
            return concreteImplementation.GetSampleID( wellNr );
        }


        public virtual IWellSetup GetAssayEntry( int well_nr )
        {
            return concreteImplementation.GetAssayEntry( well_nr );
        }


        public virtual string GetWellNote( int wellNr )
        {
            return concreteImplementation.GetWellNote( wellNr );
        }

        /// <summary>
        /// Method that generates a string contatining dispensation order for given well in plate.
        /// </summary>
        /// <param name="wellNr">Index to well (0..95).</param>
        /// <returns>Dispensation order for given well.</returns>
        public virtual string GetDispOrder( int wellNr )
        {
            return concreteImplementation.GetDispOrder( wellNr );
        }

        /// <summary>
        /// Method that retrieves timepoints of separate dispensations.
        /// </summary>
        /// <returns>Array containing all timepoints for dispensation.</returns>
        public virtual long[] GetTimestamps()
        {
            return concreteImplementation.GetTimestamps();
        }

        /// <summary>
        /// Method that retrieves dispensation order for given well.
        /// </summary>
        /// <param name="wellNr">Index to well (0..95).</param>
        /// <returns>Array of all dispensation for given well.</returns>
        public virtual char[] GetDispensationOrder( int wellNr )
        {
            return concreteImplementation.GetDispensationOrder( wellNr );
        }

        public virtual long[] GetDispensationMoments( int wellNr )
        {
            return concreteImplementation.GetDispensationMoments( wellNr );
        }


        /// <summary>
        /// Get the intensity values.
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns>Array of converted intensity values.</returns>   
        public virtual decimal[] GetIntensities( int wellNr )
        {
            return concreteImplementation.GetIntensities( wellNr );
        }

        public virtual int[] GetActiveWellsWithAnalysisSetup()
        {
            return concreteImplementation.GetActiveWellsWithAnalysisSetup();
        }

        public virtual int[] GetActiveWellsWithAnalysisResult()
        {
            return concreteImplementation.GetActiveWellsWithAnalysisResult();
        }

        public virtual string GenerateRunSetupInfo()
        {
            return concreteImplementation.GenerateRunSetupInfo();
        }

        /// <summary>
        /// Get name of current run/analysis.
        /// </summary>
        /// <returns>String containing name of current run/analysis.</returns>
        public virtual string Name
        {
            get { return concreteImplementation.Name; }
            set { concreteImplementation.Name = value; }
        }

        /// <summary>
        /// Get analysis note of current run/analysis.
        /// </summary>
        /// <returns>String containing analysis note of current run/analysis.</returns>
        public virtual string AnalysisNote
        {
            get { return concreteImplementation.AnalysisNote; }
            // Changing the note marks the document dirty. The note is set first so that dirty
            // listeners already see the new value.
            set
            {
                concreteImplementation.AnalysisNote = value;
                Dirty = true;
            }
        }

        public virtual bool PlotPyretInvisibleRegions
        {
            get { return concreteImplementation.PlotPyretInvisibleRegions; }
            set { concreteImplementation.PlotPyretInvisibleRegions = value; }
        }

        /// <summary>
        /// Get the Run object for the corresponding plate.
        /// </summary>
        public virtual IRun RunDocument
        {
            get { return concreteImplementation.RunDocument; }
        }

        /// <summary>
        /// Returns the Plate ID if available.
        /// </summary>
        /// <returns>Plate ID as string.</returns>
        public virtual string GetPlateId()
        {
            return concreteImplementation.GetPlateId();
        }

        /// <summary>
        /// Generates report with environment data from PyroGramDocuments.
        /// </summary>
        /// <returns>String with formatted report.</returns>
        public virtual string GenerateEnvironmentDataReport( string delimitor )
        {
            return concreteImplementation.GenerateEnvironmentDataReport( delimitor );
        }

        /// <summary>
        /// Generates report with peak heights from PyroGramDocuments.
        /// </summary>
        /// <returns>String with formatted report.</returns>
        public virtual string GeneratePeakHeightsReport( string delimitor )
        {
            return concreteImplementation.GeneratePeakHeightsReport( delimitor );
        }

        /// <summary>
        /// Method that generatesued a string containing formatted pyrogram data.
        /// </summary>
        /// <returns>String containing formatted pyrogram data.</returns>
        public virtual string GeneratePyrogramDataReport()
        {
            return concreteImplementation.GeneratePyrogramDataReport();
        }

        /// <summary>
        /// Method to manage new file event on client.
        /// </summary>
        /// <param name="name"></param>
        public void NewFileEvent( string name )
        {
            // This method and ApplyEntryUpdate are not virtual, so subclasses cannot intercept
            // them.
            concreteImplementation.NewFileEvent( name );
        }

        /// <summary>
        /// Applies the wellsetup to the daufult wellsetup,
        /// or an individual wellsetup (if any.)
        /// </summary>
        /// <param name="entry_doc">the well setup</param>
        /// <param name="ToAll">apply to all wells</param>
        public void ApplyEntryUpdate( IPyroSmartBO entry_doc, int cell, bool ToAll )
        {
            concreteImplementation.ApplyEntryUpdate( entry_doc, cell, ToAll );
        }

        /// <summary>
        /// Gets the controller associated with a certain we.
        /// </summary>
        /// <param name="well_nr">the well number.</param>
        /// <returns>the controller associated with that well.</returns>
        public virtual IEntryController GetWellSetupController( int well_nr )
        {
            return concreteImplementation.GetWellSetupController( well_nr );
        }

        /// <summary>
        /// Retrieves the used wells, or the active wells for the specified anlaysis mode.
        /// </summary>
        public virtual int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return concreteImplementation.GetUsedWellsOrActiveWellsForSpecificMode();
        }

        public event EventHandler OnDirtyChanged;

        #endregion

        #region IPlateControllerInterface members

        /// <summary>
        /// Gets or sets the horizontal position on the plate from where the 8x12 MTP should be zoomed.
        /// </summary>
        public int ZoomPlateXPosition
        {
            get { return zoomPlateXPosition; }

            // Each assignment raises ZoomChanged even when the value is unchanged. Setting X and
            // then Y raises it twice.
            set
            {
                zoomPlateXPosition = value;
                if ( ZoomChanged != null )
                {
                    ZoomChanged( this, new EventArgs() );
                }
            }
        }

        /// <summary>
        /// Gets or sets the vertical position on the plate from where the 8x12 MTP should be zoomed.
        /// </summary>
        public int ZoomPlateYPosition
        {
            get { return zoomPlateYPosition; }
            set
            {
                zoomPlateYPosition = value;

                if ( ZoomChanged != null )
                {
                    ZoomChanged( this, new EventArgs() );
                }
            }
        }

        /// <summary>
        /// Gets or sets the amount of rows fitted into the view when zoom is active. (8 rows max since a MTP has max 8 rows).
        /// </summary>
        public int ZoomPlateViewableRows
        {
            // Row, column and zoom window sizes are stored without checks against each other or
            // against the plate. Callers must keep the window within PlateRows and PlateColumns.
            get { return zoomPlateViewableRows; }
            set { zoomPlateViewableRows = value; }
        }

        /// <summary>
        /// Gets or sets the amount of columns fitted into the view when zoom is active. (12 columns max since a MTP has max 12 columns).
        /// </summary>
        public int ZoomPlateViewableColumns
        {
            get { return zoomPlateViewableColumns; }
            set { zoomPlateViewableColumns = value; }
        }

        /// <summary>
        /// Gets or sets the amount of rows on the MTP.
        /// </summary>
        public int PlateRows
        {
            get { return plateRows; }
            set { plateRows = value; }
        }

        /// <summary>
        /// Gets or sets the amount of columns on the MTP.
        /// </summary>
        public int PlateColumns
        {
            get { return plateColumns; }
            set { plateColumns = value; }
        }

        #endregion

        /// <summary>
        /// Exposes the wrapped controller directly, so calls made through it skip any override in a
        /// subclass of this decorator.
        /// </summary>
        public BaseAnalysisController BaseAnalysisController
        {
            get
            {
                return concreteImplementation;
            }
        }

        public bool ZoomActive
        {
            get { return zoomActive; }
        }

        public event EventHandler ZoomChanged;
    }
}

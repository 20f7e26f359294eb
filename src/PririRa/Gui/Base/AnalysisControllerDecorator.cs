/*
 * Wraps another analysis controller and passes most calls straight through to it. On top of that
 * it keeps its own plate zoom geometry and view reference, and it re-raises the wrapped
 * controller's dirty notifications. Plate size is set once in the constructor from the run's plate
 * format. The zoom window then moves through the position setters, which notify listeners through
 * ZoomChanged. Dispose unhooks the events, then closes and disposes the documents and controllers
 * one level down in a fixed order.
 */
using System;
using PririRa.Interfaces;

namespace PririRa.Gui.Base
{
    public class AnalysisControllerDecorator : IControl, IAnalysisController, IPlateControllerInterface, IDisposable
    {
        /// <summary>
        /// Protected so derived decorators can reach the wrapped controller directly and bypass the
        /// virtual forwarding members.
        /// </summary>
        protected IAnalysisController concreteImplementation;

        /// <summary>
        /// Held here and not forwarded; the View setter also pushes it into the analysis provider.
        /// </summary>
        private IAnalysisView analysisView;

        /// <summary>
        /// Zoom window origin and size, in plate wells; the size starts equal to the full plate.
        /// </summary>
        private int zoomPlateXPosition;
        private int zoomPlateYPosition;
        private int zoomPlateViewableRows;
        private int zoomPlateViewableColumns;
        private int plateRows;
        private int plateColumns;
        private bool zoomActive;

        /// <summary>
        /// Re-raised from the wrapped controller's own OnDirtyChanged, so listeners attach to the
        /// decorator alone.
        /// </summary>
        public event EventHandler OnDirtyChanged;

        /// <summary>
        /// Wraps the controller; the plate geometry follows the run's plate format (8x12 by default).
        /// </summary>
        protected AnalysisControllerDecorator(IAnalysisController controller)
        {
            // Must be assigned before the RunData check below, because RunData reads through
            // concreteImplementation.
            concreteImplementation = controller;
            concreteImplementation.OnDirtyChanged += controller_OnDirtyChanged;

            zoomPlateViewableRows = plateRows = 8;
            zoomPlateViewableColumns = plateColumns = 12;
            // A run with the EightByThree format gives 3 rows by 8 columns. A null run or any
            // other format keeps 8 by 12, with the zoom window covering the whole plate either
            // way.
            if (RunData != null && RunData.PlateFormat == PririRa.Utils.PlateFormats.EightByThree)
            {
                zoomPlateViewableRows = plateRows = 3;
                zoomPlateViewableColumns = plateColumns = 8;
            }
        }
        private void controller_OnDirtyChanged(object sender, EventArgs e)
        {
            if (OnDirtyChanged != null)
            {
                // Passes the original sender on, so handlers see the wrapped controller as sender,
                // not this decorator.
                OnDirtyChanged(sender, e);
            }
        }

        public virtual bool Dirty
        {
            get
            {
                return concreteImplementation.Dirty;
            }
            set
            {
                // Goes to the wrapped controller; any dirty notification reaches listeners only
                // through the relay above.
                concreteImplementation.Dirty = value;
            }
        }

        public virtual void Dispose()
        {
            PerformDispose();
        }

        private void PerformDispose()
        {
            //Here we should release allocated resources
            ZoomChanged = null;
            // Handlers are detached before anything is disposed, so no dirty or zoom event fires
            // here during teardown.
            concreteImplementation.OnDirtyChanged -= new EventHandler(controller_OnDirtyChanged);
            OnDirtyChanged = null;
            // Closes and disposes the document and controller one level below the wrapped
            // controller first, then the wrapped controller's own document, and then the wrapped
            // controller itself.
            concreteImplementation.BaseAnalysisController.Document.Close();
            concreteImplementation.BaseAnalysisController.Document.Dispose();
            concreteImplementation.BaseAnalysisController.Dispose();
            concreteImplementation.Document.Close();
            concreteImplementation.Document.Dispose();
            concreteImplementation.Dispose();         
        }

        public virtual PririRa.Interfaces.IPyroSmartBO Document
        {
            get
            {
                return concreteImplementation.Document;
            }
        }

        public virtual string GenerateEnvironmentDataReport(string delimitor)
        {
            return concreteImplementation.GenerateEnvironmentDataReport(delimitor);
        }

        public virtual string GeneratePeakHeightsReport(string delimitor)
        {
            return concreteImplementation.GeneratePeakHeightsReport(delimitor);
        }

        public virtual string GeneratePyrogramDataReport()
        {
            return concreteImplementation.GeneratePyrogramDataReport();
        }

        public virtual string GenerateRunSetupInfo()
        {
            return concreteImplementation.GenerateRunSetupInfo();
        }

        public virtual string GenHtmlHelper(string xml_doc, string xsl_file, System.Xml.Xsl.XsltArgumentList xArgList)
        {
            return concreteImplementation.GenHtmlHelper(xml_doc, xsl_file, xArgList);
        }

        public virtual int[] GetActiveWellsWithAnalysisResult()
        {
            return concreteImplementation.GetActiveWellsWithAnalysisResult();
        }

        public virtual int[] GetActiveWellsWithAnalysisSetup()
        {
            return concreteImplementation.GetActiveWellsWithAnalysisSetup();
        }

        public virtual int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return concreteImplementation.GetUsedWellsOrActiveWellsForSpecificMode();
        }

        public virtual IWellSetup GetAssayEntry(int well_nr)
        {
            return concreteImplementation.GetAssayEntry(well_nr);
        }

        public virtual long[] GetDispensationMoments(int wellNr)
        {
            return concreteImplementation.GetDispensationMoments(wellNr);
        }

        public virtual char[] GetDispensationOrder(int wellNr)
        {
            return concreteImplementation.GetDispensationOrder(wellNr);
        }

        public virtual string GetDispOrder(int wellNr)
        {
            return concreteImplementation.GetDispOrder(wellNr);
        }

        public virtual string GetEntryID(int wellNr)
        {
            return concreteImplementation.GetEntryID(wellNr);
        }

        public virtual decimal[] GetIntensities(int wellNr)
        {
            return concreteImplementation.GetIntensities(wellNr);
        }

        public virtual string GetPlateId()
        {
            return concreteImplementation.GetPlateId();
        }

        public virtual string GetSampleID(int wellNr)
        {
            return concreteImplementation.GetSampleID(wellNr);
        }

        public virtual long[] GetTimestamps()
        {
            return concreteImplementation.GetTimestamps();
        }

        public virtual int[] GetUsedWells()
        {
            return concreteImplementation.GetUsedWells();
        }

        public virtual bool GetDispOrderMatch(int wellNr)
        {
            // Not forwarded: the result comes from the analysis provider's per-well match table,
            // indexed directly by well number. The answer is false when no provider is attached.
            if (this.AnalysisProv != null)
                return AnalysisProv.DispensationOrderMatches[wellNr];
            else
                return false;
        }

        public virtual string GetWellNote(int wellNr)
        {
            return concreteImplementation.GetWellNote(wellNr);
        }

        public virtual IEntryController GetWellSetupController(int well_nr)
        {
            return concreteImplementation.GetWellSetupController(well_nr);
        }

        public virtual PririRa.Interfaces.IAnalysisProvider AnalysisProv
        {
            get
            {
                return concreteImplementation.AnalysisProv;
            }
            set
            {
                concreteImplementation.AnalysisProv = value;
            }
        }

        public IAnalysisView View
        {
            get
            {
                return analysisView;
            }
            set
            {
                analysisView = value;
                // Requires AnalysisProv to be set first, since the view is handed straight to the
                // provider.
                AnalysisProv.View = analysisView;
            }
        }

        public virtual string Name
        {
            get
            {
                return concreteImplementation.Name;
            }
            set
            {
                concreteImplementation.Name = value;
            }
        }

        public virtual String AnalysisNote
        {
            get
            {
                return concreteImplementation.AnalysisNote;
            }

            set
            {
                // Does nothing when both the old and new notes are null or empty. So moving from
                // null to "" leaves the document clean.
                if (!String.IsNullOrEmpty(concreteImplementation.AnalysisNote) ||
                    !String.IsNullOrEmpty(value))
                {
                    // Only a real change marks the document dirty. With old "a" and new "a",
                    // nothing happens. With old "" and new "x", the note is stored and Dirty is
                    // set to true.
                    if (concreteImplementation.AnalysisNote != value)
                    {
                        concreteImplementation.AnalysisNote = value;
                        Dirty = true;
                    }
                }
            }

        }

        public virtual bool PlotPyretInvisibleRegions
        {
            get
            {
                return concreteImplementation.PlotPyretInvisibleRegions;
            }
            set
            {
                concreteImplementation.PlotPyretInvisibleRegions = value;
            }
        }

        public virtual PririRa.Interfaces.IRun RunDocument
        {
            get
            {
                return concreteImplementation.RunDocument;
            }
        }

        public virtual PririRa.Interfaces.IRunData RunData
        {
            get
            {
                // Served from RunDocument; the constructor relies on this to choose the plate
                // format.
                return concreteImplementation.RunDocument;
            }
        }

        public virtual void Save()
        {
            this.concreteImplementation.Save();
        }

        public virtual void Save(string file_name)
        {
            this.concreteImplementation.Save(file_name);
        }

        /// <summary>
        /// Returns the wrapped controller; Dispose uses it to reach one level further down the
        /// chain.
        /// </summary>
        public IAnalysisController BaseAnalysisController { get { return concreteImplementation; } }

        public int ZoomPlateXPosition    // x index of first zoomed plate well
        {
            get
            {
                return zoomPlateXPosition;
            }
            set
            {
                // Raises ZoomChanged on every assignment, even when the value is unchanged.
                // Setting both X and Y therefore fires the event twice.
                zoomPlateXPosition = value;
                if (ZoomChanged != null)
                {
                    ZoomChanged(this, new EventArgs());
                }
            }
        }

        public int ZoomPlateYPosition    // y index of first zoomed plate well
        {
            get
            {
                return zoomPlateYPosition;
            }
            set
            {
                zoomPlateYPosition = value;
                if (ZoomChanged != null)
                {
                    ZoomChanged(this, new EventArgs());
                }
            }
        }

        public int ZoomPlateViewableRows    // #plate rows covered by zoomed plate
        {
            get
            {
                return zoomPlateViewableRows;
            }
            set
            {
                // Unlike the position setters, the size setters raise no ZoomChanged. Change the
                // size before the position so listeners redraw with the new size.
                zoomPlateViewableRows = value;
            }
        }

        public int ZoomPlateViewableColumns    // #plate columns covered by zoomed plate
        {
            get
            {
                return zoomPlateViewableColumns;
            }
            set
            {
                zoomPlateViewableColumns = value;
            }
        }

        public int PlateRows     // #plate rows;
        {
            get
            {
                return plateRows;
            }
            set
            {
                // Changing the plate size here leaves the zoom window size as it was, so the two
                // can differ after a later change.
                plateRows = value;
            }
        }

        public int PlateColumns  // #plate columns
        {
            get
            {
                return plateColumns;
            }
            set
            {
                plateColumns = value;
            }
        }

        public bool ZoomActive     // true if some areas are zoomed
        {
            get
            {
                return zoomActive;
            }
        }

        /// <summary>
        /// Cleared in Dispose, so handlers added after disposal are never called by this class.
        /// </summary>
        public event System.EventHandler ZoomChanged;

        public void ApplyEntryUpdate(IPyroSmartBO entry_doc, int cell, bool ToAll)
        {
            // Plain forward, non-virtual, so derived decorators cannot intercept it.
            concreteImplementation.ApplyEntryUpdate(entry_doc, cell, ToAll);
        }

        public void NewFileEvent(string name)
        {
            // Plain forward to the wrapped controller, also non-virtual.
            concreteImplementation.NewFileEvent(name);
        }
    }
}

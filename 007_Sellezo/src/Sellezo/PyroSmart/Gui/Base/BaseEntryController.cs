using System;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Utils;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Gui.Base
{
    /// <summary>
    /// This class implements common member variables and methods that is
    /// used whan PyroSmart documents needs to be manipulated (typically
    /// by the UI).
    /// </summary>
    public class BaseEntryController : IControl, IDisposable, IEntryController
    {

        #region Public events

        /// <summary>
        /// This event is triggered for each change in dirty flag.
        /// </summary>
        public event EventHandler OnDirtyChanged;
        public delegate void UpdateScrollBarEventHandler();
        public event UpdateScrollBarEventHandler UpdateScrollBar;
        /// <summary>
        /// This does nothing when no handler is subscribed.
        /// </summary>
        public void NotifyUpdateChildFormScrollbar()
        {
            if (UpdateScrollBar != null)
            {
                UpdateScrollBar();
            }
        }

        #endregion

        #region Private and protected members

        protected IWellSetup _document = null;

        private IWellAnalysisSetup _analysisSetup = null;

        protected IWellAnalysisSetup loadedAnalysisSetup;

        protected bool previousLockStatus;
        protected bool _dirty = false;

        #endregion

        #region properties

        public AnalysisPolymorphismController AnalysisController { get; set; }
        protected AssayType _controllerType;
        public AssayType Type
        {
            get
            {
                return _controllerType;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor has been virtualized. Typically documents
        /// implementing IPyroSmartBO must be created using the factory
        /// creation method. However, the interface must be initialized
        /// with an IPyroSmartBO object.
        /// </summary>
        /// <param name="document">The Business Object to manipulate.</param>
        protected BaseEntryController(IWellSetup document)
        {
            // The document is stored and its lock state captured before SyncDocumentWithSetup
            // runs, because the override reads them. The override runs before the derived
            // constructor's body, so it can rely only on fields set here or by field initializers.
            _document = document;
            previousLockStatus = _document.Locked;
            SyncDocumentWithSetup();
            ResetTraceLog();
        }

        #endregion

        #region Internal properties

        /// <summary>
        /// Get access to the IWellAnalysisSetup object in the document.
        /// </summary>
        public IWellAnalysisSetup WellAnalysisSetup
        {
            get
            {
                return AnalysisSetup;
            }
        }

        /// <summary>
        /// Get access to the IPolymorphismWellAnalysisSetup object in the document.
        /// </summary>
        public IPolymorphismWellAnalysisSetup PolyWellAnalysisSetup
        {
            get
            {
                return AnalysisSetup as IPolymorphismWellAnalysisSetup;
            }
        }

        /// <summary>
        /// Get access to the IPolymorphismWellAnalysisSetup object in the document that was used in the latest sync with document;
        /// </summary>
        public IPolymorphismWellAnalysisSetup LoadedAnalysisSetup
        {
            get
            {
                return loadedAnalysisSetup as IPolymorphismWellAnalysisSetup;
            }
        }

        #endregion

        #region Internal helper methods

        /// <summary>
        /// This method must be implemented for AQ and CpG according to the type of assay.
        /// </summary>
        protected virtual void SyncDocumentWithSetup()
        {
            // Derived controllers must override this. The constructor, Document and every setter
            // call it, so the base version would throw from all of them.
            throw new NotImplementedException();
        }

        #endregion

        #region Implementation of IControl

        /// <summary>
        /// Only a true value is pushed to AnalysisController, so clearing the flag here leaves the
        /// controller's flag as it was. OnDirtyChanged fires on every assignment, even when the
        /// value does not change.
        /// </summary>
        public bool Dirty
        {
            get { return _dirty; }
            set
            {
                _dirty = value;
                if (AnalysisController != null && _dirty)
                    AnalysisController.Dirty = _dirty;
                if (OnDirtyChanged != null)
                    OnDirtyChanged(this, new EventArgs());
            }
        }

        public bool Locked
        {
            get
            {
                // Returns false when there is no document. The setter writes only on an actual
                // change.
                return _document != null && _document.Locked;
            }
            set
            {
                if (_document.Locked != value)
                    _document.Locked = value;
            }
        }

        /// <summary>
        /// Every read syncs the setup into the document first, so callers always get the current
        /// edits.
        /// </summary>
        public IPyroSmartBO Document
        {
            get
            {
                SyncDocumentWithSetup();
                return _document;
            }
        }

        /// <summary>
        /// Get / set name of document. This updates the document.
        /// </summary>
        public string Name
        {
            get
            {
                return _document.Name;
            }
            set
            {
                if (_document.Name != value)
                {
                    Dirty = true;
                    _document.Name = value;
                }
            }
        }

        /// <summary>
        /// Save the document to the given file.
        /// </summary>
        /// <param name="file_name">The file to save to.</param>
        public void Save(string file_name)
        {
            // A document with a Source has already been saved, so its edits are logged into the
            // change log. A new document only has its trace log cleared, since there is no saved
            // state to compare against.
            if (!string.IsNullOrEmpty(Document.Source))
                LogAndResetChanges();
            else
                ResetTraceLog();

            // Syncing happens after logging and before the snapshot, so loadedAnalysisSetup
            // records exactly what is written to the file.
            SyncDocumentWithSetup();
            loadedAnalysisSetup = AnalysisSetup;

            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            factory.Save(Document, file_name);
            // Dirty is cleared only after factory.Save returns. If the save throws, the document
            // stays marked as changed.
            Dirty = false;
        }

        /// <summary>
        /// Save to file. The physical file name is derived from the name of
        /// the document. Note: This method is not really used currently.
        /// </summary>
        public virtual void Save()
        {
            LogAndResetChanges();

            SyncDocumentWithSetup();

            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            factory.Save(Document);
            Dirty = false;
        }

        public string Note
        {
            get
            {
                return _document.Note;
            }
            set
            {
                if (_document.Note != value)
                {
                    Dirty = true;
                    _document.Note = value;
                }
            }
        }

        /// <summary>
        /// A null order in the document is returned as an empty string.
        /// </summary>
        public virtual string DispensationOrder
        {
            get
            {
                if (string.IsNullOrEmpty(_document.DispensationOrder))
                    return string.Empty;
                return _document.DispensationOrder;
            }
            set
            {
                // An unchanged value returns before any syncing, so setting the same order again
                // neither marks the document dirty nor rebuilds the setup.
                if (_document.DispensationOrder != value)
                {
                    Dirty = true;
                    _document.DispensationOrder = value;
                }
                else return;

                // The analysis setup is updated only when there is a sequence to analyse. Without
                // one, only the document's order changes.
                if (AnalysisSetup != null && !string.IsNullOrEmpty(PolyWellAnalysisSetup.GetS2A()))
                {
                    // The comparison ignores case, so an order that differs only in letter case is
                    // not pushed into the setup or re-synced.
                    if (!string.IsNullOrEmpty(AnalysisSetup.GetDispOrder())
                         && !string.IsNullOrEmpty(_document.DispensationOrder)
                         && AnalysisSetup.GetDispOrder().ToUpper() == _document.DispensationOrder.ToUpper())
                        return;

                    AnalysisSetup.SetDispOrder(_document.DispensationOrder);

                    SyncDocumentWithSetup();
                }
            }
        }

        public virtual string S2A
        {
            get
            {
                throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
            }
            set
            {
                throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
            }
        }

        public virtual IWellAnalysisSetup AnalysisSetup
        {
            get
            {
                return _analysisSetup;
            }
            protected set
            {
                _analysisSetup = value;
            }
        }

        public bool[] NormalizationPeaks
        {
            get
            {
                // Returns an empty array when there is no analysis setup. The other peak and limit
                // getters behave the same way.
                if (AnalysisSetup != null)
                    return PolyWellAnalysisSetup.NormalizationPeaks;
                return new bool[0];
            }
            set
            {
                // Unlike the other peak setters, this marks the document dirty first, and does so
                // even when there is no analysis setup.
                Dirty = true;
                if (AnalysisSetup != null)
                {
                    // The setup is reassigned only when the contents differ. The sync still runs
                    // either way.
                    if (!ArrayFunctions.AreEqual(PolyWellAnalysisSetup.NormalizationPeaks, value))
                        PolyWellAnalysisSetup.NormalizationPeaks = value;

                    SyncDocumentWithSetup();
                }
            }
        }
        public decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                if (AnalysisSetup != null)
                    return PolyWellAnalysisSetup.NonSpecificSignalSubtraction;
                return new decimal[0];
            }
            set
            {
                // With no analysis setup, the value is dropped and the dirty flag stays as it was.
                if (AnalysisSetup != null)
                {
                    if (!ArrayFunctions.AreEqual(PolyWellAnalysisSetup.NonSpecificSignalSubtraction, value))
                        PolyWellAnalysisSetup.NonSpecificSignalSubtraction = value;
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }

        public bool[] QualityPeaks
        {
            get
            {
                if (AnalysisSetup != null)
                    return PolyWellAnalysisSetup.QualityPeak;
                return new bool[0];
            }
            set
            {
                if (AnalysisSetup != null)
                {
                    if (!ArrayFunctions.AreEqual(PolyWellAnalysisSetup.QualityPeak, value))
                        PolyWellAnalysisSetup.QualityPeak = value;
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }

        public bool[] ReferencePeaks
        {
            get
            {
                if (AnalysisSetup != null)
                    return PolyWellAnalysisSetup.ReferencePeaks;
                return new bool[0];
            }
            set
            {
                if (AnalysisSetup != null)
                {
                    if (!ArrayFunctions.AreEqual(PolyWellAnalysisSetup.ReferencePeaks, value))
                        PolyWellAnalysisSetup.ReferencePeaks = value;
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }
        public bool[] BlankFailLimit
        {
            get
            {
                if (AnalysisSetup != null)
                    return PolyWellAnalysisSetup.BlankFail;
                return new bool[0];
            }
            set
            {
                if (AnalysisSetup != null)
                {
                    // Blank limits are assigned without an equality check, so every set goes
                    // through to the setup.
                    PolyWellAnalysisSetup.BlankFail = value;
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }

        public bool[] BlankCheckLimit
        {
            get
            {
                if (AnalysisSetup != null)
                    return PolyWellAnalysisSetup.BlankCheck;
                return new bool[0];
            }
            set
            {
                if (AnalysisSetup != null)
                {
                    PolyWellAnalysisSetup.BlankCheck = value;
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }
        public virtual bool[] AllowedNormalizationPeaks()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public virtual bool[] AllowedReferencePeaks()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// Returns an empty array when either the dispensation order or the sequence to analyse is
        /// empty. The base S2A throws, so this needs a derived S2A.
        /// </summary>
        public bool[] AllowedNonSpecificSignalSubtractionDispensations()
        {
            string dispensationOrder = DispensationOrder;
            string s2a = S2A;

            if (dispensationOrder == null || dispensationOrder.Length < 1)
                return new bool[0];
            if (s2a == null || s2a.Length < 1)
                return new bool[0];

            return BaseAnalysis.EnableDispensationsForNonSpecificSignalSubtraction(s2a, dispensationOrder);
        }

        /// <summary>
        /// Returns an empty array when the order or the sequence to analyse is empty.
        /// </summary>
        public bool[] AllowedBlankCheckDispensations()
        {
            string dispensationOrder = DispensationOrder;
            string s2a = S2A;

            if (dispensationOrder == null || dispensationOrder.Length < 1)
                return new bool[0];
            if (s2a == null || s2a.Length < 1)
                return new bool[0];
            return BaseAnalysis.EnableDispensationsForSelectingBlankPassLimit(s2a, dispensationOrder);
        }

        /// <summary>
        /// Returns an empty array when the order or the sequence to analyse is empty.
        /// </summary>
        public bool[] AllowedBlankFailDispensations()
        {
            string dispensationOrder = DispensationOrder;
            string s2a = S2A;

            if (dispensationOrder == null || dispensationOrder.Length < 1)
                return new bool[0];
            if (s2a == null || s2a.Length < 1)
                return new bool[0];
            return BaseAnalysis.EnableDispensationsForSelectingBlankCheckLimit(s2a, dispensationOrder);
        }

        public virtual bool[] AllowedQualityPeaks()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// By default the sequence is accepted unchanged.
        /// </summary>
        public virtual string GetValidS2A(string sequence)
        {
            return sequence;
        }

        public virtual string GenerateDispOrder()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public virtual bool HasTheAnalysisSetupDefaultValues()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public virtual bool HasTheDispensationOrderDefaultValues(int startDispIndex)
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// Get the list of dispensations in the dispensation order that begins the various regions.
        /// </summary>
        public virtual int[] WhatRegionIsTheDispensationPartOf()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public virtual DispensationRegionType[] RegionTypes()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// Returns an empty list unless both the sequence to analyse and the dispensation order are
        /// set.
        /// </summary>
        public List<ValuePair<float, float>> GetTheoreticalPeakHeights()
        {
            if (!string.IsNullOrEmpty(S2A) && !string.IsNullOrEmpty(DispensationOrder))
            {
                return BaseAnalysis.GetTheoreticalPeakHeights(S2A, DispensationOrder);
            }
            else
            {
                return new List<ValuePair<float, float>>();
            }
        }

        /// <summary>
        /// The total number of polymorphisms.
        /// </summary>
        public int GetTotalNrPolymorphisms(IPolymorphismWellAnalysisSetup PolymorphismWellAnalysisSetup)
        {
            // A null setup counts as having no polymorphisms.
            if (PolymorphismWellAnalysisSetup != null)
                return PolymorphismWellAnalysisSetup.GetTotalNrPolymorphisms();
            return 0;
        }

        /// <summary>
        /// The name (from 1-nr).
        /// </summary>
        public string GetPolymorphismName(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup)
        {
            // A null setup gives an empty name.
            if (polymorphismWellAnalysisSetup != null)
                return polymorphismWellAnalysisSetup.GetPolymorphismName(polymorphismNr);
            return string.Empty;
        }

        /// <summary>
        /// The analyze flag (from 1-nr).
        /// </summary>
        public bool GetPolymorphismAnalyze(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup)
        {
            // A null setup gives false, meaning the position is not analysed.
            if (polymorphismWellAnalysisSetup != null)
                return polymorphismWellAnalysisSetup.GetAnalyzePolymorphism(polymorphismNr);
            return false;
        }

        /// <summary>
        /// The type of the polymorphism (from 1-nr).
        /// </summary>
        public PolymorphismType GetPolymorphismType(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup)
        {
            // A null setup gives PolymorphismType.None.
            if (polymorphismWellAnalysisSetup != null)
                return polymorphismWellAnalysisSetup.GetPolymorphismType(polymorphismNr);
            return PolymorphismType.None;
        }

        /// <summary>
        /// Sets the name and analyze boolean in the local data structure and the document in memory.
        /// </summary>
        public virtual void UpdatePolymorphism(int nr, string name, bool? analyze, decimal? lowNormalMethylation, decimal? highNormalMethylation)
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public static bool[] EnableDispensationsForNonSpecificSignalSubtraction(string s2a, string dispensationOrder)
        {
            return BaseAnalysis.EnableDispensationsForNonSpecificSignalSubtraction(s2a, dispensationOrder);
        }

        public static bool[] EnableDispensationsForSelectingBlankPassLimit(string s2a, string dispensationOrder)
        {
            return BaseAnalysis.EnableDispensationsForSelectingBlankPassLimit(s2a, dispensationOrder);
        }

        public static bool[] EnableDispensationsForSelectingBlankCheckLimit(string s2a, string dispensationOrder)
        {
            return BaseAnalysis.EnableDispensationsForSelectingBlankCheckLimit(s2a, dispensationOrder);
        }

        /// <summary>
        /// Converts a stretch of the current dispensation order to the matching stretch of the
        /// sequence to analyse.
        /// </summary>
        public ValuePair<int, int> MapDispOrderStretchToS2A(int start, int length)
        {
            return BaseAnalysis.MapDispOrderStretchToS2A(DispensationOrder, S2A, start, length);
        }

        /// <summary>
        /// Converts a stretch of the sequence to analyse to the matching stretch of the
        /// dispensation order.
        /// </summary>
        public ValuePair<int, int> MapS2AStretchToDispOrder(int start, int length)
        {
            return BaseAnalysis.MapS2AStretchToDispOrder(DispensationOrder, S2A, start, length);
        }

        public virtual void RevertAllParametersToDefault()
        {
            // Nothing is reset or marked dirty when there is no analysis setup.
            if (AnalysisSetup != null)
            {
                PolyWellAnalysisSetup.ToDefault();
                Dirty = true;
                SyncDocumentWithSetup();
            }
        }

        /// <summary>
        /// Dispose of the underlying document and take the class out of garbage collection.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method will dispose the underlying document.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The document is disposed only on the Dispose() path. The finalizer passes false, so
            // it never touches the document.
            if (disposing)
            {
                // Get rid of managed resources.
                ((IPyroSmartBO)_document).Dispose();
            }
        }

        /// <summary>
        /// This method is always down when the class is taken out of garbage collection.
        /// Syntax for destructors in C#.
        /// </summary>
        ~BaseEntryController()
        {
            // Get rid of unmanaged resources.
            Dispose(false);
        }

        /// <summary>
        /// This method is put here , because this method should be 
        /// used in the CpG region as well.
        /// </summary>
        public virtual IPolymorphismWellAnalysisSetup GetSetup()
        {
            return PolyWellAnalysisSetup;
        }

        /// <summary>
        /// Returns Type and thus functionality specific to AQ or CpG.
        /// </summary>
        public virtual AssayType GetAssayType()
        {
            return _controllerType;
        }

        /// <summary>
        /// This method generates log records for two arrays.
        /// </summary>
        protected void FindDeviationsInAnalyzePolymorphisms(
            int[] array1,
            int[] array2,
            string fromValue,
            string toValue,
            IPyroSmartBO document)
        {
            bool found;
            // Only one direction is checked: values in array1 that are missing from array2. A
            // duplicate value in array1 is logged once per occurrence.
            foreach (int value1 in array1)
            {
                found = false;
                foreach (int value2 in array2)
                {
                    if (value1 == value2)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // Positions are stored zero-based and logged one-based, so value 3 is logged
                    // as "Analyze variable position 4 changed."
                    document.AddChangeLogItem(
                        "Analyze variable position " + (value1 + 1).ToString() + " changed.",
                        "Entry",
                        fromValue,
                        toValue,
                        _controllerType);
                }
            }
        }

        #endregion


        #region Log functionality

        /// <summary>
        /// A previous values
        /// </summary>
        public IWellAnalysisSetupParameters PreviousValues
        {
            // Only derived controllers set this value.
            get;
            protected set;
        }

        /// <summary>
        /// This method takes care of logging entered values. It will deal with the AnalysisSetup and the Dispensation order, and 
        /// add entries to the traceLog.
        /// </summary>
        public virtual void LogChanges(
            IWellAnalysisSetupParameters previousValues,
            IWellAnalysisSetupParameters currentValues)
        {
            LogChanges(Document, previousValues, currentValues);
        }

        /// <summary>
        /// This version takes care of logging when well gets results and hence has a traceLog associated with it.
        /// </summary>
        protected virtual void LogChanges(
            IPyroSmartBO document,
            IWellAnalysisSetupParameters previousValues,
            IWellAnalysisSetupParameters currentValues)
        {
        }

        /// <summary>
        /// This funtion resets the parameters after logging. 
        /// It does nothing in the base class.
        /// </summary>
        public virtual void LogAndResetChanges()
        {
        }

        /// <summary>
        /// Resets the trace log. It does nothing in the base class.
        /// </summary>
        public virtual void ResetTraceLog()
        {
        }
        #endregion


    }

}

using System;
using System.Collections.Generic;
using System.Text;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Exceptions;
using PririRa.Gui.Base.Properties;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// The base class for all the controllers.
    /// </summary>
    public partial class BaseEntryController : IControl, IDisposable, IEntryController
    {	
        /// <summary>
        /// The document (CPG/SPG) to which we are controlling the entry of data.
        /// </summary>
        protected IWellSetup _document;
        /// <summary>
        /// This is the copy of the analysis setup contained in the <code>_document</code>.
        /// It's called private to avoid that subclasses set it in the wrong moment. The <code>Properties</code> in the 
        /// subclasses must use the <code>AnalysisSetup</code> property to have access to reading/setting the data.
        /// This property grants a consistent read/write behavior
        /// </summary>
        private IWellAnalysisSetup _analysisSetup;
        /// <summary>
        /// Keeps a reference on the cpg when loaded. This value is used when tolerance and 0-levels are saved in the trace log (change)
        /// </summary>
        protected IWellAnalysisSetup loadedAnalysisSetup = null;
        protected bool previousLockStatus = false;

        protected InvalidSequenceException invalidSequenceException;

        private bool MarkObsoleteDispOrderMsg = false;

		protected bool _dirty;
		private EventHandler _onDirtyChanged;

        public delegate void UpdateScrollBarEventHandler();
        private UpdateScrollBarEventHandler _updateScrollBar;

        protected string _controllerType;

        /// <summary>
        /// Handles the Polymorphism part of the assay.
        /// </summary>
        private AnalysisPolymorphismController _analysisController = null;

        private IList<string> _dispensationOrderGenerationMessages;
        private IWellAnalysisSetupParameters _previousValues;

        /// <summary>
		/// The OnDirtyChanged event, which is raised whenever the value of the Dirty property is changed.
		/// </summary>
		public event EventHandler OnDirtyChanged
		{
			add { _onDirtyChanged += value; }
			remove { _onDirtyChanged -= value; }
		}
        public event UpdateScrollBarEventHandler UpdateScrollBar
        {
            add { _updateScrollBar += value; }
            remove { _updateScrollBar -= value; }
        }

        /// <summary>
        /// Gets/Sets the controller responsible for polymorphism. Which controller that is responsible depends on the assay.
        /// </summary>
        public AnalysisPolymorphismController AnalysisController
        {
            get { return _analysisController; }
            set { _analysisController = value; }
        }

        public void NotifyUpdateChildFormScrollbar()
        {
            if (_updateScrollBar != null)
            {
                _updateScrollBar();
            }
        }

        /// <summary>
        /// Gets and sets the assays currently in use for this document.
        /// </summary>
        public string Type
        {
            get { return _controllerType; }
        }

        /// <summary>
        /// Constructs a new controller object.
        /// </summary>
        /// <param name="document">The document (CPG/SPG) whose data this object controls the entry of.</param>
        protected BaseEntryController(IWellSetup document)
        {
            // Starts with an empty exception object so that InvalidSequenceException is never null
            // before a subclass or parser replaces it.
            this.invalidSequenceException = new InvalidSequenceException();

            _document = document;          

			// Remember the lock status
            previousLockStatus = _document.Locked;

            // Sync the analysis setup with the copy of the document. This needs to be done upon all derived classes
            // when they are constructed. If not, they will not have the correct values when the objct is constructed.
            SyncDocumentWithSetup();

            //Reset any changes in the trace log
            ResetTraceLog();
        }

        /// <summary>
        /// Gets the settings related to analysis of a cpg/spg.
        /// </summary>
        public IWellAnalysisSetup WellAnalysisSetup
        {
            get { return this.AnalysisSetup; }
        }
        /// <summary>
        /// Gets the settings related to polymorphism analysis of a cpg/spg.
        /// </summary>
        public IPolymorphismWellAnalysisSetup PolyWellAnalysisSetup
        {
            get { return this.AnalysisSetup as IPolymorphismWellAnalysisSetup; }
        }

        public IPolymorphismWellAnalysisSetup LoadedAnalysisSetup
        {
            get { return this.loadedAnalysisSetup as IPolymorphismWellAnalysisSetup; }
        }


        /// <summary>
        /// The routine handles the synchronization between the document and the <code>AnalysiSetup</code>. Should only be called
        /// from the property functions when the analysis setup objects need/needs to be filled with data
        /// </summary>
        protected virtual void SyncDocumentWithSetup()
        {
            throw new NotImplementedException();
        }

		/// <summary>
		/// Gets/sets the <code>Dirty</code> status of the object. Must be set when data is changed in the object, so that the 
		/// containing object knows that it needs to prompt the user to save the object upon exit, or persist the object.
		/// </summary>
		public bool Dirty
		{
			get { return _dirty; }
			set
			{
				_dirty = value;

				// Dirty is passed on only as true; clearing it here leaves the polymorphism
				// controller dirty until it is reset there.
				if (AnalysisController != null && _dirty)
				{
					AnalysisController.Dirty = _dirty;
				}

				// Notify the document that it has been changed
				if (_onDirtyChanged != null)
					_onDirtyChanged(this, new EventArgs());
			}
		}

        /// <summary>
        /// This exception was added to the entry controller as part of the Variable Position addin.
        /// It is public in order to be accessible by the OutputParser.
        /// </summary>
        public InvalidSequenceException InvalidSequenceException
        {
            get { return this.invalidSequenceException; }
            set { this.invalidSequenceException = value; }
        }

        public bool ObsoleteDispOrder
        {
            get { return this.MarkObsoleteDispOrderMsg; }
            set { this.MarkObsoleteDispOrderMsg = value; }
        }

        public IList<string> DispensationOrderGenerationMessages
        {
            get { return _dispensationOrderGenerationMessages; }
            protected set { _dispensationOrderGenerationMessages = value; }
        }

        public void ClearDispensationOrderGenerationMessages()
        {
            if (this.DispensationOrderGenerationMessages != null)
            {
                this.DispensationOrderGenerationMessages.Clear();
            }
        }

        public bool Locked
        {
            // Returns false when the document is null, but the setter reads the document without a
            // check and throws in that case.
            get { return this._document != null && this._document.Locked; }
            set
            {
                // Writes only when the value changes, so setting the same lock state does not
                // touch the document.
                if (this._document.Locked != value)
                {
                    this._document.Locked = value;
                }
            }
        }

        /// <summary>
        /// Gets the document associated with this controller object.
        /// </summary>
        public IPyroSmartBO Document
        {
            get
            {
                // Reading Document always re-syncs first, so callers get the current setup values.
                // Each read pays for a sync, and a subclass without an override throws here.
                SyncDocumentWithSetup();

                return (IPyroSmartBO)_document;
            }
        }

        public IWellSetup DocumentAsIWellSetup
        {
            get { return _document; }
            set { _document = value; }
        }

		/// <summary>
		/// Gets/sets the name of the DNA Template.
		/// </summary>
		public string Name
		{
			get { return _document.Name; }
			set
			{
				// Dirty is set before the name is written, so OnDirtyChanged handlers still see
				// the old name.
				if (_document.Name != value)
				{
					this.Dirty = true;
					_document.Name = value;
				}
			}
		}

        /// <summary>
        /// Conduct a save under a given file name
        /// Will reset any logged user changes
        /// </summary>
        /// <param name="file_name">string. The file name.</param>
        /// <returns></returns>
        public void Save(string file_name, bool saveAlways)
        {
            /// If the document was opened by the systems w/o being modified log any changes
            // Reset the changed values in the log if this is a new analysis 
            if (!String.IsNullOrEmpty(this.Document.Source))
                this.LogAndResetChanges();
            else
                this.ResetTraceLog();

	        // Reload the setup from the document first, then keep it as the loaded baseline, so
	        // that later change logging compares against what was actually written to the file.
	        SyncDocumentWithSetup();
            loadedAnalysisSetup = this.AnalysisSetup;
            // Get the factory object.
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();

            // Save the document.
            factory.Save(this.Document, file_name, saveAlways);
            // Cleared only after the factory save returns, so a failed save leaves the controller
            // dirty.
            Dirty = false;
        }
         /// Conduct a save under a given file name
        /// Will reset any logged user changes
        /// </summary>
        /// <param name="file_name">string. The file name.</param>
        /// <returns></returns>
        public void Save(string file_name)
        {
            Save(file_name, false);
        }
        /// Conduct a save of the current document
        /// Will reset any logged user changes
        /// </summary>
        /// <returns></returns>
        public virtual void Save()
        {
            /// If the document was opened by the systems w/o being modified log any changes
            this.LogAndResetChanges();

            // Get the factory object.
            SyncDocumentWithSetup();
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();

            // Save the document.
            factory.Save(this.Document);
            Dirty = false;
        }

        /// <summary>
        /// Gets/sets a free 256-character note associated with the file.
        /// </summary>
        public string Note
        {
            get { return _document.Note; }
            set
            {
                if (_document.Note != value)
                {
                    this.Dirty = true;
                    _document.Note = value;
                }
            }
        }

        /// <summary>
        /// Gets/sets the <code>Dispensation order</code> associated with the object.
        /// </summary>
		public virtual string DispensationOrder
		{		
			get
			{
                // Null is folded into an empty string, so callers can test the length without a
                // null check.
                if (string.IsNullOrEmpty(this._document.DispensationOrder))
                {
                    return string.Empty;
                }
                else
                {
                    return this._document.DispensationOrder;
                }

			}
			set
			{
                if (_document.DispensationOrder != value)
                {
                    this.Dirty = true;
                    _document.DispensationOrder = value;
                }
                else
                {
                    // An unchanged value returns before any setup work, so assigning the same
                    // dispensation order never marks the controller dirty or re-syncs the setup.
                    return;
                }

                // Uses PolyWellAnalysisSetup without a null check, so the setup must be a
                // polymorphism setup whenever AnalysisSetup is set.
                if (this.AnalysisSetup != null && !string.IsNullOrEmpty(this.PolyWellAnalysisSetup.GetS2A()))
                {
                    // In order to avoid irrelevant Dirty = true messages when the DispOrder has not been changed.
                    if (!string.IsNullOrEmpty(this.AnalysisSetup.GetDispOrder()) && 
						!string.IsNullOrEmpty(this._document.DispensationOrder) && 
						this.AnalysisSetup.GetDispOrder().ToUpper() == this._document.DispensationOrder.ToUpper())
                    {
                        // Do nothing the string are the same.
                        return;
                    }
					// Update AnalysisSetup as both the S2A and DO are filled.
            		AnalysisSetup.SetDispOrder(this._document.DispensationOrder);
					// This only runs after the document has changed and the setup has a sequence
					// to analyze, so the setup is updated only when it can describe a real change.
					this.SyncDocumentWithSetup();
                }
            } // End set
		}


        /// <summary>
        /// Gets and sets the sequence to be analyzed.
        /// </summary>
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
                return this._analysisSetup;
            }
            protected set
            {
                this._analysisSetup = value;
            }
        }

        /// <summary>
        /// Sets/gets the NormalizationPeaks setting.
        /// </summary>
        public bool[] NormalizationPeaks
        {
		    get 
		    { 
				if (AnalysisSetup != null)
					return PolyWellAnalysisSetup.NormalizationPeaks; 

			    // With no setup a new empty array is returned, never null; writes to it are lost.
			    return new bool[0];
		    }
		    set 
		    {
                // Unlike the other peak setters, this marks the controller dirty even when the
                // setup is null or the value is unchanged.
                this.Dirty = true;
                if (AnalysisSetup != null)
                {
                    if (!ArrayFunctions.AreEqual(PolyWellAnalysisSetup.NormalizationPeaks, value))
                    {
                        // Graphics thread is updating this while worker thread on analysis completed updates it to false
                        // Use System.Threading.Interlocked
                        PolyWellAnalysisSetup.NormalizationPeaks = value; // out of line invalidates associated analysis results
                    }
                    // Sync runs even when the arrays are equal, so document and setup are brought
                    // in line on every assignment.
                    this.SyncDocumentWithSetup();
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
                if (AnalysisSetup != null)
                {
                    if (!ArrayFunctions.AreEqual(PolyWellAnalysisSetup.NonSpecificSignalSubtraction, value))
                    {
                        // Graphics thread is updating this while worker thread on analysis completed updates it to false
                        // Use System.Threading.Interlocked
                        PolyWellAnalysisSetup.NonSpecificSignalSubtraction = value; // out of line invalidates associated analysis results
                    }
                    this.SyncDocumentWithSetup();
                    this.Dirty = true;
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
                    {
                        // Graphics thread is updating this while worker thread on analysis completed updates it to false
                        // Use System.Threading.Interlocked
                        PolyWellAnalysisSetup.QualityPeak = value; // out of line invalidates associated analysis results
                    }
                    this.SyncDocumentWithSetup();
                    this.Dirty = true;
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
                    {
                        // Graphics thread is updating this while worker thread on analysis completed updates it to false
                        // Use System.Threading.Interlocked
                        PolyWellAnalysisSetup.ReferencePeaks = value; // out of line invalidates associated analysis results
                    }
                    this.SyncDocumentWithSetup();
                    this.Dirty = true;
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
                    // No equality check here, so every assignment replaces the array and counts as
                    // a change.
                    PolyWellAnalysisSetup.BlankFail = value; // out of line invalidates associated analysis results
                    this.SyncDocumentWithSetup();
                    this.Dirty = true;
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
                    PolyWellAnalysisSetup.BlankCheck = value; // out of line invalidates associated analysis results
                    this.SyncDocumentWithSetup();
                    this.Dirty = true;
                }
            }
        }

        /// <summary>
        /// Returns an string array, where each element verified if the corresponding dispensation is allowed
        /// for selection for the Normalization parameter
        /// </summary>
        /// <returns>A string array of 1st/2nd nucleotides in dispensation order.</returns>
        public virtual bool[] AllowedNormalizationPeaks()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public virtual bool[] AllowedReferencePeaks()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// Returns an string array, where each element verified if the corresponding dispensation is allowed
        /// for selection for the Non Specific Signal Subtraction parameter
        /// </summary>
        /// <returns></returns>
        public bool[] AllowedNonSpecificSignalSubtractionDispensations()
        {
            string disporder = this.DispensationOrder;
            string S2A = this.S2A;

            // Both the dispensation order and the sequence are needed. If either is empty, the
            // result is an empty array rather than one entry per dispensation.
            if (disporder == null || disporder.Length < 1)
                return new bool[0];
            if (S2A == null || S2A.Length < 1)
                return new bool[0];

            return BaseAnalysis.EnableDispensationsForNonSpecificSignalSubtraction(S2A, disporder);
        }

        /// <summary>
        /// Returns an string array, where each element verified if the corresponding dispensation is allowed
        /// for selection for the Blank Check Limit parameter
        /// </summary>
        /// <returns></returns>
        public bool[] AllowedBlankCheckDispensations()
        {
            string disporder = this.DispensationOrder;
            string S2A = this.S2A;

            if (disporder == null || disporder.Length < 1)
                return new bool[0];
            if (S2A == null || S2A.Length < 1)
                return new bool[0];

            // This method is named for the blank check limit but calls the pass-limit routine, and
            // the blank fail method below calls the check-limit routine. Keep the pairing as it is
            // unless both callers are checked.
            return BaseAnalysis.EnableDispensationsForSelectingBlankPassLimit(S2A, disporder);
        }
        /// <summary>
        /// Returns an string array, where each element verified if the corresponding dispensation is allowed
        /// for selection for the Blank Fail Limit parameter
        /// </summary>
        /// <returns></returns>
        public bool[] AllowedBlankFailDispensations()
        {
            string disporder = this.DispensationOrder;
            string S2A = this.S2A;

            if (disporder == null || disporder.Length < 1)
                return new bool[0];
            if (S2A == null || S2A.Length < 1)
                return new bool[0];

            return BaseAnalysis.EnableDispensationsForSelectingBlankCheckLimit(S2A, disporder);
        }
        
        /// <summary>
        /// Returns an string array, where each element verified if the corresponding dispensation is allowed
        /// for selection for the Quality Peak parameter
        /// </summary>
        /// <returns></returns>
        public virtual bool[] AllowedQualityPeaks()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// Returns an valid S2A sequence from a mutated S2A.
        /// </summary>
        /// <returns></returns>
        public virtual string GetValidS2A(string sequence)
        {
            return sequence;			
        }

        /// <summary>
        /// Generates a dispensation order from the given s2a. The Analysis sequence (AS) is used to generate the DO. The AS is 
        /// generated with the specified <code>IgnorePolymorphisms</code> for Pyro gold. In Pyro SQA it is generated excluding 
        /// polymorphism regions. The generated DO is set in the DO element. 
        /// </summary>
        /// <returns>A generated dispensation order.</returns>
        public virtual string GenerateDispOrder()
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

		/// <summary>
		/// Compares the setting a default setting values depending on the used assay.
		/// </summary>
		/// <returns>True if the settings and the default are the same</returns>
		public virtual bool HasTheAnalysisSetupDefaultValues() 
		{
			throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
		}


        /// <summary>
        /// Compares the setting a default setting values depending on the used assay.
        /// </summary>
        /// <returns>True if the settings and the default are the same</returns>
        public virtual bool HasTheDispensationOrderDefaultValues(int startDispIndex)
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public virtual int[] WhatRegionIsTheDispensationPartOf() 
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public virtual DispensationRegionType[] RegionTypes() 
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        public List<ValuePair<float, float>> GetTheoreticalPeakHeights()
        {
            // Both strings are needed, otherwise an empty list is returned. The S2A getter throws
            // in this base class, so a subclass must override it.
            if (!String.IsNullOrEmpty(this.S2A) && !String.IsNullOrEmpty(this.DispensationOrder))
                return BaseAnalysis.GetTheoreticalPeakHeights(this.S2A, this.DispensationOrder);

            return new List<ValuePair<float, float>>();
        }

        #region Polymorphism
        public int GetTotalNrPolymorphisms(IPolymorphismWellAnalysisSetup PolymorphismWellAnalysisSetup)
        {
            if (PolymorphismWellAnalysisSetup != null)
            {
                return PolymorphismWellAnalysisSetup.GetTotalNrPolymorphisms();
                
            }
            else
            {
                return 0;
            }


        }

        public string GetPolymorphismName(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup)
        {
            if (polymorphismWellAnalysisSetup != null)
            {
                return polymorphismWellAnalysisSetup.GetPolymorphismName(polymorphismNr);
            }
            else
            {
                return String.Empty;
            }
        }

        public bool GetPolymorphismAnalyze(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup)
        {
            if (polymorphismWellAnalysisSetup != null)
                return polymorphismWellAnalysisSetup.GetAnalyzePolymorphism(polymorphismNr);
            else
                return false;
        }

        public PolymorphismType GetPolymorphismType(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup)
        {
            if (polymorphismWellAnalysisSetup != null)
                return polymorphismWellAnalysisSetup.GetPolymorphismType(polymorphismNr);
            else
                return PolymorphismType.Unknown;
        }

        public virtual void UpdatePolymorphism(int nr, string name, bool? analyze, decimal? lowNormalMethylation, decimal? highNormalMethylation)                
        {
            throw new NotImplementedException(LocalizedUserMessages.NotImplementedExceptionMessage);
        }
        #endregion Polymorphism

        #region Analysis settings

        public static bool[] EnableDispensationsForNonSpecificSignalSubtraction(string s2a, string dispensationOrder)
        {
            return BaseAnalysis.EnableDispensationsForNonSpecificSignalSubtraction(s2a, dispensationOrder);
        }
        /// <summary>
        /// Returns an string array where each element conveys whether the corresponding dispensation is allowed
        /// for selection for the Blank Fail Limit parameter
        /// </summary>
        /// <returns></returns>
        public static bool[] EnableDispensationsForSelectingBlankPassLimit(string s2a, string dispensationOrder)
        {
            return BaseAnalysis.EnableDispensationsForSelectingBlankPassLimit(s2a, dispensationOrder);
        }
        /// <summary>
        /// Returns a bool array whose elements specify whether the corresponding dispensation is allowed 
        /// </summary>
        /// <returns></returns>
        public static bool[] EnableDispensationsForSelectingBlankCheckLimit(string s2a, string dispensationOrder)
        {
            return BaseAnalysis.EnableDispensationsForSelectingBlankCheckLimit(s2a, dispensationOrder);
        }

        public ValuePair<int, int> MapDispOrderStretchToS2A(int start, int length)
        {
            return BaseAnalysis.MapDispOrderStretchToS2A(this.DispensationOrder, this.S2A, start, length);
        }

        public ValuePair<int, int> MapS2AStretchToDispOrder(int start, int length)
        {
            return BaseAnalysis.MapS2AStretchToDispOrder(this.DispensationOrder, this.S2A, start, length);
        }

        public virtual void RevertAllParametersToDefault()
        {
            // Only use the Sequence to reset the signal subtraction here. If we were to use disp order as well this call wouldn't provide the result we're after.
            if (AnalysisSetup != null)
            {
                // Resets every parameter held by the setup, then copies the result back into the
                // document.
                PolyWellAnalysisSetup.ToDefault();
                this.Dirty = true;
                this.SyncDocumentWithSetup();
            }
        }
        #endregion Analysis settings

        /// <summary>
        /// A routine to clean up the object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tell the garbage collector not to call finalize since the object
            // is already disposed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
		/// A routine to clean up the object.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed.</param>
		protected virtual void Dispose(bool disposing)
        {
            // With disposing false (from the finalizer), nothing is touched, because the managed
            // objects may already have been finalized.
            if (disposing)
            {
                // Take care of the object manually.

                // Detach the event handler.
                _onDirtyChanged = null;
                _updateScrollBar = null;

                // Dispose of the document template if not disposed highter in the chain.
                IPyroSmartBO disposableDocument = _document as IPyroSmartBO;
                // The controller owns the document: it is closed and disposed here. A caller must
                // not use the document after disposing the controller.
                if (disposableDocument != null)
                {
                    disposableDocument.Close();
                    disposableDocument.Dispose();
                }
                _document = null;

                // Dispose of created/retrieved sub objects. A created sub
                // object is externally created and passed to our object in
                // its constructor. An created sub object should not be disposed.
                _analysisSetup = null;
                loadedAnalysisSetup = null;

                // The polymorphism controller is owned too and is disposed together with this
                // controller.
                if (AnalysisController != null)
                {
                    AnalysisController.Dispose();
                    AnalysisController = null;
                }
            }
        }

        /// <summary>
        /// Finalize - desctructor automatically called when the object is destructed
        /// </summary>
        ~BaseEntryController()
        {
            // Clean up.
            this.Dispose(false);
        }

        #region IAnalysisController Members

        public virtual IPolymorphismWellAnalysisSetup GetSetup()
        {
            return PolyWellAnalysisSetup;
        }

        #endregion

        public virtual string GetAssayType() {
			return _controllerType;
		}


        /// <summary>
        /// This method compares two integer-arrays.
        /// It logs changes in the document (document.AddChangeLogItem(...)), since all objects derived from IPyroSmartBO also
        /// are derived from IDocument
        /// </summary>
        /// <param name="document"></param>
        /// <param name="array1"></param>
        /// <param name="array2"></param>
        /// <param name="fromValue"></param>
        /// <param name="toValue"></param>
        protected void FindDeviationsInAnalyzePolymorphisms(int[] array1, int[] array2, string fromValue, string toValue, IPyroSmartBO document) {
			bool found;
			foreach (int item in array1)
			{
				found = false;
				// This is a linear search inside a loop, so the cost is length1 × length2. One log
				// entry is made for each item of array1 that is missing from array2.
				foreach (int item2 in array2)
				{
					if (item == item2)
					{
						found = true;
						break;
					}
				}
				if (!found)
					document.AddChangeLogItem(Resources.TheValueOfTheAssessPolymorphism + (item+1) + Resources.ToOnTheTabPage, Resources.ChangedAssessment, fromValue, toValue, _controllerType);
			}
        }


        /// <summary>
        /// Returns the information message for the method.
        /// Does not modify anything.
        /// </summary>
        public virtual string GetInformationMessageOnSave() {
            StringBuilder information_message = new StringBuilder();

            // The message is built only when the obsolete flag is set; otherwise null is returned,
            // not an empty string.
            if (MarkObsoleteDispOrderMsg)
            {
                // If S2A is missing there is no reason to display the message.
                information_message.Append(LocalizedUserMessages.ObsoleteDispensationOrderMessage);
                information_message.Append(Environment.NewLine);
                information_message.Append(Environment.NewLine);
                information_message.Append(LocalizedUserMessages.Continue);
                return information_message.ToString();
            }

            return null;

        }

        /// <summary>
        /// The public overload always logs against Document, which triggers a sync when it is read.
        /// </summary>
        public virtual void LogChanges(IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues)
        {
            this.LogChanges(this.Document, previousValues, currentValues);
        }

        /// <summary>
        /// Empty in the base class; subclasses that need a change log must override it.
        /// </summary>
        protected virtual void LogChanges(IPyroSmartBO document, IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues)
        { 
        }

        public virtual void LogAndResetChanges()
        { 
        }

        public virtual void ResetTraceLog() { 
        }


        public IWellAnalysisSetupParameters PreviousValues
        {
            get { return _previousValues; }
            protected set { _previousValues = value; }
        }

        #region IEntryController members
        #endregion IEntryController members
    }
}

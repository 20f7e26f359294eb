using System;
using System.Xml;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.DataLayer.Analysis.SQA_1_0;
using PririRa.BusinessLayer.BusinessObjects;


namespace PririRa.BusinessLayer.Analysis.SQA.SQA_1_0
{
    #region SQAWellAnalysisSetup
    /// <summary>
    /// Well analysis setup instance for SQA 1.0
    /// </summary>
    public class SQAWellAnalysisSetup : ISQAWellAnalysisSetup, IWellAnalysisSetup, ISQAWellAnalysisSetupParameters, IWellAnalysisSetupParameters
    {
        /// <summary>
        /// Well analysis setup interface wrapper for SQA 1.0
        /// </summary>
        private SQA_1_0_Wrapper _wrapper;

        /// <summary>
        /// Created date
        /// </summary>
        private readonly DateTime _createdDate;

        /// <summary>
        /// Private constructor
        /// </summary>
        private SQAWellAnalysisSetup()
        {
            // Like the result's parameterless constructor, this leaves the wrapper null.
            _createdDate = DateTime.Now;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup">SQA analysis result</param>
        public SQAWellAnalysisSetup(SQAAnalysis setup) 
        {
            _createdDate = DateTime.Now;
            _wrapper = new SQA_1_0_Wrapper(setup);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dispOrder">Dispensation order</param>
        public SQAWellAnalysisSetup(string dispOrder) {
            _createdDate = DateTime.Now;
            _wrapper = new SQA_1_0_Wrapper(dispOrder);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xmlElement">Xml element</param>
        public SQAWellAnalysisSetup(XmlElement xmlElement)
        {
            // CreatedDate is the time this object was built, not a time read from the XML, so a
            // reloaded setup reports a new creation date.
            _createdDate = DateTime.Now;
            _wrapper = new SQA_1_0_Wrapper(xmlElement);    
        }

        /// <summary>
        /// Property for the A Peak reduction factor
        /// </summary>
        public decimal APeakReductionFactor
        {
            get
            {
                return _wrapper.PeakReductionFactor;
            }
            set
            {
                _wrapper.PeakReductionFactor = value;
            }
        }

        /// <summary>
        /// Property for the quality control window
        /// </summary>
        public int QualityControlWindow
        {
            get
            {
                return _wrapper.QualityControlWindow;
            }
            set
            {
                _wrapper.QualityControlWindow = value;
            }
        }

        /// <summary>
        /// Property for the homopolymer
        /// </summary>
        public bool Homopolymer
        {
            get
            {
                return _wrapper.HomoPolymer;
            }
            set
            {
                _wrapper.HomoPolymer = value;
            }
        }

        /// <summary>
        /// Property for the minus shift compensation
        /// </summary>
        public bool MinusShiftCompensation
        {
            get
            {
                return _wrapper.MinusShiftCompensation;
            }
            set
            {
                _wrapper.MinusShiftCompensation = value;
            }
        }

        /// <summary>
        /// Property for the plus shift compensation
        /// </summary>
        public bool PlusShiftCompensation
        {
            get
            {
                return _wrapper.PlusShiftCompensation;
            }
            set
            {
                _wrapper.PlusShiftCompensation = value;
            }
        }

        /// <summary>
        /// Property for the known dispensations
        /// </summary>
        public int[] KnownDisps
        {
            get
            {
                return _wrapper.GetKnownDispensations();
            }
            set
            {
                _wrapper.SetKnownDispensations(value);
            }
        }

        /// <summary>
        /// Property for the RLU cut off check value
        /// </summary>
        public decimal RLUCutOffCheckValue
        {
            get { return _wrapper.RluCheckLimit; }
            set { _wrapper.RluCheckLimit = value; }
        }

        /// <summary>
        /// Property for the RLU cut off failed value
        /// </summary>
        public decimal RLUCutOffFailedValue
        {
            get { return _wrapper.RluFailedLimit; }
            set { _wrapper.RluFailedLimit = value; }
        }

        /// <summary>
        /// Property for the maximal nr checked or failed for passed quality
        /// </summary>
        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            // The members from here on throw on both get and set, so generic code walking
            // IWellAnalysisSetupParameters must not touch them for SQA setups.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the maximal nr failed for checked quality
        /// </summary>
        public int MaximalNrFailedForCheckedQuality
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the ignore high PreSequencing signal
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the save ignored warnings
        /// </summary>
        public bool SaveIgnoredWarnings
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the ignore low signal to noise ratio
        /// </summary>
        public bool IgnoreLowSignalToNoiseRatio
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// Property for the ignore initial baseline drift
        /// </summary>
        public bool IgnoreInitialBaselineDrift
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
               
        /// <summary>
        /// Property for the ignore possible dispensation errors
        /// </summary>
        public bool IgnorePossibleDispensationErrors
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the ignore wide peaks
        /// </summary>
        public bool IgnoreWidePeaks
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// Property for the reference peaks
        /// </summary>
        public bool[] ReferencePeaks
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// Property for the normalization peaks
        /// </summary>
        public bool[] NormalizationPeaks
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// Property for the nonspecific signal subtraction
        /// </summary>
        public decimal[] NonSpecificSignalSubtraction
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// Property for the blank fail
        /// </summary>
        public bool[] BlankFail
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the blank check
        /// </summary>
        public bool[] BlankCheck
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the quality peaks
        /// </summary>
        public bool[] QualityPeak
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the signal to noise template limit
        /// </summary>
        public decimal SignalToNoise_TemplateLimit
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Property for the stringency level
        /// </summary>
        public StringencyLevel StringencyLevel
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Note from the user
        /// </summary>
        public string Note
        {
            get
            {
                return _wrapper.Note;
            }
            set
            {
                _wrapper.Note = value;
            }
        }

        /// <summary>
        /// Method sets up the setup to the default situation
        /// </summary>
        public void ToDefault()
        {
            // The dispensation order is read first and written back so that resetting parameters
            // keeps it; a null or empty order is not reassigned.
            string dispOrder = GetDispOrder();
            if (!String.IsNullOrEmpty(dispOrder))
                this.SetDispOrder(dispOrder);
            // Defaults are applied after the order is restored, since the shared default routine
            // receives this setup and may depend on its order.
            SetParametersToDefault();
        }

        /// <summary>
        /// Method set the dispensation order
        /// </summary>
        /// <param name="dispOrder">Dispensation order</param>
        public void SetDispOrder(string dispOrder)
        {
            _wrapper.DispensationOrder = dispOrder;
        }

        /// <summary>
        /// Method set the short dispensation order
        /// </summary>
        /// <param name="shortDispOrder">Short dispensation order</param>
        public void SetShortDispOrder(string shortDispOrder)
        {
            _wrapper.ShortDispensation = shortDispOrder;
        }
        /// <summary>
        /// Method set the dispensation order without parameter check
        /// </summary>
        /// <param name="dispOrder">Dispensation order</param>
        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Method returns the dispensation order
        /// </summary>
        /// <returns>Dispensation order</returns>
        public string GetDispOrder()
        {
            return _wrapper.DispensationOrder;
        }

        /// <summary>
        /// Method returns the short dispensation order
        /// </summary>
        /// <returns>Short dispensation order</returns>
        public string GetShortDispOrder()
        {
            return _wrapper.ShortDispensation;
        }

        public string GetMultiShotDispensationOrder()
        {
            return _wrapper.MultiShotDispensationOrder;
        }
        
        /// <summary>
        /// Method set the parameters to default
        /// </summary>
        private void SetParametersToDefault()
        {
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
        }

        /// <summary>
        /// Method checks if the setup are equal with the incoming setup
        /// </summary>
        /// <param name="wellSetup">Well analysis setup</param>
        /// <param name="includeDispOrder">Include dispensation order</param>
        /// <returns>True if the setup are equal</returns>
        public bool Equal(IWellAnalysisSetup wellSetup, bool includeDispOrder)
        {
            bool result = true;

            // A setup that is not an ISQAWellAnalysisSetup, including null, skips every check and
            // compares as equal.
            ISQAWellAnalysisSetup setup = wellSetup as ISQAWellAnalysisSetup;
            ISQAWellAnalysisSetup thisSetup = this as ISQAWellAnalysisSetup;
            if (setup != null)
            {
                if (thisSetup.APeakReductionFactor != setup.APeakReductionFactor)
                    result = false;
                if (thisSetup.RLUCutOffCheckValue != setup.RLUCutOffCheckValue)
                    result = false;
                if (thisSetup.RLUCutOffFailedValue != setup.RLUCutOffFailedValue)
                    result = false;
                int[] knownDisps1 = setup.KnownDisps;
                // When only one side has no known dispensations, it is treated as an array of -1
                // of the other's length; for example null against {-1,-1,-1} compares equal, but
                // null against {0,-1,-1} does not.
                if ((setup.KnownDisps == null) && (thisSetup.KnownDisps != null))
                    knownDisps1 = ArrayFunctions.CreateArray(-1, thisSetup.KnownDisps.Length);
                int[] knownDisps2 = thisSetup.KnownDisps;
                if ((thisSetup.KnownDisps == null) && (setup.KnownDisps != null))
                    knownDisps2 = ArrayFunctions.CreateArray(-1, setup.KnownDisps.Length);
                // If both sides are null, both arrays stay null and the result depends on
                // ArrayFunctions.AreEqual for two nulls.
                if (!ArrayFunctions.AreEqual(knownDisps1, knownDisps2))
                    result = false;
                if (thisSetup.QualityControlWindow != setup.QualityControlWindow)
                    result = false;
                if (thisSetup.PlusShiftCompensation != setup.PlusShiftCompensation)
                    result = false;
                if (thisSetup.MinusShiftCompensation != setup.MinusShiftCompensation)
                    result = false;
                if (thisSetup.Homopolymer != setup.Homopolymer)
                    result = false;
                // The dispensation order is compared as strings only when asked, so two setups for
                // different orders can still count as equal. Note, ShortDispOrder and CreatedDate
                // are never compared.
                if (includeDispOrder)
                    if (thisSetup.GetDispOrder() != setup.GetDispOrder())
                        result = false;
            }
            return result;
        }

        /// <summary>
        /// Property for the setup type
        /// </summary>
        public string Type
        {
            get
            {
                return "SQA";
            }
        }

        /// <summary>
        /// Property for the setup major version
        /// </summary>
        public int MajorVersion
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Property for the setup minor version
        /// </summary>
        public int MinorVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Property for the setup namespace
        /// </summary>
        public string Namespace
        {
            get
            {
                return "SQA 1_0";
            }
        }

        /// <summary>
        /// Method returns the setup as an xml element
        /// </summary>
        /// <returns>Xml element of the setup</returns>
        public XmlElement ToXMLElement()
        {
            return _wrapper.ToXMLElement();
        }

        /// <summary>
        /// Property for the created date
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
        }
    }
    #endregion
}

using System;
using System.Xml;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.SQAAnalysisMethod;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
    #region SQAWellAnalysisResult
    /// <summary>
    /// Well analysis result instance for SQA 1.0
    /// </summary>
    public class SQAWellAnalysisResult : ISQAWellAnalysisResult, BusinessObjects.IWellAnalysisResult
    {
        /// <summary>
        /// Well analysis result interface wrapper for SQA 1.0
        /// </summary>
        private SQA_1_0_Wrapper _wrapper;

        /// <summary>
        /// Date the well analysis result was created
        /// </summary>
        private readonly DateTime _createdDate; 

        /// <summary>
        /// User that created the well analysis result
        /// </summary>
        private readonly string _createdBy;

        /// <summary>
        /// Name of the Application in which the SQA_1_0 plugin is running.
        /// </summary>
        private string _applicationName;
        
        /// <summary>
        /// Major version of the Application in which the SQA_1_0 plugin is running.
        /// </summary>
        private int _applicationMajorVersion;

        /// <summary>
        /// Minor version of the Application in which the SQA_1_0 plugin is running.
        /// </summary>
        private int _applicationMinorVersion;

        /// <summary>
        /// Revision version of the Application in which the SQA_1_0 plugin is running.
        /// </summary>
        private int _applicationRevisionVersion;

        /// <summary>
        /// Build version of the Application in which the SQA_1_0 plugin is running.
        /// </summary>
        private int _applicationBuildVersion;

        /// <summary>
        /// Private constructor
        /// </summary>
        private SQAWellAnalysisResult()
        {
            // The parameterless constructor never creates a wrapper, so every wrapper-backed
            // member on an instance built this way would dereference null.
            _createdDate = DateTime.Now;
            _createdBy = BusinessObjects.PyroSmartUser.Instance().Name;

            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="result">SQA analysis result</param>
        public SQAWellAnalysisResult(SQAAnalysis result) 
        {
            // This path records creator and date but leaves the application name and version
            // fields at their defaults of null and zero.
            _wrapper = new SQA_1_0_Wrapper(result);
            _createdDate = DateTime.Now;
            _createdBy = BusinessObjects.PyroSmartUser.Instance().Name;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup">SQA setup</param>
        public SQAWellAnalysisResult(ISQAWellAnalysisSetup setup) 
            : this(setup.ToXMLElement(), DateTime.Now, BusinessObjects.PyroSmartUser.Instance().Name)
        {
            // The chained constructor has already set these from the XML overload, so this
            // reassigns them to a second DateTime.Now and user lookup, and adds the application
            // info the XML overload never sets.
            _createdDate = DateTime.Now;
            _createdBy = BusinessObjects.PyroSmartUser.Instance().Name;

            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xmlElement"> Xml element</param>
        /// <param name="createdDate">Date of creation</param>
        /// <param name="createdBy">Editor</param>
        public SQAWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
        {
            // Creator and date come from the caller rather than the clock, so a result reloaded
            // from storage keeps its original creation stamp.
            _createdDate = createdDate;
            _createdBy = createdBy;
            _wrapper = new SQA_1_0_Wrapper(xmlElement);
        }

        /// <summary>
        /// Method returns the current number of good bases
        /// </summary>
        /// <returns>Current number of good bases</returns>
        public int GetCurrentGoodBases()
        {
            return _wrapper.GetNumCurrentQualityGoodBases();
        }

        /// <summary>
        /// Method returns the current number of uncertain bases
        /// </summary>
        /// <returns>Current number of uncertain bases</returns>
        public int GetCurrentUncertainBases()
        {
            return _wrapper.GetNumCurrentQualityUncertainBases();
        }

        /// <summary>
        /// Method returns the current number of failed bases
        /// </summary>
        /// <returns>Current number of failed bases</returns>
        public int GetCurrentFailedBases()
        {
            return _wrapper.GetNumCurrentQualityFailedBases();
        }
        
        /// <summary>
        /// Method returns the original number of good bases
        /// </summary>
        /// <returns>Original number of good bases</returns>
        public int GetOriginalGoodBases()
        {
            return _wrapper.GetNumOriginalQualityGoodBases();
        }

        /// <summary>
        /// Method returns the original number of uncertain bases
        /// </summary>
        /// <returns>Original number of uncertain bases</returns>
        public int GetOriginalUncertainBases()
        {
            return _wrapper.GetNumOriginalQualityUncertainBases();
        }

        /// <summary>
        /// Method returns the original number of failed bases
        /// </summary>
        /// <returns>Original number of failed bases</returns>
        public int GetOriginalFailedBases()
        {
            return _wrapper.GetNumOriginalQualityFailedBases();
        }

        /// <summary>
        /// Method returns the current number of good dispensations
        /// </summary>
        /// <returns>Current number of good dispensations</returns>
        public int GetCurrentGoodDisp() 
        {
            return _wrapper.GetNumCurrentQualityGoodDisp();
        }

        /// <summary>
        /// Method returns the current number of uncertain dispensations
        /// </summary>
        /// <returns>Current number of uncertain dispensations</returns>
        public int GetCurrentUncertainDisp()
        {
            return _wrapper.GetNumCurrentQualityUncertainDisp();
        }

        /// <summary>
        /// Method returns the current number of failed dispensations
        /// </summary>
        /// <returns>Current number of failed dispensations</returns>
        public int GetCurrentFailedDisp()
        {
            return _wrapper.GetNumCurrentQualityFailedDisp();
        }
        
        /// <summary>
        /// Method sets the original base called sequence
        /// </summary>
        /// <param name="sequence">Original base called sequence</param>
        public void SetOriginalBaseCalledSequence(string sequence)
        {
            _wrapper.OriginalBaseCalledSeq = sequence;
        }

        /// <summary>
        /// Method sets the current base called sequence
        /// </summary>
        /// <param name="sequence">Current base called sequence</param>
        public void SetCurrentBaseCalledSequence(string sequence)
        {
            _wrapper.CurrentBaseCalledSeq = sequence;
        }

        /// <summary>
        /// Method sets the normalized signal values
        /// </summary>
        /// <param name="values">Normalized signal values</param>
        public void SetNormalizedSignalValues(decimal[] values)
        {
            // Signal values are kept as one string produced by ArrayAsString, so the getter
            // depends on the wrapper parsing that same format back.
            _wrapper.SetNormalizedSignalValues(Utils.ArrayAsString.ToString(values));
        }

        /// <summary>
        /// Method returns the drop off functions
        /// </summary>
        /// <param name="level">Level</param>
        /// <returns>Array of drop off functions</returns>
        public double[] GetDropOffFunctions(int level)
        {
            return _wrapper.GetDropOffFunctions(level);
        }

        /// <summary>
        /// Method returns the original classification
        /// </summary>
        /// <returns>Original classification</returns>
        public int[] GetOriginalClassification()
        {
            return _wrapper.GetOriginalClassification();
        }

        /// <summary>
        /// Method sets the original classification
        /// </summary>
        /// <param name="array">Original classification</param>
        public void SetOriginalClassification(int[] array)
        {
            _wrapper.SetOriginalClassification(array);
        }

        /// <summary>
        /// Method returns the current classification
        /// </summary>
        /// <returns>Current classification</returns>
        public int[] GetCurrentClassification()
        {
            return _wrapper.GetCurrentClassification();
        }

        /// <summary>
        /// Method sets the current classification
        /// </summary>
        /// <param name="array">Current classification</param>
        public void SetCurrentClassification(int[] array)
        {
            _wrapper.SetCurrentClassification(array);
        }

        /// <summary>
        /// Method returns the original base called sequence
        /// </summary>
        /// <returns>Original base called sequence</returns>
        public string GetOriginalBaseCalledSequence()
        {
            return _wrapper.OriginalBaseCalledSeq;
        }

        /// <summary>
        /// Method returns the current base called sequence
        /// </summary>
        /// <returns>Current base called sequence</returns>
        public string GetCurrentBaseCalledSequence()
        {
            return _wrapper.CurrentBaseCalledSeq;
        }

        /// <summary>
        /// Method returns the normalized signal values
        /// </summary>
        /// <returns>Normalized signal valuess</returns>
        public decimal[] GetNormalizedSignalValues()
        {
            return _wrapper.GetNormalizedSignalValues();
        }

        /// <summary>
        /// Method set the original quality
        /// </summary>
        /// <param name="goodBases">Number of good bases</param>
        /// <param name="checkBases">Number of uncertain bases</param>
        /// <param name="failedBases">Number of failed bases</param>
        /// <param name="goodDisp">Number of good dispensations</param>
        /// <param name="checkDisp">Number of uncertain dispensations</param>
        /// <param name="failedDisp">Number of failed dispensations</param>
        public void SetOriginalQuality(int goodBases, int checkBases, int failedBases, int goodDisp, int checkDisp, int failedDisp)
        {
            _wrapper.SetOriginalQuality(goodBases, checkBases, failedBases, goodDisp, checkDisp, failedDisp);
        }

        /// <summary>
        /// Method set the current quality
        /// </summary>
        /// <param name="goodBases">Number of good bases</param>
        /// <param name="checkBases">Number of uncertain bases</param>
        /// <param name="failedBases">Number of failed bases</param>
        /// <param name="goodDisp">Number of good dispensations</param>
        /// <param name="checkDisp">Number of uncertain dispensations</param>
        /// <param name="failedDisp">Number of failed dispensations</param>
        public void SetCurrentQuality(int goodBases, int checkBases, int failedBases, int goodDisp, int checkDisp, int failedDisp)
        {
            _wrapper.SetCurrentQuality(goodBases, checkBases, failedBases, goodDisp, checkDisp, failedDisp);
        }

        /// <summary>
        /// Property for the normalization amplitude value
        /// </summary>
        public double NormAmp
        {
            get { return _wrapper.NormAmp; }
            set { _wrapper.NormAmp = value; }
        }

        /// <summary>
        /// Method checks if the well analysis has been edited
        /// </summary>
        /// <returns>True if the result has been edited</returns>
        public bool IsEdited()
        {
            return _wrapper.IsEdited();
        }

        /// <summary>
        /// Method checks if the base called sequence have been changed
        /// </summary>
        /// <returns>True if the base called sequence have been changed</returns>
        public bool IsBaseCalledSeqChanged()
        {
            return _wrapper.IsBaseCalledSeqChanged();
        }

        /// <summary>
        /// Method checks if the quality have been changed
        /// </summary>
        /// <returns>True if the quality have been changed</returns>
        public bool IsQualityChanged()
        {
            return _wrapper.IsQualityChanged();
        }

        /// <summary>
        /// Method return the overall quality
        /// </summary>
        /// <returns>The overall quality</returns>
        public Quality GetOverallQuality() 
        {
            // The setup is rebuilt from this result's own XML on each call, so quality always
            // reflects the settings stored with the result, not a separately held setup object.
            ISQAWellAnalysisSetup setup = GetSetup() as SQAWellAnalysisSetup;
            if (setup != null)
            {
                int goodBases = GetCurrentGoodBases();
                int checkBases = GetCurrentUncertainBases();
                int failedBases = GetCurrentFailedBases();

                // A well with no counted bases at all is Empty, which is distinct from Failed.
                if ((goodBases + checkBases + failedBases) > 0) {
                    // Good needs at least QualityControlWindow good bases; for example with a
                    // window of 20, counts of 20 good, 5 uncertain and 3 failed give Good.
                    if (setup.QualityControlWindow <= GetCurrentGoodBases()) {
                        return Quality.Good;
                    }
                    else if (setup.QualityControlWindow <= (goodBases+checkBases)) {
                        return Quality.Uncertain;
                    }
                    else if (failedBases > 0) {
                        return Quality.Failed;
                    }
                    else if (checkBases > 0){
                        // If the window is not reached and nothing failed, a shorter read is
                        // graded by its worst base: any uncertain base gives Uncertain, otherwise
                        // Good.
                        return Quality.Uncertain;
                    }
                    else {
                        return Quality.Good;
                    }
                }
                else {
                    return Quality.Empty;    
                }
            }
            // Reached only when the rebuilt setup is not an SQAWellAnalysisSetup; since GetSetup
            // always builds one, this is hit only if that construction changes.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Method return the overall quality
        /// </summary>
        /// <returns>The overall quality</returns>
        public Quality GetOverallQuality(int NoGoodBases, int NoUncertainBases)
        {
            // Unlike the overload without parameters, this one grades caller-supplied counts, has
            // no Empty state and no short-read leniency: below the window without enough uncertain
            // bases it is always Failed.
            ISQAWellAnalysisSetup setup = GetSetup() as SQAWellAnalysisSetup;
            if (setup != null)
            {
                if (setup.QualityControlWindow <= NoGoodBases)
                {
                    return Quality.Good;
                }
                else if (setup.QualityControlWindow <= (NoGoodBases + NoUncertainBases))
                {
                    return Quality.Uncertain;
                }
                else
                {
                    return Quality.Failed;
                }
            }
            // A setup that is not an SQAWellAnalysisSetup grades as Failed here rather than
            // throwing.
            return Quality.Failed;
        }

        /// <summary>
        /// Method adds a warning
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="severity">Severity</param>
        /// <param name="type">Type</param>
        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddWarning(message, severity, type);
        }

        public IRegionWarning[] GetWarnings()
        {
            return _wrapper.GetWarnings();
        }

        /// <summary>
        /// Method returns the Setup from the well analysis
        /// </summary>
        /// <returns>The setup</returns>
        public BusinessObjects.IWellAnalysisSetup GetSetup()
        {
            // A new setup object is parsed from the full result XML on every call, so changes made
            // to the returned setup are not written back to this result.
            ISQAWellAnalysisSetup setup = new SQAWellAnalysisSetup(ToXMLElement());
            return setup;
        }

        /// <summary>
        /// Method returns the array of qualities
        /// </summary>
        /// <returns>Array of qualities</returns>
        public Quality[] GetQualityArray()
        {
            // The array is sized by sequence length but filled by the three counts in order good,
            // uncertain, failed; if the counts sum to more than the length, the write throws
            // IndexOutOfRangeException, and if less, the tail keeps the default Quality value.
            Quality[] qualityResult = new Quality[this.GetCurrentBaseCalledSequence().Length];

            int index = 0;
            // The count getters are re-read through the wrapper on each loop test, so the array
            // groups qualities by class and does not map them to base positions.
            for (int i = 0; i < this.GetCurrentGoodBases(); i++)
            {
                qualityResult[index] = Quality.Good;
                index++;
            }
            for (int i = 0; i < this.GetCurrentUncertainBases(); i++)
            {
                qualityResult[index] = Quality.Uncertain;
                index++;
            }

            for (int i = 0; i < this.GetCurrentFailedBases(); i++)
            {
                qualityResult[index] = Quality.Failed;
                index++;
            }

            return qualityResult;
        }

        /// <summary>
        /// Method returns the method version
        /// </summary>
        /// <returns>Method version</returns>
        public string GetMethodVersion()
        {
            // The revision number is left out, so the string has three parts, for example "1.0.3".
            return _methodMajorVersion + "." + _methodMinorVersion + "." + _methodBuildVersion;
        }

        /// <summary>
        /// Property for the method name
        /// </summary>
        public string MethodName
        {
            get
            {
                return _methodName;
            }
            set
            {
                _methodName = value;
            }
        }

        /// <summary>
        /// Property for the method version
        /// </summary>
        public int MethodMajorVersion
        {
            get
            {
                return _methodMajorVersion;
            }
            set
            {
                _methodMajorVersion = value;
            }
        }

        /// <summary>
        /// Property for the method minor version
        /// </summary>
        public int MethodMinorVersion
        {
            get
            {
                return _methodMinorVersion;
            }
            set
            {
                _methodMinorVersion = value;
            }
        }

        /// <summary>
        /// Property for the method build version
        /// </summary>
        public int MethodBuildVersion
        {
            get
            {
                return _methodBuildVersion;
            }
            set
            {
                _methodBuildVersion = value;
            }
        }

        /// <summary>
        /// Property for the method revision version
        /// </summary>
        public int MethodRevisionVersion
        {
            get
            {
                return _methodRevisionVersion;
            }
            set
            {
                _methodRevisionVersion = value;
            }
        }

        /// <summary>
        /// Property for the method name
        /// </summary>
        string _methodName;

        /// <summary>
        /// Property for the method version
        /// </summary>
        int _methodMajorVersion;

        /// <summary>
        /// Property for the method minor version
        /// </summary>
        int _methodMinorVersion;

        /// <summary>
        /// Property for the method build version
        /// </summary>
        int _methodBuildVersion;

        /// <summary>
        /// Property for the method revision version
        /// </summary>
        int _methodRevisionVersion;

        /// <summary>
        /// Property for the setup type
        /// </summary>
        public string Type
        {
            get
            {
                // These type, version and namespace values are constants identifying the SQA 1.0
                // format and are the same as on SQAWellAnalysisSetup.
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
        /// Property for the application major version
        /// </summary>
        public int ApplicationMajorVersion
        {
            get
            {
                return _applicationMajorVersion;
            }
            set
            {
                _applicationMajorVersion = value;
            }
        }

        /// <summary>
        /// Property for the application minor version
        /// </summary>
        public int ApplicationMinorVersion
        {
            get
            {
                return _applicationMinorVersion;
            }
            set
            {
                _applicationMinorVersion = value;
            }
        }

        /// <summary>
        /// Property for the application build version
        /// </summary>
        public int ApplicationBuildVersion
        {
            get
            {
                return _applicationBuildVersion;
            }
            set
            {
                _applicationBuildVersion = value;
            }
        }

        /// <summary>
        /// Property for the application revision version
        /// </summary>
        public int ApplicationRevisionVersion
        {
            get
            {
                return _applicationRevisionVersion;
            }
            set
            {
                _applicationRevisionVersion = value;
            }
        }

        /// <summary>
        /// Proprety for the application name
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                _applicationName = value;
            }
        }

        /// <summary>
        /// Method returns the analysis as xml element.
        /// </summary>
        /// <returns>Xml element</returns>
        public XmlElement ToXMLElement()
        {
            // The result and its setup serialise to the same element, which is what lets GetSetup
            // rebuild a setup from it.
            return _wrapper.ToXMLElement();
        }
        
        /// <summary>
        /// Proprety for the created date
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
        }

        /// <summary>
        /// Proprety for the created by
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }
        }

        /// <summary>
        /// Method returns the current base called sequence edited date
        /// </summary>
        /// <returns>Current base called sequence edited date</returns>
        public DateTime? GetCurrentBaseCalledSequenceEditedDate()
        {
            return _wrapper.CurrentBaseCalledSequenceEditedDate();
        }

        /// <summary>
        /// Method returns the current base called sequence edited by
        /// </summary>
        /// <returns>The current base called sequence edited by</returns>
        public string GetCurrentBaseCalledSequenceEditBy()
        {
            return _wrapper.CurrentBaseCalledSequenceEditBy();
        }

        /// <summary>
        /// Method sets the current base called sequence edited date and by
        /// </summary>
        public void SetCurrentBaseCalledSequenceEditedDateAndEditedBy()
        {
            // The wrapper stamps the edit date and user itself; this takes no arguments, so
            // callers cannot back-date an edit.
            _wrapper.SetCurrentBaseCalledSequenceEditedDateAndEditedBy();
        }

        /// <summary>
        /// Method returns the current quality edited date
        /// </summary>
        /// <returns>Current quality edited date</returns>
        public DateTime? GetCurrentQualityEditedDate()
        {
            return _wrapper.CurrentQualityEditedDate();
        }

        /// <summary>
        /// Method returns the current quality edited by
        /// </summary>
        /// <returns>Current quality edited by</returns>
        public string GetCurrentQualityEditBy()
        {
            return _wrapper.CurrentQualityEditBy();
        }

        /// <summary>
        /// Method sets the current quality edited date and by
        /// </summary>
        public void SetCurrentQualityEditedDateAndEditedBy()
        {
            _wrapper.SetCurrentQualityEditedDateAndEditedBy();
        }
    }
    #endregion
}

/*
 * Holds the CpG methylation result for one well and records who created it, when, and with which
 * application and method versions. All of the analysis data lives in one CpG_1_0_Wrapper; nearly
 * every query, setter and warning method just forwards to it. The constructors differ in how they
 * build the wrapper: from an s2a value, from a stored CpGAnalysis, from a setup's XML, or from
 * saved XML with a known creator and date. EditRegionQuality is the one method with its own logic.
 * After it changes a region's quality, it works out the overall well quality again from the
 * current polymorphism qualities and the setup's limits.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;


namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    /// <summary>
    /// Class that represents a well analyzed as a CpG well
    /// </summary>
    internal class CpGWellAnalysisResult : ICpGWellAnalysisResult, Sellezo.PyroSmart.BusinessLayer.BusinessObjects.IWellAnalysisResult
    {
        #region Fields
        /// <summary>
        /// The wrapper holds every value this object reports. It is assigned once in the
        /// constructors that take arguments, and all the methods below read or change it.
        /// </summary>
        private CpG_1_0_Wrapper _wrapper;
        /// <summary>
        /// The creation stamp is read-only after construction. It is the current time for new
        /// results, or the value passed in when a result is loaded from XML.
        /// </summary>
        private readonly DateTime _createdDate;
        private readonly string _createdBy;

        /// <summary>
        /// The application details are taken from ApplicationInfo in only some constructors. The
        /// CpGAnalysis and XmlElement constructors leave them at their defaults (null and 0) until
        /// a caller sets them through the properties.
        /// </summary>
        private string _applicationName;
        private int _applicationMajorVersion;
        private int _applicationMinorVersion;
        private int _applicationRevisionVersion;
        private int _applicationBuildVersion;

        /// <summary>
        /// No constructor sets the method details. They stay null and 0 until the MethodName and
        /// Method*Version setters are called.
        /// </summary>
        private string _methodName;
        private int _methodMajorVersion;
        private int _methodMinorVersion;
        private int _methodBuildVersion;
        private int _methodRevisionVersion;

        #endregion

        public string CreatedBy
        {
            get { return _createdBy; }
        }

        /// <summary>
        /// Returns the indexes of the polymorphisms covered by the dispensation. EditRegionQuality
        /// uses the same wrapper call to choose which qualities make up the overall quality.
        /// </summary>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            return _wrapper.GetIndexesForPolymorphismsInDispensation();
        }

        #region Constructors
        /// <summary>
        /// Creates a new well analysis result
        /// </summary>
        public CpGWellAnalysisResult(string s2a)
        {
            // Stamps the current time and the name of the user from PyroSmartUser.Instance(). It
            // hands s2a to the wrapper as is, then copies the running application's name and
            // versions.
            _createdDate = DateTime.Now;
            _createdBy = PyroSmart.BusinessLayer.BusinessObjects.PyroSmartUser.Instance().Name;
            _wrapper = new CpG_1_0_Wrapper(s2a);

            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Sets the creation stamp and the application details only. Because it is private, only
        /// code inside this class can use it.
        /// </summary>
        private CpGWellAnalysisResult()
        {
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;

            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Creates a new well analysis result
        /// </summary>
        /// <param name="result">The stored analysis</param>
        public CpGWellAnalysisResult(CpGAnalysis result)
        {
            // Builds the wrapper from a stored CpGAnalysis and stamps the current time and user.
            // The application fields are not filled in here.
            _wrapper = new CpG_1_0_Wrapper(result);
            _createdDate = DateTime.Now;
            _createdBy = PyroSmart.BusinessLayer.BusinessObjects.PyroSmartUser.Instance().Name;

        }

        /// <summary>
        /// Creates a new well analysis result
        /// </summary>
        /// <param name="setup">The well analysis setup</param>
        public CpGWellAnalysisResult(ICpGWellAnalysisSetup setup)
            : this(((IWellAnalysisSetup)setup).ToXMLElement(), DateTime.Now, PyroSmart.BusinessLayer.BusinessObjects.PyroSmartUser.Instance().Name)
        {
            // The chained XML constructor has already run at this point. So the wrapper is built
            // from the setup's XML and the current time and user are stamped. Only the application
            // details are added here.
            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Used to rebuild a result from XML. The caller supplies the creation time and creator, so
        /// the original stamp is kept instead of being replaced with the current time.
        /// </summary>
        public CpGWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
        {
            _createdDate = createdDate;
            _createdBy = createdBy;

            // Everything else about the analysis, including qualities, methylation values and
            // warnings, comes from whatever the wrapper reads out of xmlElement.
            _wrapper = new CpG_1_0_Wrapper(xmlElement);
        }
        #endregion

        /// <summary>
        /// Records the methylation percentage for the site at cpgIdx in the wrapper. The mean,
        /// standard deviation, minimum and maximum queries below also go through the wrapper.
        /// </summary>
        public void SetSiteMethylation(int cpgIdx, decimal methylationPercentage)
        {
            _wrapper.SetMethylation(cpgIdx, methylationPercentage);
        }

        public void SetPolymorphismQuality(int cpgIdx, Quality q)
        {
            _wrapper.SetPolymorphismQuality(cpgIdx, q);
        }

        /// <summary>
        /// Replaces the overall quality directly. EditRegionQuality calls this after it has worked
        /// out the quality again.
        /// </summary>
        public void SetOverallQuality(Quality q)
        {
            _wrapper.SetOverallQuality(q);
        }

        #region ICpGWellAnalysisResult Members

        /// <summary>
        /// Returns the quality of the requested polymorphism
        /// </summary>
        /// <param name="cpgIdx">The polymorphism index</param>
        /// <returns>The quality of the requested polymorphism</returns>
        public Quality GetPolymorphismQuality(int cpgIdx)
        {
            return _wrapper.GetPolymorphismQuality(cpgIdx);
        }

        /// <summary>
        /// Returns the overall quality of the well
        /// </summary>
        public Quality GetOverallQuality()
        {
            return _wrapper.GetOverallQuality();
        }

        public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
        {
            // The setup is rebuilt from this result's own XML on every call. It therefore reflects
            // whatever ToXMLElement returns at that moment, including any earlier edits.
            ICpGWellAnalysisSetup setup = new CpGWellAnalysisSetup(this.ToXMLElement()); 
            return setup;
        }

        /// <summary>
        /// Returns the total number of polymorphism in this assay
        /// </summary>
        public int GetTotalNrPolymorphisms()
        {
            return _wrapper.GetTotalNrPolymorphisms();
        }

        /// <summary>
        /// Returns the number of polymorphism in the dispensation order block (#for plex)
        /// </summary>
        public int GetNrPolymorphismsInDispensation()
        {
            return _wrapper.GetNrPolymorphismsInDispensation();
        }

        /// <summary>
        /// Returns the indexes the polymorphisms in the requested region
        /// </summary>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return _wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        /// <summary>
        /// Returns the indexes for CpG sites in the requested region
        /// </summary>
        public int[] GetIndexesForCpGsInRegion(int regionNr)
        {
            return _wrapper.GetIndexesForCpGsInRegion(regionNr);
        }

        /// <summary>
        /// Returns the number of sites in the requested region
        /// </summary>
        public int GetNrCpGsInRegion(int regionNr)
        {
            return _wrapper.GetNrCpGsInRegion(regionNr);
        }

        /// <summary>
        /// Returns the number of regions in analysis
        /// </summary>
        public int GetNrRegions()
        {
            return _wrapper.GetNrRegions();
        }

        /// <summary>
        /// Returns the number of polymorphisms in the region
        /// </summary>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return _wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public decimal? GetPolymorphismMethylation(int cpgIdx)
        {
            // Checks the type first, so the wrapper's methylation value is only read for CpG
            // positions. For example, if index 3 is not a CpG, the method returns null without
            // asking the wrapper for methylation.
            if (_wrapper.GetPolymorphismType(cpgIdx) == PolymorphismType.CpG)
            {
                return _wrapper.GetPolymorphismMethylation(cpgIdx);
            }
            return null;
        }

        /// <summary>
        /// Mean methylation over all CpG sites. The overload below limits the mean to sites that
        /// have the given quality.
        /// </summary>
        public decimal? GetMeanCpGMethylation()
        {
            return _wrapper.GetMeanMethylation();
        }

        public decimal? GetMeanCpGMethylation(Quality quality)
        {
            return _wrapper.GetMeanMethylation(quality);
        }

        /// <summary>
        /// Counts the methylation values available for the given quality. It is nullable because
        /// the wrapper returns an int?.
        /// </summary>
        public int? GetNumberOfItemsInMethylation(Quality quality)
        {
            return _wrapper.GetNumberOfItemsInMethylation(quality);
        }

        public decimal? GetStdValue()
        {
            return _wrapper.GetStdValue();
        }

        public decimal? GetMaxValue(Quality quality)
        {
            return _wrapper.GetMaxValue(quality);
        }

        public decimal? GetMinValue(Quality quality)
        {
            return _wrapper.GetMinValue(quality);
        }

        public decimal? GetStdValue(Quality quality)
        {
            return _wrapper.GetStdValue(quality);
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return _wrapper.GetPolymorphismFlagForAllRegions();
        }

        public Quality[] GetQualityiesForAllDispensatedCpGs()
        {
            return _wrapper.GetQualityiesForAllDispensatedCpGs();
        }


        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return _wrapper.GetQualityiesForAllDispensatedPolymorphisms();
        }

        public decimal[] GetMethylationForAllAnalyzedCpGs()
        {
            return _wrapper.GetMethylationForAllAnalyzedCpGs();
        }

        public int[] GetIndexesForCpGpolymorphismsInDispensation()
        {
            return _wrapper.GetIndexesForCpGPolymorphismsInDispensation();
        }

        /// <summary>
        /// Stores compensated theoretical peak heights one region at a time, where nr is the region
        /// number. GetCompensatedTheoreticalPeakHaights below returns them as a single array from
        /// the wrapper.
        /// </summary>
        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            _wrapper.SetCompensatedTheoreticalPeakHaightsInRegion(nr, heights);
        }

        public decimal[] GetCompensatedTheoreticalPeakHaights()
        {
            return _wrapper.GetCompensatedTheoreticalPeakHaights();
        }


        #endregion

        #region IWellAnalysisResult Members
        /// <summary>
        /// Serialization is handled by the wrapper. The creation stamp, creator and the application
        /// and method fields held in this class are not written into this element here.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return _wrapper.ToXMLElement();
        }

        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        /// <summary>
        /// Joins the major, minor and build numbers and leaves out the revision. For example, 2, 1
        /// and 7 give "2.1.7". If the setters were never called, the result is "0.0.0".
        /// </summary>
        public string GetMethodVersion()
        {
            return _methodMajorVersion + "." + _methodMinorVersion + "." + _methodBuildVersion;
        }

        /// <summary>
        /// Simple stored values with get and set. The setters let a caller record which method
        /// produced the result after construction.
        /// </summary>
        public string MethodName
        {
            get
            {
                return _methodName;
            }
            set { _methodName = value; }
        }
        public int MethodMajorVersion
        {
            get
            {
                return _methodMajorVersion;
            }
            set { _methodMajorVersion = value; }
        }
        public int MethodMinorVersion
        {

            get { return _methodMinorVersion; }
            set { _methodMinorVersion = value; }
        }

        public int MethodBuildVersion
        {
            get
            {
                return _methodBuildVersion;
            }
            set { _methodBuildVersion = value; }
        }

        public int MethodRevisionVersion
        {
            get
            {
                return _methodRevisionVersion;
            }
            set { _methodRevisionVersion = value; }
        }
        /// <summary>
        /// Fixed identifiers for this result format. The type is "CpG", the version is 1.0 and the
        /// namespace is "CpG 1_0". No instance state affects them.
        /// </summary>
        public string Type
        {
            get { return "CpG"; }
        }

        public int MajorVersion
        {
            get
            {
                return 1;
            }
        }

        public int MinorVersion
        {
            get { return 0; }
        }

        public string Namespace
        {
            get
            {
                return "CpG 1_0";
            }
        }

        /// <summary>
        /// The application version properties can be changed after construction. This covers
        /// results loaded from XML, where the constructor does not fill them in.
        /// </summary>
        public int ApplicationMajorVersion
        {
            get
            {
                return _applicationMajorVersion;
            }
            set { _applicationMajorVersion = value; }
        }
        public int ApplicationMinorVersion
        {

            get { return _applicationMinorVersion; }
            set { _applicationMinorVersion = value; }
        }

        public int ApplicationBuildVersion
        {
            get
            {
                return _applicationBuildVersion;
            }
            set { _applicationBuildVersion = value; }
        }

        public int ApplicationRevisionVersion
        {
            get
            {
                return _applicationRevisionVersion;
            }
            set { _applicationRevisionVersion = value; }
        }

        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set { _applicationName = value; }
        }

        /// <summary>
        /// RegionTypes, WhatRegionIsTheDispensationPartOf, AnalyzableDispensationOrderLength and
        /// WhatDispensationsArePartOfThisRegion describe how the dispensation is split into
        /// regions. All of them are answered by the wrapper.
        /// </summary>
        public DispensationRegionType[] RegionTypes()
        {
            return _wrapper.RegionTypes();
        }
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return _wrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return _wrapper.AnalyzableDispensationOrderLength();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return _wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }

        #endregion

        /// <summary>
        /// Adds a warning to a region
        /// </summary>
        /// <param name="type">Validate,Analyze,Other</param>
        public void AddWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
        {
            // Attaches the warning to the region with number regionNr. The overload without a
            // region number attaches it to the analysis as a whole.
            _wrapper.AddWarning(regionNr, message, severity, type);
        }

        /// <summary>
        /// Adds a general polymorphism warning to a region
        /// </summary>
        public void AddGeneralPolymorphismWarning(int regionIndex, string message, WarningSeverity severity)
        {
            // A shortcut for AddWarning with the type fixed to
            // WarningType.GeneralPolymorphismWarning.
            _wrapper.AddWarning(regionIndex, message, severity, WarningType.GeneralPolymorphismWarning);
        }


        /// <summary>
        /// Adds a warning to the analysis
        /// </summary>
        /// <param name="type">Validate,Analyze,Other</param>
        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddWarning(message, severity, type);
        }


        /// <summary>
        /// Counts the warnings of a region
        /// </summary>
        public int NrWarnings(int regionIndex)
        {
            // Counts the warnings for one region. The overload without arguments asks the wrapper
            // for the count for the whole analysis.
            return _wrapper.NrWarnings(regionIndex);
        }

        /// <summary>
        /// Counts the warnings in the entire analysis
        /// </summary>
        public int NrWarnings()
        {
            return _wrapper.NrWarnings();
        }

        /// <summary>
        /// Returns all the warnings
        /// </summary>
        public IRegionWarning[] GetAllWarnings()
        {
            // Returns the wrapper's complete warning list. GetWarnings returns the list the
            // wrapper keeps for the analysis level.
            return _wrapper.GetAllWarnings();
        }

        /// <summary>
        /// Returns all the warnings in the entire analysis
        /// </summary>
        public IRegionWarning[] GetWarnings()
        {
            return _wrapper.GetWarnings();
        }

        /// <summary>
        /// Returns all the warnings for a region
        /// </summary>
        /// <param name="regionIndex">0 based region index</param>
        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return _wrapper.GetWarnings(regionIndex);
        }


        /// <summary>
        /// Returns every warning for the polymorphism. The next two methods pass an STWarningType
        /// filter to get only general polymorphism warnings or only information entries.
        /// </summary>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex);
        }

        /// <summary>
        /// The filter uses STWarningType, not the WarningType that AddGeneralPolymorphismWarning
        /// writes with.
        /// </summary>
        public IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.GeneralPolymorphismWarning);
        }

        public IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.PolymorphismInformation);
        }


        /// <summary>
        /// Returns if the result is edited or not
        /// </summary>
        public bool IsEdited()
        {
            // Reports the wrapper's edited flag for the whole result. The overload with an index
            // reports it for one site's quality.
            return _wrapper.IsEdited();
        }

        /// <summary>
        /// Returns if the sitequality is edited or not
        /// </summary>
        public bool IsEdited(int index)
        {
            return _wrapper.IsEdited(index);
        }

        /// <summary>
        /// Returns the original quality of the requested polymorphism
        /// </summary>
        /// <param name="index">The polymorphism index</param>
        /// <returns>The quality of the requested polymorphism</returns>
        public Quality GetOriginalQuality(int index)
        {
            // Returns the quality recorded before any edit, so the caller can compare it with the
            // current GetPolymorphismQuality value.
            return _wrapper.GetOriginalQuality(index);
        }

        /// <summary>
        /// Edits the quality of a region and updates the overall quality
        /// </summary>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            // The region is edited first, so the qualities collected below already include the new
            // value.
            _wrapper.EditRegionQuality(regionIndex, q);

            //update overall quality
            int[] polyIndexes = _wrapper.GetIndexesForPolymorphismsInDispensation();
            // Collects the current quality of each polymorphism in the dispensation, in the order
            // of its indexes.
            List<Quality> list = new List<Quality>();

            // If the dispensation has no polymorphisms, the overall quality is left unchanged.
            if (polyIndexes.Length > 0)
            {
                for (int i = 0; i < polyIndexes.Length; i++)
                {
                    list.Add(_wrapper.GetPolymorphismQuality(polyIndexes[i]));
                }

                // The limits come from a setup rebuilt from the XML after the edit. Only its two
                // count limits are passed on.
                ICpGWellAnalysisSetup setup = (ICpGWellAnalysisSetup)GetPolymorphismSetup();
                // Analysis.GetTotalQuality combines the list of qualities with the maximum number
                // of checked or failed sites allowed for a passed quality and the maximum number
                // of failed sites allowed for a checked quality. The first argument is passed as
                // null.
                this.SetOverallQuality(Analysis.GetTotalQuality(null, list,
                    setup.MaximalNrCheckedOrFailedForPassedQuality,
                    setup.MaximalNrFailedForCheckedQuality));
            }
        }


        /// <summary>
        /// Returns the wrapper's frequency for the named allele at the polymorphism. It is nullable
        /// because the wrapper returns a decimal?.
        /// </summary>
        public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            return _wrapper.GetAlleleFrequency(polymorphismIndex, allele);
        }


        /// <summary>
        /// Three ways to read the methylation level flag: for one polymorphism, for all of them as
        /// an array, and for the well as a whole.
        /// </summary>
        public MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr)
        {
            return _wrapper.GetMethylationLevel(polymorphismNr);
        }

        public MetyhlationLevelFlag[] GetMethylationLevels()
        {
            return _wrapper.GetMethylationLevels();
        }

        public MetyhlationLevelFlag GetMethylationLevel()
        {
            return _wrapper.GetMethylationLevel();
        }

        /// <summary>
        /// Returns who edited a polymorphism's quality and when. The date is nullable because the
        /// wrapper returns a DateTime?.
        /// </summary>
        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }


        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }
    }
}

using System;
using PririRa.DataLayer.Analysis.CpG_1_0;
// using CPGBusinessLayer; (nothing here uses it)
using PririRa.Utils;
using System.Xml;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0
{
    /// <summary>
    /// Methylation and polymorphism analysis result for a single well.
    /// Delegates the analysis data to a CpG_1_0_Wrapper.
    /// </summary>
    internal class CpGWellAnalysisResult : IMethylationWellAnalysisResult, IPolymorphismWellAnalysisResult, IWellAnalysisResult
    {
        /// <summary>
        /// Encapsluates all data that knows how to make a methylation analysis
        /// </summary>
        private CpG_1_0_Wrapper wrapper;
        /// <summary>
        /// Date for when the result was created
        /// </summary>
        private readonly DateTime date;
        /// <summary>
        /// User that created the result
        /// </summary>
        private readonly string createdByString;
        /// <summary>
        /// Name of application that created the setup
        /// </summary>
        private string applicationName;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int appMajorVersion;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int appMinorVersion;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int appRevisionVersion;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int appBuildVersion;
        /// <summary>
        /// Name of the method that created the setup
        /// </summary>
        private string methodName;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int methodMajorVersion;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int methodMinorVersion;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int methodBuildVersion;
        /// <summary>
        /// ver 3.6.1 quality control. used for JUST to know, during creation, what version this stuff was created in. for information purposes.
        /// </summary>
        private int methodRevisionVersion;
        /// <summary>
        /// Returns the user that created the result
        /// </summary>
        public string CreatedBy
        {
            // This is the user captured when the object was built, or the value passed in when it
            // was loaded from the database.
            get { return createdByString; }
        }

        /// <summary>
        /// Get the indexes to all dispensations that are polymorhisms
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            // These indexes define the set of qualities that both edit methods use to recompute
            // the overall quality.
            return wrapper.GetIndexesForPolymorphismsInDispensation();
        }

        /// <summary>
        /// constructor from S2Analysis in ccp-format (S2A)
        /// </summary>
        /// <param name="s2a"></param>
        public CpGWellAnalysisResult(string s2a)
        {
            // The creation date and user are taken from the current time and the current
            // PyroSmartUser at construction time.
            date = DateTime.Now;
            createdByString = PyroSmartUser.Instance().Name;
            // The wrapper parses the S2A text. The application details are captured from
            // ApplicationInfo only for information about which build produced this result.
            wrapper = new CpG_1_0_Wrapper(s2a);
            applicationName = ApplicationInfo.ProductName;
            appMajorVersion = ApplicationInfo.MajorVersion;
            appMinorVersion = ApplicationInfo.MinorVersion;
            appRevisionVersion = ApplicationInfo.RevisionVersion;
            appBuildVersion = ApplicationInfo.BuildVersion;
        }


        /// <summary>
        /// Creates the result of an analysis of the setup from the setup's XML.
        /// </summary>
        public CpGWellAnalysisResult(IMethylationWellAnalysisSetup setup)
            : this()
        {
            wrapper = new CpG_1_0_Wrapper(((IWellAnalysisSetup)setup).ToXMLElement());
        }

        /// <summary>
        /// created only to make the setup xml dom'able, please do not use wrapper function
        /// </summary>
        private CpGWellAnalysisResult()
        {
            // The wrapper is never assigned here, so every delegating member would throw
            // NullReferenceException until the wrapper field is set by other means.
            date = DateTime.Now;
            createdByString = PyroSmartUser.Instance().Name;
            applicationName = ApplicationInfo.ProductName;
            appMajorVersion = ApplicationInfo.MajorVersion;
            appMinorVersion = ApplicationInfo.MinorVersion;
            appRevisionVersion = ApplicationInfo.RevisionVersion;
            appBuildVersion = ApplicationInfo.BuildVersion;
        }


    /// <summary>
    /// constructor from a CpGAnalysis (business)
    /// </summary>
    /// <param name="result"></param>
        public CpGWellAnalysisResult(PririRa.DataLayer.Analysis.CpG_1_0.CpGAnalysis result)
        {
            // Unlike the other public constructors, this one leaves the application name and
            // version fields unset, so they keep their defaults (null and 0) unless the setters
            // are called later.
            wrapper = new CpG_1_0_Wrapper(result);
            date = DateTime.Now;
            createdByString = PyroSmartUser.Instance().Name;
        }

        /// <summary>
        /// constructor from an XMLElement from the DB.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="createdDate"></param>
        /// <param name="createdBy"></param>
        public CpGWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
        {
            // The date and user come from the stored record rather than the current time and user,
            // so a reloaded result keeps its original creation details. The application fields
            // stay unset here as well.
            date = createdDate;
            createdByString = createdBy;
            wrapper = new CpG_1_0_Wrapper(xmlElement);
        }


        /// <summary>
        /// sets the methylation for a specified (percentage 0-100)
        /// </summary>
        /// <param name="cpgIdx"></param>
        /// <param name="methylationPercentage"></param>
        public void SetSiteMethylation(int cpgIdx, decimal methylationPercentage)
        {
            // The value is expected as a percentage from 0 to 100. No range check is made at this
            // level.
            wrapper.SetMethylation(cpgIdx, methylationPercentage);
        }

        /// <summary>
        /// sets the quality for a polymorphoism position
        /// </summary>
        /// <param name="cpgIdx"></param>
        /// <param name="q"></param>
        public void SetPolymorphismQuality(int cpgIdx, Quality q)
        {
            wrapper.SetPolymorphismQuality(cpgIdx, q);
        }

        /// <summary>
        /// set the overall quality for the well
        /// </summary>
        /// <param name="q"></param>
        public void SetOverallQuality(Quality q)
        {
            // This replaces the stored overall quality directly. The edit methods below call it
            // with a recomputed value.
            wrapper.SetOverallQuality(q);
        }

        /// <summary>
        /// gets the quality for a polymorphoism position
        /// </summary>
        /// <param name="cpgIdx"></param>
        /// <returns></returns>
        public Quality GetPolymorphismQuality(int cpgIdx)
        {
            return wrapper.GetPolymorphismQuality(cpgIdx);
        }

        /// <summary>
        /// returns the type, i.e, methylation or polymorhism, or something else in the future
        /// </summary>
        /// <param name="cpgIdx"></param>
        /// <returns></returns>
        public PolymorphismType GetPolymorphismType(int cpgIdx)
        {
            return wrapper.GetPolymorphismType(cpgIdx);
        }

        /// <summary>
        /// get the name (id)
        /// </summary>
        /// <param name="cpgIdx"></param>
        /// <returns></returns>
        public string GetPolymorphismName(int cpgIdx)
        {
            return wrapper.GetPolymorphismName(cpgIdx);
        }

        /// <summary>
        /// Gets the overall quality for the well
        /// </summary>
        /// <returns></returns>
        public Quality GetOverallQuality()
        {
            return wrapper.GetOverallQuality();
        }

        /// <summary>
        /// gets the partial setup for the polymorhism part of the analysis
        /// </summary>
        /// <returns></returns>
        public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
        {
            // A new setup object is built from a fresh XML snapshot on every call, so later edits
            // to this result do not show up in a setup that was returned before them.
            return new CpGWellAnalysisSetup(ToXMLElement());
        }

        /// <summary>
        /// gets the total number of polymorphisms in the setup
        /// </summary>
        /// <returns></returns>
        public int GetTotalNrPolymorphisms()
        {
            return wrapper.GetTotalNrPolymorphisms();
        }

        /// <summary>
        /// Returns the total number of polymorphisms in the analysis dispensations (i.e not including reference sequence offset etc)
        /// </summary>
        /// <returns></returns>
        public int GetNrPolymorphismsInDispensation()
        {
            return wrapper.GetNrPolymorphismsInDispensation();
        }

        /// <summary>
        /// returns the indexes for the polymorhisms for a region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        /// <summary>
        /// returns the indexes for the cpns for a region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] GetIndexesForCpNsInRegion(int regionNr)
        {
            // The CpN terms in this class map to the wrapper's methylation-site members.
            return wrapper.GetIndexesForMethylationSitesInRegion(regionNr);
        }

        /// <summary>
        /// gets the number of cpns the specified region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int GetNrCpNsInRegion(int regionNr)
        {
            return wrapper.GetNrMethylationSitesInRegion(regionNr);
        }

        /// <summary>
        /// Number of regions
        /// </summary>
        /// <returns></returns>
        public int GetNrRegions()
        {
            return wrapper.GetNrRegions();
        }

        /// <summary>
        /// returns the number of polymorphisms in the specified region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        /// <summary>
        /// gets the polymorphism position as value (like C/T).
        /// </summary>
        /// <param name="cpgIdx"></param>
        /// <returns></returns>
        public decimal? GetPolymorphismMethylation(int cpgIdx)
        {
            // Only positions of type Polymorphism_C_T carry a methylation value here; every other
            // type yields null, even when the wrapper holds a value for it.
            if (wrapper.GetPolymorphismType(cpgIdx) == PolymorphismType.Polymorphism_C_T)
            {
                return wrapper.GetPolymorphismMethylation(cpgIdx);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// gets the sequence before bisulfite treatment
        /// </summary>
        /// <returns></returns>
        public string GetSequenceBeforeBisulfiteTreatment()
        {
            return wrapper.SequenceBeforeBisulfiteTreatment;
        }

        /// <summary>
        /// gets the mean methylation for all cpns
        /// </summary>
        /// <returns></returns>
        public decimal? GetMethylation()
        {
            return wrapper.GetMeanMethylation();
        }

        /// <summary>
        /// gets the mean methylation for all cpns with the given quality
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public decimal? GetMethylation(Quality quality)
        {
            return wrapper.GetMeanMethylation(quality);
        }

        /// <summary>
        /// gets the number of methylations for the specified quality
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public int? GetNumberOfItemsInMethylation(Quality quality)
        {
            return wrapper.GetNumberOfItemsInMethylation(quality);
        }

        /// <summary>
        /// gets the std for all cpns
        /// </summary>
        /// <returns></returns>
        public decimal? GetStdValue()
        {
            return wrapper.GetStdValue();
        }

        /// <summary>
        /// gets the max value of the methylation for the specified quality
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public decimal? GetMaxValue(Quality quality)
        {
            return wrapper.GetMaxValue(quality);
        }

        /// <summary>
        /// gets the min value of the methylation for the specified quality
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public decimal? GetMinValue(Quality quality)
        {
            return wrapper.GetMinValue(quality);
        }

        /// <summary>
        /// gets the std for the specified quality
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public decimal? GetStdValue(Quality quality)
        {
            return wrapper.GetStdValue(quality);
        }

        /// <summary>
        /// gets all polymorphism flags for all regions
        /// </summary>
        /// <returns></returns>
        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return wrapper.GetPolymorphismFlagForAllRegions();
        }

        /// <summary>
        /// gets quality for all dispensed CpNs
        /// </summary>
        /// <returns></returns>
        public Quality[] GetQualityiesForAllDispensatedCpNs()
        {
            return wrapper.GetQualitiesForAllDispensatedMethylationSites();
        }

        /// <summary>
        /// gets quality for all dispensed polymorphisms
        /// </summary>
        /// <returns></returns>
        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return wrapper.GetQualitiesForAllDispensatedPolymorphisms();
        }

        /// <summary>
        /// gets all methylations for all CpNs
        /// </summary>
        /// <returns></returns>
        public decimal[] GetMethylationForAllAnalyzedCpNs()
        {
            return wrapper.GetMethylationForAllAnalyzedMethylationSites();
        }

        /// <summary>
        /// gets the indexes for all cpns that are dispensations
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForCpNpolymorphismsInDispensation()
        {
            // Despite its name, this returns the indexes of methylation sites in the dispensation,
            // not of polymorphisms.
            return wrapper.GetIndexesForMethylationSitesInDispensation();
        }

        /// <summary>
        /// Set the Compensated Theoretical Heights for a Region
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="heights"></param>
        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            // This overwrites the compensated theoretical heights for one region. The array must
            // match that region in the wrapper.
            wrapper.SetCompensatedTheoreticalPeakHeightsInRegion(nr, heights);
        }


        /// <summary>
        /// Gets the Compensated/Normalized Raw Peaks
        /// </summary>
        /// <returns></returns>
        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            return wrapper.GetCompensatedTheoreticalPeakHeights();
        }

        /// <summary>
        /// Return XmlElement of the analysis.
        /// </summary>
        /// <returns></returns>
        public XmlElement ToXMLElement()
        {
            return wrapper.ToXMLElement();
        }


        /// <summary>
        /// returns the date for when the object was created
        /// </summary>
        public DateTime CreatedDate
        {
            get { return date; }
        }


        /// <summary>
        /// gets the version of method in MajorVersion.MinorVersion.BuildVersion - format
        /// </summary>
        /// <returns></returns>
        public string GetMethodVersion()
        {
            // The revision number is left out, so two methods that differ only in revision give
            // the same string, for example major 1, minor 2, build 3 gives "1.2.3". The fields
            // default to 0 unless the setters are called, so an unset method version reads
            // "0.0.0".
            return methodMajorVersion  + "." +  methodMinorVersion + "." + methodBuildVersion;
        }

        /// <summary>
        /// return version version of the method for quality control purpose
        /// Method Name
        /// </summary>
        public string MethodName { get { return methodName; } set { methodName = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Method Major Version
        /// </summary>
        public int MethodMajorVersion { get { return methodMajorVersion; } set { methodMajorVersion = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Method Minor Version
        /// </summary>
        public int MethodMinorVersion { get { return methodMinorVersion; } set { methodMinorVersion = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Method Build Version
        /// </summary>
        public int MethodBuildVersion { get { return methodBuildVersion; } set { methodBuildVersion = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Method Revision Version
        /// </summary>
        public int MethodRevisionVersion { get { return methodRevisionVersion; } set { methodRevisionVersion = value; } }

        /// <summary>
        /// returns the type of the result
        /// </summary>
        public string Type { get { return "Meth"; } }   
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Method Major Version
        /// </summary>
        public int MajorVersion { get { return 1; } }  
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Method Minor Version
        /// </summary>
        public int MinorVersion { get { return 0; } }
        /// <summary>
        /// returns the classificator namespace
        /// </summary>
        public string Namespace { get { return "PyroMark.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0"; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Application Major Version
        /// </summary>
        public int ApplicationMajorVersion { get { return appMajorVersion; } set { appMajorVersion = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Application Minor Version
        /// </summary>
        public int ApplicationMinorVersion { get { return appMinorVersion; } set { appMinorVersion = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Application Build Version
        /// </summary>
        public int ApplicationBuildVersion { get { return appBuildVersion; } set { appBuildVersion = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Application Revision Version
        /// </summary>
        public int ApplicationRevisionVersion { get { return appRevisionVersion; } set { appRevisionVersion = value; } }
        /// <summary>
        /// return version version of the method for quality control purpose
        /// Application Name
        /// </summary>
        public string ApplicationName { get { return applicationName; } set { applicationName = value; } }

        /// <summary>
        /// gets the region types for all regions
        /// </summary>
        /// <returns></returns>
        public DispensationRegionType[] RegionTypes()
        {
            return wrapper.RegionTypes();
        }

        /// <summary>
        /// gets an array with what regions the dispenations is part of, or -1
        /// </summary>
        /// <returns></returns>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            // Each entry belongs to one dispensation and holds its region index, or -1 when the
            // dispensation lies in no region.
            return wrapper.WhatRegionIsTheDispensationPartOf();
        }

        /// <summary>
        /// gets the length of analysable dispensations
        /// </summary>
        /// <returns></returns>
        public int AnalyzableDispensationOrderLength()
        {
            return wrapper.AnalyzableDispensationOrderLength();
        }

        /// <summary>
        /// gets a list with what dispensations are part of a region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }

        /// <summary>
        /// returns the result type of the specified region
        /// </summary>
        /// <param name="regionIdx"></param>
        /// <returns></returns>
        public ResultType GetRegionResultType(int regionIdx)
        {
            return wrapper.GetRegionResultType(regionIdx);
        }

        /// <summary>
        /// sets edits on a regionresulttype
        /// </summary>
        /// <param name="regionIdx"></param>
        /// <param name="resultType"></param>
        public void SetRegionResultType(int regionIdx, ResultType resultType)
        {
            wrapper.SetRegionResultType(regionIdx, resultType);
        }

        /// <summary>
        /// Adds a warning to the specified region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <param name="message"></param>
        /// <param name="messageId"></param>
        /// <param name="severity"></param>
        /// <param name="type"></param>
        public void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity,
            WarningType type)
        {
            wrapper.AddWarning(regionNr, message, messageId, severity, type);
        }

        /// <summary>
        /// Adds a general polymorphism warning to the specified region
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <param name="message"></param>
        /// <param name="messageId"></param>
        /// <param name="severity"></param>
        public void AddGeneralPolymorphismWarning(int regionIndex, string message, int messageId, WarningSeverity severity)
        {
            // This is a shortcut for AddWarning with the type fixed to
            // WarningType.General_Polymorphism.
            wrapper.AddWarning(regionIndex, message, messageId, severity, WarningType.General_Polymorphism);
        }

        /// <summary>
        /// Adds a warning where the region is unspecified
        /// </summary>
        /// <param name="message"></param>
        /// <param name="messageId"></param>
        /// <param name="severity"></param>
        /// <param name="type"></param>
        public void AddWarning(string message, int messageId, WarningSeverity severity,
            WarningType type)
        {
            // This overload records the warning with no region attached.
            wrapper.AddWarning(message, messageId, severity, type);
        }

        /// <summary>
        /// gets the number of warnings for the specified region
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <returns></returns>
        public int NrWarnings(int regionIndex)
        {
            return wrapper.NrWarnings(regionIndex);
        }

        /// <summary>
        /// Get number of warnings equal or higher than warning severity
        /// </summary>
        /// <param name="warningSeverity"></param>
        /// <returns></returns>
        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.NrWarningsEqualOrHigher(warningSeverity);
        }

        /// <summary>
        /// Get the number of warnings
        /// </summary>
        /// <returns></returns>
        public int NrWarnings()
        {
            return wrapper.NrWarnings();
        }

        /// <summary>
        /// get all warnings
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarnings()
        {
            return wrapper.GetAllWarnings();
        }

        /// <summary>
        /// get all warnings, with no double messages
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return wrapper.GetAllWarningsDistinctly();
        }

        /// <summary>
        /// get all warnings, with no double messages
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctly()
        {
            // This returns warnings made distinct by message id rather than by message text.
            return wrapper.GetAllWarningIdsDistinctly();
        }

        /// <summary>
        /// Get all warnings with no double messages and equal or higher thna warning severity
        /// </summary>
        /// <param name="warningSeverity"></param>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.GetAllWarningsDistinctlyEqualOrHigher(warningSeverity);
        }

        /// <summary>
        /// get all warnings, with no double messages and equals or higher than warningseverity
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(warningSeverity);
        }

        /// <summary>
        /// gets all warnings for all regions
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings()
        {
            return wrapper.GetWarnings();
        }

        /// <summary>
        /// (not supported - see gddr)
        /// </summary>
        /// <returns></returns>
        public IWellAnalysisSetup GetSetup()
        {
            // Callers must use GetPolymorphismSetup; this member of IWellAnalysisSetup always
            // throws.
            throw new System.NotSupportedException();
        }

        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return wrapper.GetWarnings(regionIndex);
        }

        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismWarnings(polymorphismIndex);
        }

        public IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            // This calls the same wrapper method as GetPolymorphismWarnings, filtered to the
            // GeneralPolymorphismWarning type.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, PririRa.DataLayer.Analysis.CpG_1_0.STWarningType.GeneralPolymorphismWarning);
        }

        public IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            // This uses the warning store filtered to the PolymorphismInformation type, so
            // informational entries come back as IRegionWarning objects.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, PririRa.DataLayer.Analysis.CpG_1_0.STWarningType.PolymorphismInformation);
        }

        /// <summary>
        /// This reports whether the wrapper has recorded any edit on this result.
        /// </summary>
        public bool IsEdited()
        {
            return wrapper.IsEdited();
        }

        /// <summary>
        /// This reports whether the wrapper has recorded an edit at the given index.
        /// </summary>
        public bool IsEdited(int index)
        {
            return wrapper.IsEdited(index);
        }

        /// <summary>
        /// Gets the original quality for the specified index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Quality GetOriginalQuality(int index)
        {
            // This returns the quality from before any edits, so an edit can be compared with the
            // value it replaced.
            return wrapper.GetOriginalQuality(index);
        }

        /// <summary>
        /// Edit the quality for a region and recalculate the overall quality
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <param name="q"></param>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            wrapper.EditRegionQuality(regionIndex, q);
            // The overall quality is rebuilt from the polymorphism qualities in the dispensation
            // after the region edit, so the edit must be applied first or the old quality would be
            // read back.
            int[] dispensations = wrapper.GetIndexesForPolymorphismsInDispensation();
            System.Collections.Generic.List<Quality> qualityies = new System.Collections.Generic.List<Quality>();

            // With no polymorphisms in the dispensation the overall quality is left as it was;
            // GetTotalQuality is never called with an empty list.
            if (dispensations.Length > 0)
            {
                foreach (int d in dispensations)
                {
                    qualityies.Add(wrapper.GetPolymorphismQuality(d));
                }
                // The setup is rebuilt from this result's own XML on every call, so the thresholds
                // always come from the data the wrapper holds now. The cast assumes
                // GetPolymorphismSetup returns a type that also implements
                // IMethylationWellAnalysisSetup, and it throws InvalidCastException otherwise.
                IMethylationWellAnalysisSetup setup = (IMethylationWellAnalysisSetup)GetPolymorphismSetup();
                // The first argument is passed as null, so only the polymorphism qualities and the
                // two threshold counts from the setup decide the overall quality.
                SetOverallQuality(Analysis.GetTotalQuality(
                    null,
                    qualityies,
                    setup.MaximalNrCheckedOrFailedForPassedQuality,
                    setup.MaximalNrFailedForCheckedQuality));
            }

        }

        /// <summary>
        /// Edits the polymorphim quality
        /// </summary>
        /// <param name="polyIndex"></param>
        /// <param name="q"></param>
        public void EditPolymorphismQuality(int polyIndex, Quality q)
        {
            wrapper.EditPolymorphismQuality(polyIndex, q);
            // Same order as in EditRegionQuality: the single polymorphism edit is stored first,
            // then every dispensed polymorphism quality, including the one just edited, is read
            // back to recompute the overall quality.
            int[] dispensations = wrapper.GetIndexesForPolymorphismsInDispensation();
            System.Collections.Generic.List<Quality> qualities = new System.Collections.Generic.List<Quality>();

            // An empty dispensation leaves the overall quality untouched.
            if (dispensations.Length > 0)
            {
                foreach (int d in dispensations)
                {
                    qualities.Add(wrapper.GetPolymorphismQuality(d));
                }
                // The thresholds are read from a setup rebuilt from ToXMLElement, which means the
                // whole result is serialized on each edit.
                IMethylationWellAnalysisSetup setup = (IMethylationWellAnalysisSetup)GetPolymorphismSetup();
                // The overall quality is written through SetOverallQuality, which replaces any
                // overall quality set earlier by hand.
                SetOverallQuality(Analysis.GetTotalQuality(
                    null,
                    qualities,
                    setup.MaximalNrCheckedOrFailedForPassedQuality,
                    setup.MaximalNrFailedForCheckedQuality));
            }

        }


        /// <summary>
        /// return the frequency for the specified alle for a polymorphism
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="allele"></param>
        /// <returns></returns>
        public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            return wrapper.GetAlleleFrequency(polymorphismIndex, allele);
        }

        /// <summary>
        /// gets the methylation level for the specified polymorhism
        /// </summary>
        /// <param name="polymorphismNr"></param>
        /// <returns></returns>
        public MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr)
        {
            return wrapper.GetMethylationLevel(polymorphismNr);
        }

        /// <summary>
        /// gets the methylation level for all polymorhisms
        /// </summary>
        /// <returns></returns>
        public MetyhlationLevelFlag[] GetMethylationLevels()
        {
            return wrapper.GetMethylationLevels();
        }

        /// <summary>
        /// gets the methylation for the entire analysis
        /// </summary>
        /// <returns></returns>
        public MetyhlationLevelFlag GetMethylationLevel()
        {
            return wrapper.GetMethylationLevel();
        }

        /// <summary>
        /// gets the polymorhpsim quality edited date
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }

        /// <summary>
        /// gets the polymorhpsim quality edited by
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }
    }
}

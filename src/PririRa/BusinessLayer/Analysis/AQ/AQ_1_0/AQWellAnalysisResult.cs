/*
 * Holds the AQ analysis result of one well. Almost every member forwards to an AQ_1_0_Wrapper,
 * which keeps the result data and produces its XML. The constructors differ in where the wrapper
 * gets its data (a string, an AQAnalysis, the XML of a setup, or stored XML) and in whether the
 * creation stamp and application info are taken from now or from stored values. The two
 * quality-editing methods write through the wrapper and then recompute the overall quality. That
 * recalculation reads its thresholds from a setup rebuilt from this result's own XML. Method name
 * and version fields are set by no constructor, only through their properties.
 */
using System;
using System.Collections.Generic;
using PririRa.Interfaces;
using PririRa.Utils;
// using PririRa.Analysis.TaskHandler_1_0; (nothing here uses it)
using PririRa.DataLayer.Analysis.AQ_1_0;
using PririRa.DataLayer;
using PririRa.BusinessLayer.BusinessObjects;
using System.Xml;

namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0
{
    class AQWellAnalysisResult : IAQWellAnalysisResult 
    {
        /// <summary>
        /// Holds every analysis value of the well. It is assigned once in each public constructor,
        /// and all queries, edits and serialization go through it.
        /// </summary>
        private AQ_1_0_Wrapper wrapper;
        /// <summary>
        /// Set once per constructor: the current time for new results, or the stored date when
        /// restored from XML.
        /// </summary>
        private readonly DateTime created;
        /// <summary>
        /// Name of the current PyroSmartUser for new results, or the stored name when restored from
        /// XML.
        /// </summary>
        private readonly string creator;
        /// <summary>
        /// Application info is filled from ApplicationInfo by the string constructor and by the
        /// private one. Otherwise it keeps its default (null, 0) until a property setter assigns
        /// it.
        /// </summary>
        private string applicationName;
        private int applicationMajorVersion;
        private int applicationMinorVersion;
        private int applicationRevisionVersion;
        private int applicationBuildVersion;
        /// <summary>
        /// No constructor sets the method fields, so methodName stays null and the versions stay 0
        /// until their setters are called.
        /// </summary>
        private string methodName;
        private int methodMajorVersion;
        private int methodMinorVersion;
        private int methodBuildVersion;
        private int methodRevisionVersion;

        /// <summary>
        /// For new AQWellAnalysisResults
        /// </summary>
        public AQWellAnalysisResult(string s2a)
        {
            created = DateTime.Now;
            creator = PyroSmartUser.Instance().Name;
            // The wrapper is built from the given string, and the stamp and application info come
            // from the running program.
            wrapper = new AQ_1_0_Wrapper(s2a);

            applicationName = ApplicationInfo.ProductName;
            applicationMajorVersion = ApplicationInfo.MajorVersion;
            applicationMinorVersion = ApplicationInfo.MinorVersion;
            applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            applicationBuildVersion = ApplicationInfo.BuildVersion;
            
        }

        /// <summary>
        /// Stamps creation time, user and application info but leaves the wrapper unset. It is only
        /// reached through this() from the setup constructor, which then assigns the wrapper.
        /// </summary>
        private AQWellAnalysisResult()
        {
            created = DateTime.Now;
            creator = PyroSmartUser.Instance().Name;

            applicationName = ApplicationInfo.ProductName;
            applicationMajorVersion = ApplicationInfo.MajorVersion;
            applicationMinorVersion = ApplicationInfo.MinorVersion;
            applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// For creating new AQWellAnalysisResults where AQ algorithm executed within METHOD
        /// </summary>
        public AQWellAnalysisResult(AQAnalysis result)
        {
            // Only the wrapper, the creation time and the user are set here; application and
            // method fields keep their defaults.
            wrapper = new AQ_1_0_Wrapper(result);
            created = DateTime.Now;
            creator = PyroSmartUser.Instance().Name;
        }
        /// <summary>
        /// Creates the result of an analysis of the setup: its XML (setup part filled in), with
        /// the creation stamp and application info of now.
        /// </summary>
        public AQWellAnalysisResult(IAQWellAnalysisSetup setup)
            : this()
        {
            // The cast is needed because ToXMLElement is called through IWellAnalysisSetup, not
            // through IAQWellAnalysisSetup. The stamp and application info were already set by the
            // chained private constructor.
            wrapper = new AQ_1_0_Wrapper(((IWellAnalysisSetup)setup).ToXMLElement());
        }

        /// <summary>
        /// Restores a stored result: the given date and user replace "now", and the XML element
        /// supplies all analysis data. Application and method fields are not read from the XML here
        /// and stay at their defaults.
        /// </summary>
        public AQWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
        {
            created = createdDate;
            creator = createdBy;
            wrapper = new AQ_1_0_Wrapper(xmlElement);
        }

        #region PolymorphismWellAnalysisResult Members

        /// <summary>
        /// These indexes decide which polymorphisms the two Edit…Quality methods feed into the
        /// overall-quality recalculation.
        /// </summary>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            return wrapper.GetIndexesForPolymorphismsInDispensation();
        }

        public void SetAlleleFrequency(int polymorphismIndex, string allele, decimal alleleFrequency)
        {
            wrapper.SetAlleleFrequency(polymorphismIndex, allele, alleleFrequency);
        }

        public void SetPolymorphismQuality(int AQIdx, Quality q)
        {
            wrapper.SetPolymorphismQuality(AQIdx, q);
        }

        public void SetOverallQuality(Quality q)
        {
            wrapper.SetOverallQuality(q);
        }

        public Quality GetPolymorphismQuality(int AQIdx)
        {
            return wrapper.GetPolymorphismQuality(AQIdx);
        }

        public string GetPolymorphismName(int cpgIdx)
        {
            return wrapper.GetPolymorphismName(cpgIdx);
        }

        public Quality GetOverallQuality()
        {
            return wrapper.GetOverallQuality();
        }

        public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
        {
            // Each call builds a new setup object from the current XML of this result, so the
            // setup reflects the data held by the wrapper at that moment.
            IAQWellAnalysisSetup tmp = new AQWellAnalysisSetup(this.ToXMLElement());
            return tmp;
        }

        public IWellAnalysisSetup GetSetup()
        {
            throw new NotImplementedException();
        }

        public int GetTotalNrPolymorphisms()
        {
            return wrapper.GetTotalNrPolymorphisms();
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return wrapper.GetNrPolymorphismsInDispensation();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int GetNrRegions()
        {
           return wrapper.GetNrRegions();
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return wrapper.GetPolymorphismFlagForAllRegions();
        }

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return wrapper.GetQualityiesForAllDispensatedPolymorphisms();
        }

        public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            return wrapper.GetAlleleFrequency(polymorphismIndex, allele);
        }

        public bool ExistsAllele(int polymorphismIndex, string allele)
        {
            return wrapper.ExistsAllele(polymorphismIndex, allele);
        }

        /// <summary>
        /// Forwards the heights for region nr to the wrapper's
        /// SetCompensatedTheoreticalPeakHeightsInRegion; the matching getter takes no region
        /// argument.
        /// </summary>
        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            wrapper.SetCompensatedTheoreticalPeakHeightsInRegion(nr, heights);
        }

        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            return wrapper.GetCompensatedTheoreticalPeakHeights();
        }

        #endregion
        #region IXMLSerializable Members

        /// <summary>
        /// The XML comes entirely from the wrapper. CreatedDate, CreatedBy and the method and
        /// application fields are not added by this method.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return wrapper.ToXMLElement();
        }

        public DateTime CreatedDate
        {
            get { return created; }
        }

        public string CreatedBy
        {
            get { return creator; }
        }

        /// <summary>
        /// Joins major, minor and build with dots; for example 1, 2 and 5 give "1.2.5". The
        /// revision number is not included.
        /// </summary>
        public string GetMethodVersion()
        {
            return methodMajorVersion + "." + methodMinorVersion + "." + methodBuildVersion;
        }

        public string MethodName
        {
            get
            {
                return methodName;
            }
            set
            {
                methodName = value;
            }
        }

        public int MethodMajorVersion
        {
            get
            {
                return methodMajorVersion;
            }
            set
            {
                methodMajorVersion = value;
            }
        }

        public int MethodMinorVersion
        {
            get
            {
                return methodMinorVersion;
            }
            set
            {
                methodMinorVersion = value;
            }
        }

        public int MethodBuildVersion
        {
            get
            {
                return methodBuildVersion;
            }
            set
            {
                methodBuildVersion = value;
            }
        }

        public int MethodRevisionVersion
        {
            get
            {
                return methodRevisionVersion;
            }
            set
            {
                methodRevisionVersion = value;
            }
        }

        public int ApplicationMajorVersion
        {
            get
            {
                return applicationMajorVersion;
            }
            set
            {
                applicationMajorVersion = value;
            }
        }

        public int ApplicationMinorVersion
        {
            get
            {
                return applicationMinorVersion;
            }
            set
            {
                applicationMinorVersion = value;
            }
        }

        public int ApplicationBuildVersion
        {
            get
            {
                return applicationBuildVersion;
            }
            set
            {
                applicationBuildVersion = value;
            }
        }

        public int ApplicationRevisionVersion
        {
            get
            {
                return applicationRevisionVersion;
            }
            set
            {
                applicationRevisionVersion = value;
            }
        }

        public string ApplicationName
        {
            get
            {
                return applicationName;
            }
            set
            {
                applicationName = value;
            }
        }

        /// <summary>
        /// Type, MajorVersion, MinorVersion and Namespace are fixed identifiers of this result
        /// format ("AQ", 1, 0). They are the same for every instance and independent of the method
        /// and application version fields.
        /// </summary>
        public string Type
        {
            get { return "AQ"; }
        }

        public int MajorVersion
        {
            get { return 1; }
        }

        public int MinorVersion
        {
            get { return 0; }
        }

        public string Namespace
        {
            get { return "AQWellAnalysisResult_1_0"; }
        }

        #endregion

        #region IWellAnalysisResult Members

        /// <summary>
        /// Is in order to the corresponding region in the AnalysisSetup
        /// </summary>
        public DispensationRegionType[] RegionTypes()
        {
            return wrapper.RegionTypes();
        }

        /// <summary>
        /// Is in order of the dispensationOrder
        /// </summary>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return wrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return wrapper.AnalyzableDispensationOrderLength();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }
        #endregion

        #region WellAnalysisResult Members
        
        /// <summary>
        /// Region indexes here follow the region order of the analysis setup, as RegionTypes does.
        /// </summary>
        public ResultType GetRegionResultType(int regionIdx)
        {
            return wrapper.GetRegionResultType(regionIdx);
        }

        public void SetRegionResultType(int regionIdx, ResultType resultType)
        {
            wrapper.SetRegionResultType(regionIdx, resultType);
        }
        public void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            wrapper.AddWarning(regionNr, message, messageId, severity, type);
        }
        public void AddQuantificationWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            wrapper.AddQuantificationWarning(regionNr, message, messageId, severity, type);
        }
        /// <summary>
        /// Stores the message in the same per-region list as AddWarning, with the type fixed to
        /// WarningType.General.
        /// </summary>
        public void AddGeneralPolymorphismWarning(int regionIndex, string message, int messageId, WarningSeverity severity)
        {
            wrapper.AddWarning(regionIndex, message, messageId, severity, PririRa.Utils.WarningType.General);
        }

        /// <summary>
        /// Returns polymorphism wise warnings from region 0
        /// </summary>
        public IRegionWarning[] GetQuantificationWarnings(int polymorphismIndex) 
        {
            return wrapper.GetQuantificationWarning(polymorphismIndex);
        }

        /// <summary>
        /// General warning for all regions
        /// </summary>
        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            wrapper.AddWarning(message, messageId, severity, type);
        }

        public int NrWarnings(int regionIndex)
        {
            // The count comes from the wrapper's general polymorphism warnings for that region
            // index.
            return wrapper.NrOfGeneralPolymorphismWarnings(regionIndex); ;
        }

        /// <summary>
        /// Counts warnings of every kind whose severity is at least the given one; NrWarnings()
        /// without arguments counts them all regardless of severity.
        /// </summary>
        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.NrOfAllWarningsEqualOrHigher(warningSeverity);
        }

        public int NrWarnings()
        {
            return wrapper.NrOfAllWarnings();
        }

        /// <summary>
        /// Returns all warnings for the well, including all region warnings, polymorphism warnings, general polymorphism warnings and quantification warnings.
        /// </summary>
        public IRegionWarning[] GetAllWarnings()
        {
            return wrapper.GetAllWarnings();
        }

        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return wrapper.GetAllWarningsDistinctly();
        }

        /// <summary>
        /// Returns all warnings for the well, including all region warnings, polymorphism warnings, general polymorphism warnings and quantification warnings.
        /// </summary>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctly()
        {
            // Although the wrapper method is named for ids, the result is an array of warnings,
            // one per distinct warning id.
            return wrapper.GetAllWarningIdsDistinctly();
        }

        /// <summary>
        /// Returns distinct warnings for the well considering given warningSeverity, including all region warnings, polymorphism warnings, general polymorphism warnings and quantification warnings.
        /// </summary>
        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.GetAllWarningsDistinctlyEqualOrHigher(warningSeverity);
        }

        /// <summary>
        /// Returns distinct warning ids for the well considering given warningSeverity, including all region warnings, polymorphism warnings, general polymorphism warnings and quantification warnings.
        /// </summary>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(warningSeverity);
        }

        public IRegionWarning[] GetWarnings()
        {
            return wrapper.GetWarnings();
        }

        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return wrapper.GetWarnings(regionIndex);
        }

        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismWarnings(polymorphismIndex);
        }

        /// <summary>
        /// Returns polymorphism wise warnings form region 0
        /// </summary>
        public IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            // Same wrapper call as GetPolymorphismInformation, filtered to STWarningType.General
            // instead of STWarningType.Quality.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.General);
        }

        public IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            // Returns the polymorphism's warnings of STWarningType.Quality from the wrapper.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.Quality);
        }

        #endregion

        /// <summary>
        /// Checks whether any polymorphisms has been edited
        /// </summary>
        public bool IsEdited()
        {
            return wrapper.IsEdited();
        }

        /// <summary>
        /// Checks whether the index of the polymorphism has been edited
        /// </summary>
        public bool IsEdited(int index)
        {
            return wrapper.IsEdited(index);
        }

        /// <summary>
        /// Return the original quality of the polymorphism index or the overall quality if 
        /// the index is out of range
        /// </summary>
        public Quality GetOriginalQuality(int index)
        {
            return wrapper.GetOriginalQuality(index);
        }

        /// <summary>
        /// Edit the quality of this region and the overall quality
        /// (the overall quality of the analyzable dispensation order, there are dispensations such as additional/background that are not included in the calculation)
        /// </summary>
        public void EditRegionQuality(int regionIndex, PririRa.Utils.Quality q)
        {
            // The wrapper edits the region quality first, so the qualities collected below already
            // include the new value.
            wrapper.EditRegionQuality(regionIndex, q);
            //! if looking at a pyrosequencing well, recalculation of overall quality is needed
            int[] indexes = wrapper.GetIndexesForPolymorphismsInDispensation();
            // Qualities are collected in the order of the dispensation indexes. If there are no
            // such polymorphisms, the list stays empty and the overall quality is left as the
            // wrapper set it.
            List<Quality> qualities = new List<Quality>();
            if (indexes.Length > 0)
            {
                foreach (int i in indexes)
                {
                    qualities.Add(wrapper.GetPolymorphismQuality(i));
                }
                // The thresholds for passed and checked quality come from a setup rebuilt from
                // this result's XML.
                IAQWellAnalysisSetup setup = GetPolymorphismSetup() as IAQWellAnalysisSetup;
                // Analysis.GetTotalQuality receives null as its first argument, the collected
                // qualities and the setup's two thresholds, and its result becomes the new overall
                // quality.
                this.SetOverallQuality(Analysis.GetTotalQuality(null, qualities, setup.MaximalNrCheckedOrFailedForPassedQuality, setup.MaximalNrFailedForCheckedQuality));
            }
        }

        /// <summary>
        /// Edit the quality of the polymorphism index and possibly the overall quality 
        /// (the overall quality of the analyzable dispensation order, there are dispensations such as additional/background that are not included in the calculation)
        /// </summary>
        public void EditPolymorphismQuality(int polyIndex, PririRa.Utils.Quality q)
        {
            // The wrapper records the edit of the single polymorphism first; the recalculation
            // below then follows the same steps as in EditRegionQuality.
            wrapper.EditPolymorphismQuality(polyIndex, q);
            //! if looking at a pyrosequencing well, recalculation of overall quality is needed
            int[] indexes = wrapper.GetIndexesForPolymorphismsInDispensation();
            // Only polymorphisms inside the analyzable dispensation are collected. With none, the
            // overall quality is not recalculated here.
            List<Quality> qualities = new List<Quality>();
            if (indexes.Length > 0) 
            {
                foreach (int i in indexes)
                {
                    qualities.Add(wrapper.GetPolymorphismQuality(i));
                }
                IAQWellAnalysisSetup setup = GetPolymorphismSetup() as IAQWellAnalysisSetup;
                // The overall quality is recomputed from all dispensation qualities, including the
                // one just edited, with the thresholds of the rebuilt setup.
                this.SetOverallQuality(Analysis.GetTotalQuality(null, qualities, setup.MaximalNrCheckedOrFailedForPassedQuality, setup.MaximalNrFailedForCheckedQuality));
            }
        }

        /// <summary>
        /// Returns null where the wrapper holds no edit date for the polymorphism, as the nullable
        /// return type allows.
        /// </summary>
        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }

        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }

        public PolymorphismType GetPolymorphismType(int index)
        {
            return wrapper.GetPolymorphismType(index);
        }

        public string[] GetPolymorphismAlleles(int nr)
        {
            return wrapper.GetPolymorphismAlleles(nr);
        }


        /// <summary>
        /// Reachable only through an IAQWellAnalysisResult reference. Builds one array with the
        /// general warnings first, then the quantification warnings. For example, 2 general and 3
        /// quantification warnings give an array of length 5, with the quantification warnings at
        /// positions 2 to 4.
        /// </summary>
        IRegionWarning[] IAQWellAnalysisResult.GetAllQuantificationWarnings(int polymorphismIndex) 
        {
            IRegionWarning[] general = this.GetGeneralPolymorphismWarnings(polymorphismIndex);
            IRegionWarning[] quantification = this.GetQuantificationWarnings(polymorphismIndex);
            IRegionWarning[] joinWarnings = new IRegionWarning[general.Length + quantification.Length];
            Array.Copy(general, joinWarnings, general.Length);
            // The quantification warnings are copied starting at offset general.Length, so they
            // follow the general warnings without overwriting them.
            Array.Copy(quantification, 0, joinWarnings, general.Length, quantification.Length);
            return joinWarnings;
        }

    }
}

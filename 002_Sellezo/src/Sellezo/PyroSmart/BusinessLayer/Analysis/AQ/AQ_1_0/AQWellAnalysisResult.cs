using System;
using System.Collections.Generic;
using System.Linq;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using System.Xml;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    /// <summary>
    /// Keeps the result of the AQWellAnalysisMethod.
    /// </summary>
    class AQWellAnalysisResult : IAQWellAnalysisResult
    {
        private AQ_1_0_Wrapper _wrapper = null;
        private readonly DateTime _createdDate;
        private readonly string _createdBy;
        private string _applicationName;
        private int _applicationMajorVersion;
        private int _applicationMinorVersion;
        private int _applicationRevisionVersion;
        private int _applicationBuildVersion;
        private string _methodName;
        private int _methodMajorVersion;
        private int _methodMinorVersion;
        private int _methodBuildVersion;
        private int _methodRevisionVersion;

        /// <summary>
        /// Creates a result from the analysis method step group
        /// </summary>
        /// <param name="s2a"></param>
        public AQWellAnalysisResult(string s2a)
        {
            // Creation date and user are taken at construction time, not from the step group, so
            // each new result is stamped with the current user and clock.
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;
            _wrapper = new AQ_1_0_Wrapper(s2a);
            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }
        /// <summary>
        /// Create a empty wellanalysisresult.
        /// </summary>
        private AQWellAnalysisResult()
        {
            // This constructor leaves the wrapper unset, so any method that delegates to it cannot
            // be used on such an instance until a wrapper is assigned.
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;
            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }
        /// <summary>
        /// Creates a result from an assay, thus it can create a result from a previous version of the result for instance.
        /// </summary>
        /// <param name="result"></param>
        public AQWellAnalysisResult(AQAnalysis result)
        {
            // Only the wrapper and the creation stamp are set here; the application name and
            // version fields keep their default values of null and zero.
            _wrapper = new AQ_1_0_Wrapper(result);
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;
        }
        /// <summary>
        /// Creates a result from the setup.
        /// </summary>
        /// <param name="setup"></param>
        public AQWellAnalysisResult(IAQWellAnalysisSetup setup)
            : this(((IWellAnalysisSetup)setup).ToXMLElement(), DateTime.Now, PyroSmartUser.Instance().Name)
        {
            // The creation fields are assigned again after the chained call; the values differ
            // from the ones passed only by the time between the two reads of DateTime.Now.
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;
            // The chained XML constructor sets no application fields, so they are filled here from
            // the running application.
            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }
        /// <summary>
        /// Creates a result from an xml element.
        /// </summary>
        /// <param name="xmlElement"></param>
        public AQWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
        {
            // Creation date and user come from the caller so a result loaded from XML keeps its
            // stored stamp instead of the load time.
            _createdDate = createdDate;
            _createdBy = createdBy;
            // The application and method fields are not read from the XML here; they keep their
            // defaults until set through the properties.
            _wrapper = new AQ_1_0_Wrapper(xmlElement);
        }

        /// <summary>
        /// Gets the indexes of polymorphisms dispensed in any dispensation.
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            return _wrapper.GetIndexesForPolymorphismsInDispensation();
        }

        /// <summary>
        /// Sets the frequency of the allele
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="allele"></param>
        /// <param name="alleleFrequency"></param>
        public void SetAlleleFrequency(int polymorphismIndex, String allele, Decimal alleleFrequency)
        {
            _wrapper.SetAlleleFrequency(polymorphismIndex, allele, alleleFrequency);
        }

        /// <summary>
        /// Sets the polymorphism pattern as found in the well
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="polymorphismPattern"></param>
        public void SetPolymorphismPattern(int polymorphismIndex, String polymorphismPattern)
        {
            _wrapper.SetPolymorphismPattern(polymorphismIndex, polymorphismPattern);
        }

        /// <summary>
        /// Sets the result of the quality check of a polymorphism. 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="q"></param>
        public void SetPolymorphismQuality(int AQIdx, Quality q)
        {
            _wrapper.SetPolymorphismQuality(AQIdx, q);
        }
        /// <summary>
        /// Sets the overall quality for the AQ result
        /// </summary>
        /// <param name="q"></param>
        public void SetOverallQuality(Quality q)
        {
            _wrapper.SetOverallQuality(q);
        }

        /// <summary>
        /// Sets the overall quality for the polymorphism quality
        /// </summary>
        /// <param name="q"></param>
        public void SetOverallPolymorphismQuality(Quality q)
        {
            // This writes the same overall quality as SetOverallQuality; there is no separate
            // polymorphism overall value held in this class.
            _wrapper.SetOverallQuality(q);
        }

        /// <summary>
        /// Gets the quality of the polymorphism
        /// </summary>
        /// <param name="AQIdx"></param>
        /// <returns></returns>
        public Quality GetPolymorphismQuality(int AQIdx)
        {
            return _wrapper.GetPolymorphismQuality(AQIdx);
        }
        /// <summary>
        /// Gets the overall quality for the AQ result.
        /// </summary>
        /// <returns></returns>
        public Quality GetOverallQuality()
        {
            return _wrapper.GetOverallQuality();
        }

        /// <summary>
        /// Gets the polymorphism properties
        /// </summary>
        /// <returns></returns>
        public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
        {
            // The setup is parsed from this result's serialized XML, so it reflects the state at
            // the moment of the call; later changes to the result are not seen by the returned
            // setup.
            IAQWellAnalysisSetup setup = new AQWellAnalysisSetup(this.ToXMLElement());
            return setup;
        }

        /// <summary>
        /// Gets the total Nr polymorphism (ie dispensed or not)
        /// </summary>
        /// <returns></returns>
        public int GetTotalNrPolymorphisms()
        {
            return _wrapper.GetTotalNrPolymorphisms();
        }

        /// <summary>
        /// Gets the number of polymorphisms actually dispensed in any region
        /// </summary>
        /// <returns></returns>
        public int GetNrPolymorphismsInDispensation()
        {
            return _wrapper.GetNrPolymorphismsInDispensation();
        }

        /// <summary>
        /// Gets the polymorphism indices for polymorphisms in this region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return _wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        /// <summary>
        /// Gets the number of regions
        /// </summary>
        /// <returns></returns>
        public int GetNrRegions()
        {
            return _wrapper.GetNrRegions();
        }

        /// <summary>
        /// Gets the number of polymorphisms actually dispensed in this particular region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return _wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        /// <summary>
        /// Gets an array of flags indicating polymorphism deviations between the theoretical well and the actual well.
        /// There should be a slot per region.
        /// </summary>
        /// <returns></returns>
        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return _wrapper.GetPolymorphismFlagForAllRegions();
        }

        /// <summary>
        /// Gets an array of quality values for the polymorphisms actually dispensed. There should be a slot per polymorphism found in region.
        /// </summary>
        /// <returns></returns>
        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return _wrapper.GetQualityiesForAllDispensatedPolymorphisms();
        }

        /// <summary>
        /// Gets the actual frequency of the allele in allele frequency percentages of the total relevant signal
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="allele"></param>
        /// <returns></returns>
        public Decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            return _wrapper.GetAlleleFrequency(polymorphismIndex, allele);
        }

        /// <summary>
        /// The allele might not exist if the frequency is below threshold
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="allele"></param>
        /// <returns></returns>
        public bool ExistsAllele(int polymorphismIndex, string allele)
        {
            return _wrapper.ExistsAllele(polymorphismIndex, allele);
        }

        /// <summary>
        /// Gets thepattern found in the well
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetPolymorphismPattern(int index)
        {
            return _wrapper.GetPolymorphismPattern(index);
        }

        /// <summary>
        /// Gets the pattern to be used in result.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetPolymorphismResultPattern(int index)
        {
            return _wrapper.GetPolymorphismResultPattern(index);
        }

        /// <summary>
        /// Sets the compensated theoretical peak haights. This will not affect lastly written message.
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="p"></param>
        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            // Heights are given per region number; the comment above states the lastly written
            // message is left unchanged.
            _wrapper.SetCompensatedTheoreticalPeakHaightsInRegion(nr, heights);
        }

        /// <summary>
        /// If stutter filter has been applied, the values will be from that version.
        /// </summary>
        /// <returns></returns>
        public Decimal[] GetCompensatedTheoreticalPeakHaights()
        {
            return _wrapper.GetCompensatedTheoreticalPeakHaights();
        }

        /// <summary>
        /// Puts the result in an xml node
        /// </summary>
        /// <returns></returns>
        public XmlElement ToXMLElement()
        {
            return _wrapper.ToXMLElement();
        }

        #region properties
        /// <summary>
        /// Returns the "Created Date"
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
        }
        /// <summary>
        /// Returns the "Created By"
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }
        }
        /// <summary>
        /// Gets the method version in mjMin.build
        /// </summary>
        /// <returns></returns>
        public string GetMethodVersion()
        {
            // The revision number is left out, so versions 1.2.3 with revisions 4 and 5 both
            // format as "1.2.3".
            return _methodMajorVersion + "." + _methodMinorVersion + "." + _methodBuildVersion;
        }
        /// <summary>
        /// Gets or sets the Method name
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
        /// Gets or sets Method major version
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
        /// Gets or sets Method minor version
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
        /// Gets or sets Method Build version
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
        /// Gets or sets Method revision version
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
        /// Gets or sets application major version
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
        /// Gets or sets application minor version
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
        /// Gets or sets application build version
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
        /// Gets or sets applcation revision version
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
        /// Gets or sets application name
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
        /// Returns "AQ"
        /// </summary>
        public string Type
        {
            // Type, major and minor version and namespace are constants of this class and do not
            // depend on the wrapper content.
            get { return "AQ"; }
        }
        /// <summary>
        /// Returns 1
        /// </summary>
        public int MajorVersion
        {
            get { return 1; }
        }
        /// <summary>
        /// Returns 0
        /// </summary>
        public int MinorVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// Returns "AQ 1_0"
        /// </summary>
        public string Namespace
        {
            get { return "AQ 1_0"; }
        }
        #endregion
        #region Region methods
        /// <summary>
        /// Returns an array of RegionTypes
        /// </summary>
        /// <returns></returns>
        public DispensationRegionType[] RegionTypes()
        {
            return _wrapper.RegionTypes();
        }
        /// <summary>
        /// Returns an array of region numbers
        /// </summary>
        /// <returns></returns>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return _wrapper.WhatRegionIsTheDispensationPartOf();
        }


        /// <summary>
        /// Returns the length of the dispensation order
        /// </summary>
        /// <returns></returns>
        public int AnalyzableDispensationOrderLength()
        {
            return _wrapper.AnalyzableDispensationOrderLength();
        }
        /// <summary>
        /// Returns an array of dispensation indices
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return _wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }
        #endregion

        #region warnings

        /// <summary>
        /// Adds a warnings. If a warning with the same regionIndex, message, severity, and type is already there, no new
        /// warning is added.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <param name="message"></param>
        /// <param name="severity"></param>
        /// <param name="type"></param>
        public void AddWarning(int regionNr, String message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddWarning(regionNr, message, severity, type);
        }
        /// <summary>
        /// Adds a result pattern warning. If a warning with the same regionIndex, message, severity, and type is already there, no new
        /// warning is added.
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <param name="message"></param>
        /// <param name="severity"></param>
        /// <param name="type"></param>
        public void AddResultPatternWarning(int regionNr, String message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddResultPatternWarning(regionNr, message, severity, type);
        }

        /// <summary>
        /// Adds a result pattern warning. If a warning with the same regionIndex, message, severity, and type is already there, no new
        /// warning is added.
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <param name="message"></param>
        /// <param name="severity"></param>
        /// <param name="type"></param>
        public void AddQuantificationWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddQuantificationWarning(regionNr, message, severity, type);
        }

        public void AddGeneralPolymorphismWarning(int regionIndex, string message, WarningSeverity severity)
        {
            // General polymorphism warnings go through the ordinary region warning path with the
            // type fixed to GENERAL.
            _wrapper.AddWarning(regionIndex, message, severity, WarningType.GENERAL);
        }
        public IRegionWarning[] GetResultPatternWarnings(int polymorphismIndex)
        {
            return _wrapper.GetResultPatternWarnings(polymorphismIndex);
        }
        public IRegionWarning[] GetQuantificationWarnings(int polymorphismIndex)
        {
            return _wrapper.GetQuantificationWarning(polymorphismIndex);
        }
        /// <summary>
        /// Add an overall  warning.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="severity"></param>
        /// <param name="type"></param>
        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddWarning(message, severity, type);
        }

        /// <summary>
        /// Gets the number of warnings in this particular region
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <returns></returns>
        public int NrWarnings(int regionIndex)
        {
            return _wrapper.NrWarnings(regionIndex);
        }
        /// <summary>
        /// Gets the overall number of warnings (one warning may have been logged in several regions)
        /// </summary>
        /// <returns></returns>
        public int NrWarnings()
        {
            return _wrapper.NrWarnings();
        }

        public IRegionWarning[] GetAllWarnings()
        {
            return _wrapper.GetAllWarnings();
        }

        /// <summary>
        /// Gets the overall warnings
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings()
        {
            return _wrapper.GetWarnings();
        }


        /// <summary>
        /// Gets an array of warnings for the selected region. To get overall warnings, used regionnr -1
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return _wrapper.GetWarnings(regionIndex);
        }
        /// <summary>
        /// Gets the warnings for a polymorphism (For both result and quantification warnings)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex);
        }

        public IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            // Only entries of the Warning kind are returned; informational entries for the same
            // polymorphism are read through GetPolymorphismInformation.
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.Warning);
        }
        public IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            // Same lookup as GetGeneralPolymorphismWarnings but limited to the Informational kind,
            // so the two calls split one set of polymorphism entries.
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.Informational);
        }
        #endregion warnings

        #region Edit quality results
        /// <summary>
        /// Tells if a quality value has been changed manually by the operator.
        /// </summary>
        /// <returns></returns>
        public bool IsEdited()
        {
            return _wrapper.IsEdited();
        }
        /// <summary>
        /// Indicates the overall quality has been edited.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsEdited(int index)
        {
            return _wrapper.IsEdited(index);
        }
        /// <summary>
        /// Gets the original quality for the overall quality, a region quality (region index) or a variable region polymophism quality (allele index).
        /// </summary>
        /// <param name="stIndex"></param>
        /// <returns></returns>
        public Quality GetOriginalQuality(int index)
        {
            return _wrapper.GetOriginalQuality(index);
        }
 
        /// <summary>
        /// Edits the quality of a region and recalculates the overall quality.
        /// </summary>
        /// <param name="q"></param>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            // The region quality is written first so that the loop below reads the edited value
            // when it rebuilds the overall quality.
            _wrapper.EditRegionQuality(regionIndex, q);
            int[] polymorphismIndices = _wrapper.GetIndexesForPolymorphismsInDispensation();
            List<Quality> allRegionQualities = new List<Quality>();
            // With no dispensed polymorphisms the list stays empty and the overall quality is left
            // exactly as it was; only a result with at least one dispensed polymorphism gets a
            // recomputed total.
            if (polymorphismIndices.Length > 0)
            {
                // One quality per dispensed polymorphism is collected. For example, three
                // dispensed polymorphisms rated passed, checked and failed give a list of three
                // entries, which GetTotalQuality weighs against the two limits from the setup.
                foreach (int polymorphismIndex in polymorphismIndices)
                {
                    allRegionQualities.Add(_wrapper.GetPolymorphismQuality(polymorphismIndex));
                }
                // The setup is rebuilt from this result's own XML, so the limits used are the ones
                // stored with the result and not any current default. A fresh setup object is
                // parsed on every edit.
                IAQWellAnalysisSetup aqsetup = GetPolymorphismSetup() as IAQWellAnalysisSetup;
                // The first argument is passed as null, so the total is derived from the
                // polymorphism qualities and the two setup limits alone.
                SetOverallQuality(Analysis.GetTotalQuality(null, allRegionQualities, aqsetup.MaximalNrCheckedOrFailedForPassedQuality, aqsetup.MaximalNrFailedForCheckedQuality));
            }
        }

        #endregion Edit quality results

        #region manual setting of results
        /// <summary>
        /// Gets the date/time that the user/PyroSmart edited the result.
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }

        /// <summary>
        /// Gets the name of the user who edited the result, or the module that did it.
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }

        public Quality[] GetPatternQualitiesForAllDispensatedPolymorphisms()
        {
            return _wrapper.GetPatternQualitiesForAllDispensatedPolymorphisms();
        }

        public Quality GetPolymorphismPatternQuality(int index)
        {
            return _wrapper.GetPolymorphismPatternQuality(index);
        }

        public Quality GetOverallPatternQuality()
        {
            return _wrapper.GetOverallPatternQuality();
        }
        /// <summary>
        /// Gets the polymorphism type.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public PolymorphismType GetPolymorphismType(int index)
        {
            return _wrapper.GetPolymorphismType(index);
        }
        /// <summary>
        /// Returns an array of alleles for a particular polymorphism.
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public String[] GetPolymorphismAlleles(int nr)
        {
            return _wrapper.GetPolymorphismAlleles(nr);
        }
        /// <summary>
        /// Sets the pattern found in the well.
        /// </summary>
        /// <param name="AQIdx"></param>
        /// <param name="polymorphismPattern"></param>
        public void SetPolymorphismResultPattern(int index, string firstAllele, string secondAllele)
        {
            _wrapper.SetPolymorphismResultPattern(index, firstAllele, secondAllele);
        }
        /// <summary>
        /// Sets the quality of the result pattern.
        /// </summary>
        /// <param name="AQIdx"></param>
        /// <param name="q"></param>
        public void SetPolymorphismPatternQuality(int index, Quality quality)
        {
            _wrapper.SetPolymorphismPatternQuality(index, quality);
        }

        /// <summary>
        /// Returns the quality of the result pattern.
        /// </summary>
        /// <returns></returns>
        public Quality GetPolymorphismPatternOverallQuality()
        {
            return _wrapper.GetPolymorphismPatternOverallQuality();
        }
        /// <summary>
        /// Sets the overall quality of the result pattern.
        /// </summary>
        /// <param name="q"></param>
        public void SetPolymorphismPatternOverallQuality(Quality q)
        {
            _wrapper.SetPolymorphismPatternOverallQuality(q);
        }

        IRegionWarning[] IAQWellAnalysisResult.GetAllResultPatternWarnings(int polymorphismIndex)
        {
            // Polymorphism warnings come first and result pattern warnings follow, so callers see
            // general entries before pattern specific ones.
            IRegionWarning[] w1 = this.GetPolymorphismWarnings(polymorphismIndex);
            IRegionWarning[] w2 = this.GetResultPatternWarnings(polymorphismIndex);
            // The combined array holds both sets in full. For example, two polymorphism warnings
            // and three pattern warnings give five entries, with the pattern warnings at positions
            // 2 to 4. No duplicates are removed.
            IRegionWarning[] w3 = new IRegionWarning[w1.Length + w2.Length];
            Array.Copy(w1, w3, w1.Length);
            // The second copy starts at w1.Length so it appends after the first set instead of
            // overwriting it.
            Array.Copy(w2, 0, w3, w1.Length, w2.Length);
            return w3;
         }
        IRegionWarning[] IAQWellAnalysisResult.GetAllQuantificationWarnings(int polymorphismIndex)
        {
            // Same merge as for result pattern warnings, with quantification warnings appended
            // after the polymorphism warnings.
            IRegionWarning[] w1 = this.GetPolymorphismWarnings(polymorphismIndex);
            IRegionWarning[] w2 = this.GetQuantificationWarnings(polymorphismIndex);
            IRegionWarning[] w3 = new IRegionWarning[w1.Length + w2.Length];
            Array.Copy(w1, w3, w1.Length);
            // Starting at w1.Length keeps the polymorphism warnings intact at the front of the
            // array.
            Array.Copy(w2, 0, w3, w1.Length, w2.Length);
            return w3;
        }

        #endregion manual setting of results

    }
}

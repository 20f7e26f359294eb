/*
 * Holds one well's CpN methylation analysis result in a CpN_1_0_Wrapper, with the time and user
 * that created it and the application and method version numbers. Almost every query and edit
 * passes straight to that wrapper, so the wrapper's data is the one state all methods share. A
 * result can be built from a sequence, from a setup's XML, from a data-layer CpNAnalysis object,
 * or from stored XML with its saved date and author. ToXMLElement returns only the wrapper's XML.
 * The two quality-edit methods change one quality, then recompute the overall quality from every
 * dispensed polymorphism, using thresholds read from a setup rebuilt from this result's own XML.
 */
using System;
using System.Xml;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.DataLayer.Analysis.CpN_1_0;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpN_1_0
{
	/// <summary>
	/// Implements the methylation result interface. The creation and version fields below are kept
	/// beside the wrapper, not inside it, so they are not in the XML that ToXMLElement returns.
	/// </summary>
	internal class CpNWellAnalysisResult : IMethylationWellAnalysisResult
	{
		/// <summary>
		/// Name of the root element of the stored result (the XmlRoot of CpNAnalysis).
		/// </summary>
		public const string TagName = "CpNAnalysis";

		/// <summary>
		/// Assigned once per constructor: the local clock time for a new result, or the stored
		/// value when a saved result is reloaded.
		/// </summary>
		private readonly DateTime createdDate;
		/// <summary>
		/// The user name at construction for new results, or the stored author when reloading.
		/// </summary>
		private readonly string createdBy;
		/// <summary>
		/// Holds all analysis data. It is assigned only in the constructors, so every method below
		/// needs one of them to have run.
		/// </summary>
		private CpN_1_0_Wrapper cpN;

		public string CreatedBy
		{
			get { return this.createdBy; }
		}

		/// <summary>
		/// The edit methods below use the same wrapper call to collect the qualities that feed the
		/// overall quality.
		/// </summary>
		public int[] GetIndexesForPolymorphismsInDispensation()
		{
            return this.cpN.GetIndexesForPolymorphismsInDispensation();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public CpNWellAnalysisResult(string sequence)
		{
			// DateTime.Now is local time, not UTC.
			this.createdDate = DateTime.Now;
			// The author is the name of the current user singleton at the moment of construction.
			this.createdBy = PyroSmartUser.Instance().Name;
			this.cpN = new CpN_1_0_Wrapper(sequence);

			// Stamps the running application's product name and version into this result when it
			// is created.
			this.applicationProductName = Utils.ApplicationInfo.ProductName;
			this.applicationMajorVersion = Utils.ApplicationInfo.MajorVersion;
			this.applicationMinorVersion = Utils.ApplicationInfo.MinorVersion;
			this.applicationRevision = Utils.ApplicationInfo.RevisionVersion;
			this.applicationBuild = Utils.ApplicationInfo.BuildVersion;
		}

        /// <summary>
        /// Fills in only the metadata and leaves cpN null. It is reached only through the setup
        /// constructor's ": this()" chain, which assigns cpN right after this body runs.
        /// </summary>
        private CpNWellAnalysisResult()
        {
            this.createdDate = DateTime.Now;
            this.createdBy = PyroSmartUser.Instance().Name;
			this.applicationProductName = Utils.ApplicationInfo.ProductName;
			this.applicationMajorVersion = Utils.ApplicationInfo.MajorVersion;
			this.applicationMinorVersion = Utils.ApplicationInfo.MinorVersion;
			this.applicationRevision = Utils.ApplicationInfo.RevisionVersion;
			this.applicationBuild = Utils.ApplicationInfo.BuildVersion;
        }

		/// <summary>
		/// Creates the result of an analysis of the setup from the setup's XML.
		/// </summary>
		public CpNWellAnalysisResult(IMethylationWellAnalysisSetup setup)
			: this()
		{
			// The setup is cast to IWellAnalysisSetup to get its XML, which seeds the wrapper. The
			// cast throws InvalidCastException if the passed object does not implement that
			// interface.
			this.cpN = new CpN_1_0_Wrapper(((IWellAnalysisSetup)setup).ToXMLElement());
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CpNWellAnalysisResult(PririRa.DataLayer.Analysis.CpN_1_0.CpNAnalysis result)
		{
			// Unlike the sequence and setup constructors, this one does not copy ApplicationInfo.
			// The application fields keep their defaults (null and 0) until the properties set
			// them.
			this.cpN = new CpN_1_0_Wrapper(result);
			this.createdDate = DateTime.Now;
			this.createdBy = PyroSmartUser.Instance().Name;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CpNWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
		{
			// Keeps the stored date and author instead of the current time and user, so reloading
			// a result does not change who made it or when. The application fields stay at their
			// defaults here as well.
			this.createdDate = createdDate;
			this.createdBy = createdBy;

			// The wrapper parses the passed element. This is the counterpart of ToXMLElement.
			this.cpN = new CpN_1_0_Wrapper(xmlElement);
		}

		public void SetSiteMethylation(int cpnIdx, decimal methylationPercentage)
		{
			// Sets the methylation percentage of the site at cpnIdx in the wrapper. No range check
			// on the index or percentage happens at this level.
			cpN.SetMethylation(cpnIdx,methylationPercentage);
		}

		public void SetPolymorphismQuality(int cpnIdx, Quality q)
		{
			cpN.SetPolymorphismQuality(cpnIdx,q);
		}

		public void SetOverallQuality(Quality q)
		{
			// Sets the overall quality directly. EditRegionQuality and EditPolymorphismQuality
			// also overwrite it when they recompute from the per-polymorphism qualities.
			this.cpN.SetOverallQuality(q);
		}

        public Quality GetPolymorphismQuality(int cpnIdx)
		{
            return cpN.GetPolymorphismQuality(cpnIdx);
		}

        public PolymorphismType GetPolymorphismType(int cpnIdx)
		{
            return cpN.GetPolymorphismType(cpnIdx);
		}
        public string GetPolymorphismName(int cpnIdx)
        {
            return cpN.GetPolymorphismName(cpnIdx);
        }
		public Quality GetOverallQuality()
		{
			return this.cpN.GetOverallQuality();
		}

		public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
		{
			// Builds a fresh CpNWellAnalysisSetup on each call by serializing this result and
			// parsing the XML again. Calling it inside a loop repeats that work every time.
			IMethylationWellAnalysisSetup setup = new CpNWellAnalysisSetup(this.ToXMLElement());
			return setup;
		}

        public IWellAnalysisSetup GetSetup()
        {
            throw new NotImplementedException();
        }

        public int GetTotalNrPolymorphisms()
        {
            return cpN.GetTotalNrPolymorphisms();
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return this.cpN.GetNrPolymorphismsInDispensation();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return this.cpN.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int[] GetIndexesForCpNsInRegion(int regionNr)
        {
            return this.cpN.GetIndexesForCpNsInRegion(regionNr);
        }

        public int GetNrCpNsInRegion(int regionNr)
        {
            return this.cpN.GetNrCpNsInRegion(regionNr);
        }
        public int GetNrRegions()
        {
            return this.cpN.GetNrRegions();
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return this.cpN.GetNrPolymorphismsInRegion(regionNr);
        }
		/// <summary>
		/// Returns a value only when the wrapper reports type cpg. Any other polymorphism type
		/// gives null, even if the wrapper holds a methylation number for that index.
		/// </summary>
		public decimal? GetPolymorphismMethylation(int cpnIdx)
		{
			if(this.cpN.GetPolymorphismType(cpnIdx) == PolymorphismType.cpg)
			{
				return this.cpN.GetPolymorphismMethylation(cpnIdx);
			}
			return null;
		}


		public string GetSequenceBeforeBisulfiteTreatment()
		{
            return this.cpN.GetSequenceBeforeBisulfiteTreatment();
		}
		/// <summary>
		/// Mean methylation over all sites as computed by the wrapper. Null passes through when the
		/// wrapper has nothing to average.
		/// </summary>
		public decimal? GetMethylation()
		{
			return this.cpN.GetMeanMethylation();
		}

		/// <summary>
		/// Same mean, but the wrapper filters by the given quality. GetNumberOfItemsInMethylation
		/// reports how many values went into it.
		/// </summary>
		public decimal? GetMethylation(Quality quality)
		{
			return this.cpN.GetMeanMethylation(quality);
		}

		public int? GetNumberOfItemsInMethylation(Quality quality)
		{
			return this.cpN.GetNumberOfItemsInMethylation(quality);
		}

		/// <summary>
		/// Standard deviation over all sites. The overload below filters by quality the same way as
		/// the quality-filtered mean, minimum and maximum.
		/// </summary>
		public decimal? GetStdValue()
		{
			return this.cpN.GetStdValue();
		}

		public decimal? GetMaxValue(Quality quality)
		{
			return this.cpN.GetMaxValue(quality);
		}

		public decimal? GetMinValue(Quality quality)
		{
			return this.cpN.GetMinValue(quality);
		}
		
		public decimal? GetStdValue(Quality quality)
		{
			return this.cpN.GetStdValue(quality);
		}

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return this.cpN.GetPolymorphismFlagForAllRegions();
        }

        public Quality[] GetQualityiesForAllDispensatedCpNs()
        {
            return this.cpN.GetQualityiesForAllDispensatedCpNs();
        }

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return this.cpN.GetQualityiesForAllDispensatedPolymorphisms();
        }

        public decimal[] GetMethylationForAllAnalyzedCpNs()
        {
            return this.cpN.GetMethylationForAllAnalyzedCpNs();
        }

        public int[] GetIndexesForCpNpolymorphismsInDispensation()
        {
            return this.cpN.GetIndexesForCpNPolymorphismsInDispensation();
        }

        /// <summary>
        /// Stores the compensated peak heights for region nr. GetCompensatedTheoreticalPeakHeights
        /// returns them as one array from the wrapper.
        /// </summary>
        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            this.cpN.SetCompensatedTheoreticalPeakHaightsInRegion(nr, heights);
        }

        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            return this.cpN.GetCompensatedTheoreticalPeakHaights();
        }

		/// <summary>
		/// Only the wrapper's XML is returned. The created date, author, method fields and
		/// application fields are not part of this element.
		/// </summary>
		public XmlElement ToXMLElement()
		{
			return this.cpN.ToXMLElement();
		}

		public DateTime CreatedDate
		{
			get { return this.createdDate; }
		}

        /// <summary>
        /// Joins major, minor and build with dots. For example, 1, 2 and 5 give "1.2.5". The
        /// revision number is not included, and because the fields default to 0, a result whose
        /// setters were never called gives "0.0.0".
        /// </summary>
        public string GetMethodVersion()
        {
            return this.methodMajorVersion + "." + this.methodMinorVersion + "." + this.methodBuildVersion;
        }
		/// <summary>
		/// Fixed identity values. Type, MajorVersion, MinorVersion and Namespace are constants and
		/// do not depend on the wrapped data.
		/// </summary>
		public string Type
		{
			get
			{
				return "Meth";
			}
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
			get
			{
				return 0;
			}
		}

		public string Namespace
		{
			get
			{
				return "PyroMark.BusinessLayer.Analysis.Meth.Meth_1_0.CpN_1_0.CpNWellAnalysisResult";
			}
		}

        /// <summary>
        /// Set from ApplicationInfo by the sequence and setup constructors. The properties below
        /// can read and overwrite them.
        /// </summary>
        private string applicationProductName;
		private int applicationMajorVersion;
		private int applicationMinorVersion;
		private int applicationRevision;
		private int applicationBuild;

        /// <summary>
        /// No constructor assigns these method fields. They hold null or 0 until their setters are
        /// called.
        /// </summary>
        private string methodName;
        private int methodMajorVersion;
        private int methodMinorVersion;
        private int methodBuildVersion;
        private int methodRevisionVersion;

        public int MethodMajorVersion
        {
            get { return this.methodMajorVersion; }
            set { this.methodMajorVersion = value; }
        }

        public int MethodMinorVersion
        {
            get { return this.methodMinorVersion; }
            set { this.methodMinorVersion = value; }
        }

        public int MethodBuildVersion
        {
            get { return this.methodBuildVersion; }
            set { this.methodBuildVersion = value; }
        }

        public int MethodRevisionVersion
        {
            get { return this.methodRevisionVersion; }
            set { this.methodRevisionVersion = value; }
        }

        public string MethodName
        {
            get
            {
                return this.methodName;
            }
            set
            {
                methodName = value;
            }
        }
		public int ApplicationMajorVersion
		{
			get
			{
				return this.applicationMajorVersion;
			}
			set
			{
				this.applicationMajorVersion = value;
			}
		}

		public int ApplicationMinorVersion
		{
			get
			{
				return this.applicationMinorVersion;
			}
			set
			{
				this.applicationMinorVersion = value;
			}
		}

		public int ApplicationBuildVersion
		{
			get
			{
				return this.applicationBuild;
			}
			set
			{
				this.applicationBuild = value;
			}
		}

		public int ApplicationRevisionVersion
		{
			get
			{
				return this.applicationRevision;
			}
			set
			{
				this.applicationRevision = value;
			}
		}

		public string ApplicationName
		{
			get
			{
				return this.applicationProductName;
			}
			set
			{
				this.applicationProductName = value;
			}
        } 

        /// <summary>
        /// Returns a list of the desired types of regions.
        /// </summary>
        /// <returns></returns>
        public DispensationRegionType[] RegionTypes()
        {
            // The wrapper supplies one region type per region. WhatRegionIsTheDispensationPartOf
            // and WhatDispensationsArePartOfThisRegion map between dispensations and regions.
            return this.cpN.RegionTypes();
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return this.cpN.WhatRegionIsTheDispensationPartOf();
        }

        /// <summary>
        /// Length of the dispensation order the wrapper can analyze, as the wrapper computes it.
        /// </summary>
        public int AnalyzableDispensationOrderLength()
        {
            return this.cpN.AnalyzableDispensationOrderLength();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return this.cpN.WhatDispensationsArePartOfThisRegion(regionNr);
        }

        public ResultType GetRegionResultType(int regionIdx)
        {
            return this.cpN.GetRegionResultType(regionIdx);
        }

        public void SetRegionResultType(int regionIdx, ResultType resultType)
        {
            // Stores the result type for regionIdx. GetRegionResultType reads it back through the
            // wrapper.
            this.cpN.SetRegionResultType(regionIdx, resultType);
        }

        public void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            this.cpN.AddWarning(regionNr, message, messageId, severity, type);
        }

        /// <summary>
        /// Same as the region overload of AddWarning, with the warning type fixed to
        /// General_Polymorphism.
        /// </summary>
        public void AddGeneralPolymorphismWarning(int regionIndex, string message, int messageId, WarningSeverity severity)
        {
            this.cpN.AddWarning(regionIndex, message, messageId, severity, WarningType.General_Polymorphism);
        }

        /// <summary>
        /// Adds a warning that is not tied to a region index, through the wrapper's overload
        /// without one.
        /// </summary>
        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            this.cpN.AddWarning(message, messageId, severity, type);
        }
        /// <summary>
        /// Returns the number of <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the specified region.
        /// </summary>
        public int NrWarnings(int regionIndex)
        {
            return this.cpN.NrWarnings(regionIndex);
        }

        /// <summary>
        /// Returns the number of <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> equeal or higher then the param "warningSeverity".
        /// </summary>
        /// <param name="warningSeverity">The threshold used when detecting warnings.</param>
        /// <returns>The number of warnings equal or higher then the threshold: "warningSeverity"</returns>
        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            return this.cpN.NrWarningsEqualOrHigher(warningSeverity);
        }

        /// <summary>
        /// Returns the number of <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the analysis.
        /// </summary>
        public int NrWarnings()
        {
            return this.cpN.NrWarnings();
        }

        /// <summary>
        /// Returns an array of all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the analysis.
        /// </summary>
        /// <returns>An array of all warnings in the analysis.</returns>
        public IRegionWarning[] GetAllWarnings()
        {
            return this.cpN.GetAllWarnings();
        }

        /// <summary>
        /// Returns an distinct array of all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the analysis. If several warnings are present with the exact same <see cref="PyroMark.Interfaces.IRegionWarning.Message">message</see>.
        /// only one will be present in the result.
        /// </summary>
        /// <returns>An distinct array of all warnings in the analysis.</returns>
        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return this.cpN.GetAllWarningsDistinctly();
        }

        /// <summary>
        /// Returns a distinct (based on <see cref="PyroMark.Interfaces.IRegionWarning.MessageId">id</see>) array of all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the analysis.
        /// This method does not take the <see cref="PyroMark.Interfaces.IRegionWarning.Message">message</see> which is modifyable *<see cref="PyroMark.DataLayer.Analysis.CpN_1_0.CpN_A_1_0.SetScoreAllPolymorphisms()">setScore</see>*.
        /// </summary>
        /// <returns>A distinct (based on <see cref="PyroMark.Interfaces.IRegionWarning.MessageId">id</see>) array of all warnings in the analysis.</returns>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctly()
        {
            // Passes to the wrapper's id-based distinct method, so warnings whose message text
            // differs but whose id is the same count as one.
            return this.cpN.GetAllWarningIdsDistinctly();
        }

        /// <summary>
        /// Returns an distinct array of all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the analysis that are <see cref="IRegionWarning.Severity">equal</see> or <see cref="IRegionWarning.Severity">higher</see> then the threshold parameter: "warningSeverity". If several warnings are present with the exact same <see cref="PyroMark.Interfaces.IRegionWarning.Message">message</see>.
        /// only one will be present in the result.
        /// </summary>
        /// <returns>An distinct array with all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the analysis that are <see cref="IRegionWarning.Severity">equal</see> or <see cref="IRegionWarning.Severity">higher</see> then the threshold parameter: "warningSeverity"</returns>
        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return this.cpN.GetAllWarningsDistinctlyEqualOrHigher(warningSeverity);
        }

        /// <summary>
        /// Returns a distinct (based on <see cref="PyroMark.Interfaces.IRegionWarning.MessageId">id</see>) array of all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> in the analysis
        /// that are <see cref="IRegionWarning.Severity">equal</see> or <see cref="IRegionWarning.Severity">higher</see> then the threshold parameter: "warningSeverity".
        /// This method does not take the <see cref="PyroMark.Interfaces.IRegionWarning.Message">message</see> which is modifyable *<see cref="PyroMark.DataLayer.Analysis.CpN_1_0.CpN_A_1_0.SetScoreAllPolymorphisms()">setScore</see>*.
        /// </summary>
        /// <returns>A distinct (based on <see cref="PyroMark.Interfaces.IRegionWarning.MessageId">id</see>) array of all warnings in the analysis that are <see cref="IRegionWarning.Severity">equal</see> or <see cref="IRegionWarning.Severity">higher</see> then the threshold parameter: "warningSeverity".</returns>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return this.cpN.GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(warningSeverity);
        }

        /// <summary>
        /// Overload with no region argument. It returns whatever the wrapper's parameterless
        /// GetWarnings collects.
        /// </summary>
        public IRegionWarning[] GetWarnings()
        {
            return this.cpN.GetWarnings();
        }

        /// <summary>
        /// Returns all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> for the specified region.
        /// </summary>
        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return this.cpN.GetWarnings(regionIndex);
        }

        /// <summary>
        /// Returns all <see cref="PyroMark.Interfaces.IRegionWarning">warnings</see> for the specified polymorphism.
        /// </summary>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return this.cpN.GetPolymorphismWarnings(polymorphismIndex);
        }

        /// <summary>
        /// Filters the warnings of polymorphismIndex to the STWarningType.General_Polymorphism
        /// kind.
        /// </summary>
        public IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            return this.cpN.GetPolymorphismWarnings(polymorphismIndex, STWarningType.General_Polymorphism);
        }

        /// <summary>
        /// Filters the same polymorphism's warnings to the Information kind instead.
        /// </summary>
        public IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            return this.cpN.GetPolymorphismWarnings(polymorphismIndex, STWarningType.Information);
        }

        public bool IsEdited()
        {
            // Reports whether the wrapper marks the analysis as edited. The overload checks one
            // index, and GetOriginalQuality returns that index's quality from before the edit.
            return this.cpN.IsEdited();
        }

        public bool IsEdited(int index)
        {
            return this.cpN.IsEdited(index);
        }

        public Quality GetOriginalQuality(int index)
        {
            return this.cpN.GetOriginalQuality(index);
        }

        /// <summary>
        /// Applies the region edit first, so the qualities read afterwards already include it, then
        /// rebuilds the overall quality.
        /// </summary>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            this.cpN.EditRegionQuality(regionIndex, q);

            // For example, if polymorphisms 2, 5 and 7 are in the dispensation, ql ends up holding
            // their qualities in that order.
            int[] indexes = this.cpN.GetIndexesForPolymorphismsInDispensation();
            System.Collections.Generic.List<Quality> ql = new System.Collections.Generic.List<Quality>();

            // With no polymorphisms in the dispensation, the overall quality is left as it was
            // instead of being recomputed from an empty list.
            if (indexes.Length > 0)
            {
                foreach (int idx in indexes)
                {
                    ql.Add(this.cpN.GetPolymorphismQuality(idx));
                }

                // The setup is rebuilt from this result's XML by GetPolymorphismSetup, which
                // returns a CpNWellAnalysisSetup. The cast succeeds as long as that class
                // implements the methylation setup interface.
                IMethylationWellAnalysisSetup setup = (IMethylationWellAnalysisSetup)this.GetPolymorphismSetup();

                // Analysis.GetTotalQuality gets null as its first argument, the collected
                // qualities, and the two limits from the setup. Its result replaces the overall
                // quality.
                this.SetOverallQuality(Analysis.GetTotalQuality(null, ql, setup.MaximalNrCheckedOrFailedForPassedQuality, setup.MaximalNrFailedForCheckedQuality));
            }
        }

        /// <summary>
        /// Same recompute as EditRegionQuality, but after changing a single polymorphism's quality.
        /// The edit must come first for the new value to count.
        /// </summary>
        public void EditPolymorphismQuality(int polyIndex, Quality q)
        {
            this.cpN.EditPolymorphismQuality(polyIndex, q);

            int[] indexes = this.cpN.GetIndexesForPolymorphismsInDispensation();
            System.Collections.Generic.List<Quality> ql = new System.Collections.Generic.List<Quality>();

            if (indexes.Length > 0)
            {
                foreach (int idx in indexes)
                {
                    ql.Add(this.cpN.GetPolymorphismQuality(idx));
                }

                // Each edit builds its own setup, so the thresholds come from the current XML of
                // this result.
                IMethylationWellAnalysisSetup setup = (IMethylationWellAnalysisSetup) this.GetPolymorphismSetup();

                this.SetOverallQuality(Analysis.GetTotalQuality(null, ql, setup.MaximalNrCheckedOrFailedForPassedQuality, setup.MaximalNrFailedForCheckedQuality));
            }
        }

        /// <summary>
        /// Frequency of the given allele at polymorphismIndex as the wrapper computes it. It is
        /// null when the wrapper has none.
        /// </summary>
        public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            return this.cpN.GetAlleleFrequency(polymorphismIndex, allele);
        }

        /// <summary>
        /// Level flag for one polymorphism. The array overload gives all of them, and the
        /// parameterless one gives a single flag for the whole analysis.
        /// </summary>
        public MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr)
        {
            return this.cpN.GetMethylationLevel(polymorphismNr);
        }

        public MetyhlationLevelFlag[] GetMethylationLevels()
        {
            return this.cpN.GetMethylationLevels();
        }

        public MetyhlationLevelFlag GetMethylationLevel()
        {
            return this.cpN.GetMethylationLevel();
        }

        /// <summary>
        /// When and by whom a polymorphism's quality was edited. These come from the wrapper and
        /// can be null.
        /// </summary>
        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return this.cpN.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }

        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            return this.cpN.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }
	}
}

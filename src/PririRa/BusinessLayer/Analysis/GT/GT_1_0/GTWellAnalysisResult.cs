/*
 * Holds the result of one GT well analysis and keeps nearly all of its data in a GT_1_0_Wrapper.
 * Almost every public method forwards to that wrapper unchanged. The constructors build the
 * wrapper from a sequence string, a setup's XML, a GTAnalysis or a stored XmlElement, and they
 * record who created the result and when. The two quality-edit methods change one quality and then
 * recompute the overall quality. They do this from the qualities of the polymorphisms in the
 * dispensation, using thresholds read from a setup that is rebuilt from this result's own XML.
 * Method and application version data sit in plain fields that callers can overwrite through
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.DataLayer.Analysis.GT_1_0;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
	/// <summary>
	/// The only state kept outside the wrapper is the creation data and the version fields.
	/// ToXMLElement serializes only what the wrapper produces.
	/// </summary>
	internal class GTWellAnalysisResult : IGTWellAnalysisResult
	{


        #region Member variables

		/// <summary>
		/// Every constructor callable from outside assigns this field. The private parameterless
		/// constructor leaves it unset, but it is only reached through the setup constructor, which
		/// assigns it right after.
		/// </summary>
		private GT_1_0_Wrapper wrapper;
		
		// Original creation data
		private readonly DateTime createdDate;
		/// <summary>
		/// Both creation fields are readonly and set in each constructor. They come either from the
		/// current clock and user, or from the values passed in when a stored result is reloaded.
		/// </summary>
		private readonly string createdBy;

        // This-file version data
        private string mMethodName;
        /// <summary>
        /// These method version fields are never assigned by any constructor, so they start as null
        /// and 0 until a caller sets them through the properties. GetMethodVersion reads major,
        /// minor and build, but not revision.
        /// </summary>
        private int mMethodMajorVersion;
        private int mMethodMinorVersion;
        private int mMethodBuildVersion;
        private int mMethodRevisionVersion;

        // Application version data
        private string mApplicationName;
        /// <summary>
        /// These fields are filled from ApplicationInfo only by the sequence and setup
        /// constructors. A result built from a GTAnalysis or an XmlElement keeps null and zeros
        /// here unless the properties are set.
        /// </summary>
        private int mApplicationMajorVersion;
        private int mApplicationMinorVersion;
        private int mApplicationRevisionVersion;
        private int mApplicationBuildVersion;
        		
		#endregion //Member variables

        
        #region Constructors
        
        #region GTWellAnalysisResult created from sequence_to_analyze
		/// <summary>
		/// Constructor for GTWellAnalysisResult
		/// </summary>
		/// <param name = "sequence_to_analyze"></param>
		public GTWellAnalysisResult(string sequence_to_analyze)
		{
			// DateTime.Now is local time, so the stored creation time depends on the machine's
			// time zone.
			createdDate = DateTime.Now;    
			// The creator is whoever the PyroSmartUser singleton reports at the moment this result
			// is constructed.
			createdBy = PyroSmartUser.Instance().Name;

			#region Wrapper
			// The wrapper parses or holds the sequence; everything queried later comes from it.
			wrapper = new GT_1_0_Wrapper(sequence_to_analyze);
            #endregion //Wrapper

            // This captures the running application's name and version into the result at
            // construction time.
            mApplicationName = ApplicationInfo.ProductName;
            mApplicationMajorVersion = ApplicationInfo.MajorVersion;
            mApplicationMinorVersion = ApplicationInfo.MinorVersion;
            mApplicationRevisionVersion = ApplicationInfo.RevisionVersion;
            mApplicationBuildVersion = ApplicationInfo.BuildVersion;

		}// END CONSTRUCTOR GTWellAnalysisResult
        #endregion GTWellAnalysisResult created from sequence_to_analyze

        #region GTWellAnalysisResult
		/// <summary>
		/// Constructor for GTWellAnalysisResult
		/// </summary>
		private GTWellAnalysisResult()
		{
			// This shared initialisation is used by the setup constructor through this(). It sets
			// creation and application data but not the wrapper.
			createdDate = DateTime.Now;    
			createdBy = PyroSmartUser.Instance().Name;

            mApplicationName = ApplicationInfo.ProductName;
            mApplicationMajorVersion = ApplicationInfo.MajorVersion;
            mApplicationMinorVersion = ApplicationInfo.MinorVersion;
            mApplicationRevisionVersion = ApplicationInfo.RevisionVersion;
            mApplicationBuildVersion = ApplicationInfo.BuildVersion;

		}// END CONSTRUCTOR GTWellAnalysisResult
        #endregion GTWellAnalysisResult

        #region GTWellAnalysisResult created from a setup
        /// <summary>
        /// Creates the result of an analysis of the setup from the setup's XML.
        /// </summary>
        public GTWellAnalysisResult(IGTWellAnalysisSetup setup)
            : this()
        {
            // The setup is turned into XML through its IWellAnalysisSetup side, and the wrapper is
            // built from that XML. The explicit cast throws InvalidCastException if the object
            // does not implement that interface.
            wrapper = new GT_1_0_Wrapper(((IWellAnalysisSetup)setup).ToXMLElement());
        }
        #endregion GTWellAnalysisResult created from a setup

        #region GTWellAnalysisResult created from Analysis
        /// <summary>
        /// This constructor does not chain to this(), so the application name and version fields
        /// stay at their defaults here.
        /// </summary>
        public GTWellAnalysisResult(GTAnalysis result)
        {
            wrapper = new GT_1_0_Wrapper(result);
            createdDate = DateTime.Now;
            createdBy = PyroSmartUser.Instance().Name;
        }
        #endregion GTWellAnalysisResult created from Analysis

        #region GTWellAnalysisResult created from XmlElement
		/// <summary>
		/// Constructor for GTWellAnalysisResult
		/// </summary>
		/// <param name = "xmlElement"></param>
		/// <param name = "createdDate_"></param>
		/// <param name = "createdBy_"></param>
        public GTWellAnalysisResult(XmlElement xmlElement, DateTime createdDate_, string createdBy_)
        {
            // When a stored result is reloaded, the original creation time and author are kept
            // instead of being replaced by the current clock and user.
            createdDate = createdDate_;
            createdBy = createdBy_;

            #region Wrapper
            wrapper = new GT_1_0_Wrapper(xmlElement);
            #endregion //Wrapper
		}//END CONSTRUCTOR GTWellAnalysisResult
        #endregion GTWellAnalysisResult created from XmlElement

        #endregion Constructors


        #region Public methods

        #region GetIndexesForPolymorphismsInDispensation
		/// <summary>
		/// Returns the indexes of the polymorphisms that fall inside the dispensation. Both edit
		/// methods iterate these indexes to recompute the overall quality.
		/// </summary>
		public int[] GetIndexesForPolymorphismsInDispensation()
		{
            return wrapper.GetIndexesForPolymorphismsInDispensation();
		}//END GetIndexesForPolymorphismsInDispensation
        #endregion GetIndexesForPolymorphismsInDispensation

        #region GetPolymorphismSetup
        public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
        {
            // Each call serializes the whole result and builds a new setup from that XML, so the
            // setup reflects the current state. Changes made to the returned object do not flow
            // back into this result.
            var gtwellanalysissetup = new GTWellAnalysisSetup(this.ToXMLElement());

            return gtwellanalysissetup;

        }
        #endregion GetPolymorphismSetup

        #region GetTotalNrPolymorphisms
		public int GetTotalNrPolymorphisms()
		{
            return wrapper.GetTotalNrPolymorphisms();
		}//END GetTotalNrPolymorphisms
        #endregion GetTotalNrPolymorphisms

        #region GetNrPolymorphismsInDispensation
		public int GetNrPolymorphismsInDispensation()
		{
            return wrapper.GetNrPolymorphismsInDispensation();
		}//END GetNrPolymorphismsInDispensation
        #endregion GetNrPolymorphismsInDispensation

        #region GetIndexesForPolymorphismsInRegion
		/// <summary>
		/// The region number is passed to the wrapper unchecked; any range handling happens there.
		/// </summary>
		public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
		{
            return wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
		}//END GetIndexesForPolymorphismsInRegion
        #endregion GetIndexesForPolymorphismsInRegion

        #region GetNrRegions
		public int GetNrRegions()
		{
            return wrapper.GetNrRegions();
		}//END GetNrRegions
        #endregion GetNrRegions

        #region GetNrPolymorphismsInRegion
		public int GetNrPolymorphismsInRegion(int regionNr)
		{
            return wrapper.GetNrPolymorphismsInRegion(regionNr);
		}//END GetNrPolymorphismsInRegion
        #endregion GetNrPolymorphismsInRegion

        #region GetPolymorphismFlagForAllRegions
		/// <summary>
		/// Returns one flag per region, as produced by the wrapper.
		/// </summary>
		public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
		{
            return wrapper.GetPolymorphismFlagForAllRegions();
		}//END GetPolymorphismFlagForAllRegions
        #endregion GetPolymorphismFlagForAllRegions

        #region GetQualityiesForAllDispensatedPolymorphisms
		public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
		{
            return wrapper.GetQualityiesForAllDispensatedPolymorphisms();
		}//END GetQualityiesForAllDispensatedPolymorphisms
        #endregion GetQualityiesForAllDispensatedPolymorphisms

        #region Warnings

        /// <summary>
        /// Adds a warning with regionIndex
        /// </summary>
        /// <param name="regionNr">index of the region this warning belongs to</param>
        /// <param name="message">message</param>
        /// <param name="messageId">messageId</param>
        /// <param name="severity">severity</param>
        /// <param name="type">type</param>
        public void AddWarning(int regionNr, String message, int messageId, WarningSeverity severity, WarningType type)
        {
            // The warning is stored under the given region with the caller's chosen type.
            wrapper.AddWarning(regionNr, message, messageId, severity, type);
        }





        /// <summary>
        /// General warnings for a polymorphism/regionIndex are attached to the polymorphismregion they refer to, but are not distinctly related to a specific SQ or nucleotide.
        /// These warnings will be shown in the Region Information Warnings Window.
        /// In this sense, they are not polymorphism warnings, and should probably be moved to the region warnings instead.
        /// </summary>
        /// <param name="regionIndex">Region index the general warning belongs to</param>
        /// <param name="message">the warning message</param>
        /// <param name="messageId">the message id/number</param>
        /// <param name="severity">the severity of the warning, e.g. fatal</param>
        public void AddGeneralPolymorphismWarning(int regionIndex, String message, int messageId, WarningSeverity severity)
        {
            // The type is fixed to GENERAL_POLYMORPHISM, so callers only choose the region,
            // message, id and severity.
            wrapper.AddWarning(regionIndex, message, messageId, severity, WarningType.GENERAL_POLYMORPHISM);

        }

        /// <summary>
        /// Add warning without connection to a region
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="messageId">messageId</param>
        /// <param name="severity">severity</param>
        /// <param name="type">type</param>
        public void AddWarning(String message, int messageId, WarningSeverity severity, WarningType type)
        {
            // This overload gives the wrapper no region, so the warning is stored at result level.
            wrapper.AddWarning(message, messageId, severity, type);
        }

        /// <summary>
        /// Gets the number of warnings for region
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <returns></returns>
        public int NrWarnings(int regionIndex)
        {
            // Counts only the warnings stored for the given region; the parameterless overload
            // below counts them all.
            return wrapper.NrWarnings(regionIndex);

        }

        /// <summary>
        /// Gets the number of warnings of a specific severity or higher
        /// </summary>
        /// <param name="warningSeverity"></param>
        /// <returns></returns>
        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.NrWarningsEqualOrHigher(warningSeverity);

        }

        /// <summary>
        /// Gets the number of warnings
        /// </summary>
        /// <returns></returns>
        public int NrWarnings()
        {
            return wrapper.NrWarnings();

        }

        public IRegionWarning[] GetAllWarnings()
        {
            return wrapper.GetAllWarnings();
        }

        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return wrapper.GetAllWarningsDistinctly();
        }

        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctly()
        {
            // Forwards to the wrapper's id-based distinct query, so warnings are made distinct by
            // their message id.
            return wrapper.GetAllWarningIdsDistinctly();
        }

        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return wrapper.GetAllWarningsDistinctlyEqualOrHigher(warningSeverity);
        }

        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            // Combines the id-based distinct filtering with the minimum-severity filter.
            return wrapper.GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(warningSeverity);
        }

        public IRegionWarning[] GetWarnings()
        {
            return wrapper.GetWarnings();
        }//END GetWarnings

        public IWellAnalysisSetup GetSetup()
        {
            throw new NotImplementedException();
        }

        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return wrapper.GetWarnings(regionIndex);
        }//END GetWarnings

        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismWarnings(polymorphismIndex);
        }//END GetPolymorphismWarnings

        public IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            // Narrows the polymorphism's warnings to the general-polymorphism type.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.GENERAL_POLYMORPHISM);
        }//END GetGeneralPolymorphismWarnings

        public IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            // Narrows the polymorphism's warnings to the information type.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, STWarningType.INFORMATION);
        }//END GetPolymorphismInformation
        #endregion Warnings

        /// <summary>
        /// Edited-check for whole result, not any specific well-analysis-setup
        /// </summary>
        public bool IsEdited()
        {
            // Asks the wrapper whether anything in the result as a whole has been edited.
            return wrapper.IsEdited();
        }

        /// <summary>
        /// Edited-check for a specific well-analysis-setup
        /// </summary>
        /// <param name="index">index of well-analysis-setup</param>
        /// <returns></returns>
        public bool IsEdited(int index)
        {
            // The index selects one well-analysis setup; the wrapper decides what counts as
            // edited.
            return wrapper.IsEdited(index);
        }

        /// <summary>
        /// Returns the quality stored before any edit for the given index, which lets callers
        /// compare it with the edited value.
        /// </summary>
        public Quality GetOriginalQuality(int index)
        {
            return wrapper.GetOriginalQuality(index);
        }

        #region EditRegionQuality
		/// <summary>
		/// Change the Quality of the region, regardless of quality of
		/// polymorphisms in the region. What is set as overall quality
		/// from the edit will depend on what regions are changed.
		/// </summary>
		/// <param name = "regionIndex"></param>
		/// <param name = "q"></param>
		public void EditRegionQuality(int regionIndex, Quality q)
		{
            // If ExitController.PrepareExit() returns true, the method returns before touching the
            // wrapper. In that case neither the region quality nor the overall quality changes.
            if (ExitController.PrepareExit())
            {
                return;
            }
            // The edit is applied first, so the polymorphism qualities read below are taken after
            // the change.
            wrapper.EditRegionQuality(regionIndex, q);

            // The qualities are collected in the order the wrapper returns the dispensed
            // polymorphism indexes.
            int[] dispensed_poly_indexes = wrapper.GetIndexesForPolymorphismsInDispensation();
            var dispensed_poly_qs = new List<Quality>();
            // With no polymorphisms in the dispensation, the overall quality is left as it was.
            // For example, an empty index array skips the whole block and SetOverallQuality is
            // never called.
            if (dispensed_poly_indexes.Length > 0)
            {
                foreach (int dispensed_idx in dispensed_poly_indexes)
                {
                    dispensed_poly_qs.Add(wrapper.GetPolymorphismQuality(dispensed_idx));
                }

                // The thresholds come from a setup rebuilt from this result's current XML, so they
                // match the setup data this result holds.
                var setup = GetPolymorphismSetup() as IGTWellAnalysisSetup;
                // Analysis.GetTotalQuality gets null as its first argument, the list of
                // polymorphism qualities, and the two thresholds. Its result replaces the overall
                // quality.
                SetOverallQuality(Analysis.GetTotalQuality(null,
                                                           dispensed_poly_qs,
                                                           setup.MaximalNrCheckedOrFailedForPassedQuality,
                                                           setup.MaximalNrFailedForCheckedQuality));
            }
        }//END EditRegionQuality
        #endregion EditRegionQuality

        #region EditPolymorphismQuality
		/// <summary>
		/// Change Polymorphism quality
		/// </summary>
		public void EditPolymorphismQuality(int polyIndex, Quality q)
		{
            // Same exit guard as EditRegionQuality: a true result from PrepareExit drops the edit
            // and skips the recomputation.
            if (ExitController.PrepareExit())
            {
                return;
            }

            // The polymorphism quality is edited before the loop below, so the new value is part
            // of the quality list.
            wrapper.EditPolymorphismQuality(polyIndex, q);


            int[] indexes_for_poly_in_disp = wrapper.GetIndexesForPolymorphismsInDispensation();
            var poly_qs = new List<Quality>();
            // As in EditRegionQuality, an empty dispensation leaves the overall quality unchanged.
            if (indexes_for_poly_in_disp.Length > 0)
            {
                foreach (int poly_idx in indexes_for_poly_in_disp)
                {
                    poly_qs.Add(wrapper.GetPolymorphismQuality(poly_idx));
                }

                // The thresholds for the total-quality rule are read from a setup rebuilt from the
                // current XML.
                var gtpolysetup = GetPolymorphismSetup() as IGTWellAnalysisSetup;
                // The recomputed quality becomes the result's overall quality through
                // SetOverallQuality.
                SetOverallQuality(Analysis.GetTotalQuality(null,
                                                                    poly_qs,
                                                           gtpolysetup.MaximalNrCheckedOrFailedForPassedQuality,
                                                           gtpolysetup.MaximalNrFailedForCheckedQuality));

            }
        }//END EditPolymorphismQuality
        #endregion EditPolymorphismQuality

        #region GetPolymorphismType
		/// <summary>
		/// Get PolymorphismType for polymorphism with index
		/// </summary>
		public PolymorphismType GetPolymorphismType(int index)
		{
            return wrapper.GetPolymorphismType(index);
		}//END GetPolymorphismType
        #endregion GetPolymorphismType

        #region GetPolymorphismAlleles
		/// <summary>
		/// Get the Alleles for a polymorphism.
		/// </summary>
		/// <param name = "nr"></param>
		/// <returns></returns>
        public string[] GetPolymorphismAlleles(int nr)
        {
            return wrapper.GetPolymorphismAlleles(nr);
        }//END GetPolymorphismAlleles
        #endregion GetPolymorphismAlleles

        #region GetGenotype
		/// <summary>
		/// Get the genotype for a TypeMaterialPoly
		/// </summary>
		public string GetGenotype(int index)
		{
            return wrapper.GetGenotype(index);
		}//END GetGenotype
        #endregion GetGenotype

        #region SetGenotype
		/// <summary>
		/// The genotype is set from two separate allele strings; the wrapper handles how they are
		/// combined and stored.
		/// </summary>
		public void SetGenotype(int index, string firstAllele, string secondAllele)
		{
            wrapper.SetGenotype(index, firstAllele, secondAllele);
		}//END SetGenotype
        #endregion SetGenotype

        #region GetAlleleFrequency
		public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
		{
            throw new NotImplementedException("Inherited from IGTWellAnalysisResult");
		}//END GetAlleleFrequency
        #endregion GetAlleleFrequency

        #region SetPolymorphismPattern
		private void SetPolymorphismPattern(int polymorphismIndex, string polymorphismPattern)
		{
            wrapper.SetPolymorphismPattern(polymorphismIndex, polymorphismPattern);
		}//END SetPolymorphismPattern
        #endregion SetPolymorphismPattern

        #region SetPolymorphismQuality
		/// <summary>
		/// Unlike EditPolymorphismQuality, this setter skips the exit check and does not recompute
		/// the overall quality.
		/// </summary>
		public void SetPolymorphismQuality(int polyIdx, Quality q)
		{
            wrapper.SetPolymorphismQuality(polyIdx, q);
		}//END SetPolymorphismQuality
        #endregion SetPolymorphismQuality

        #region SetOverallQuality
		/// <summary>
		/// Writes the overall quality directly. The edit methods also use it to store their
		/// recomputed value.
		/// </summary>
		public void SetOverallQuality(Quality q)
		{
            wrapper.SetOverallQuality(q);
		}//END SetOverallQuality
        #endregion SetOverallQuality

        #region SetOverallPolymorphismQuality
		/// <summary>
		/// Set overall quality for polymorphism
		/// </summary>
		private void SetOverallPolymorphismQuality(Quality q)
		{
            // Writes the same overall quality that SetOverallQuality writes.
            wrapper.SetOverallQuality(q);
		}//END SetOverallPolymorphismQuality
        #endregion SetOverallPolymorphismQuality

        #region GetPolymorphismQuality
		public Quality GetPolymorphismQuality(int polyIdx)
		{
            return wrapper.GetPolymorphismQuality(polyIdx);
		}//END GetPolymorphismQuality
        #endregion GetPolymorphismQuality

        #region GetPolymorphismName
		public string GetPolymorphismName(int cpgIdx)
		{
            return wrapper.GetPolymorphismName(cpgIdx);
		}//END GetPolymorphismName
        #endregion GetPolymorphismName

        #region GetOverallQuality
		public Quality GetOverallQuality()
		{
            return wrapper.GetOverallQuality();
		}//END GetOverallQuality
        #endregion GetOverallQuality

        #region ExistsAllele
        /// <summary>
        /// Asks the wrapper whether the given allele is present for that polymorphism.
        /// </summary>
        public bool ExistsAllele(int polymorphismIndex, string allele)
        {
            return wrapper.ExistsAllele(polymorphismIndex, allele);
        }
        #endregion ExistsAllele

        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            // The heights array is handed to the wrapper for region nr without any length check
            // here.
            wrapper.SetCompensatedTheoreticalPeakHeightsInRegion(nr, heights);
        }//END SetCompensatedTheoreticalPeakHaightsInRegion

        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            return wrapper.GetCompensatedTheoreticalPeakHeights();
        }//END GetCompensatedTheoreticalPeakHeights

        public DispensationRegionType[] RegionTypes()
        {
            return wrapper.RegionTypes();
        }//END RegionTypes

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            // Returns, for each dispensation position, the region that position belongs to, as
            // computed by the wrapper.
            return wrapper.WhatRegionIsTheDispensationPartOf();
        }//END WhatRegionIsTheDispensationPartOf

        public int AnalyzableDispensationOrderLength()
        {
            return wrapper.AnalyzableDispensationOrderLength();
        }//END AnalyzableDispensationOrderLength

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            // This is the reverse of WhatRegionIsTheDispensationPartOf: it lists the dispensation
            // positions that belong to one region.
            return wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }//END WhatDispensationsArePartOfThisRegion

        public ResultType GetRegionResultType(int regionIdx)
        {
            return wrapper.GetRegionResultType(regionIdx);
        }//END GetRegionResultType

        public void SetRegionResultType(int regionIdx, ResultType resultType)
        {
            // Changes the result type stored for the given region in the wrapper.
            wrapper.SetRegionResultType(regionIdx, resultType);
        }//END SetRegionResultType

        /// <summary>
        /// This XML is the source that GetPolymorphismSetup parses, so anything the wrapper leaves
        /// out of it is also missing from rebuilt setups.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return wrapper.ToXMLElement();
        }//END ToXMLElement
        		
		#endregion //Public methods


        #region Public properties

        /// <summary>
        /// Read-only, because creation data is fixed in the constructor.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return createdDate;
            }
        }

        public string CreatedBy
        {
            get
            {
                return createdBy;
            }
        }

        #region GetMethodVersion
        public string GetMethodVersion()
        {
            // The version string joins major, minor and build with dots. For example, 1, 2 and 3
            // give "1.2.3"; the revision is left out.
            return (this.MethodMajorVersion + "." + this.MethodMinorVersion + "." + this.MethodBuildVersion);
        }
        #endregion GetMethodVersion

        /// <summary>
        /// This name is not part of the string that GetMethodVersion builds.
        /// </summary>
        public string MethodName
        {
            get
            {
                return mMethodName;
            }
            set
            {
                mMethodName = value;
            }
        }

        public int MethodMajorVersion
        {
            get
            {
                return mMethodMajorVersion;
            }
            set
            {
                mMethodMajorVersion = value;
            }
        }

        public int MethodMinorVersion
        {
            get
            {
                return mMethodMinorVersion;
            }
            set
            {
                mMethodMinorVersion = value;
            }
        }

        public int MethodBuildVersion
        {
            get
            {
                return mMethodBuildVersion;
            }
            set
            {
                mMethodBuildVersion = value;
            }
        }

        public int MethodRevisionVersion
        {
            get
            {
                return mMethodRevisionVersion;
            }
            set
            {
                mMethodRevisionVersion = value;
            }
        }

        /// <summary>
        /// The application version properties can overwrite the values taken from ApplicationInfo
        /// at construction time.
        /// </summary>
        public int ApplicationMajorVersion
        {
            get
            {
                return mApplicationMajorVersion;
            }
            set
            {
                mApplicationMajorVersion = value;
            }
        }

        public int ApplicationMinorVersion
        {
            get
            {
                return mApplicationMinorVersion;
            }
            set
            {
                mApplicationMinorVersion = value;
            }
        }

        public int ApplicationBuildVersion
        {
            get
            {
                return mApplicationBuildVersion;
            }
            set
            {
                mApplicationBuildVersion = value;
            }
        }

        public int ApplicationRevisionVersion
        {
            get
            {
                return mApplicationRevisionVersion;
            }
            set
            {
                mApplicationRevisionVersion = value;
            }
        }

        public string ApplicationName
        {
            get
            {
                return mApplicationName;
            }
            set
            {
                mApplicationName = value;
            }
        }

        /// <summary>
        /// Type, MajorVersion, MinorVersion and Namespace are constants for this class. They report
        /// GT 1.0 whatever the method or application version fields hold.
        /// </summary>
        public string Type
        {
            get
            {
                return AnalysisType.GT;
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
                // This namespace string matches the GT_1_0 naming used for the wrapper and the
                // data-layer namespace.
                return "GT_1_0";
            }
        }
        #endregion Public properties

        #region GetPolymorphismQualityEditedDate
        /// <summary>
        /// The return type is nullable, so callers must handle the case where the wrapper has no
        /// edit date for the polymorphism.
        /// </summary>
        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }
        #endregion GetPolymorphismQualityEditedDate

        #region GetPolymorphismQualityEditedBy
        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            // Returns the name the wrapper stores as the editor of that polymorphism's quality.
            return wrapper.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }
        #endregion GetPolymorphismQualityEditedBy



	}//END CLASS GTWellAnalysisResult 

}// END NAMESPACE PyroMark.BusinessLayer.Analysis.GT.GT_1_0

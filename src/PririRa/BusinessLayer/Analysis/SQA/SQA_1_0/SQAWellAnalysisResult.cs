/*
 * Holds one well's SQA 1.0 analysis result inside a wrapper object and exposes it through the
 * result interfaces. Most members pass straight through to the wrapper. The members here mainly
 * reshape data. Quality lists of strings are joined into one string for storage and split back
 * when read. Drop-off curves become invariant ';'-separated rows. Bracketed base-called sequences
 * are stripped down for FASTA output. The creation date and creator are fixed when the object is
 * built. The application version fields are filled only by the parameterless constructor or by
 * their setters, and the method version fields only by their setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
// using Pyrosequencing.PyroMark.Classes; (nothing here uses it)
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.DataLayer;
using PririRa.DataLayer.Analysis.SQA_1_0;
// using PririRa.DataLayer.BusinessObjects; (nothing here uses it)
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.Analysis.SQA.SQA_1_0
{
    public class SQAWellAnalysisResult : ISQAWellAnalysisResult, IWellAnalysisResult
    {
        /// <summary>
        /// Backing store for all analysis data. Each public constructor assigns it before any other
        /// member can run, so the delegating members do not check it for null.
        /// </summary>
        private SQA_1_0_Wrapper SQAAnalysis;
        private readonly DateTime createdDate;
        private readonly string createdBy;
        private string appName;
        private int majorVersion;
        private int minorVersion;
        private int revisionVersion;
        private int buildVersion;
        private string methodName;
        private int methodMajorVersion;
        private int methodMinorVersion;
        private int methodBuildVersion;
        private int methodRevisionVersion;

        /// <summary>
        /// Maps one quality character to a Quality value for the counting methods below.
        /// </summary>
        private Quality ConvertBaseCharToQuality(char? character)
        {
            return AnalysisUtils.ConvertCharToQuality(character);
        }

        /// <summary>
        /// Used only through the setup constructor's this() call. It records the current time, the
        /// logged-in user's name and the running application's name and version numbers.
        /// </summary>
        private SQAWellAnalysisResult()
        {
			createdDate = DateTime.Now;
			createdBy = PyroSmartUser.Instance().Name;
			appName = ApplicationInfo.ProductName;
			majorVersion = ApplicationInfo.MajorVersion;
			minorVersion = ApplicationInfo.MinorVersion;
			revisionVersion = ApplicationInfo.RevisionVersion;
			buildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Unlike the setup constructor, this one leaves the application name and version fields at
        /// null and 0 unless their setters are called later.
        /// </summary>
        public SQAWellAnalysisResult(SQAAnalysis result)
        {
            SQAAnalysis = new SQA_1_0_Wrapper(result);
        	
			createdDate = DateTime.Now;
			createdBy = PyroSmartUser.Instance().Name;
        }

        /// <summary>
        /// Creates the result of an analysis of the setup from the setup's XML.
        /// </summary>
        public SQAWellAnalysisResult(ISQAWellAnalysisSetup setup)
            : this()
        {
            SQAAnalysis = new SQA_1_0_Wrapper(setup.ToXMLElement());
        }

        /// <summary>
        /// Restores a stored result. It keeps the saved creation date and creator instead of the
        /// current time and user, and it leaves the application fields at their defaults.
        /// </summary>
        public SQAWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
        {
            this.createdDate = createdDate;
            this.createdBy = createdBy;

            SQAAnalysis = new SQA_1_0_Wrapper(xmlElement);

        }

        /// <summary>
        /// Looks only at the first character of each entry, so a quality list like ["P","U","P"]
        /// counts as 2 passed if 'P' maps to Passed. An empty list gives 0.
        /// </summary>
        public int GetCurrentPassedBasesFromQualityList()
        {
            return GetCurrentQualityOfBaseCalledSequence().Count(quality => ConvertBaseCharToQuality(quality[0]) == Quality.Passed);
        }

        public int GetCurrentUncertainBasesFromQualityList()
        {
            return GetCurrentQualityOfBaseCalledSequence().Count(quality => ConvertBaseCharToQuality(quality[0]) == Quality.Uncertain);
        }

        public int GetCurrentFailedBasesFromQualityList()
        {
            return GetCurrentQualityOfBaseCalledSequence().Count(quality => ConvertBaseCharToQuality(quality[0]) == Quality.Failed);
        }

        /// <summary>
        /// The six counters differ only in which list they read (original or current) and which
        /// Quality they match.
        /// </summary>
        public int GetOriginalPassedBasesFromQualityList()
        {
            return GetOriginalQualityOfBaseCalledSequence().Count(quality => ConvertBaseCharToQuality(quality[0]) == Quality.Passed);
        }

        public int GetOriginalUncertainBasesFromQualityList()
        {
            return GetOriginalQualityOfBaseCalledSequence().Count(quality => ConvertBaseCharToQuality(quality[0]) == Quality.Uncertain);
        }

        public int GetOriginalFailedBasesFromQualityList()
        {
            return GetOriginalQualityOfBaseCalledSequence().Count(quality => ConvertBaseCharToQuality(quality[0]) == Quality.Failed);
        }

        /// <summary>
        /// Copies the wrapper's items into a fresh list of strings. When the wrapper returns null,
        /// the result is an empty list, not null, so callers and the counters never see null.
        /// </summary>
        public List<string> GetOriginalQualityOfBaseCalledSequence()
        {
            var qualityList = new List<string>();

            var allQuality = SQAAnalysis.GetOriginalQualityOfBaseCalledSequence();

            if (allQuality != null)
                foreach (var quality in allQuality)
                    qualityList.Add(quality.ToString());

            return qualityList;

        }

        /// <summary>
        /// Same conversion as the original-quality version, but over the current, possibly edited,
        /// quality data.
        /// </summary>
        public List<string> GetCurrentQualityOfBaseCalledSequence()
        {
            var qualityList = new List<string>();

            var allQuality = SQAAnalysis.GetCurrentQualityOfBaseCalledSequence();

            if (allQuality != null)
                foreach (var quality in allQuality)
                    qualityList.Add(quality.ToString());

            return qualityList;
        }

        public void SetOriginalBaseCalledSequence(String sequence)
        {
            SQAAnalysis.OriginalBaseCalledSequence = sequence;
        }

        public void SetCurrentBaseCalledSequence(string sequence)
        {
            SQAAnalysis.CurrentBaseCalledSequence = sequence;
        }

        /// <summary>
        /// The array is turned into one string by ArrayAsString before the wrapper stores it.
        /// </summary>
        public void SetNormalizedSignalValues(decimal[] values)
        {
            SQAAnalysis.SetNormalizedSignalValues(ArrayAsString.ToString(values));
        }

        /// <summary>
        /// Stores one ';'-separated row per level (row 0 is level 1), the form
        /// GetDropOffFunctions reads back.
        /// </summary>
        public void SetDropOffFunctions(double[,] curves)
        {
            // Dimension 0 is the level and dimension 1 the points of one curve. A 2x3 array
            // {{1,0.5,0.25},{1,0.8,0.6}} gives the rows "1;0.5;0.25;" and "1;0.8;0.6;", each with
            // a trailing ';'.
            string[] rows = new string[curves.GetLength(0)];
            for (int level = 0; level < rows.Length; level++)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < curves.GetLength(1); i++)
                {
                    // XmlConvert writes the number culture-invariantly, so the decimal separator
                    // is '.' whatever the machine's locale.
                    sb.Append(XmlConvert.ToString(curves[level, i])).Append(';');
                }
                rows[level] = sb.ToString();
            }
            SQAAnalysis.SetDropOffFunctions(rows);
        }

        public double[] GetDropOffFunctions(int level)
        {
            return SQAAnalysis.GetDropOffFunctions(level);
        }

        #region OriginalClassification
        public int[] GetOriginalClassification()
        {
            return SQAAnalysis.GetOriginalClassification();
        }
        public void SetOriginalClassification(int[] array)
        {
            SQAAnalysis.SetOriginalClassification(array);
        }
        #endregion

        #region CurrentClassification
        public int[] GetCurrentClassification()
        {
            return SQAAnalysis.GetCurrentClassification();
        }
        public void SetCurrentClassification(int[] array)
        {
            SQAAnalysis.SetCurrentClassification(array);
        }
        #endregion

        public String GetOriginalBaseCalledSequence()
        {
            return SQAAnalysis.OriginalBaseCalledSequence;
        }

        public String GetCurrentBaseCalledSequence()
        {
            return SQAAnalysis.CurrentBaseCalledSequence;
        }

        /// <summary>
        /// With no argument it first recurses on the wrapper's current sequence, and then the outer
        /// call strips the already-stripped text again, which changes nothing.
        /// </summary>
        public String GetCurrentBaseCalledSequenceForFasta(String baseCalledSequence = null)
        {
            if (baseCalledSequence == null)
                baseCalledSequence = GetCurrentBaseCalledSequenceForFasta(SQAAnalysis.CurrentBaseCalledSequence);

            // Splitting on both brackets puts bracketed text at odd indices, and only even indices
            // are kept. "AC[G]T-A_" splits to ["AC","G","T-A_"], keeps "ACT-A_", and after
            // removing '-' and '_' returns "ACTA".
            string[] baseCalls = baseCalledSequence.Split('[', ']');
            StringBuilder baseCall = new StringBuilder();

            for (int i = 0; i < baseCalls.Length; i++)
                if ((i % 2) == 0)
                    baseCall.Append(baseCalls[i]);

            return baseCall.ToString().Replace("-", String.Empty).Replace("_", String.Empty);
        }

        /// <summary>
        /// Applies the same stripping to the quality characters so they line up position by
        /// position with GetCurrentBaseCalledSequenceForFasta's output.
        /// </summary>
        public List<string> GetQualityListForFasta(List<string> qualityList = null)
        {
            if (qualityList == null)
                qualityList = GetQualityListForFasta(GetCurrentQualityOfBaseCalledSequence());

            StringBuilder list = new StringBuilder();

            foreach (string qualityItem in qualityList)
                list.Append(qualityItem);

            // The joined entries are treated as a sequence. For ["P","[","U","]","-","F"] the
            // joined text "P[U]-F" becomes "PF", and the result is ["P","F"].
            string baseCalledSeq = GetCurrentBaseCalledSequenceForFasta(list.ToString());

            qualityList = new List<string>();

            // Each remaining character becomes its own one-character string, matching the shape
            // the quality getters return.
            foreach (char item in baseCalledSeq)
                qualityList.Add(new String(item, 1));

            return qualityList;
        }

        public decimal[] GetNormalizedSignalValues()
        {
            return SQAAnalysis.GetNormalizedSignalValues();
        }

        /// <summary>
        /// Entries are joined with no separator, so a null or empty list stores an empty string and
        /// multi-character entries merge together.
        /// </summary>
        public void SetOriginalQuality(List<string> qualityOfBaseCalledSequence)
        {
            var list = new StringBuilder();

            if (qualityOfBaseCalledSequence != null)
                foreach (var qualityItem in qualityOfBaseCalledSequence)
                    list.Append(qualityItem);

            SQAAnalysis.SetOriginalQuality(list.ToString());
        }

        /// <summary>
        /// Same joining as SetOriginalQuality, but written to the current quality in the wrapper.
        /// </summary>
        public void SetCurrentQuality(List<string> qualityOfBaseCalledSequence)
        {
            var list = new StringBuilder();

            if (qualityOfBaseCalledSequence != null)
                foreach (var qualityItem in qualityOfBaseCalledSequence)
                    list.Append(qualityItem);

            SQAAnalysis.SetCurrentQuality(list.ToString());

        }

        public Quality GetOverallQuality()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Reads and writes the wrapper's normalized amplitude directly, with no conversion.
        /// </summary>
        public double NormAmp
        {
            get { return SQAAnalysis.NormalizedAmplitude; }
            set { SQAAnalysis.NormalizedAmplitude = value; }
        }

        public bool IsEdited()
        {
            return SQAAnalysis.IsEdited();
        }

        public bool IsBaseCalledSeqChanged()
        {
            return SQAAnalysis.IsBaseCalledSeqChanged();
        }
        public bool IsQualityChanged()
        {
            return false;
        }

        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            SQAAnalysis.AddWarning(message, messageId, severity, type);
        }

        /// <summary>
        /// Counts only what the wrapper reports as general warnings.
        /// </summary>
        public int NrWarnings()
        {
            return SQAAnalysis.NrOfGeneralWarnings();
        }

        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            throw new System.NotImplementedException();
        }

        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return SQAAnalysis.GetAllWarningsDistinctly();
        }

        /// <summary>
        /// Backed by the wrapper's id-based distinct lookup, not by GetAllWarningsDistinctly.
        /// </summary>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctly()
        {
            return SQAAnalysis.GetAllWarningIdsDistinctly();
        }

        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return SQAAnalysis.GetAllWarningsDistinctlyEqualOrHigher(warningSeverity);
        }

        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            return SQAAnalysis.GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(warningSeverity);
        }

        public IRegionWarning[] GetWarnings()
        {
            return SQAAnalysis.GetWarnings();
        }

        public int GetQualityControlWindow()
        {
            return SQAAnalysis.QualityControlWindow;
        }

        /// <summary>
        /// Builds a new setup object from the XML the wrapper produces for this result.
        /// </summary>
        public IWellAnalysisSetup GetSetup()
        {
            ISQAWellAnalysisSetup setup = new SQAWellAnalysisSetup(ToXMLElement());
            return setup;
        }

        public string GetMethodVersion()
        {
            // Joins major, minor and build with '.' and leaves out revision, so 1, 2, 3 gives
            // "1.2.3". With no setter calls it gives "0.0.0".
            return methodMajorVersion + "." + methodMinorVersion + "." + methodBuildVersion;
        }

        public string MethodName { get { return methodName; } set { methodName = value; } }
        public int MethodMajorVersion { get { return methodMajorVersion; } set { methodMajorVersion = value; } }
        public int MethodMinorVersion { get { return methodMinorVersion; } set { methodMinorVersion = value; } }
        public int MethodBuildVersion { get { return methodBuildVersion; } set { methodBuildVersion = value; } }
        public int MethodRevisionVersion { get { return methodRevisionVersion; } set { methodRevisionVersion = value; } }

        #region IVersionInfo implementation
        /// <summary>
        /// These fixed values identify the stored result format as SQA 1.0 and are separate from
        /// the application version properties below.
        /// </summary>
        public string Type { get { return "SQA"; } }
        public int MajorVersion { get { return 1; } }
        public int MinorVersion { get { return 0; } }
        public string Namespace { get { return "PyroMark.BusinessLayer.Analysis.SQA_1_0"; } }
        /// <summary>
        /// These expose the fields set by the parameterless constructor. On objects built any other
        /// way they read 0 or null until set.
        /// </summary>
        public int ApplicationMajorVersion { get { return majorVersion; } set { majorVersion = value; } }
        public int ApplicationMinorVersion { get { return minorVersion; } set { minorVersion = value; } }
        public int ApplicationBuildVersion { get { return buildVersion; } set { buildVersion = value; } }
        public int ApplicationRevisionVersion { get { return revisionVersion; } set { revisionVersion = value; } }
        public string ApplicationName { get { return appName; } set { appName = value; } }
        #endregion IVersionInfo implementation

        /// <summary>
        /// Serialization is fully delegated to the wrapper, and GetSetup relies on it too.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return SQAAnalysis.ToXMLElement();
        }

        #region Created date and createdBy info
        /// <summary>
        /// Both values are readonly and set only in the constructors.
        /// </summary>
        public DateTime CreatedDate { get { return createdDate; } }
        public string CreatedBy { get { return createdBy; } }
        #endregion

        #region CurrentBaseCalledSequence
        /// <summary>
        /// Returns null when the wrapper has no edit date recorded for the current sequence.
        /// </summary>
        public DateTime? GetCurrentBaseCalledSequenceEditedDate()
        {
            return SQAAnalysis.CurrentBaseCalledSequenceEditedDate();
        }

        public string GetCurrentBaseCalledSequenceEditBy()
        {
            return SQAAnalysis.CurrentBaseCalledSequenceEditBy();
        }

        /// <summary>
        /// Recording who edited the sequence and when is left entirely to the wrapper; the two
        /// getters above read back what it stored.
        /// </summary>
        public void SetCurrentBaseCalledSequenceEditedDateAndEditedBy()
        {
            SQAAnalysis.SetCurrentBaseCalledSequenceEditedDateAndEditedBy();
        }
        #endregion

        #region CurrentQuality
        public DateTime? GetCurrentQualityEditedDate()
        {
            return SQAAnalysis.CurrentQualityEditedDate();
        }

        public string GetCurrentQualityEditBy()
        {
            return SQAAnalysis.CurrentQualityEditBy();
        }

        /// <summary>
        /// Same pattern as the sequence edit stamp, applied to the current quality data.
        /// </summary>
        public void SetCurrentQualityEditedDateAndEditedBy()
        {
            SQAAnalysis.SetCurrentQualityEditedDateAndEditedBy();
        }
        #endregion
    }
}

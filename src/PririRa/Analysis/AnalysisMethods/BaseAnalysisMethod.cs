/*
 * Base for analysis methods, holding a name, a version and a table of required assembly versions
 * keyed by assembly name. VerifyAssemblyVersions checks a list of referenced assemblies against
 * that table and throws when one differs in major, minor or build. HandleAnalysisException turns
 * an exception into a failed overall quality on a result. Before doing so, it writes the message
 * to the event log.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods
{
    public abstract class BaseAnalysisMethod
    {
        #region Protected fields

        /// <summary>
        /// A map between assembly names and versions required by this analysis method.
        /// If versions don't match the analysis method cannot be used.
        /// </summary>
        protected Hashtable m_requiredAssemblyVersions;

        protected string m_name;

        protected Version m_version;

        #endregion

        #region Public properties

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public Version Version
        {
            get
            {
                return m_version;
            }
        }

        #endregion

        #region Constructor

        public BaseAnalysisMethod()
        {
            // Starts empty, so VerifyAssemblyVersions accepts every assembly until entries are
            // added.
            m_requiredAssemblyVersions = new Hashtable();
        }

        #endregion

        #region Protected methods

        protected void VerifyAssemblyVersions(AssemblyName[] referencedAssemblies)
        {
            foreach (AssemblyName assemblyName in referencedAssemblies)
            {
                string name = assemblyName.Name;
                Version version = assemblyName.Version;

                if (m_requiredAssemblyVersions[name] != null && !CompareVersions((Version)m_requiredAssemblyVersions[name], version))
                    throw new AnalysisVersionException("PyroSmartAnalysis uses " + name + " version: " + version.ToString(3) + "\nRecommended version is: " + ((Version)m_requiredAssemblyVersions[name]).ToString(3) + "\nPlease install and use the recommended version.");
            }
        }

        private bool CompareVersions(Version v1, Version v2)
        {
            // Revision is ignored on purpose, matching the three-part versions shown in the
            // exception message.
            if ((v1.Major == v2.Major) &&
                (v1.Minor == v2.Minor) &&
                (v1.Build == v2.Build))
                return true;
            else
                return false;
        }

        protected static void HandleAnalysisException(BaseAnalysisMethodResult result, PyroSmartException e)
        {
            System.Text.StringBuilder strBld = new System.Text.StringBuilder(e.Message);
            // The inner message is appended directly after the outer one, with no separator.
            if (e.InnerException != null && !String.IsNullOrEmpty(e.InnerException.Message))
                strBld.Append(e.InnerException.Message);

            // Any exception from writing to the event log is swallowed, so the result below is
            // still marked as failed.
            try
            {
                EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, Environment.NewLine + strBld.ToString(), EventLogEntryType.Error);
            }
            catch { }

            AnalysisQuality quality = new AnalysisQuality();
            quality.AddQuality(Quality.AnalysisFailed);
            // The warning carries the same combined text as the log entry, at severe level.
            quality.AddWarning(new Warning(strBld.ToString(), 0, WarningType.GeneralAnalysis, WarningSeverity.Severe));
            result.SetOverallQuality(quality);
        }

        #endregion
    }
}

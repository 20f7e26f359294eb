using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Reflection;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
	/// <summary>
	/// Base analysis method
	/// </summary>
	public abstract class BaseAnalysisMethod
	{
		#region Protected variables

		protected string m_name;
		protected Version m_version;
		protected Hashtable m_requiredAssemblyVersions = new Hashtable();

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public BaseAnalysisMethod() { }

		#endregion

		#region Methods

		/// <summary>
		/// Verifies that all assembly versions match
		/// </summary>
		/// <param name="referencedAssemblies"></param>
		protected void VerifyAssemblyVersions(AssemblyName[] referencedAssemblies)
		{
			string assemblyName;
			Version assemblyVersion;

			foreach (AssemblyName assemblyToVerify in referencedAssemblies)
			{
				assemblyName = assemblyToVerify.Name;
				assemblyVersion = assemblyToVerify.Version;
				
				// Assemblies with no required version are skipped, so only listed names are
				// enforced.
				if (m_requiredAssemblyVersions[assemblyName] != null && 
					!CompareVersions((Version)m_requiredAssemblyVersions[assemblyName], assemblyVersion))
				{
					// ToString(3) fails if the version has fewer than three components.
					string msg = ("Wrong version of " + assemblyName + " (" + assemblyVersion.ToString(3) + ", should be " + ((Version)m_requiredAssemblyVersions[assemblyName]).ToString(3) + ")");
					throw new Sellezo.PyroSmart.Exceptions.
						AnalysisVersionException(msg);
				}
			}
		}


		/// <summary>
		/// Compares two version objects
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		private bool CompareVersions(Version v1, Version v2)
		{
			if (v1.Major == v2.Major && v1.Minor == v2.Minor && v1.Build == v2.Build)
				return true;
			return false;
		}


		/// <summary>
		/// Handle a PyroSmart exception in an analysis method
		/// </summary>
		protected static void HandleAnalysisException(BaseAnalysisMethodResult result, PyroSmartException e)
		{
			StringBuilder sb = new StringBuilder(e.Message);
			

			// The inner message is appended directly, with no separator between it and the outer
			// message.
			if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
			{
				sb.Append(e.InnerException.Message);
			}

			// Write to EventLog
			try
			{
				// Writing to the event log can fail, for example when the source is not registered
				// or permissions are missing; that failure is swallowed so the quality below is
				// still set.
				System.Diagnostics.EventLog.WriteEntry(AppDomain.CurrentDomain.FriendlyName, Environment.NewLine + sb, System.Diagnostics.EventLogEntryType.Error);
			}
			catch
			{
			}

			// The result's existing quality is replaced by a fresh AnalysisFailed quality, not
			// merged with it.
			AnalysisQuality aq = new AnalysisQuality();

			aq.AddQuality (Utils.Quality.AnalysisFailed);
			aq.AddWarning(new Warning(sb.ToString(), WarningType.AnalysisFailed, WarningSeverity.Gross));

			result.SetOverallQuality(aq);
		} 

		#endregion


		#region Properties

		/// <summary>
		/// Returns the name of this analysis method
		/// </summary>
		public string Name
		{
			get { return m_name; }
		}
		
		/// <summary>
		/// Returns the version of this analysis method
		/// </summary>
		public Version Version
		{
			get { return m_version; }
		} 
		#endregion
	}
}

/*
 * Provides one shared, read-only settings object for methylation analysis, reached through Value,
 * whose PeakStatistics flag is loaded from local settings files and defaults to false.
 */
using System;
using System.Configuration;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
	[SettingsGroupName("MethMethodApplicationScopedParameters"), SettingsProvider(typeof(LocalFileSettingsProvider))]
	public class MethMethodApplicationScopedParameters : ApplicationSettingsBase
	{
		#region [Singleton]
		private static MethMethodApplicationScopedParameters instance = null;
		private static readonly object norace = new Object();
		public static MethMethodApplicationScopedParameters Value
		{
		  get
		  {
				// The outer check skips locking once created; the inner check stops two racing
				// threads from both constructing.
				if (instance == null)
				{
					lock (norace)
				 	{
						if (instance == null)
				    	instance = new MethMethodApplicationScopedParameters();
				  }
				}
				
				return instance;
			}
		}
		#endregion

		[ApplicationScopedSetting, DefaultSettingValue("False")]
		public bool PeakStatistics 
		{
		  get
		  {
		    // The indexer returns object, so the value is unboxed to bool.
		    return (bool) this["PeakStatistics"];
		  }
		}
  }
}

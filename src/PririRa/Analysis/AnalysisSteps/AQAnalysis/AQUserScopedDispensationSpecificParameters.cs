/*
 * Holds four per-user analysis values that the .NET settings system persists through the local
 * file provider, with defaults taken from the attributes until the user stores others. Each
 * property reads and writes the base class indexer under a key equal to its own name, and one
 * lazily created shared instance is reached through Value.
 */
#region

using System.Configuration;

#endregion

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    [SettingsGroupName("AQUserScopedDispensationSpecificParameters ")]
	[SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class AQUserScopedDispensationSpecificParameters : ApplicationSettingsBase
	{
		/// <summary>
		/// The indexer key must match the property name exactly, since the settings system looks
		/// values up by that name.
		/// </summary>
		[UserScopedSetting()]
		[DefaultSettingValue("1")]
		public int ShortestDistanceBetweenBlanks
		{
			get
			{
				return ((int)(this["ShortestDistanceBetweenBlanks"]));
			}
			set
			{
				this["ShortestDistanceBetweenBlanks"] = value;
			}
		}

		/// <summary>
		/// No check is made on the text, so any string the user saves is returned as stored.
		/// </summary>
		[UserScopedSetting()]
		[DefaultSettingValue("GCTA")]
		public string PreferredBlankOrder
		{
			get
			{
				return ((string)(this["PreferredBlankOrder"]));
			}
			set
			{
				this["PreferredBlankOrder"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("5")]
		public int MinimalNumberOfConstantPeaks
		{
			get
			{
				return ((int)(this["MinimalNumberOfConstantPeaks"]));
			}
			set
			{
				this["MinimalNumberOfConstantPeaks"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("3")]
		public int MaximalNumberOfTrailingConstantPeaks
		{
			get
			{
				return ((int)(this["MaximalNumberOfTrailingConstantPeaks"]));
			}
			set
			{
				this["MaximalNumberOfTrailingConstantPeaks"] = value;
			}
		}

		#region Singleton

		private static AQUserScopedDispensationSpecificParameters s_value;
        private static object s_lockObject;

		static AQUserScopedDispensationSpecificParameters()
		{
			// Creating the lock object in the static constructor ensures it exists before the
			// first Value call.
			s_lockObject = new object();
		}

		public static AQUserScopedDispensationSpecificParameters Value
		{
			get
			{
				// The outer check skips locking once the instance exists; the inner check stops
				// two threads that both saw null from each creating one.
				if (s_value == null)
					lock (s_lockObject)
						if (s_value == null)
							s_value = new AQUserScopedDispensationSpecificParameters();

				return s_value;
			}
		}

		#endregion
	}
}

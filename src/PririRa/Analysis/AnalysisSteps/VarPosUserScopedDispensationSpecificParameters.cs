/*
 * Holds five user-scoped settings for an analysis step and persists them per user through
 * ApplicationSettingsBase and LocalFileSettingsProvider, falling back to the declared defaults
 * when nothing is stored. Callers share one instance through Value, which creates it lazily under
 * a lock on syncRoot. Each property reads and writes the base indexer under its own name.
 */
using System.Configuration;
using System.Threading;



namespace PririRa.Analysis.AnalysisSteps
{
	[SettingsGroupName("VarPosUserScopedDispensationSpecificParameters")]
	[SettingsProvider(typeof(LocalFileSettingsProvider))]
	public class VarPosUserScopedDispensationSpecificParameters : ApplicationSettingsBase
	{
		private static VarPosUserScopedDispensationSpecificParameters instance;

		private static object syncRoot;

		public static VarPosUserScopedDispensationSpecificParameters Value
		{
			get
			{
				VarPosUserScopedDispensationSpecificParameters result;
				// The unlocked check lets calls after the first skip the lock.
				if (VarPosUserScopedDispensationSpecificParameters.instance == null)
				{
					object obj = VarPosUserScopedDispensationSpecificParameters.syncRoot;
					Monitor.Enter(obj);
					// Checked again under the lock because another thread may have created the
					// instance while this one waited; the finally releases the monitor even if the
					// constructor throws.
					if (VarPosUserScopedDispensationSpecificParameters.instance == null)
					{
						try
						{
							VarPosUserScopedDispensationSpecificParameters.instance = new VarPosUserScopedDispensationSpecificParameters();
						}
						finally
						{
							Monitor.Exit(obj);
						}
					}
					else
					{
						Monitor.Exit(obj);
					}
				}
				result = VarPosUserScopedDispensationSpecificParameters.instance;
				return result;
			}
		}

		/// <summary>
		/// The indexer returns object, so each getter casts it back to the property's type.
		/// </summary>
		[DefaultSettingValue("1"), UserScopedSetting]
		public int ShortestDistanceBetweenBlanks
		{
			get
			{
				return (int)this["ShortestDistanceBetweenBlanks"];
			}
			set
			{
				this["ShortestDistanceBetweenBlanks"] = value;
			}
		}

		/// <summary>
		/// The default strings are stored as written, and no value is validated here.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("TAG")]
		public string PreferredForwardBlankOrder
		{
			get
			{
				return (string)this["PreferredForwardBlankOrder"];
			}
			set
			{
				this["PreferredForwardBlankOrder"] = value;
			}
		}

		[DefaultSettingValue("ATC"), UserScopedSetting]
		public string PreferredReverseBlankOrder
		{
			get
			{
				return (string)this["PreferredReverseBlankOrder"];
			}
			set
			{
				this["PreferredReverseBlankOrder"] = value;
			}
		}

		/// <summary>
		/// Nothing here checks this value against the trailing limit or rejects negative values.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("5")]
		public int MinimalNumberOfConstantPeaks
		{
			get
			{
				return (int)this["MinimalNumberOfConstantPeaks"];
			}
			set
			{
				this["MinimalNumberOfConstantPeaks"] = value;
			}
		}

		[UserScopedSetting, DefaultSettingValue("3")]
		public int MaximalNumberOfTrailingConstantPeaks
		{
			get
			{
				return (int)this["MaximalNumberOfTrailingConstantPeaks"];
			}
			set
			{
				this["MaximalNumberOfTrailingConstantPeaks"] = value;
			}
		}

		public VarPosUserScopedDispensationSpecificParameters()
		{
		}

		/// <summary>
		/// Setting syncRoot here ensures it exists before Value first locks on it.
		/// </summary>
		static VarPosUserScopedDispensationSpecificParameters()
		{
			VarPosUserScopedDispensationSpecificParameters.syncRoot = new object();
		}
	}
}

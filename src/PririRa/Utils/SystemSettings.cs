/*
 * Provides one lazily created settings object, read through the local settings file, that holds an
 * application-scoped SystemType.
 */
using System;
using System.Configuration;

namespace PririRa.Utils
{
	[SettingsProvider(typeof(LocalFileSettingsProvider))]
	[SettingsGroupName("SystemSettings")]
	public class SystemSettings : ApplicationSettingsBase
	{
		private static SystemSettings instance;

		private static object syncRoot;

		public static SystemSettings Value
		{
			get
			{
				if (SystemSettings.instance == null)
				{
					// The second null check inside the lock stops two threads that both saw null
					// from each creating an instance.
					lock (SystemSettings.syncRoot)
					{
						if (SystemSettings.instance == null)
						{
							SystemSettings.instance = new SystemSettings();
						}
					}
				}
				return SystemSettings.instance;
			}
		}

		[DefaultSettingValue("4")]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[ApplicationScopedSetting]
		public Instrument.SystemType SystemType
		{
			get
			{
				return (Instrument.SystemType)this["SystemType"];
			}
			set
			{
				this["SystemType"] = value;
			}
		}

		public SystemSettings()
		{
		}

		static SystemSettings()
		{
			// This runs in the static constructor so the lock object exists before Value first
			// locks on it.
			SystemSettings.syncRoot = new object();
		}
	}
}

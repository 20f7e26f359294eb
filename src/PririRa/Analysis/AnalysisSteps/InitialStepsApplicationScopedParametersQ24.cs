/*
 * Exposes a fixed set of read-only, application-scoped analysis settings through one lazily
 * created shared instance. Callers go through Value, which builds the instance once under a lock.
 * Each property then fetches its setting through the base class indexer, using a key returned by
 * eJKM41ujm, and casts the result to its declared type. When the configuration holds no value, the
 * DefaultSettingValue attribute supplies it; for example, IntegrationInterval yields 12.
 */
namespace PririRa.Analysis.AnalysisSteps
{
	using System.Configuration;
	using System.Threading;

	[SettingsProvider("System.Configuration.LocalFileSettingsProvider"), SettingsGroupName("InitialStepsApplicationScopedParameters")]
	public class InitialStepsApplicationScopedParametersQ24 : ApplicationSettingsBase
	{
		private static InitialStepsApplicationScopedParametersQ24 instance;

		/// <summary>
		/// Lock object for Value. The static constructor assigns it before any code can reach
		/// Value.
		/// </summary>
		private static object syncRoot;

		public static InitialStepsApplicationScopedParametersQ24 Value
		{
			get
			{
				if (instance == null)
				{
					Monitor.Enter(syncRoot);
					// Checked again after taking the lock, so a thread that waited behind the
					// creating thread does not build a second instance.
					if (instance == null)
					{
						// The finally block releases the lock even if construction throws, so
						// later callers can retry. The else branch releases it when another thread
						// has already created the instance.
						try
						{
							instance = new InitialStepsApplicationScopedParametersQ24();
						}
						finally
						{
							Monitor.Exit(syncRoot);
						}
					}
					else
					{
						Monitor.Exit(syncRoot);
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// Stored as XML, so a configured value must take the element form shown in the default.
		/// </summary>
		[DefaultSettingValue("<double>0.1</double>"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public double EndFactor
		{
			get
			{
				return (double)this[LicenseGuard.ProtectionChecks.eJKM41ujm(540)];
			}
		}

		[DefaultSettingValue("12"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.String)]
		public int IntegrationInterval
		{
			get
			{
				return (int)this[LicenseGuard.ProtectionChecks.eJKM41ujm(562)];
			}
		}

		[DefaultSettingValue("<double>2.5</double>"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public double SignalToNoiseLimit
		{
			get
			{
				return (double)this[LicenseGuard.ProtectionChecks.eJKM41ujm(604)];
			}
		}

		[DefaultSettingValue("50"), SettingsSerializeAs(SettingsSerializeAs.String), ApplicationScopedSetting]
		public int DefaultIntervalLength
		{
			get
			{
				return (int)this[LicenseGuard.ProtectionChecks.eJKM41ujm(644)];
			}
		}

		[SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("40"), ApplicationScopedSetting]
		public int StartMoment
		{
			get
			{
				return (int)this[LicenseGuard.ProtectionChecks.eJKM41ujm(690)];
			}
		}

		[DefaultSettingValue("30"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.String)]
		public int StopMoment
		{
			get
			{
				return (int)this[LicenseGuard.ProtectionChecks.eJKM41ujm(716)];
			}
		}

		[DefaultSettingValue("10"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.String)]
		public int BaselineDriftInterpolationRange
		{
			get
			{
				return (int)this[LicenseGuard.ProtectionChecks.eJKM41ujm(740)];
			}
		}

		[ApplicationScopedSetting, DefaultSettingValue("A"), SettingsSerializeAs(SettingsSerializeAs.String)]
		public string AdjustPeakNucleotide
		{
			get
			{
				return (string)this[LicenseGuard.ProtectionChecks.eJKM41ujm(806)];
			}
		}

		[DefaultSettingValue("<double>0.9</double>"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public double AdjustPeakFactor
		{
			get
			{
				return (double)this[LicenseGuard.ProtectionChecks.eJKM41ujm(850)];
			}
		}

		[DefaultSettingValue("2"), SettingsSerializeAs(SettingsSerializeAs.String), ApplicationScopedSetting]
		public int AdjustPeakCompensationLevel
		{
			get
			{
				return (int)this[LicenseGuard.ProtectionChecks.eJKM41ujm(886)];
			}
		}

		/// <summary>
		/// Runs before the type is first used, so syncRoot is never null when Value locks on it.
		/// </summary>
		static InitialStepsApplicationScopedParametersQ24()
		{
			syncRoot = new object();
		}
	}
}

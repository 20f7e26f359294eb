/*
 * Keeps three user-scoped double settings, with defaults 0.9, 20.0 and 10.0, in their own settings
 * group through the local file settings provider, and shares one lazily created instance through
 * Value. The static constructor creates syncRoot first, so Value can lock on it; once the instance
 * exists, every read of Value returns that same object, whose properties read and write the
 * underlying settings store.
 */
using System.Configuration;
using System.Threading;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    [SettingsGroupName("GTUserScopedAnalysisSpecificParametersQ24")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class GTUserScopedAnalysisSpecificParametersQ24 : ApplicationSettingsBase
    {
        private static GTUserScopedAnalysisSpecificParametersQ24 instance;

        private static object syncRoot;

        public static GTUserScopedAnalysisSpecificParametersQ24 Value
        {
            get
            {
                if (instance == null)
                {
                    // Two threads can both see null above; the lock together with the second check
                    // below lets only one of them construct the instance.
                    Monitor.Enter(syncRoot);
                    try
                    {
                        if (instance == null)
                        {
                            instance = new GTUserScopedAnalysisSpecificParametersQ24();
                        }
                    }
                    finally
                    {
                        // Released in finally so a throwing constructor does not leave the lock
                        // held and block later callers.
                        Monitor.Exit(syncRoot);
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// With SettingsSerializeAs.Xml the default text is read as serialized XML, which is why it
        /// is a double element rather than a bare number.
        /// </summary>
        [DefaultSettingValue("<double>0.9</double>")]
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double APeakReductionFactor
        {
            get
            {
                // The indexer returns object; this unboxing cast requires the stored value to be a
                // double.
                return (double)this["APeakReductionFactor"];
            }
            set
            {
                this["APeakReductionFactor"] = value;
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>20.0</double>")]
        [UserScopedSetting]
        public double RluCutoffCheckLimit
        {
            get
            {
                return (double)this["RluCutoffCheckLimit"];
            }
            set
            {
                this["RluCutoffCheckLimit"] = value;
            }
        }

        /// <summary>
        /// The default of 10.0 is below RluCutoffCheckLimit's default of 20.0; this class does not
        /// enforce any order between the two.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>10.0</double>")]
        [UserScopedSetting]
        public double RluCutoffFailLimit
        {
            get
            {
                return (double)this["RluCutoffFailLimit"];
            }
            set
            {
                this["RluCutoffFailLimit"] = value;
            }
        }

        public GTUserScopedAnalysisSpecificParametersQ24()
        {
        }

        static GTUserScopedAnalysisSpecificParametersQ24()
        {
            // Runs before Value can be read, so Monitor.Enter never gets a null lock object.
            syncRoot = new object();
        }
    }
}

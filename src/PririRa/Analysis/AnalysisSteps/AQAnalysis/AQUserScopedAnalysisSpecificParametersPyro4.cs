/*
 * Holds three user-adjustable numeric analysis parameters backed by the .NET settings system and
 * shared through one lazily created instance returned by Value. Unlike the application-scoped
 * parameters, each property here has a setter that changes the in-memory value. The change
 * persists to the per-user configuration only when Save is called on the instance.
 */
using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    [SettingsGroupName("AQUserScopedAnalysisSpecificParametersPyro4")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))] 
    public class AQUserScopedAnalysisSpecificParametersPyro4 : ApplicationSettingsBase
    {

        /// <summary>
        /// Same double-checked locking as the application-scoped class: the lock is taken only
        /// while no instance exists yet.
        /// </summary>
        public static AQUserScopedAnalysisSpecificParametersPyro4 Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new AQUserScopedAnalysisSpecificParametersPyro4();
                        }
                    }
                }
                return _value;
            }
        }

        private static AQUserScopedAnalysisSpecificParametersPyro4 _value = null;
        private static object _syncObject = new object();

        [UserScopedSetting()]
        [DefaultSettingValue("<double>0.9</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double APeakReductionFactor
        {
            get
            {
                return ((double)(this["APeakReductionFactor"]));
            }
            // Assigning through the base indexer raises the SettingChanging event, which can
            // cancel the change, and then PropertyChanged; nothing is written to disk here.
            set
            {
                this["APeakReductionFactor"] = value;
            }
        }

        /// <summary>
        /// The default check limit, 20.0, is above the fail limit, 10.0. The setters accept any
        /// value, so callers that change one limit must keep this order themselves if other code
        /// relies on it.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("<double>20.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double RluCutoffCheckLimit
        {
            get
            {
                return ((double)(this["RluCutoffCheckLimit"]));
            }
            set
            {
                this["RluCutoffCheckLimit"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("<double>10.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double RluCutoffFailLimit
        {
            get
            {
                return ((double)(this["RluCutoffFailLimit"]));
            }
            set
            {
                this["RluCutoffFailLimit"] = value;
            }
        }

    }
}

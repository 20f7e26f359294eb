/*
 * Holds three user-scoped doubles that can be read and changed, stored through the .NET settings
 * system in a local user file. The default in each attribute is used when no user value has been
 * stored. Values set through the setters stay in memory until the inherited Save is called. One
 * shared instance is created on first access to Value.
 */
namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    using System.Configuration;

    [SettingsGroupName("GTUserScopedAnalysisSpecificParametersPyro4"), SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class GTUserScopedAnalysisSpecificParametersPyro4 : ApplicationSettingsBase
    {
        [UserScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.9</double>")]
        public double APeakReductionFactor
        {
            get { return (double)this["APeakReductionFactor"]; }
            set { this["APeakReductionFactor"] = value; }
        }

        [UserScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>20.0</double>")]
        public double RluCutoffCheckLimit
        {
            get { return (double)this["RluCutoffCheckLimit"]; }
            set { this["RluCutoffCheckLimit"] = value; }
        }

        [UserScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>10.0</double>")]
        public double RluCutoffFailLimit
        {
            get { return (double)this["RluCutoffFailLimit"]; }
            set { this["RluCutoffFailLimit"] = value; }
        }

        private static object _syncObject = new object();
        private static GTUserScopedAnalysisSpecificParametersPyro4 _value;

        public static GTUserScopedAnalysisSpecificParametersPyro4 Value
        {
            get
            {
                // The check outside the lock avoids locking on every read once the instance
                // exists.
                if (_value == null)
                {
                    // The second null check inside the lock stops two threads that both saw null
                    // from each creating an instance.
                    lock (_syncObject)
                        if (_value == null)
                        {
                            _value = new GTUserScopedAnalysisSpecificParametersPyro4();
                        }
                }
                return _value;
            }
        }
    }
}

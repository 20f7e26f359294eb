/*
 * Holds five user-scoped double settings for a methylation analysis step, stored per user by
 * LocalFileSettingsProvider through the keyed indexer of ApplicationSettingsBase. Callers share
 * one instance through Value, which is created on first access. Each property casts the stored
 * object to double on read and boxes the value on write; the declared default applies until a user
 * value exists.
 */
using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    [SettingsGroupName("MethUserScopedAnalysisSpecificParametersQ24")]
    public class MethUserScopedAnalysisSpecificParametersQ24 : ApplicationSettingsBase
    {
        /// <summary>
        /// Stays null until Value is first read, and is never reset afterwards.
        /// </summary>
        private static MethUserScopedAnalysisSpecificParametersQ24 instance;

        private static object syncRoot = new object();

        public static MethUserScopedAnalysisSpecificParametersQ24 Value
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both saw null from each creating an instance.
                if (MethUserScopedAnalysisSpecificParametersQ24.instance == null)
                {
                    lock (MethUserScopedAnalysisSpecificParametersQ24.syncRoot)
                    {
                        if (MethUserScopedAnalysisSpecificParametersQ24.instance == null)
                        {
                            MethUserScopedAnalysisSpecificParametersQ24.instance = new MethUserScopedAnalysisSpecificParametersQ24();
                        }
                    }
                }
                return MethUserScopedAnalysisSpecificParametersQ24.instance;
            }
        }

        /// <summary>
        /// When no user value is stored, the XML default string is deserialized into 0.9.
        /// </summary>
        [DefaultSettingValue("<double>0.9</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [UserScopedSetting]
        public double APeakReductionFactor
        {
            get
            {
                // Unboxes the stored object, so a stored value that is not a double throws
                // InvalidCastException.
                return (double)this["APeakReductionFactor"];
            }
            set
            {
                this["APeakReductionFactor"] = value;
            }
        }

        /// <summary>
        /// Defaults to 20.0, paired with the 10.0 default of RluCutoffFailLimit below.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>20.0</double>")]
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

        [DefaultSettingValue("<double>10.0</double>")]
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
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

        /// <summary>
        /// Defaults to 0.05, paired with the 0.07 default of BisulfiteConversionControlFailLimit.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.05</double>")]
        [UserScopedSetting]
        public double BisulfiteConversionControlCheckLimit
        {
            get
            {
                return (double)this["BisulfiteConversionControlCheckLimit"];
            }
            set
            {
                this["BisulfiteConversionControlCheckLimit"] = value;
            }
        }

        [DefaultSettingValue("<double>0.07</double>")]
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double BisulfiteConversionControlFailLimit
        {
            get
            {
                return (double)this["BisulfiteConversionControlFailLimit"];
            }
            set
            {
                this["BisulfiteConversionControlFailLimit"] = value;
            }
        }

        /// <summary>
        /// Being public, this lets code build extra instances outside Value.
        /// </summary>
        public MethUserScopedAnalysisSpecificParametersQ24()
        {
        }
    }
}

/*
 * Holds the start values for new methylation 1.0 setups: three signal-to-noise limits, a
 * stringency level and a normal methylation range. One shared instance, created on first use of
 * Value, reads each value by name through the ApplicationSettingsBase indexer. Every property is
 * application-scoped and has only a getter, so code can read these values but cannot change them
 * at run time.
 */
using System.Configuration;

using PririRa.Utils;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0
{
    /// <summary>
    /// Application settings of the methylation analysis 1.0 (start values of new setups), read from
    /// the program's config file; without one the defaults below apply.
    /// </summary>
    [SettingsGroupName("MethInterfaceSettings"), SettingsProvider(typeof(System.Configuration.LocalFileSettingsProvider))]
    public class MethAnalysis_1_0_Settings : ApplicationSettingsBase
    {
        private static MethAnalysis_1_0_Settings defaultInstance;

        private static readonly object lockThis = new object();

        public static MethAnalysis_1_0_Settings Value
        {
            get
            {
                // The lock makes concurrent first calls create only one instance; later calls
                // still take the lock before returning the stored one.
                lock (lockThis)
                {
                    if (defaultInstance == null)
                    {
                        defaultInstance = new MethAnalysis_1_0_Settings();
                    }
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// The XML default is deserialized into a decimal, so with no config entry this limit reads
        /// 0.0; the two limits below work the same way.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_TemplateLimit
        {
            get { return ((decimal)(this["SignalToNoise_TemplateLimit"])); }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get { return ((decimal)(this["SignalToNoise_PolymorphismCheckLimit"])); }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get { return ((decimal)(this["SignalToNoise_PolymorphismFailedLimit"])); }
        }

        /// <summary>
        /// The string default is converted to the StringencyLevel member of the same name.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Normal")]
        public StringencyLevel StringencyLevel
        {
            get { return ((StringencyLevel)(this["StringencyLevel"])); }
        }

        /// <summary>
        /// With the defaults, the normal range runs from 0.0 here to 100.0 below.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal LowNormalMethylationValue
        {
            get { return ((decimal)(this["LowNormalMethylationValue"])); }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>100.0</decimal>")]
        public decimal HighNormalMethylationValue
        {
            get { return ((decimal)(this["HighNormalMethylationValue"])); }
        }
    }
}

/*
 * Exposes read-only, application-scoped GT analysis thresholds, loaded by the local file settings
 * provider under the GTInterfaceSettings group, with attribute defaults when configuration lacks a
 * value. The Value property creates one shared instance lazily, guarded by a lock object that the
 * static constructor creates first.
 */
using System;
using System.Configuration;
using System.Xml;

using PririRa.Utils;
using PririRa.BusinessLayer;

namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
    [SettingsGroupName("GTInterfaceSettings"), SettingsProvider(typeof(System.Configuration.LocalFileSettingsProvider))]
    public class GTAnalysis_1_0_Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Shared instance, null until Value is first read.
        /// </summary>
        private static GTAnalysis_1_0_Settings defaultInstance;

        private static System.Object lockThis;


        /// <summary>
        /// The outer null test skips locking once the instance exists. The inner test, under the
        /// lock, stops two threads that both saw null from each constructing one. The finally
        /// releases the monitor if construction throws, and the else releases it for a thread that
        /// finds the instance already made.
        /// </summary>
        public static GTAnalysis_1_0_Settings Value
        {
            get
            {
                if (defaultInstance == null)
                {
                    System.Threading.Monitor.Enter(lockThis);
                    if (defaultInstance == null)
                    {
                        try
                        {
                            defaultInstance = new GTAnalysis_1_0_Settings();
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(lockThis);
                        }
                    }
                    else
                    {
                        System.Threading.Monitor.Exit(lockThis);
                    }
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// With no configured value this reads as 0.0. Having only a getter, it comes from
        /// configuration and cannot be changed at runtime.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                return ((decimal)(this["SignalToNoise_TemplateLimit"]));
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                return ((decimal)(this["SignalToNoise_PolymorphismCheckLimit"]));
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get
            {
                return ((decimal)(this["SignalToNoise_PolymorphismFailedLimit"]));
            }
        }

        /// <summary>
        /// The default text Normal converts to the StringencyLevel member of that name.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Normal")]
        public StringencyLevel StringencyLevel
        {
            get
            {
                return ((StringencyLevel)(this["StringencyLevel"]));
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal LowNormalMethylationValue
        {
            get
            {
                return ((decimal)(this["LowNormalMethylationValue"]));
            }
        }

        /// <summary>
        /// Unlike the other decimals this defaults to 100.0, so the unconfigured normal range is
        /// 0.0 to 100.0.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<decimal>100.0</decimal>")]
        public decimal HighNormalMethylationValue
        {
            get
            {
                return ((decimal)(this["HighNormalMethylationValue"]));
            }
        }

        /// <summary>
        /// Runs before Value can be read, so Monitor.Enter never receives a null lock.
        /// </summary>
        static GTAnalysis_1_0_Settings()
        {
            lockThis = new System.Object();
        }
    }
}

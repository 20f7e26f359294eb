/*
 * Keeps four user-scoped settings, three integers and one string, in their own settings group
 * through the local file settings provider, and shares one lazily created instance through Value.
 * Value uses the same lock-and-recheck pattern as the analysis parameter class above, with
 * syncRoot prepared by the static constructor before any access. No SerializeAs attribute is given
 * here, so each default is a plain string that is converted to the property's type when first
 * read.
 */
using System.Configuration;
using System.Threading;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("GTUserScopedDispensationSpecificParameters")]
    public class GTUserScopedDispensationSpecificParameters : ApplicationSettingsBase
    {
        private static GTUserScopedDispensationSpecificParameters instance;

        private static object syncRoot;

        public static GTUserScopedDispensationSpecificParameters Value
        {
            get
            {
                if (instance == null)
                {
                    // Reached only while instance is still null; the recheck inside stops a thread
                    // that waited here from building a second instance.
                    Monitor.Enter(syncRoot);
                    try
                    {
                        if (instance == null)
                        {
                            instance = new GTUserScopedDispensationSpecificParameters();
                        }
                    }
                    finally
                    {
                        // In finally so the lock is freed even if construction throws.
                        Monitor.Exit(syncRoot);
                    }
                }
                return instance;
            }
        }

        [DefaultSettingValue("1")]
        [UserScopedSetting]
        public int ShortestDistanceBetweenBlanks
        {
            get
            {
                // Unboxing cast: the stored value must be an int, which the default string 1 is
                // converted into.
                return (int)this["ShortestDistanceBetweenBlanks"];
            }
            set
            {
                this["ShortestDistanceBetweenBlanks"] = value;
            }
        }

        /// <summary>
        /// The default GCTA is returned as text; this class places no limit on its length or
        /// characters.
        /// </summary>
        [DefaultSettingValue("GCTA")]
        [UserScopedSetting]
        public string PreferredBlankOrder
        {
            get
            {
                return (string)this["PreferredBlankOrder"];
            }
            set
            {
                this["PreferredBlankOrder"] = value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("5")]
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

        /// <summary>
        /// Default 3 is below the default 5 of MinimalNumberOfConstantPeaks; nothing here keeps
        /// either value in any range or order.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("3")]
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

        public GTUserScopedDispensationSpecificParameters()
        {
        }

        static GTUserScopedDispensationSpecificParameters()
        {
            // Set before Value can run, so Monitor.Enter never receives null.
            syncRoot = new object();
        }
    }
}

/*
 * Holds the user's Meth dispensation order settings as user-scoped settings, read and written by
 * name through the ApplicationSettingsBase indexer. A single shared instance is created lazily on
 * first access to Value. Each property casts the stored object to its declared type. The
 * DefaultSettingValue strings supply the values a user has not yet changed.
 */
using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// The user's Meth dispensation order settings; shape and defaults as the GT set, with a
    /// blank order for each direction.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("MethUserScopedDispensationSpecificParameters")]
    public class MethUserScopedDispensationSpecificParameters : ApplicationSettingsBase
    {
        /// <summary>
        /// The one shared instance, created on first access and kept for the life of the process.
        /// </summary>
        private static MethUserScopedDispensationSpecificParameters instance;

        private static object syncRoot = new object();

        public static MethUserScopedDispensationSpecificParameters Value
        {
            get
            {
                // The lock makes sure that concurrent first calls create only one instance.
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new MethUserScopedDispensationSpecificParameters();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The default string is converted to the property's type, so it must parse as an int.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int ShortestDistanceBetweenBlanks
        {
            // The indexer key must match the property name; a setting looked up under another name
            // throws at runtime.
            get { return (int)this["ShortestDistanceBetweenBlanks"]; }
            set { this["ShortestDistanceBetweenBlanks"] = value; }
        }

        /// <summary>
        /// The forward and reverse defaults are the same four-letter order.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("GCTA")]
        public string PreferredForwardBlankOrder
        {
            get { return (string)this["PreferredForwardBlankOrder"]; }
            set { this["PreferredForwardBlankOrder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("GCTA")]
        public string PreferredReverseBlankOrder
        {
            get { return (string)this["PreferredReverseBlankOrder"]; }
            set { this["PreferredReverseBlankOrder"] = value; }
        }

        /// <summary>
        /// Set values stay in memory until the settings are saved through ApplicationSettingsBase.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("5")]
        public int MinimalNumberOfConstantPeaks
        {
            get { return (int)this["MinimalNumberOfConstantPeaks"]; }
            set { this["MinimalNumberOfConstantPeaks"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return (int)this["MaximalNumberOfTrailingConstantPeaks"]; }
            set { this["MaximalNumberOfTrailingConstantPeaks"] = value; }
        }
    }
}

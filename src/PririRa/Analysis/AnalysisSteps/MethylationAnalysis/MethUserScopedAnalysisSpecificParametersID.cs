/*
 * Holds five user-scoped double parameters for the methylation analysis and keeps them between
 * sessions through ApplicationSettingsBase and LocalFileSettingsProvider. Callers reach a single
 * shared instance through Value, which is created lazily under a lock. Each property reads and
 * writes the base indexer with a key taken from Guard.StringTable.eJKM41ujm. Until a stored value
 * exists, the XML default on the property is used.
 */
using System;
using System.Configuration;


namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// Stored values for these properties are grouped under this name in the user's configuration
    /// file, and changes stay in memory until Save is called.
    /// </summary>
    [SettingsGroupName("MethUserScopedAnalysisSpecificParametersID")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class MethUserScopedAnalysisSpecificParametersID
        : ApplicationSettingsBase
    {
        /// <summary>
        /// Because the constructor is public, callers can create instances other than the one Value
        /// returns.
        /// </summary>
        public MethUserScopedAnalysisSpecificParametersID()
        {
        }

        /// <summary>
        /// The lock object is created before any read of Value, so Monitor.Enter never gets a null
        /// lock.
        /// </summary>
        static MethUserScopedAnalysisSpecificParametersID()
        {
            MethUserScopedAnalysisSpecificParametersID.syncRoot = new object();
        }

        public static MethUserScopedAnalysisSpecificParametersID Value
        {
            get
            {
                // Once the instance exists, reads take this branch and skip the lock.
                if (MethUserScopedAnalysisSpecificParametersID.instance == null)
                {
                    System.Threading.Monitor.Enter(MethUserScopedAnalysisSpecificParametersID.syncRoot);
                    try
                    {
                        // The second null check stops two threads that both saw null from each
                        // creating an instance.
                        if (MethUserScopedAnalysisSpecificParametersID.instance == null)
                        {
                            MethUserScopedAnalysisSpecificParametersID.instance = new MethUserScopedAnalysisSpecificParametersID();
                        }   // if
                    }   // try
                    finally
                    {
                        // The lock is released even if the constructor throws, and the next read
                        // of Value then tries again.
                        System.Threading.Monitor.Exit(MethUserScopedAnalysisSpecificParametersID.syncRoot);
                    }   // finally
                }   // if
                return MethUserScopedAnalysisSpecificParametersID.instance;
            }   // get
        }   // Value support-property

        private static MethUserScopedAnalysisSpecificParametersID instance;
        private static Object syncRoot;

        /// <summary>
        /// The default value is deserialized from this XML, so the property returns 0.9 when
        /// nothing is stored for the user.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.9</double>")]
        public double APeakReductionFactor
        {
            get
            {
                // The indexer returns object, and the cast unboxes it to double.
                return ((double)(this[Guard.StringTable.eJKM41ujm(3960)]));
            }
            set
            {
                this[Guard.StringTable.eJKM41ujm(4004)] = value;
            }
        }


        /// <summary>
        /// Defaults to 7.0.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>7.0</double>")]
        public double RluCutoffCheckLimit
        {
            get
            {
                return ((double)(this[Guard.StringTable.eJKM41ujm(4048)]));
            }   // get RLU cut off check limit
            set
            {
                this[Guard.StringTable.eJKM41ujm(4090)] = value;
            }   // set RLU cut off check limit
        }   // RluCutoffCheckLimit support-property


        /// <summary>
        /// Defaults to 3.0.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>3.0</double>")]
        public double RluCutoffFailLimit
        {
            get
            {
                return ((double)(this[Guard.StringTable.eJKM41ujm(4132)]));
            }   // get RLU cut off fail limit
            set
            {
                this[Guard.StringTable.eJKM41ujm(4172)] = value;
            }   // set RLU cut off fail limit
        }   // RluCutoffFailLimit support-property


        /// <summary>
        /// Defaults to 0.05.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.05</double>")]
        public double BisulfiteConversionControlCheckLimit
        {
            get
            {
                return ((double)(this[Guard.StringTable.eJKM41ujm(4212)]));
            }
            set
            {
                this[Guard.StringTable.eJKM41ujm(4288)] = value;
            }
        }


        /// <summary>
        /// Defaults to 0.07.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.07</double>")]
        public double BisulfiteConversionControlFailLimit
        {
            get
            {
                return ((double)(this[Guard.StringTable.eJKM41ujm(4364)]));
            }   // get Bisulfite conversion control
            set
            {
                this[Guard.StringTable.eJKM41ujm(4438)] = value;
            }   // set Bisulfite conversion control
        }   // BisulfiteConversionControlFailLimit support-property
    }   // MethUserScopedAnalysisSpecificParametersID
}   // PyroMark.Analysis.AnalysisSteps.MethylationAnalysis

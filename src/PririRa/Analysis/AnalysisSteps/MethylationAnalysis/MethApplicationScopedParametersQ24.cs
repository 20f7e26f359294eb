/*
 * Exposes the methylation analysis parameters as typed, mostly read-only values backed by the .NET
 * application settings system, with one process-wide instance reached through Value. Each property
 * getter indexes the base class with a key returned by Guard.StringTable.eJKM41ujm and unboxes the
 * stored object to the property's declared type. Values come from the local configuration file
 * through LocalFileSettingsProvider, and when a setting is absent there the attribute's default
 * string is converted instead. The static constructor creates the lock object before Value can
 * first be read.
 */
using System.Configuration;
using System.Collections.Generic;
using System.Threading;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// The settings provider locates this class's section in the configuration file by this group
    /// name instead of the class's full type name.
    /// </summary>
    [SettingsGroupName("MethApplicationScopedParametersQ24")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class MethApplicationScopedParametersQ24 : ApplicationSettingsBase
    {
        /// <summary>
        /// Shared instance, created lazily on the first read of Value and then returned to every
        /// later caller.
        /// </summary>
        private static MethApplicationScopedParametersQ24 instance;

        /// <summary>
        /// Lock object guarding creation of instance; it is assigned in the static constructor, so
        /// it is non-null before any code can read Value.
        /// </summary>
        private static object syncRoot;


        /// <summary>
        /// Double-checked access to the single instance: the lock is taken only while instance is
        /// still null.
        /// </summary>
        public static MethApplicationScopedParametersQ24 Value

        {
            get
            {
                if (instance == null)
                {
                    // Exit sits in finally so the lock is released even if the settings
                    // constructor throws.
                    Monitor.Enter(syncRoot);
                    try
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance between the outer check and acquiring the lock; without this
                        // second check two instances could be created.
                        if (instance == null)
                        {
                            instance = new MethApplicationScopedParametersQ24();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(syncRoot);
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// The only user-scoped setting and the only one with a setter; assigning it changes the
        /// in-memory value, which the settings base writes to the per-user file only when Save is
        /// called.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("40")]
        public int RestartCatchUpLimit
        {
            get
            {
                // The indexer returns object; the cast unboxes it and throws InvalidCastException
                // if the stored value is not an int.
                return (int) this[Guard.StringTable.eJKM41ujm(4536)];
            }
            set
            {
                this[Guard.StringTable.eJKM41ujm(4578)] = value;
            }
        }

        /// <summary>
        /// Application-scoped settings are read-only at run time, so this and the following
        /// properties have getters only and can be changed only in the configuration file.
        /// </summary>
        [ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("3")]
        public int MaxReferencePeakMultiplicity
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(4620)];
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("4"), ApplicationScopedSetting]
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(4680)];
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("32"), SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(4764)];
            }
        }

        [DefaultSettingValue("200"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.String)]
        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(4816)];
            }
        }

        [DefaultSettingValue("5"), SettingsSerializeAs(SettingsSerializeAs.String), ApplicationScopedSetting]
        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(4890)];
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("3"), SettingsSerializeAs(SettingsSerializeAs.String)]
        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(4946)];
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("2"), ApplicationScopedSetting]
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(5018)];
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("30")]
        public int BisulfiteControlDispensationSpan
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(5078)];
            }
        }

        /// <summary>
        /// The char settings convert one-letter default strings to a char: C and G for the forward
        /// and reverse controls, T and A for the forward and reverse positions.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("C")]
        public char ForwardBisulfiteControl
        {
            get
            {
                return (char) this[Guard.StringTable.eJKM41ujm(5146)];
            }
        }

        [DefaultSettingValue("G"), ApplicationScopedSetting]
        public char ReverseBisulfiteControl
        {
            get
            {
                return (char) this[Guard.StringTable.eJKM41ujm(5196)];
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("T")]
        public char ForwardBisulfiteControlPosition
        {
            get
            {
                return (char) this[Guard.StringTable.eJKM41ujm(5246)];
            }
        }

        [DefaultSettingValue("A"), ApplicationScopedSetting]
        public char ReverseBisulfiteControlPosition
        {
            get
            {
                return (char) this[Guard.StringTable.eJKM41ujm(5312)];
            }
        }

        /// <summary>
        /// The default is an XML-serialized array of seven doubles, 0.25, 0.30, 0.45, 0.55, 0.65,
        /// 0.74 and 150, which is deserialized into a List&lt;double&gt;.
        /// </summary>
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.25</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>"), ApplicationScopedSetting]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get
            {
                return (List<double>) this[Guard.StringTable.eJKM41ujm(5378)];
            }
        }

        /// <summary>
        /// Same seven-entry layout as the lower curves; the first three defaults match that list,
        /// and the last four are all 0.42.
        /// </summary>
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.25</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>"), ApplicationScopedSetting]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get
            {
                return (List<double>)this[Guard.StringTable.eJKM41ujm(5440)];
            }
        }

        /// <summary>
        /// Double settings use XML serialization, so their defaults are written as a &lt;double&gt;
        /// element rather than a bare number; this one defaults to 20, and the fail limit below
        /// defaults to 10.
        /// </summary>
        [ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>20</double>")]
        public double MethSignalToNoiseUncertainLimit
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(5504)];
            }
        }

        [ApplicationScopedSetting, DefaultSettingValue("<double>10</double>"), SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double MethSignalToNoiseFailLimit
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(5570)];
            }
        }

        /// <summary>
        /// Check and fail limits come in pairs: pattern deviation defaults to 0.2 and 0.4, and
        /// normalization deviation further down defaults to 0.8 and 0.65.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<double>0.2</double>")]
        public double PatternDeviationCheckLimit
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(5626)];
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<double>0.4</double>")]
        public double PatternDeviationFailLimit
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(5682)];
            }
        }

        [DefaultSettingValue("<double>0.8</double>"), SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting]
        public double NormalizationDeviationCheckLimit
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(5736)];
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml), ApplicationScopedSetting, DefaultSettingValue("<double>0.65</double>")]
        public double NormalizationDeviationFailLimit
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(5804)];
            }
        }

        [ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>1.25</double>")]
        public double MethSignalToNoiseLimit
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(5870)];
            }
        }

        /// <summary>
        /// The default string "False" is converted to the bool false.
        /// </summary>
        [DefaultSettingValue("False"), ApplicationScopedSetting]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                return (bool) this[Guard.StringTable.eJKM41ujm(5918)];
            }
        }

        [DefaultSettingValue("3"), SettingsSerializeAs(SettingsSerializeAs.String), ApplicationScopedSetting]
        public int HomopolymerMultiplicity
        {
            get
            {
                return (int) this[Guard.StringTable.eJKM41ujm(6012)];
            }
        }

        [DefaultSettingValue("<double>0.5</double>"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double InsufficientDataWarningPercentage
        {
            get
            {
                return (double) this[Guard.StringTable.eJKM41ujm(6062)];
            }
        }

        /// <summary>
        /// A static constructor runs before any static member is first accessed, so syncRoot exists
        /// before Value ever locks on it.
        /// </summary>
        static MethApplicationScopedParametersQ24() 
        {
            syncRoot = new object();
        }
    }
}

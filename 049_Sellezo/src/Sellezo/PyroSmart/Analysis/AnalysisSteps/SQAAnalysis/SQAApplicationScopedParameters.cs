/*
 * Provides read-only, application-scoped settings for SQA analysis through .NET
 * ApplicationSettingsBase. LocalFileSettingsProvider reads them from the application configuration
 * section named by SettingsGroupName, and any setting missing there falls back to its
 * DefaultSettingValue string. One lazily created instance is exposed through Value, and a lock
 * makes concurrent first calls build only one object. Each property reads the base indexer with a
 * key equal to its own name and casts the result to the declared type. The settings cover
 * compensation levels, peak windowing, quality limits, warning switches and tables of limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Configuration;
using System.Xml.Serialization;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis
{
    /// <summary>
    /// Contains the application scoped parameters for the SQA Analysis Steps
    /// </summary>
    [SettingsGroupName("SQAApplicationScopedParameters")]
    [SettingsProvider(typeof(System.Configuration.LocalFileSettingsProvider))]
    public class SQAApplicationScopedParameters : ApplicationSettingsBase
    {
        /// <summary>
        /// A lock object used to synchronize access to the parameter values.
        /// </summary>
        private static object _syncObject = new object();
        /// <summary>
        /// The singleton to return from Value
        /// </summary>
        private static SQAApplicationScopedParameters _value;

        /// <summary>
        /// Singleton object referred to by this class.
        /// </summary>
        public static SQAApplicationScopedParameters Value
        {
            // The getter does double-checked lazy creation. The monitor is entered and exited by
            // hand, so every path below must release it exactly once.
            get
            {
                // This is the fast path: once the instance exists, calls return it without taking
                // the lock.
                if (_value == null)
                {
                    // Threads that all saw null queue here, and only one at a time continues.
                    Monitor.Enter(_syncObject);

                    // The test is repeated inside the lock because another thread may have created
                    // the instance while this one waited. Without it, a second instance would be
                    // built and would replace the first.
                    if (_value == null)
                    {
                        try
                        {
                            // The constructor runs while the lock is held. The finally releases
                            // the lock even if construction throws, which leaves _value null so
                            // the next call tries again.
                            _value = new SQAApplicationScopedParameters();
                        }
                        finally
                        {
                            Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        // Another thread won the race, so there is nothing to create and only the
                        // lock has to be released.
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        
        /// <summary>
        /// Application-scoped settings are read-only at run time, so each property has only a
        /// getter. When the config file has no entry, the default string is used, here parsed as
        /// the integer 2.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("2")]
        public int PlusShiftCompLevel
        {
            get
            {
                // The indexer key must equal the property name, because the base class looks
                // settings up by that name. A mismatched key raises an exception rather than
                // returning a default.
                return ((int)(this["PlusShiftCompLevel"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("2")]
        public int MinusShiftCompLevel
        {
            get
            {
                return ((int)(this["MinusShiftCompLevel"]));
            }
        }

        /// <summary>
        /// Doubles use XML serialization, so both the default and any configured value are written
        /// as a double element, as in &lt;double&gt;0.7&lt;/double&gt;.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("<double>0.7</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double OnePeakLimit
        {
            get
            {
                return ((double)(this["OnePeakLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("1")]
        public int WindowStep
        {
            get
            {
                return ((int)(this["WindowStep"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("5")]
        public int HighPeakFactor
        {
            get
            {
                return ((int)(this["HighPeakFactor"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("10")]
        public int GroupingWindowSize
        {
            get
            {
                return ((int)(this["GroupingWindowSize"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("10")]
        public int MaxPeakMult
        {
            get
            {
                return ((int)(this["MaxPeakMult"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("40")]
        public int NrOfDispsFirstInterval
        {
            get
            {
                return ((int)(this["NrOfDispsFirstInterval"]));
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("<double>0.25</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double ShiftPercentage
        {
            get
            {
                return ((double)(this["ShiftPercentage"]));
            }
        }

        /// <summary>
        /// The default holds five levels, 1.0, 1.9, 2.8, 3.7 and 4.6, each 0.9 apart. It is written
        /// as an XML-serialized ArrayOfDouble.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.0</double><double>1.9</double><double>2.8</double><double>3.7</double><double>4.6</double></ArrayOfDouble>")]
        public List<double> ClassificationLevels
        {
            get
            {
                return ((List<double>)(this["ClassificationLevels"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.25</double>")]
        public double InsufficientDataWarningPercentage
        {
            get
            {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>2.5</double>")]
        public double AnalyzableTemplateSNLimit
        {
            get
            {
                return ((double)(this["AnalyzableTemplateSNLimit"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("5")]
        public int MinNoOfPeaksAllowed
        {
            get
            {
                return ((int)(this["MinNoOfPeaksAllowed"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>100</double>")]
        public double SPFFailLimit
        {
            get
            {
                return ((double)(this["SPFFailLimit"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>1.3</double>")]
        public double SinglePeakSPFFactor
        {
            get
            {
                return ((double)(this["SinglePeakSPFFactor"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.6</double>")]
        public double SPFCheckLimit
        {
            get
            {
                return ((double)(this["SPFCheckLimit"]));
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.01</double>")]
        public double OverallBaselineDriftCheckLimit
        {
            get
            {
                return ((double)(this["OverallBaselineDriftCheckLimit"]));
            }
        }

        /// <summary>
        /// The default is double.MaxValue, the largest finite double, unless the config file sets a
        /// lower value.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        public double OverallBaselineDriftFailLimit
        {
            get
            {
                return ((double)(this["OverallBaselineDriftFailLimit"]));
            }
        }

        /// <summary>
        /// The boolean switches carry no SettingsSerializeAs attribute and take their defaults from
        /// the strings True or False.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool StringentHomopolymerScoringOn
        {
            get
            {
                return ((bool)(this["StringentHomopolymerScoringOn"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool WidePeaksWarningOn
        {
            get
            {
                return ((bool)(this["WidePeaksWarningOn"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool SpuriousPeaksWarningOn
        {
            get
            {
                return ((bool)(this["SpuriousPeaksWarningOn"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool DispErrorWarningOn
        {
            get
            {
                return ((bool)(this["DispErrorWarningOn"]));
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool RPHWarningOn
        {
            get
            {
                return ((bool)(this["RPHWarningOn"]));
            }
        }                
                
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool InitialBaselineWarningOn
        {
            get
            {
                return ((bool)(this["InitialBaselineWarningOn"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool PeakHeightVarWarningOn
        {
            get
            {
                return ((bool)(this["PeakHeightVarWarningOn"]));
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool SPFWarningOn
        {
            get
            {
                return ((bool)(this["SPFWarningOn"]));
            }
        }
                                
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool SNWarningOn
        {
            get
            {
                return ((bool)(this["SNWarningOn"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("True")]
        public bool BackgroundWarningOn
        {
            get
            {
                return ((bool)(this["BackgroundWarningOn"]));
            }
        }

        /// <summary>
        /// The warning switches above all default to True, but this one defaults to False.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("False")]
        public bool WarningDetectionOn
        {
            get
            {
                return ((bool)(this["WarningDetectionOn"]));
            }
        }
        
        /// <summary>
        /// Holds seven entries: 1.0 first, then 0.7 for each of the other six.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.0</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double></ArrayOfDouble>")]
        public List<double> DefaultUpperSFPLimits
        {
            get
            {
                return ((List<double>)(this["DefaultUpperSFPLimits"]));
            }
        }

        /// <summary>
        /// Holds seven entries like the upper list and differs from DefaultUpperSFPLimits only in
        /// the second entry, 0.83 instead of 0.7.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.0</double><double>0.83</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double></ArrayOfDouble>")]
        public List<double> DefaultLowerSFPLimits
        {
            get
            {
                return ((List<double>)(this["DefaultLowerSFPLimits"]));
            }
        }
                
        /// <summary>
        /// Matches DefaultUpperSFPLimits in its first three entries, then falls through 0.65, 0.55,
        /// 0.40 and 0.0 instead of staying at 0.7.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.0</double><double>0.7</double><double>0.7</double><double>0.65</double><double>0.55</double><double>0.40</double><double>0.0</double></ArrayOfDouble>")]
        public List<double> AdjustedUpperSFPLimits
        {
            get
            {
                return ((List<double>)(this["AdjustedUpperSFPLimits"]));
            }
        }

        /// <summary>
        /// Differs from AdjustedUpperSFPLimits only in the second entry (0.83), just as the default
        /// pair does. All four SFP tables hold seven entries, so a position means the same entry in
        /// each.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.0</double><double>0.83</double><double>0.7</double><double>0.65</double><double>0.55</double><double>0.40</double><double>0.0</double></ArrayOfDouble>")]
        public List<double> AdjustedLowerSFPLimits
        {
            get
            {
                return ((List<double>)(this["AdjustedLowerSFPLimits"]));
            }
        }
    }
}

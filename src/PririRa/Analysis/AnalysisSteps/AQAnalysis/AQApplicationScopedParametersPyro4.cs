/*
 * Exposes a fixed set of read-only analysis limits and tolerance curves, loaded through the .NET
 * application settings system from the program's configuration file. One shared instance is
 * created lazily by Value. Each property getter reads its entry through the base-class indexer,
 * which loads stored values on first access and falls back to the DefaultSettingValue when the
 * file has none. These settings are application-scoped and have no setters, so they cannot be
 * changed at runtime through this class; the configuration file has to be edited instead.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// The group name becomes the name of the configuration section that holds these settings, so
    /// renaming it stops existing configuration entries from applying and the defaults take over.
    /// </summary>
    [SettingsGroupName("AQApplicationScopedParametersPyro4")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))] 
    public class AQApplicationScopedParametersPyro4 : ApplicationSettingsBase
    {
        /// <summary>
        /// Double-checked locking: the unlocked null test skips the lock once the instance exists,
        /// and the second test inside the lock stops two threads that both saw null from each
        /// creating an instance.
        /// </summary>
        public static AQApplicationScopedParametersPyro4 Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new AQApplicationScopedParametersPyro4();
                        }
                    }
                }
                return _value;
            }
        }

        private static AQApplicationScopedParametersPyro4 _value = null;
        /// <summary>
        /// Used only to guard the first creation in Value; reading settings does not take this
        /// lock.
        /// </summary>
        private static object _syncObject = new object();



        /// <summary>
        /// The string key passed to the indexer must match the property name exactly; a mismatch
        /// fails with a settings-property-not-found exception at runtime rather than at compile
        /// time.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int MaxReferencePeakMultiplicity
        {
            get
            {
                return ((int)(this["MaxReferencePeakMultiplicity"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("4")]
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return ((int)(this["MinPeakMultiplicityForDoubleDispensation"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("32")]
        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return ((int)(this["MaxNrOfOutOfPhaseAlleles"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("200")]
        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return ((int)(this["DispensationOrderLengthWarningLimit"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("5")]
        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return ((int)(this["LongOutOfPhaseStretchLimit"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return ((int)(this["NrOfUniqueDispensationInLongInDels"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("2")]
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return ((int)(this["InDelHomopolymerWarningLimit"]));
            }
        }



        /// <summary>
        /// No SettingsSerializeAs is given, so the list is stored as ArrayOfDouble XML and a
        /// configured replacement must use that form. The default has seven values, the same count
        /// as HigherPeakErrorToleranceCurves, but nothing here checks that configured lists keep
        /// equal lengths.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get
            {
                return ((List<double>)(this["LowerPeakErrorToleranceCurves"]));
            }
        }


        /// <summary>
        /// The first three default entries match those of LowerPeakErrorToleranceCurves, and from
        /// the fourth element on the default repeats 0.42.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get
            {
                return ((List<double>)(this["HigherPeakErrorToleranceCurves"]));
            }
        }


        /// <summary>
        /// The default uncertain limit, 20, is above the fail limit, 10, and both are stored as XML
        /// doubles; nothing in this class enforces that order if the configuration changes either
        /// value.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>20</double>")]
        public double SNPSignalToNoiseUncertainLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseUncertainLimit"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>10</double>")]
        public double SNPSignalToNoiseFailLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseFailLimit"]));
            }
        }


        /// <summary>
        /// Here the default check limit, 0.2, is below the fail limit, 0.4, which is the opposite
        /// order from the signal-to-noise pair, so comparisons against these pairs cannot assume
        /// one direction for all of them.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.2</double>")]
        public double PatternDeviationCheckLimit
        {
            get
            {
                return ((double)(this["PatternDeviationCheckLimit"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.4</double>")]
        public double PatternDeviationFailLimit
        {
            get
            {
                return ((double)(this["PatternDeviationFailLimit"]));
            }
        }


        /// <summary>
        /// The order flips again: the default check limit, 0.8, is above the fail limit, 0.65.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.8</double>")]
        public double NormalizationDeviationCheckLimit
        {
            get
            {
                return ((double)(this["NormalizationDeviationCheckLimit"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.65</double>")]
        public double NormalizationDeviationFailLimit
        {
            get
            {
                return ((double)(this["NormalizationDeviationFailLimit"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>1.25</double>")]
        public double SNPSignalToNoiseLimit
        {
            get
            {
                return ((double)(this["SNPSignalToNoiseLimit"]));
            }
        }


        /// <summary>
        /// This bool uses the default string serialization, so the configured text must parse as a
        /// Boolean, such as True or False.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                return ((bool)(this["UseAlternativeHomopolymerFrequencyCalculation"]));
            }
        }


        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        public int HomopolymerMultiplicity
        {
            get
            {
                return ((int)(this["HomopolymerMultiplicity"]));
            }
        }



        /// <summary>
        /// Stored as an XML double and returned unscaled, with a default of 0.5.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.5</double>")]
        public double InsufficientDataWarningPercentage
        {
            get
            {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }
    }
}

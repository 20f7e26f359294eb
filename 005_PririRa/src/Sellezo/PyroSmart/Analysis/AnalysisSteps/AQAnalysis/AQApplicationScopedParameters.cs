/*
 * Supplies read-only analysis limits and tolerance curves from the application configuration file,
 * falling back to the built-in defaults declared on each property. A single shared instance is
 * created lazily under a lock and returned by Value. Each property getter reads its value by name
 * through the settings indexer and unboxes it to the declared type. Integer values are stored as
 * strings and double values as XML elements, while the two curve lists are XML arrays of doubles.
 */
using System;
using System.Configuration;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// LocalFileSettingsProvider reads the values from the application's configuration file, and
    /// the group name selects the section that holds them; with application scope and getters only,
    /// code cannot change these values at runtime.
    /// </summary>
    [SettingsProvider(typeof(System.Configuration.LocalFileSettingsProvider))]
    [SettingsGroupName("AQApplicationScopedParameters")]
    public class AQApplicationScopedParameters : ApplicationSettingsBase
    {
        #region singleton

        private static AQApplicationScopedParameters _value;
        /// <summary>
        /// Callers share one instance, so every read of a setting goes through the same loaded
        /// property values.
        /// </summary>
        public static AQApplicationScopedParameters Value
        {
            get
            {
                // This first check lets every read after the instance exists return it without
                // taking the lock.
                if (_value == null)
                {
                    // Lock
                    System.Threading.Monitor.Enter(_syncObject);
                    // A thread that waited on the lock while another thread built the instance
                    // finds it here and must not create a second one.
                    if (_value == null)
                    {
                        // The lock is released in the finally below; when another thread has already
                        // assigned _value, the else branch releases it instead.
                        try
                        {
                            // The base constructor does not read the configuration; values are
                            // loaded from the provider when a property is first read through the
                            // indexer.
                            _value = new AQApplicationScopedParameters();
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                // Once assigned, _value is never reset, so every later call returns this same
                // object.
                return _value;
            }
        }

        /// <summary>
        /// Static field initializers run before Value can first be read, so the lock object already
        /// exists when the getter uses it.
        /// </summary>
        private static object _syncObject = new Object();

        #endregion singleton

        #region Types

        /// <summary>
        /// The string default is converted to int when no configured value overrides it; a
        /// configured value that cannot be converted fails when the setting is loaded.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("3")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MaxReferencePeakMultiplicity
        {
            get
            {
                // The cast is an unboxing, so the stored value must be an int exactly; all other
                // getters follow this same pattern with their own types.
                return (int)this["MaxReferencePeakMultiplicity"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("4")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return (int)this["MinPeakMultiplicityForDoubleDispensation"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("32")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return (int)this["MaxNrOfOutOfPhaseAlleles"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("200")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return (int)this["DispensationOrderLengthWarningLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("5")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return (int)this["LongOutOfPhaseStretchLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("3")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return (int)this["NrOfUniqueDispensationInLongInDels"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("2")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return (int)this["InDelHomopolymerWarningLimit"];
            }
        }

        /// <summary>
        /// No serialization attribute is set, so the provider uses XML for this list type; the
        /// default is an array of seven doubles.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get
            {
                // Every read returns the list held by the settings instance, so code that changes
                // the list changes the shared setting value.
                return (List<double>)this["LowerPeakErrorToleranceCurves"];
            }
        }

        /// <summary>
        /// The default here also holds seven doubles, the same length as the lower curve list.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get
            {
                return (List<double>)this["HigherPeakErrorToleranceCurves"];
            }
        }

        /// <summary>
        /// Serialized as XML, so a configured value must keep the enclosing double element that the
        /// default shows.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>20</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SNPSignalToNoiseUncertainLimit
        {
            get
            {
                return (double)this["SNPSignalToNoiseUncertainLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>10</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SNPSignalToNoiseFailLimit
        {
            get
            {
                return (double)this["SNPSignalToNoiseFailLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.2</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PatternDeviationCheckLimit
        {
            get
            {
                return (double)this["PatternDeviationCheckLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.4</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PatternDeviationFailLimit
        {
            get
            {
                return (double)this["PatternDeviationFailLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.8</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NormalizationDeviationCheckLimit
        {
            get
            {
                return (double)this["NormalizationDeviationCheckLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.65</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NormalizationDeviationFailLimit
        {
            get
            {
                return (double)this["NormalizationDeviationFailLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1.25</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SNPSignalToNoiseLimit
        {
            get
            {
                return (double)this["SNPSignalToNoiseLimit"];
            }
        }

        /// <summary>
        /// With no serialization attribute, the bool default string is converted from its text
        /// form.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                return (bool)this["UseAlternativeHomopolymerFrequencyCalculation"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("3")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int HomopolymerMultiplicity
        {
            get
            {
                return (int)this["HomopolymerMultiplicity"];
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double InsufficientDataWarningPercentage
        {
            get
            {
                return (double)this["InsufficientDataWarningPercentage"];
            }
        }
        #endregion

    }
}

/*
 * Exposes a fixed set of application-scoped analysis thresholds as read-only typed properties on
 * top of ApplicationSettingsBase. Values are read through the local file settings provider, under
 * the group name given in the attribute. Callers reach one shared instance through Value, which
 * creates it lazily with double-checked locking on a private lock object. Each property indexes
 * the base settings collection by its own name and casts the stored object to its declared type.
 * When configuration supplies no value, the DefaultSettingValue text is deserialized instead, as a
 * plain string, as XML for a single double, or as an XML double array for the two list settings.
 */
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Collections.Generic;
namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
	/// <summary>
	/// This class stores all application scoped settings.
	/// </summary>
	
	[SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
	[SettingsGroupName("AQApplicationScopedParametersQ24")]
	public class AQApplicationScopedParametersQ24 : ApplicationSettingsBase
	{
		/// <summary>
		/// Returns the single shared settings object, constructing it on first access; every caller
		/// after that receives the same reference.
		/// </summary>
		public static AQApplicationScopedParametersQ24 Value
		{
			get
			{
				// The unlocked check lets every call after creation return without taking the
				// lock.
				if (m_instance == null)
				{
					lock (m_syncRoot)
					{
						// Re-checked under the lock because two threads can both pass the outer
						// check before creation; without this, each would construct its own
						// instance and they would briefly hold different objects.
						if (m_instance == null)
						{
							m_instance = new AQApplicationScopedParametersQ24();
						}
					}
				}
				return m_instance;
			}
		}

		[System.Configuration.DefaultSettingValue("3")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public int MaxReferencePeakMultiplicity {
            get {
                // The indexer returns object, so this unboxing cast throws InvalidCastException if
                // the stored value is not an int. The key string must match the property name
                // exactly, because the settings base looks the property up by that name.
                return ((int)(this["MaxReferencePeakMultiplicity"]));
            }
        }

        [System.Configuration.DefaultSettingValue("4")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return ((int)(this["MinPeakMultiplicityForDoubleDispensation"]));
            }
        }

        [System.Configuration.DefaultSettingValue("32")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public int MaxNrOfOutOfPhaseAlleles {
            get {
                return ((int)(this["MaxNrOfOutOfPhaseAlleles"]));
            }
        }

		[System.Configuration.DefaultSettingValue("200")]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[System.Configuration.ApplicationScopedSettingAttribute()]
		public int DispensationOrderLengthWarningLimit
		{
			get
			{
				return ((int)(this["DispensationOrderLengthWarningLimit"]));
			}
		}
		
		[System.Configuration.DefaultSettingValue("5")]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[System.Configuration.ApplicationScopedSettingAttribute()]
		public int LongOutOfPhaseStretchLimit
		{
			get
			{
				return ((int)(this["LongOutOfPhaseStretchLimit"]));
			}
		}

		[System.Configuration.DefaultSettingValue("3")]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[System.Configuration.ApplicationScopedSettingAttribute()]
		public int NrOfUniqueDispensationInLongInDels
		{
			get
			{
				return ((int)(this["NrOfUniqueDispensationInLongInDels"]));
			}
		}

        [System.Configuration.DefaultSettingValue("2")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return ((int)(this["InDelHomopolymerWarningLimit"]));
            }
        }

        /// <summary>
        /// The default is an XmlSerializer-style ArrayOfDouble holding seven numbers. The settings
        /// system deserializes it into a List&lt;double&gt; when no configured value is present.
        /// </summary>
        [System.Configuration.DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public List<double> LowerPeakErrorToleranceCurves {
            get {
                // Consumers receive a List<double> whose length depends on the configured XML, not
                // a fixed-size array. With the defaults it has seven entries, so index 6 is the
                // last valid position.
                return ((List<double>)(this["LowerPeakErrorToleranceCurves"]));
            }
        }

        /// <summary>
        /// Has the same seven-element layout as the lower curve list above. With the defaults, the
        /// first three entries match the lower list and the last four are equal.
        /// </summary>
        [System.Configuration.DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public List<double> HigherPeakErrorToleranceCurves {
            get {
                return ((List<double>)(this["HigherPeakErrorToleranceCurves"]));
            }
        }

        /// <summary>
        /// Declared with Xml serialization, so the default must be a serialized double element
        /// rather than bare text. A plain "20" here would not deserialize as XML.
        /// </summary>
        [System.Configuration.DefaultSettingValue("<double>20</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseUncertainLimit {
            get {
                // Unboxing to double fails if the stored value is any other numeric type, even an
                // int.
                return ((double)(this["SNPSignalToNoiseUncertainLimit"]));
            }
        }
        
        [System.Configuration.DefaultSettingValue("<double>10</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseFailLimit {
            get {
                return ((double)(this["SNPSignalToNoiseFailLimit"]));
            }
        }

        [System.Configuration.DefaultSettingValue("<double>0.2</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double PatternDeviationCheckLimit {
            get {
                return ((double)(this["PatternDeviationCheckLimit"]));
            }
        }

        /// <summary>
        /// With the defaults, this fail limit (0.4) is larger than the check limit above (0.2).
        /// </summary>
        [System.Configuration.DefaultSettingValue("<double>0.4</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double PatternDeviationFailLimit {
            get {
                return ((double)(this["PatternDeviationFailLimit"]));
            }
        }

        [System.Configuration.DefaultSettingValue("<double>0.8</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double NormalizationDeviationCheckLimit {
            get {
                return ((double)(this["NormalizationDeviationCheckLimit"]));
            }
        }

        /// <summary>
        /// With the defaults, this fail limit (0.65) is smaller than the check limit above (0.8),
        /// which is the reverse of the pattern deviation pair.
        /// </summary>
        [System.Configuration.DefaultSettingValue("<double>0.65</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double NormalizationDeviationFailLimit {
            get {
                return ((double)(this["NormalizationDeviationFailLimit"]));
            }
        }

        [System.Configuration.DefaultSettingValue("<double>1.25</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double SNPSignalToNoiseLimit {
            get {
                return ((double)(this["SNPSignalToNoiseLimit"]));
            }
        }

	    /// <summary>
	    /// This bool carries no SettingsSerializeAs attribute, so the default text "False" is
	    /// converted by the settings system's normal choice of serializer for the type.
	    /// </summary>
	    [System.Configuration.DefaultSettingValue("False")]
		[System.Configuration.ApplicationScopedSettingAttribute()]
		public bool UseAlternativeHomopolymerFrequencyCalculation
		{
			get
			{
				return ((bool)(this["UseAlternativeHomopolymerFrequencyCalculation"]));
			}
		}

		[System.Configuration.DefaultSettingValue("3")]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[System.Configuration.ApplicationScopedSettingAttribute()]
		public int HomopolymerMultiplicity
		{
			get
			{
				return ((int)(this["HomopolymerMultiplicity"]));
			}
		}

        /// <summary>
        /// Like the other double settings, this default is written as an XML double element to
        /// match its Xml serialization.
        /// </summary>
        [System.Configuration.DefaultSettingValue("<double>0.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [System.Configuration.ApplicationScopedSettingAttribute()]
        public double InsufficientDataWarningPercentage {
            get {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }

        /// <summary>
        /// Written only inside the lock in Value; it stays null until the first read of Value.
        /// </summary>
        private static AQApplicationScopedParametersQ24 m_instance;
        /// <summary>
        /// A dedicated readonly object is locked instead of the type or the instance, so code
        /// outside the class cannot take the same lock.
        /// </summary>
        private static readonly object m_syncRoot = new object();
	}
}

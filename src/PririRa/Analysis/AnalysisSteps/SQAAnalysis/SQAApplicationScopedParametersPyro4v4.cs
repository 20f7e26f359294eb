/*
 * Supplies read-only tuning values for an analysis step through one shared settings object built
 * on ApplicationSettingsBase. Callers get the object from Value, which creates it on first use.
 * Each property getter then reads its key through the base-class indexer. That indexer takes the
 * value from the application's configuration file through LocalFileSettingsProvider, or parses the
 * attribute default when the file has no entry. Integers and booleans are stored as plain strings,
 * while doubles and lists use XmlSerializer form. No setters are declared, so code outside this
 * class can only read these values.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis
{
    /// <summary>
    /// The provider uses the group name as the section name under applicationSettings in the
    /// configuration file. If this attribute and the file's section name differ, no stored values
    /// are found and every property falls back to its DefaultSettingValue.
    /// </summary>
    [SettingsGroupName("SQAApplicationScopedParametersPyro4v4")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class SQAApplicationScopedParametersPyro4v4 : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Holds the shared instance; it stays null until Value is read for the first time.
        /// </summary>
        private static SQAApplicationScopedParametersPyro4v4 _value = null;

        /// <summary>
        /// Used only to serialize creation of the shared instance inside Value; property reads
        /// never take this lock.
        /// </summary>
        private static object _syncObject = new object();

        /// <summary>
        /// Uses double-checked locking: the first null test avoids locking on every read once the
        /// instance exists, and the second test inside the lock settles races between threads.
        /// </summary>
        public static SQAApplicationScopedParametersPyro4v4 Value
        {
            get
            {
                if (SQAApplicationScopedParametersPyro4v4._value == null)
                {
                    lock (SQAApplicationScopedParametersPyro4v4._syncObject)
                    {
                        // A thread that was blocked on the lock while another thread created the
                        // instance sees a non-null field here and does not build a second one.
                        if (SQAApplicationScopedParametersPyro4v4._value == null)
                        {
                            SQAApplicationScopedParametersPyro4v4._value = new SQAApplicationScopedParametersPyro4v4();
                        }
                    }
                }

                return SQAApplicationScopedParametersPyro4v4._value;
            }
        }
        #region DEMeetRelatedApplicationScopedParameters
        #region DE664
        /// <summary>
        /// The default "2" is converted to int by the String serializer; a stored value that is not
        /// a valid integer string cannot be converted to the int this getter casts to.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int PlusShiftCompLevel
        {
            get
            {
                // The indexer looks values up by this literal key, which must match the property
                // name exactly; an unknown key makes the base class throw
                // SettingsPropertyNotFoundException instead of returning a default.
                return ((int)(this["PlusShiftCompLevel"]));
            }
        }
        /// <summary>
        /// Default 2, mirroring PlusShiftCompLevel; the two levels are read independently, so
        /// changing one in configuration leaves the other at its own value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MinusShiftCompLevel
        {
            get
            {
                return ((int)(this["MinusShiftCompLevel"]));
            }
        }
        /// <summary>
        /// Default 50; a plain String-serialized integer, so the configuration file holds just the
        /// digits.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int NrOfUsedDisps
        {
            get
            {
                return ((int)(this["NrOfUsedDisps"]));
            }
        }
        /// <summary>
        /// Boolean settings carry no SettingsSerializeAs attribute; the default text "True" is
        /// parsed by the Boolean converter, and the same applies to the values the configuration
        /// file stores.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PlusShiftCompOn
        {
            get
            {
                return ((bool)(this["PlusShiftCompOn"]));
            }
        }
        /// <summary>
        /// Default True, independent of PlusShiftCompOn; each switch is a separate key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MinusShiftCompOn
        {
            get
            {
                return ((bool)(this["MinusShiftCompOn"]));
            }
        }
        /// <summary>
        /// Default True; stored and parsed the same way as the other on/off switches in this group.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RestartCompOn
        {
            get
            {
                return ((bool)(this["RestartCompOn"]));
            }
        }
        /// <summary>
        /// Default True; like the other switches, it only exposes the configured flag and attaches
        /// no behaviour of its own here.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReAnalyzeWithKnownBases
        {
            get
            {
                return ((bool)(this["ReAnalyzeWithKnownBases"]));
            }
        }
        /// <summary>
        /// Default 3, stored as a plain integer string.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MinusShiftMultiplicity
        {
            get
            {
                return ((int)(this["MinusShiftMultiplicity"]));
            }
        }
        /// <summary>
        /// Doubles use Xml serialization, so the default has to be written as a serialized element
        /// such as &lt;double&gt;0.02&lt;/double&gt;. Bare text like 0.02 would not deserialize in
        /// this mode, and configuration entries must use the same element form.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.02</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double ShiftPeakLimit
        {
            get
            {
                return ((double)(this["ShiftPeakLimit"]));
            }
        }
        /// <summary>
        /// Default 0.04, paired with MinMinusShiftPercentage at 0.02. Nothing here checks that the
        /// minimum stays below the maximum, so a configuration with min greater than max is
        /// returned unchanged.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.04</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double MaxMinusShiftPercentage
        {
            get
            {
                return ((double)(this["MaxMinusShiftPercentage"]));
            }
        }
        /// <summary>
        /// Default 0.02, half of the 0.04 default of MaxMinusShiftPercentage.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.02</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double MinMinusShiftPercentage
        {
            get
            {
                return ((double)(this["MinMinusShiftPercentage"]));
            }
        }
        /// <summary>
        /// Default 0.02, paired with MinPlusShiftPercentage at 0.01; as with the minus pair, the
        /// ordering is not enforced by this class.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.02</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double MaxPlusShiftPercentage
        {
            get
            {
                return ((double)(this["MaxPlusShiftPercentage"]));
            }
        }
        /// <summary>
        /// Default 0.01, the smallest of the four shift-percentage defaults.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.01</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double MinPlusShiftPercentage
        {
            get
            {
                return ((double)(this["MinPlusShiftPercentage"]));
            }
        }
        /// <summary>
        /// Default 0.03, XML-serialized like the other double settings.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.03</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double MaxRestartPercentage
        {
            get
            {
                return ((double)(this["MaxRestartPercentage"]));
            }
        }
        /// <summary>
        /// Default 10, written as &lt;double&gt;10&lt;/double&gt;; the XmlSerializer still produces
        /// a double, so the cast in the getter succeeds.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double BlankWeight
        {
            get
            {
                return ((double)(this["BlankWeight"]));
            }
        }
        /// <summary>
        /// Default 0.7, the same number used for most entries of the SFP limit lists further down,
        /// though the two settings are read separately.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.7</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double OnePeakLimit
        {
            get
            {
                return ((double)(this["OnePeakLimit"]));
            }
        }
        /// <summary>
        /// Default 1, stored as a plain integer string.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int WindowStep
        {
            get
            {
                return ((int)(this["WindowStep"]));
            }
        }
        #endregion
        #region SQA
        /// <summary>
        /// Default 5; the SQA region starts here, and its integer settings are String-serialized
        /// like those above.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int HighPeakFactor
        {
            get
            {
                return ((int)(this["HighPeakFactor"]));
            }
        }
        /// <summary>
        /// Default 10, the same value as MaxPeakMult; the two are separate keys.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int GroupingWindowSize
        {
            get
            {
                return ((int)(this["GroupingWindowSize"]));
            }
        }
        /// <summary>
        /// Default 10, stored as a plain integer string.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MaxPeakMult
        {
            get
            {
                return ((int)(this["MaxPeakMult"]));
            }
        }
        /// <summary>
        /// Default 40, while NrOfUsedDisps defaults to 50; each is configured on its own and no
        /// relation between them is checked.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int NrOfDispsFirstInterval
        {
            get
            {
                return ((int)(this["NrOfDispsFirstInterval"]));
            }
        }
        /// <summary>
        /// Default 0.25, XML-serialized.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.25</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double ShiftPercentage
        {
            get
            {
                return ((double)(this["ShiftPercentage"]));
            }
        }
        /// <summary>
        /// Having no SettingsSerializeAs attribute, the list is stored as the XmlSerializer
        /// ArrayOfDouble form shown. The default yields five ascending values: 1.0, 2.0, 3.0, 3.95
        /// and 4.9. The list length comes from whatever the configuration file supplies, so readers
        /// must not assume five entries or ascending order.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w" +
            "3.org/2001/XMLSchema\"><double>1.0</double><double>2.0</double><double>3.0</doubl" +
            "e><double>3.95</double><double>4.9</double></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> ClassificationLevels
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["ClassificationLevels"]));
            }
        }
        // assessment
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.25</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double InsufficientDataWarningPercentage
        {
            // Default 0.25, the same number as ShiftPercentage but a separate key in the
            // assessment group.
            get
            {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double AnalyzableTemplateSNLimit
        {
            // Default 2.5, XML-serialized.
            get
            {
                return ((double)(this["AnalyzableTemplateSNLimit"]));
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MinNoOfPeaksAllowed
        {
            // Default 5, stored as a plain integer string.
            get
            {
                return ((int)(this["MinNoOfPeaksAllowed"]));
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>100</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SPFFailLimit
        {
            // Default 100, compared with the 0.6 default of SPFCheckLimit; this class does not
            // check that the check limit stays below the fail limit.
            get
            {
                return ((double)(this["SPFFailLimit"]));
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.3</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SinglePeakSPFFactor
        {
            // Default 1.3, XML-serialized like the other double settings.
            get
            {
                return ((double)(this["SinglePeakSPFFactor"]));
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.6</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SPFCheckLimit
        {
            // Default 0.6, XML-serialized.
            get
            {
                return ((double)(this["SPFCheckLimit"]));
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.01</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double OverallBaselineDriftCheckLimit
        {
            // Default 0.01, paired with OverallBaselineDriftFailLimit below.
            get
            {
                return ((double)(this["OverallBaselineDriftCheckLimit"]));
            }
        }
        /// <summary>
        /// The default equals Double.MaxValue, the largest finite double, so every finite value is
        /// less than or equal to it unless configuration lowers the limit.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double OverallBaselineDriftFailLimit
        {
            get
            {
                return ((double)(this["OverallBaselineDriftFailLimit"]));
            }
        }
        // score

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StringentHomopolymerScoringOn
        {
            // Default False; in the score group this switch is off unless the configuration file
            // turns it on.
            get
            {
                return ((bool)(this["StringentHomopolymerScoringOn"]));
            }
        }
        // Warnings
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WidePeaksWarningOn
        {
            // Default True; the warning switches from here on are parsed like the other booleans
            // and read independently.
            get
            {
                return ((bool)(this["WidePeaksWarningOn"]));
            }
        }
        /// <summary>
        /// Default True, stored as its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SpuriousPeaksWarningOn
        {
            get
            {
                return ((bool)(this["SpuriousPeaksWarningOn"]));
            }
        }
        /// <summary>
        /// Default True, stored as its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DispErrorWarningOn
        {
            get
            {
                return ((bool)(this["DispErrorWarningOn"]));
            }
        }
        /// <summary>
        /// Default True, stored as its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RPHWarningOn
        {
            get
            {
                return ((bool)(this["RPHWarningOn"]));
            }
        }
        /// <summary>
        /// Default True, stored as its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool InitialBaselineWarningOn
        {
            get
            {
                return ((bool)(this["InitialBaselineWarningOn"]));
            }
        }
        /// <summary>
        /// Default True, stored as its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PeakHeightVarWarningOn
        {
            get
            {
                return ((bool)(this["PeakHeightVarWarningOn"]));
            }
        }
        /// <summary>
        /// Default True; its key is SPFWarningOn, while the list settings below use the spelling
        /// SFP, and each getter has to keep its own exact key string.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SPFWarningOn
        {
            get
            {
                return ((bool)(this["SPFWarningOn"]));
            }
        }
        /// <summary>
        /// Default True, stored as its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SNWarningOn
        {
            get
            {
                return ((bool)(this["SNWarningOn"]));
            }
        }
        /// <summary>
        /// Default True, stored as its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BackgroundWarningOn
        {
            get
            {
                return ((bool)(this["BackgroundWarningOn"]));
            }
        }
        /// <summary>
        /// Default False, the only switch in the warnings group that is off by default; the other
        /// switches do not depend on it in this class.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WarningDetectionOn
        {
            get
            {
                return ((bool)(this["WarningDetectionOn"]));
            }
        }
        /// <summary>
        /// The default deserializes to seven entries, each 0.7. The count and values come from
        /// configuration, so nothing here ties this list's length to ClassificationLevels, which
        /// has five default entries.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w" +
            "3.org/2001/XMLSchema\"><double>0.7</double><double>0.7</double><double>0.7</double" +
            "><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><" +
            "/ArrayOfDouble>")]
        public System.Collections.Generic.List<double> DefaultUpperSFPLimits
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["DefaultUpperSFPLimits"]));
            }
        }
        /// <summary>
        /// The default is seven entries, 0.83, 0.83, then five times 0.7, so it differs from
        /// DefaultUpperSFPLimits only in the first two positions.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w" +
            "3.org/2001/XMLSchema\"><double>0.83</double><double>0.83</double><double>0.7</doub" +
            "le><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double>" +
            "</ArrayOfDouble>")]
        public System.Collections.Generic.List<double> DefaultLowerSFPLimits
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["DefaultLowerSFPLimits"]));
            }
        }
        /// <summary>
        /// The default is seven entries: 0.7, 0.7, 0.7, 0.65, 0.55, 0.40, 0.40. The first three
        /// match DefaultUpperSFPLimits, and the values then decrease.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w" +
            "3.org/2001/XMLSchema\"><double>0.7</double><double>0.7</double><double>0.7</double" +
            "><double>0.65</double><double>0.55</double><double>0.40</double><double>0.40</doub" +
            "le></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> AdjustedUpperSFPLimits
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["AdjustedUpperSFPLimits"]));
            }
        }
        /// <summary>
        /// The default is seven entries: 0.83, 0.83, 0.7, 0.65, 0.55, 0.40, 0.40. It matches
        /// AdjustedUpperSFPLimits except for the first two entries, which equal those of
        /// DefaultLowerSFPLimits.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w" +
            "3.org/2001/XMLSchema\"><double>0.83</double><double>0.83</double><double>0.7</doub" +
            "le><double>0.65</double><double>0.55</double><double>0.40</double><double>0.40</do" +
            "uble></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> AdjustedLowerSFPLimits
        {
            get
            {
                // The settings system returns an object that this cast treats as List<double>;
                // stored XML that does not deserialize to that type cannot be returned through
                // this getter.
                return ((System.Collections.Generic.List<double>)(this["AdjustedLowerSFPLimits"]));
            }
        }
        #endregion
        #endregion
    }
}

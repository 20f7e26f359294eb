/*
 * Declares two settings classes on ApplicationSettingsBase that hold their values through
 * LocalFileSettingsProvider, and gives each one a lazily created shared instance through a static
 * Value property. The first class declares no settings of its own. The second exposes
 * application-scoped thresholds, counts, factor lists and stringency levels for the analysis step.
 * Each of these properties has only a getter: it reads the base indexer by the property's own name
 * and casts the result to the declared type. When the configuration supplies no value, the default
 * comes from the property's DefaultSettingValue attribute.
 */
using System.Collections.Generic;
using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps
{
    /// <summary>
    /// The group name is the section under which the provider looks up this class's values, so
    /// renaming it stops any values already stored under the old name from being found.
    /// </summary>
    [SettingsGroupName("VarPosUserScopedAnalysisSpecificParameters")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class VarPosUserScopedAnalysisSpecificParameters
        : ApplicationSettingsBase
    {
        /// <summary>
        /// Stays null until Value is first read, and after that always holds the same object.
        /// </summary>
        private static VarPosUserScopedAnalysisSpecificParameters defaultInstance;
        /// <summary>
        /// Used only to serialize creation of the shared instance; reading settings never takes
        /// this lock.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Uses double-checked creation. The outer test skips the lock once an instance exists. The
        /// inner test covers two threads that both saw null: the second one to enter the lock finds
        /// the first one's object and does not build another.
        /// </summary>
        public static VarPosUserScopedAnalysisSpecificParameters Value
        {
            get
            {
                if (defaultInstance == null)
                {
                    lock (syncRoot)
                    {
                        if (defaultInstance == null)
                        {
                            // Created with the parameterless constructor, so the settings key and
                            // group come from the class attributes rather than from any caller.
                            defaultInstance = new VarPosUserScopedAnalysisSpecificParameters();
                        }
                    }
                }
                // Every caller receives this one instance, so all readers see the same loaded
                // values.
                return defaultInstance;
            }
        }
    }

    /// <summary>
    /// Uses the same lazy shared-instance pattern as the class above, but carries the analysis
    /// limits that callers read through Value.
    /// </summary>
    [SettingsGroupName("VarPosApplicationScopedParametersQ24")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class VarPosApplicationScopedParametersQ24
        : ApplicationSettingsBase
    {
        private static VarPosApplicationScopedParametersQ24 defaultInstance;
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Same double-checked creation as the first class, with its own lock object and field, so
        /// creating one class never waits on the other.
        /// </summary>
        public static VarPosApplicationScopedParametersQ24 Value
        {
            get
            {
                if (defaultInstance == null)
                {
                    lock (syncRoot)
                    {
                        if (defaultInstance == null)
                        {
                            defaultInstance = new VarPosApplicationScopedParametersQ24();
                        }
                    }
                }
                return defaultInstance;
            }
        }
        /// <summary>
        /// Has no SettingsSerializeAs attribute, so the default is the plain text "5", which is
        /// turned into an int. A stored value that does not come back as an int makes the cast
        /// below throw.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MaxPeakHeightForQualityPeaks
        {
            get
            {
                return ((int)(this["MaxPeakHeightForQualityPeaks"]));
            }
        }

        /// <summary>
        /// Marked for XML serialization, so a value written in configuration must have the same
        /// form as this default, a double element, and not a bare number.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>3.0</double>")]
        public double MaxPeakHeight
        {
            get
            {
                return ((double)(this["MaxPeakHeight"]));
            }
        }

        /// <summary>
        /// Default 5, read as a double. Like each double here, an unconvertible stored value fails
        /// at the cast when the property is read, not when the instance is created.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>5</double>")]
        public double AnalyzableTemplateSNLimit
        {
            get
            {
                return ((double)(this["AnalyzableTemplateSNLimit"]));
            }
        }

        /// <summary>
        /// Default 0.3. This is the smallest limit among the single-value doubles in this class.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.3</double>")]
        public double PeakDetectionLimit
        {
            get
            {
                return ((double)(this["PeakDetectionLimit"]));
            }
        }

        /// <summary>
        /// Paired with PolymorphismSpfFailLimit. With the defaults, the check limit of 1.0 sits
        /// below the fail limit of 1.5.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double PolymorphismSpfCheckLimit
        {
            get
            {
                return ((double)(this["PolymorphismSpfCheckLimit"]));
            }
        }

        /// <summary>
        /// Default 1.5, above the paired check limit of 1.0. Changing only one of the two can
        /// reverse their default order.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.5</double>")]
        public double PolymorphismSpfFailLimit
        {
            get
            {
                return ((double)(this["PolymorphismSpfFailLimit"]));
            }
        }

        /// <summary>
        /// Default 1.0, the same default as SurroundingScoreInDelFactor. It is separate from the
        /// check and fail limits that follow.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double SurroundingSpfInDelFactor
        {
            get
            {
                return ((double)(this["SurroundingSpfInDelFactor"]));
            }
        }

        /// <summary>
        /// With the defaults, the check limit of 1.0 is below the fail limit of 1.5, the same
        /// numbers as the polymorphism pair.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double SurroundingSpfCheckLimit
        {
            get
            {
                return ((double)(this["SurroundingSpfCheckLimit"]));
            }
        }

        /// <summary>
        /// Default 1.5. It is a separate setting from PolymorphismSpfFailLimit even though the
        /// default is the same, so changing one leaves the other alone.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.5</double>")]
        public double SurroundingSpfFailLimit
        {
            get
            {
                return ((double)(this["SurroundingSpfFailLimit"]));
            }
        }

        /// <summary>
        /// Default 1.0. The paired score limits that follow are much smaller numbers than the SPF
        /// limits.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.0</double>")]
        public double SurroundingScoreInDelFactor
        {
            get
            {
                return ((double)(this["SurroundingScoreInDelFactor"]));
            }
        }

        /// <summary>
        /// Default 0.04, below the paired fail limit of 0.06.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.04</double>")]
        public double SurroundingScoreCheckLimit
        {
            get
            {
                return ((double)(this["SurroundingScoreCheckLimit"]));
            }
        }

        /// <summary>
        /// Default 0.06, which is 0.02 above the check limit.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.06</double>")]
        public double SurroundingScoreFailLimit
        {
            get
            {
                return ((double)(this["SurroundingScoreFailLimit"]));
            }
        }

        /// <summary>
        /// Holds a count but is stored as a double. Unlike the other check/fail pairs, its default
        /// check value of 4 is above its default fail value of 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4</double>")]
        public double NrOfReferencePeaksCheckLimit
        {
            get
            {
                return ((double)(this["NrOfReferencePeaksCheckLimit"]));
            }
        }

        /// <summary>
        /// Default 1, below the check value of 4. The two must keep this order for the pair to stay
        /// as the defaults define it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1</double>")]
        public double NrOfReferencePeaksFailLimit
        {
            get
            {
                return ((double)(this["NrOfReferencePeaksFailLimit"]));
            }
        }

        /// <summary>
        /// Default 0.03, below the paired fail limit of 0.10.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.03</double>")]
        public double ReferencePeakPatternCheckLimit
        {
            get
            {
                return ((double)(this["ReferencePeakPatternCheckLimit"]));
            }
        }

        /// <summary>
        /// Default written as 0.10. As a double this is the same value as 0.1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.10</double>")]
        public double ReferencePeakPatternFailLimit
        {
            get
            {
                return ((double)(this["ReferencePeakPatternFailLimit"]));
            }
        }

        /// <summary>
        /// Default 0.1. It is kept separate from the absolute count NumberOfSpfForOverallWarning
        /// below.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.1</double>")]
        public double NumberOfSpfPercentageForOverallWarning
        {
            get
            {
                return ((double)(this["NumberOfSpfPercentageForOverallWarning"]));
            }
        }

        /// <summary>
        /// Default 4, stored as a double even though it is a count.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4</double>")]
        public double NumberOfSpfForOverallWarning
        {
            get
            {
                return ((double)(this["NumberOfSpfForOverallWarning"]));
            }
        }

        /// <summary>
        /// Deserialized from the ArrayOfDouble XML into a three-element list. The default rises
        /// from 0.9 through 1.0 to 1.1. The getter hands back the object the settings base holds,
        /// so a caller that changes the list changes what later readers see.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www." +
            "w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</double><double>1.1</doub" +
            "le></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> GenotypingStringencyFactors
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["GenotypingStringencyFactors"]));
            }
        }

        /// <summary>
        /// Same three defaults as GenotypingStringencyFactors: 0.9, 1.0 and 1.1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www." +
            "w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</double><double>1.1</doub" +
            "le></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> NormalizationStringencyFactors
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["NormalizationStringencyFactors"]));
            }
        }

        /// <summary>
        /// The default order is reversed compared with the two lists above: 1.2, 1.0, 0.8. Any code
        /// that picks an entry by position gets factors running in the opposite direction here.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www." +
            "w3.org/2001/XMLSchema\"><double>1.2</double><double>1.0</double><double>0.8</doub" +
            "le></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> PatternStringencyFactors
        {
            get
            {
                return ((System.Collections.Generic.List<double>)(this["PatternStringencyFactors"]));
            }
        }

        /// <summary>
        /// The default is the text "Normal", which the settings base converts to StringencyValue. A
        /// configured value must therefore be text that this type's converter accepts.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public PririRa.Utils.StringencyValue GenotypeQualityStringencyLevel
        {
            get
            {
                return ((PririRa.Utils.StringencyValue)(this["GenotypeQualityStringencyLevel"]));
            }
        }

        /// <summary>
        /// Default "Normal", which is converted the same way as GenotypeQualityStringencyLevel.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public PririRa.Utils.StringencyValue NormalizationDeviationStringencyLevel
        {
            get
            {
                return ((PririRa.Utils.StringencyValue)(this["NormalizationDeviationStringencyLevel"]));
            }
        }

        /// <summary>
        /// Default "Normal". Each of the three stringency levels is read separately, so they can
        /// differ in configuration.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public PririRa.Utils.StringencyValue PatternDeviationStringencyLevel
        {
            get
            {
                return ((PririRa.Utils.StringencyValue)(this["PatternDeviationStringencyLevel"]));
            }
        }

        /// <summary>
        /// Default 3, an int converted from plain text like MaxPeakHeightForQualityPeaks.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MinimumNumberOfPeaksInWindow
        {
            get
            {
                return ((int)(this["MinimumNumberOfPeaksInWindow"]));
            }
        }

        /// <summary>
        /// Default 3. This is a separate setting from MinimumNumberOfPeaksInWindow even though the
        /// two share that default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get
            {
                return ((int)(this["NrOfIncludedQualityPeaksAfterVariableRegion"]));
            }
        }
        /// <summary>
        /// The attributes are listed in a different order here, which does not affect them. The
        /// default list has seven entries that rise from 0.0 to 670.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www." +
            "w3.org/2001/XMLSchema\"><double>0.0</double><double>1.0</double><double>1.98</doub" +
            "le><double>2.90</double><double>3.78</double><double>4.64</double><double>670</do" +
            "uble></ArrayOfDouble>")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public global::System.Collections.Generic.List<double> CompressionCurves
        {
            get
            {
                return ((global::System.Collections.Generic.List<double>)(this["CompressionCurves"]));
            }
        }
        /// <summary>
        /// The default list has five entries: 1.03, 1.06, 1, 1, 1. Only the first two differ from
        /// 1.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www." +
            "w3.org/2001/XMLSchema\"><double>1.03</double><double>1.06</double><double>1</doub" +
            "le><double>1</double><double>1</double></ArrayOfDouble>")]
        public global::System.Collections.Generic.List<double> MultiShotAdjustmentFactors
        {
            get
            {
                // Returns the held list object, the same as the other list properties, so any
                // change a caller makes is shared.
                return ((global::System.Collections.Generic.List<double>)(this["MultiShotAdjustmentFactors"]));
            }
        }
    }
}

/*
 * Defines the settings blocks of the AQ_1_0 schema: warning suppression flags, signal-to-noise
 * limits, stringency levels, quality counts, RLU cut-offs and dispensation peak names. Each value
 * lives in a public double-underscore field that XmlSerializer maps to an attribute or element,
 * and other code uses the property of the same name without the prefix. Every attribute-mapped
 * field has a companion bool ending in Specified. XmlSerializer checks it before writing the
 * attribute and sets it when it reads one. The property setters turn it on, so only assigned or
 * read values reach the output.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PririRa.DataLayer.Analysis;

namespace PririRa.DataLayer.Analysis.AQ_1_0
{
    /// <summary>
    /// Six boolean attributes. One that was never assigned or read stays false, and it is left out
    /// of the written XML because its Specified flag is still false.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="SupressWarnings", Namespace="AQ_1_0")]
    [XmlRoot]
    public class SupressWarnings  
    {
        /// <summary>
        /// Whether to keep the warnings that are supposed to be ignored or just discard them instead
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType = "boolean", AttributeName = "SaveIgnoredWarnings", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public bool __SaveIgnoredWarnings;

        /// <summary>
        /// XmlSerializer pairs this flag with __SaveIgnoredWarnings by the name suffix. While it is
        /// false the attribute is skipped on write even if the value is true, so assigning the
        /// field directly without also setting this flag drops the value from the file.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __SaveIgnoredWarningsSpecified;

        /// <summary>
        /// Whether the signal to noise ratio warning has been ignored
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType = "boolean", AttributeName = "IgnoreLowSignalToNoiseRatio", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public bool __IgnoreLowSignalToNoiseRatio;

        /// <summary>
        /// Marked XmlIgnore, so the flag itself never appears in the XML. It only steers whether
        /// IgnoreLowSignalToNoiseRatio is written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __IgnoreLowSignalToNoiseRatioSpecified;

        /// <summary>
        /// Whether the initial baseline drift warning has been ignored
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="boolean", AttributeName = "IgnoreInitialBaselineDrift", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public bool __IgnoreInitialBaselineDrift;

        /// <summary>
        /// EditorBrowsable Advanced hides these raw fields from default IntelliSense listings.
        /// Callers are steered to the property, which keeps the value and its flag in step.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __IgnoreInitialBaselineDriftSpecified;

        /// <summary>
        /// Whether the dispensation error warning has been ignored
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType = "boolean", AttributeName = "IgnorePossibleDispensationErrors", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public bool __IgnorePossibleDispensationErrors;

        /// <summary>
        /// When a file is read, XmlSerializer sets this to true only if the
        /// IgnorePossibleDispensationErrors attribute was present. An absent attribute therefore
        /// stays absent after a read and write round trip.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __IgnorePossibleDispensationErrorsSpecified;

        /// <summary>
        /// Whether the wide peaks warning has been ignored
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType = "boolean", AttributeName = "IgnoreWidePeaks", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public bool __IgnoreWidePeaks;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __IgnoreWidePeaksSpecified;

        /// <summary>
        /// Whether the pre sequencing signal warning has been ignored
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType = "boolean", AttributeName = "IgnoreHighPreSequencingSignal", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public bool __IgnoreHighPreSequencingSignal;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __IgnoreHighPreSequencingSignalSpecified;

        /// <summary>
        /// Whether to keep the warnings that are supposed to be ignored or just discard them instead
        /// </summary>
        [XmlIgnore]
        public bool SaveIgnoredWarnings
        {
            get
            {
                return __SaveIgnoredWarnings;
            }
            set
            {
                // Assigning any value, false included, sets the flag. An explicit false is
                // therefore written as SaveIgnoredWarnings="false" rather than left out.
                __SaveIgnoredWarnings = value;
                __SaveIgnoredWarningsSpecified = true;
            }
        }

        /// <summary>
        /// Whether the signal to noise ratio warning has been ignored
        /// </summary>
        [XmlIgnore]
        public bool IgnoreLowSignalToNoiseRatio
        {
            get
            {
                // Returns the raw field, which is false when the attribute was absent. The getter
                // cannot tell an explicit false from a missing attribute; only
                // __IgnoreLowSignalToNoiseRatioSpecified can.
                return __IgnoreLowSignalToNoiseRatio;
            }
            set
            {
                __IgnoreLowSignalToNoiseRatio = value;
                __IgnoreLowSignalToNoiseRatioSpecified = true;
            }
        }

        /// <summary>
        /// Whether the initial baseline drift warning has been ignored
        /// </summary>
        [XmlIgnore]
        public bool IgnoreInitialBaselineDrift
        {
            get
            {
                return __IgnoreInitialBaselineDrift;
            }
            set
            {
                // Assigning false later to clear the setting still leaves the Specified flag on,
                // so the attribute stays in the output with value false.
                __IgnoreInitialBaselineDrift = value;
                __IgnoreInitialBaselineDriftSpecified = true;
            }
        }

        /// <summary>
        /// Whether the dispensation error warning has been ignored
        /// </summary>
        [XmlIgnore]
        public bool IgnorePossibleDispensationErrors
        {
            get
            {
                return __IgnorePossibleDispensationErrors;
            }
            set
            {
                __IgnorePossibleDispensationErrors = value;
                __IgnorePossibleDispensationErrorsSpecified = true;
            }
        }

        /// <summary>
        /// Whether the wide peaks warning has been ignored
        /// </summary>
        [XmlIgnore]
        public bool IgnoreWidePeaks
        {
            get
            {
                return __IgnoreWidePeaks;
            }
            set
            {
                __IgnoreWidePeaks = value;
                __IgnoreWidePeaksSpecified = true;
            }
        }

        /// <summary>
        /// Whether the pre sequencing signal warning has been ignored
        /// </summary>
        [XmlIgnore]
        public bool IgnoreHighPreSequencingSignal
        {
            get
            {
                return __IgnoreHighPreSequencingSignal;
            }
            set
            {
                __IgnoreHighPreSequencingSignal = value;
                __IgnoreHighPreSequencingSignalSpecified = true;
            }
        }
    }

    /// <summary>
    /// Three decimal limits in the same value, flag and property pattern. A limit never assigned
    /// reads as 0 and is not written.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="SignalToNoise", Namespace="AQ_1_0")]
    [XmlRoot]
    public class SignalToNoise 
    {
        /// <summary>
        /// DataType decimal makes XmlSerializer write the value in invariant XML form and parse it
        /// back the same way. For example, 12.5 is written with a dot whatever the machine culture.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="decimal", AttributeName = "TemplateLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public decimal __TemplateLimit;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __TemplateLimitSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="decimal", AttributeName = "PolymorphismCheckLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public decimal __PolymorphismCheckLimit;

        /// <summary>
        /// Set by XmlSerializer when the PolymorphismCheckLimit attribute is read. It is false on a
        /// newly constructed object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __PolymorphismCheckLimitSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="decimal", AttributeName = "PolymorphismFailedLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public decimal __PolymorphismFailedLimit;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __PolymorphismFailedLimitSpecified;

        [XmlIgnore]
        public decimal TemplateLimit
        {
            get
            {
                return __TemplateLimit;
            }
            set
            {
                // Assigning 0 still sets the flag, so TemplateLimit="0" is written. Only a limit
                // that was never assigned is left out.
                __TemplateLimit = value;
                __TemplateLimitSpecified = true;
            }
        }

        [XmlIgnore]
        public decimal PolymorphismCheckLimit
        {
            get
            {
                return __PolymorphismCheckLimit;
            }
            set
            {
                __PolymorphismCheckLimit = value;
                __PolymorphismCheckLimitSpecified = true;
            }
        }

        [XmlIgnore]
        public decimal PolymorphismFailedLimit
        {
            get
            {
                return __PolymorphismFailedLimit;
            }
            set
            {
                __PolymorphismFailedLimit = value;
                __PolymorphismFailedLimitSpecified = true;
            }
        }
    }

    /// <summary>
    /// Holds a level and two stringency values as attributes. The attribute declarations give only
    /// a name, so they take XmlSerializer's default unqualified form with no namespace.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="StringencyLevel", Namespace="AQ_1_0")]
    [XmlRoot]
    public class CStringencyLevel 
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="Level")]
        public STStringencyLevel __Level;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __LevelSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="PatternStringency")]
        public STStringencyValue __PatternStringency;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __PatternStringencySpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SumStringency")]
        public STStringencyValue __SumStringency;

        /// <summary>
        /// Written only when true. For example, a CStringencyLevel built in code with only Level
        /// assigned produces a single Level attribute.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __SumStringencySpecified;

        [XmlIgnore]
        public STStringencyLevel Level
        {
            get
            {
                return __Level;
            }
            set
            {
                // Setting Level also sets __LevelSpecified. Without that flag, XmlSerializer would
                // leave the Level attribute out.
                __Level = value;
                __LevelSpecified = true;
            }
        }

        [XmlIgnore]
        public STStringencyValue PatternStringency
        {
            get
            {
                return __PatternStringency;
            }
            set
            {
                __PatternStringency = value;
                __PatternStringencySpecified = true;
            }
        }

        [XmlIgnore]
        public STStringencyValue SumStringency
        {
            get
            {
                return __SumStringency;
            }
            set
            {
                __SumStringency = value;
                __SumStringencySpecified = true;
            }
        }
    }

    /// <summary>
    /// Two integer limits written as xs:int attributes. An unassigned limit reads as 0 and is left
    /// out on save.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="Quality", Namespace="AQ_1_0")]
    [XmlRoot]
    public class CQuality 
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="int", AttributeName="MaximumNrCheckedOrFailedForPassedQuality", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public int __MaximumNrCheckedOrFailedForPassedQuality;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __MaximumNrCheckedOrFailedForPassedQualitySpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="int", AttributeName = "MaximumNrFailedForCheckedQuality", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public int __MaximumNrFailedForCheckedQuality;

        /// <summary>
        /// Like every flag here it starts false, so a new CQuality that is serialized unchanged
        /// carries neither attribute.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __MaximumNrFailedForCheckedQualitySpecified;

        [XmlIgnore]
        public int MaximumNrCheckedOrFailedForPassedQuality
        {
            get
            {
                return __MaximumNrCheckedOrFailedForPassedQuality;
            }
            set
            {
                // No range is enforced; a negative number is stored and written as given.
                __MaximumNrCheckedOrFailedForPassedQuality = value;
                __MaximumNrCheckedOrFailedForPassedQualitySpecified = true;
            }
        }

        [XmlIgnore]
        public int MaximumNrFailedForCheckedQuality
        {
            get
            {
                return __MaximumNrFailedForCheckedQuality;
            }
            set
            {
                __MaximumNrFailedForCheckedQuality = value;
                __MaximumNrFailedForCheckedQualitySpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Two decimal limits, CheckLimit and FailedLimit, following the same value and flag pattern.
    /// The code does not require either limit to be larger than the other.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="RLUCutOff", Namespace="AQ_1_0")]
    [XmlRoot]
    public class RLUCutOff 
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="decimal", AttributeName="CheckLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public decimal __CheckLimit;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __CheckLimitSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(DataType="decimal", AttributeName = "FailedLimit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "AQ_1_0")]
        public decimal __FailedLimit;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __FailedLimitSpecified;

        [XmlIgnore]
        public decimal CheckLimit
        {
            get
            {
                return __CheckLimit;
            }
            set
            {
                __CheckLimit = value;
                __CheckLimitSpecified = true;
            }
        }

        [XmlIgnore]
        public decimal FailedLimit
        {
            get
            {
                return __FailedLimit;
            }
            set
            {
                // Apart from XmlSerializer reading the attribute, assigning through this property
                // is the only path in this class that sets __FailedLimitSpecified.
                __FailedLimit = value;
                __FailedLimitSpecified = true;
            }
        }
    }

    /// <summary>
    /// Peak-name settings written as child elements in the AQ_1_0 namespace rather than as
    /// attributes. There are no Specified flags, so whether each element appears depends on null
    /// alone.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlType(TypeName="CDispensationParameters", Namespace="AQ_1_0")]
    [XmlRoot]
    public class CDispensationParameters 
    {
        /// <summary>
        /// IsNullable=false makes XmlSerializer leave the QualityPeaks element out for a null
        /// string instead of writing xsi:nil. A missing element leaves the field null after
        /// reading.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(DataType="string", ElementName = "QualityPeaks", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "AQ_1_0")]
        public string __QualityPeaks;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(DataType="string", ElementName = "NonSpecificSignalSubtraction", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "AQ_1_0")]
        public string __NonSpecificSignalSubtraction;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(DataType="string", ElementName = "NormalizationPeaks", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "AQ_1_0")]
        public string __NormalizationPeaks;

        /// <summary>
        /// An empty string, unlike null, is still written as an empty BlankCheck element and reads
        /// back as an empty string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(DataType="string", ElementName = "BlankCheck", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "AQ_1_0")]
        public string __BlankCheck;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(DataType="string", ElementName = "BlankFail", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "AQ_1_0")]
        public string __BlankFail;

        /// <summary>
        /// The name of the peaks that should be analyzed as quality peaks 
        /// </summary>
        [XmlIgnore]
        public string QualityPeaks
        {
            get
            {
                return __QualityPeaks;
            }
            // Stores the value as given, with no trimming or checks. Null is accepted and simply
            // leaves the element out of the output.
            set
            {
                __QualityPeaks = value;
            }
        }

        /// <summary>
        /// The name of the peaks where the secondary signals are subtracted from the primary 
        /// </summary>
        [XmlIgnore]
        public string NonSpecificSignalSubtraction
        {
            get
            {
                return __NonSpecificSignalSubtraction;
            }
            set
            {
                __NonSpecificSignalSubtraction = value;
            }
        }

        /// <summary>
        /// The name of the peaks that should be analyzed as normalization peaks
        /// </summary>
        [XmlIgnore]
        public string NormalizationPeaks
        {
            get
            {
                return __NormalizationPeaks;
            }
            set
            {
                __NormalizationPeaks = value;
            }
        }

        /// <summary>
        /// The name of the peaks that should be analyzed as blank check
        /// </summary>
        [XmlIgnore]
        public string BlankCheck
        {
            get
            {
                return __BlankCheck;
            }
            set
            {
                __BlankCheck = value;
            }
        }

        /// <summary>
        /// The name of the peaks that should be analyzed as blank fail
        /// </summary>
        [XmlIgnore]
        public string BlankFail
        {
            get
            {
                return __BlankFail;
            }
            set
            {
                __BlankFail = value;
            }
        }
    }
}

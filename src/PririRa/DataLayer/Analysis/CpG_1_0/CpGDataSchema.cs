/*
 * Defines the XmlSerializer mapping classes for the CpG_1_0 namespace. One class is a polymorphism
 * result holding its allele list and edit audit values. The other is an analysis parameter tree
 * whose children hold warning switches, signal-to-noise limits, stringency settings and bisulfite
 * control levels. Every serialized value lives in a public field whose name starts with two
 * underscores and carries the XML mapping, and a matching public property marked XmlIgnore gives
 * code access to it. A value field with a partner ending in Specified follows the XmlSerializer
 * convention: it is written only when that flag is true, and the property setters raise the flag.
 * Child objects and the allele collection are created on first read through their properties, so
 * those getters never return null.
 */
namespace PririRa.DataLayer.Analysis.CpG_1_0 {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    /// <summary>
    /// Extends CPolymorphism with a result pattern, its quality ratings, who edited them and when,
    /// and a list of allele results. The class also behaves as a list itself by passing
    /// GetEnumerator, Add, the indexer, Count, Clear and Remove through to AlleleCollection.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphismResult", Namespace="CpG_1_0"), System.Xml.Serialization.XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class CPolymorphismResult : CPolymorphism {
        
        /// <summary>
        /// String attributes in this class have no Specified partner. XmlSerializer leaves a null
        /// string out of the output, so null is how an unset pattern or editor name stays off the
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ResultPattern;

        /// <summary>
        /// Serialized as the Quality attribute only when __QualitySpecified is true. Writing this
        /// field directly, instead of through the Quality property, leaves the flag false, and the
        /// value is then dropped on output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Quality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __Quality;

        /// <summary>
        /// XmlSerializer pairs this flag with __Quality by name, the member name plus Specified. On
        /// reading, it is set when the attribute was present, so false after a load means the
        /// attribute was absent, not that the quality holds its default value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __QualitySpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedQuality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __EditedQuality;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __EditedQualitySpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __EditedResultPattern;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedResultPatternQuality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __EditedResultPatternQuality;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __EditedResultPatternQualitySpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ResultPatternEditedBy;

        /// <summary>
        /// DataType dateTime writes the value in xsd:dateTime form. The constructor fills it with
        /// the current local time, but it stays off the output until
        /// __ResultPatternEditedDateSpecified is set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __ResultPatternEditedDate;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ResultPatternEditedDateSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __QualityEditedBy;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternQualityEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ResultPatternQualityEditedBy;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternQualityEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __ResultPatternQualityEditedDate;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ResultPatternQualityEditedDateSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternQuality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __ResultPatternQuality;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ResultPatternQualitySpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __QualityEditedDate;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __QualityEditedDateSpecified;

        /// <summary>
        /// XmlElement on a collection writes each CAlleleResult as a repeated Allele element
        /// directly inside this element, with no wrapping list element. IsNullable false means a
        /// null collection is written as nothing rather than as a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CAlleleResult), ElementName="Allele", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CAlleleResultCollection __AlleleCollection;

        /// <summary>
        /// DispId -4 is the COM id for a new enumerator, so COM clients can enumerate the alleles.
        /// A public GetEnumerator also lets a C# foreach run over this object. Reading
        /// AlleleCollection here creates an empty collection if none exists yet.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.AlleleCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Passes the allele to the collection and hands back what the collection's Add returns, so
        /// the caller can keep working with the added item.
        /// </summary>
        public CAlleleResult Add(CAlleleResult obj) {
            return this.AlleleCollection.Add(obj);
        }
        
        /// <summary>
        /// The indexer has only a getter, so changes to the list go through Add, Remove, Clear or
        /// AlleleCollection itself.
        /// </summary>
        [XmlIgnore()]
        public CAlleleResult this[int index] {
            get {
                return AlleleCollection[index];
            }
        }
        
        /// <summary>
        /// Reads through AlleleCollection, so asking for Count on a fresh object creates the empty
        /// collection as a side effect. XmlIgnore keeps this property out of the XML.
        /// </summary>
        [XmlIgnore()]
        public int Count {
            get {
                return AlleleCollection.Count;
            }
        }
        
        /// <summary>
        /// Empties the list in place; the collection object itself is kept, so references
        /// previously taken from AlleleCollection see the cleared state.
        /// </summary>
        public void Clear() {
            AlleleCollection.Clear();
        }
        
        /// <summary>
        /// Looks the item up by index first so it can be returned, then removes that same object by
        /// value through the collection's Remove, and finally hands it back to the caller.
        /// </summary>
        public CAlleleResult Remove(int index) {
            CAlleleResult x = AlleleCollection[index];
            AlleleCollection.Remove(x);
            return x;
        }
        
        /// <summary>
        /// Casts the collection to ArrayList to reach its Remove that takes any object. This works
        /// only while the runtime collection is an ArrayList; otherwise the cast throws
        /// InvalidCastException before anything is removed.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)this.AlleleCollection).Remove(obj);
        }
        
        [XmlIgnore()]
        public string ResultPattern {
            get {
                return this.__ResultPattern;
            }
            set {
                this.__ResultPattern = value;
            }
        }
        
        /// <summary>
        /// The setter also raises __QualitySpecified so the value reaches the XML. The getter
        /// returns the field even when the flag is false, so an unset quality reads as the type's
        /// default value.
        /// </summary>
        [XmlIgnore()]
        public STResultQuality Quality {
            get {
                return this.__Quality;
            }
            set {
                this.__Quality = value;
                this.__QualitySpecified = true;
            }
        }
        
        [XmlIgnore()]
        public STResultQuality EditedQuality {
            get {
                return this.__EditedQuality;
            }
            set {
                this.__EditedQuality = value;
                this.__EditedQualitySpecified = true;
            }
        }
        
        /// <summary>
        /// Has no Specified flag; assigning null removes the EditedResultPattern attribute from the
        /// output, and any other string, empty included, is written.
        /// </summary>
        [XmlIgnore()]
        public string EditedResultPattern {
            get {
                return this.__EditedResultPattern;
            }
            set {
                this.__EditedResultPattern = value;
            }
        }
        
        [XmlIgnore()]
        public STResultQuality EditedResultPatternQuality {
            get {
                return this.__EditedResultPatternQuality;
            }
            set {
                this.__EditedResultPatternQuality = value;
                this.__EditedResultPatternQualitySpecified = true;
            }
        }
        
        [XmlIgnore()]
        public string ResultPatternEditedBy {
            get {
                return this.__ResultPatternEditedBy;
            }
            set {
                this.__ResultPatternEditedBy = value;
            }
        }
        
        /// <summary>
        /// Stores the DateTime as given, with no time-zone conversion. The Utc property below is
        /// the one that converts, and both share the same field and flag.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime ResultPatternEditedDate {
            get {
                return this.__ResultPatternEditedDate;
            }
            set {
                this.__ResultPatternEditedDate = value;
                this.__ResultPatternEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Shares the field with ResultPatternEditedDate and converts on each access. The getter
        /// converts the stored value to UTC, and the setter converts the incoming value to local
        /// time before storing it. On a machine at UTC+2, setting 10:00 UTC stores 12:00 local, and
        /// reading back gives 10:00. A value of Kind Unspecified is treated as local by the getter
        /// and as UTC by the setter.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime ResultPatternEditedDateUtc {
            get {
                return this.__ResultPatternEditedDate.ToUniversalTime();
            }
            set {
                this.__ResultPatternEditedDate = value.ToLocalTime();
                __ResultPatternEditedDateSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public string QualityEditedBy {
            get {
                return this.__QualityEditedBy;
            }
            set {
                this.__QualityEditedBy = value;
            }
        }
        
        [XmlIgnore()]
        public string ResultPatternQualityEditedBy {
            get {
                return this.__ResultPatternQualityEditedBy;
            }
            set {
                this.__ResultPatternQualityEditedBy = value;
            }
        }
        
        /// <summary>
        /// Plain counterpart to ResultPatternQualityEditedDateUtc: it stores the value exactly as
        /// given and raises the same Specified flag.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime ResultPatternQualityEditedDate {
            get {
                return this.__ResultPatternQualityEditedDate;
            }
            set {
                this.__ResultPatternQualityEditedDate = value;
                this.__ResultPatternQualityEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Uses the same conversion pair as ResultPatternEditedDateUtc, here applied to the quality
        /// edit time of the result pattern. It also raises the Specified flag, so setting either
        /// this property or its local twin makes the date serialize.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime ResultPatternQualityEditedDateUtc {
            get {
                return this.__ResultPatternQualityEditedDate.ToUniversalTime();
            }
            set {
                this.__ResultPatternQualityEditedDate = value.ToLocalTime();
                __ResultPatternQualityEditedDateSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public STResultQuality ResultPatternQuality {
            get {
                return this.__ResultPatternQuality;
            }
            set {
                this.__ResultPatternQuality = value;
                this.__ResultPatternQualitySpecified = true;
            }
        }
        
        [XmlIgnore()]
        public System.DateTime QualityEditedDate {
            get {
                return this.__QualityEditedDate;
            }
            set {
                this.__QualityEditedDate = value;
                this.__QualityEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Converts the Quality edit time the same way. Reading it never changes the stored value
        /// or the flag; only the setter does.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime QualityEditedDateUtc {
            get {
                return this.__QualityEditedDate.ToUniversalTime();
            }
            set {
                this.__QualityEditedDate = value.ToLocalTime();
                __QualityEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Creates an empty collection on the first read when the field is null, so Add, Count,
        /// Clear, Remove and the indexer never see null.
        /// </summary>
        [XmlIgnore()]
        public CAlleleResultCollection AlleleCollection {
            get {
                if ((this.__AlleleCollection == null)) {
                    this.__AlleleCollection = new CAlleleResultCollection();
                }
                return this.__AlleleCollection;
            }
            // Assigning null is allowed here; the next read through the getter replaces it with a
            // new empty collection.
            set {
                this.__AlleleCollection = value;
            }
        }
        
        /// <summary>
        /// Seeds all three edit dates with the current local time but leaves their Specified flags
        /// false, so a new object writes none of them until a setter runs. XmlSerializer calls this
        /// constructor before filling fields from XML, so dates present in a document overwrite
        /// these seeds.
        /// </summary>
        public CPolymorphismResult() {
            this.__ResultPatternEditedDate = System.DateTime.Now;
            this.__ResultPatternQualityEditedDate = System.DateTime.Now;
            this.__QualityEditedDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Holds analysis settings: two decimal values serialized as attributes, and seven child
    /// objects serialized as elements, each created on demand by its property.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CParameters", Namespace="CpG_1_0")]
    [System.Serializable()]
    public class CParameters {
        
        /// <summary>
        /// DataType decimal writes the value in xsd:decimal form. Like the other value fields, it
        /// is left out of the XML unless its Specified partner is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="APeakReductionFactor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public decimal __APeakReductionFactor;

        /// <summary>
        /// Starts false; only the APeakReductionFactor setter or reading the attribute from XML
        /// sets it. A factor that was never set therefore does not appear in the output as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __APeakReductionFactorSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RLUCutOffValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public decimal __RLUCutOffValue;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __RLUCutOffValueSpecified;

        /// <summary>
        /// IsNullable false means a null child is simply omitted on write. The other six element
        /// fields in this class follow the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CDispensationParameters), ElementName="DispensationParameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CDispensationParameters __DispensationParameters;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SupressWarnings), ElementName="SupressWarnings", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SupressWarnings __SupressWarnings;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SignalToNoise), ElementName="SignalToNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SignalToNoise __SignalToNoise;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CStringencyLevel), ElementName="StringencyLevel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CStringencyLevel __StringencyLevel;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BisulfiteTreatmentControlLevel), ElementName="BisulfiteTreatmentControlLevel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public BisulfiteTreatmentControlLevel __BisulfiteTreatmentControlLevel;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CQuality), ElementName="Quality", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CQuality __Quality;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RLUCutOff), ElementName="RLUCutOff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RLUCutOff __RLUCutOff;

        [XmlIgnore()]
        public decimal APeakReductionFactor {
            get {
                return this.__APeakReductionFactor;
            }
            set {
                this.__APeakReductionFactor = value;
                this.__APeakReductionFactorSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public decimal RLUCutOffValue {
            get {
                return this.__RLUCutOffValue;
            }
            set {
                this.__RLUCutOffValue = value;
                this.__RLUCutOffValueSpecified = true;
            }
        }
        
        /// <summary>
        /// Creates the child on first read, which has a side effect on output: once any code reads
        /// this property, the field is non-null and an element is written even if nothing was set
        /// on the child. The other six child properties below behave the same way.
        /// </summary>
        [XmlIgnore()]
        public CDispensationParameters DispensationParameters {
            get {
                if ((this.__DispensationParameters == null)) {
                    this.__DispensationParameters = new CDispensationParameters();
                }
                return this.__DispensationParameters;
            }
            set {
                this.__DispensationParameters = value;
            }
        }
        
        [XmlIgnore()]
        public SupressWarnings SupressWarnings {
            get {
                if ((this.__SupressWarnings == null)) {
                    this.__SupressWarnings = new SupressWarnings();
                }
                return this.__SupressWarnings;
            }
            set {
                this.__SupressWarnings = value;
            }
        }
        
        [XmlIgnore()]
        public SignalToNoise SignalToNoise {
            get {
                if ((this.__SignalToNoise == null)) {
                    this.__SignalToNoise = new SignalToNoise();
                }
                return this.__SignalToNoise;
            }
            set {
                this.__SignalToNoise = value;
            }
        }
        
        [XmlIgnore()]
        public CStringencyLevel StringencyLevel {
            get {
                if ((this.__StringencyLevel == null)) {
                    this.__StringencyLevel = new CStringencyLevel();
                }
                return this.__StringencyLevel;
            }
            set {
                this.__StringencyLevel = value;
            }
        }
        
        [XmlIgnore()]
        public BisulfiteTreatmentControlLevel BisulfiteTreatmentControlLevel {
            get {
                if ((this.__BisulfiteTreatmentControlLevel == null)) {
                    this.__BisulfiteTreatmentControlLevel = new BisulfiteTreatmentControlLevel();
                }
                return this.__BisulfiteTreatmentControlLevel;
            }
            set {
                this.__BisulfiteTreatmentControlLevel = value;
            }
        }
        
        [XmlIgnore()]
        public CQuality Quality {
            get {
                if ((this.__Quality == null)) {
                    this.__Quality = new CQuality();
                }
                return this.__Quality;
            }
            set {
                this.__Quality = value;
            }
        }
        
        [XmlIgnore()]
        public RLUCutOff RLUCutOff {
            get {
                if ((this.__RLUCutOff == null)) {
                    this.__RLUCutOff = new RLUCutOff();
                }
                return this.__RLUCutOff;
            }
            set {
                this.__RLUCutOff = value;
            }
        }
    }
    
    /// <summary>
    /// Six boolean switches, each serialized as an xsd:boolean attribute only when its Specified
    /// flag is true. Because the switches default to false, the flags are what tell an explicit
    /// false apart from an absent attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SupressWarnings", Namespace="CpG_1_0"), System.Xml.Serialization.XmlRootAttribute()]
    [System.Serializable()]
    public class SupressWarnings {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SaveIgnoredWarnings", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __SaveIgnoredWarnings;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __SaveIgnoredWarningsSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IgnoreLowSignalToNoiseRatio", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreLowSignalToNoiseRatio;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreLowSignalToNoiseRatioSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IgnoreInitialBaselineDrift", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreInitialBaselineDrift;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreInitialBaselineDriftSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IgnorePossibleDispensationErrors", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnorePossibleDispensationErrors;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnorePossibleDispensationErrorsSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IgnoreWidePeaks", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreWidePeaks;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreWidePeaksSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IgnoreHighPreSequencingSignal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreHighPreSequencingSignal;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IgnoreHighPreSequencingSignalSpecified;

        /// <summary>
        /// Setting false still raises the flag, so an explicit false is written to the XML as false
        /// rather than being left off.
        /// </summary>
        [XmlIgnore()]
        public bool SaveIgnoredWarnings {
            get {
                return this.__SaveIgnoredWarnings;
            }
            set {
                this.__SaveIgnoredWarnings = value;
                this.__SaveIgnoredWarningsSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IgnoreLowSignalToNoiseRatio {
            get {
                return this.__IgnoreLowSignalToNoiseRatio;
            }
            set {
                this.__IgnoreLowSignalToNoiseRatio = value;
                this.__IgnoreLowSignalToNoiseRatioSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IgnoreInitialBaselineDrift {
            get {
                return this.__IgnoreInitialBaselineDrift;
            }
            set {
                this.__IgnoreInitialBaselineDrift = value;
                this.__IgnoreInitialBaselineDriftSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IgnorePossibleDispensationErrors {
            get {
                return this.__IgnorePossibleDispensationErrors;
            }
            set {
                this.__IgnorePossibleDispensationErrors = value;
                this.__IgnorePossibleDispensationErrorsSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IgnoreWidePeaks {
            get {
                return this.__IgnoreWidePeaks;
            }
            set {
                this.__IgnoreWidePeaks = value;
                this.__IgnoreWidePeaksSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IgnoreHighPreSequencingSignal {
            get {
                return this.__IgnoreHighPreSequencingSignal;
            }
            set {
                this.__IgnoreHighPreSequencingSignal = value;
                this.__IgnoreHighPreSequencingSignalSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Three decimal limits written as attributes, each gated by its Specified flag. The code here
    /// does not check their order or range, so any decimal is stored and written as given.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SignalToNoise", Namespace="CpG_1_0")]
    [System.Serializable()]
    public class SignalToNoise {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="TemplateLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public decimal __TemplateLimit;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __TemplateLimitSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="PolymorphismCheckLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public decimal __PolymorphismCheckLimit;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __PolymorphismCheckLimitSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="PolymorphismFailedLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public decimal __PolymorphismFailedLimit;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __PolymorphismFailedLimitSpecified;

        /// <summary>
        /// Reading this when it was never set returns 0, the decimal default. Check
        /// __TemplateLimitSpecified to tell that case apart from a stored 0.
        /// </summary>
        [XmlIgnore()]
        public decimal TemplateLimit {
            get {
                return this.__TemplateLimit;
            }
            set {
                this.__TemplateLimit = value;
                this.__TemplateLimitSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public decimal PolymorphismCheckLimit {
            get {
                return this.__PolymorphismCheckLimit;
            }
            set {
                this.__PolymorphismCheckLimit = value;
                this.__PolymorphismCheckLimitSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public decimal PolymorphismFailedLimit {
            get {
                return this.__PolymorphismFailedLimit;
            }
            set {
                this.__PolymorphismFailedLimit = value;
                this.__PolymorphismFailedLimitSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// TypeName sets the XML schema type name to StringencyLevel, which differs from the class
    /// name. Level and the two stringency values are each written only when their own Specified
    /// flag is set.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StringencyLevel", Namespace="CpG_1_0")]
    [System.Serializable()]
    public class CStringencyLevel {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Level")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STStringencyLevel __Level;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __LevelSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CpGPatternStringency")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STStringencyValue __CpGPatternStringency;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __CpGPatternStringencySpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CpGSumStringency")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STStringencyValue __CpGSumStringency;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __CpGSumStringencySpecified;

        [XmlIgnore()]
        public STStringencyLevel Level {
            get {
                return this.__Level;
            }
            set {
                this.__Level = value;
                this.__LevelSpecified = true;
            }
        }
        
        /// <summary>
        /// The setter raises only __CpGPatternStringencySpecified; the Level and CpGSumStringency
        /// flags are untouched, so each of the three values reaches the XML independently.
        /// </summary>
        [XmlIgnore()]
        public STStringencyValue CpGPatternStringency {
            get {
                return this.__CpGPatternStringency;
            }
            set {
                this.__CpGPatternStringency = value;
                this.__CpGPatternStringencySpecified = true;
            }
        }
        
        [XmlIgnore()]
        public STStringencyValue CpGSumStringency {
            get {
                return this.__CpGSumStringency;
            }
            set {
                this.__CpGSumStringency = value;
                this.__CpGSumStringencySpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Two decimal thresholds, CheckLevel and FailLevel, each an attribute gated by its Specified
    /// flag. Nothing here enforces how the two values compare to each other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BisulfiteTreatmentControlLevel", Namespace="CpG_1_0"), System.Xml.Serialization.XmlRootAttribute()]
    [System.Serializable()]
    public class BisulfiteTreatmentControlLevel {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckLevel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public decimal __CheckLevel;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __CheckLevelSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailLevel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="CpG_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public decimal __FailLevel;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __FailLevelSpecified;

        /// <summary>
        /// Setting this through the property, not the field, is what makes it appear in the output.
        /// Reading it when it is unset returns 0.
        /// </summary>
        [XmlIgnore()]
        public decimal CheckLevel {
            get {
                return this.__CheckLevel;
            }
            set {
                this.__CheckLevel = value;
                this.__CheckLevelSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public decimal FailLevel {
            get {
                return this.__FailLevel;
            }
            set {
                this.__FailLevel = value;
                this.__FailLevelSpecified = true;
            }
        }
    }
}

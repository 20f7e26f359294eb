/*
 * Maps XML documents in the PyroSmartDO_1_2.xsd namespace onto plain objects for XmlSerializer.
 * CWellData holds a well's WellNr and Intensity and links to its children: the Dispensations and
 * ReagentDispensations lists, PyrogramValues, EDispensation and SDispensation. Each Dispensation
 * or ReagentDispensation can carry a CDropSensorData, and a Dispensation also has PeakValues. In
 * every class the double-underscore public fields carry the XML mapping, and the XmlIgnore
 * properties wrap them. Setters raise the matching Specified flag so value-type data is written
 * out. Getters create missing child objects on first read, so callers should go through the
 * properties unless they mean to manage flags and nulls themselves.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;



namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    /// <summary>
    ///CDropSensorData (XmlAttributes)
    ///</summary>
    [SerializableAttribute()]
    [XmlType(TypeName="CDropSensorData", Namespace="PyroSmartDO_1_2.xsd")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CDropSensorData {
        
        /// <summary>
        /// XmlSerializer reads and writes only the double-underscore fields. The wrapping
        /// properties are XmlIgnore, so each value is mapped once. __Quality becomes the Quality
        /// attribute, holding a DropQualityST value.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Quality")]
        public DropQualityST __Quality;
        
        /// <summary>
        /// XmlSerializer pairs a member X with a bool named XSpecified; "__Quality" plus
        /// "Specified" gives this name. While the flag is false the attribute is left out on write.
        /// On read the flag is set true only if the attribute was present, which is the only way to
        /// tell a missing Quality from the enum's default.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __QualitySpecified;
        
        /// <summary>
        /// Worked example: reading &lt;DropSensorData CartridgeNumber="3"/&gt; leaves
        /// __CartridgeNumber at 3 with its flag true. __InjectorNumber stays 0 with its flag false,
        /// so writing the object back emits only CartridgeNumber="3".
        /// </summary>
        [XmlAttributeAttribute(AttributeName="CartridgeNumber", DataType="int")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __CartridgeNumber;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __CartridgeNumberSpecified;
        
        /// <summary>
        /// Follows the same field-plus-flag pattern as CartridgeNumber; an unset injector number is
        /// omitted, not written as 0.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="InjectorNumber", DataType="int")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __InjectorNumber;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __InjectorNumberSpecified;
        
        /// <summary>
        /// Written as an xs:boolean attribute, "true" or "false". With its flag false it is omitted
        /// entirely rather than written as false.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="AutoGainOK", DataType="boolean")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __AutoGainOK;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AutoGainOKSpecified;
        
        /// <summary>
        /// AutoGainLevel is an xs:int attribute and is only emitted when __AutoGainLevelSpecified
        /// is true.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="AutoGainLevel", DataType="int")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __AutoGainLevel;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AutoGainLevelSpecified;
        
        [XmlAttributeAttribute(AttributeName="OnTime", DataType="int")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __OnTime;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __OnTimeSpecified;
        
        /// <summary>
        /// Readings is a child element, not an attribute, and has no Specified flag. Because
        /// IsNullable is false, a null string is simply left out of the output rather than written
        /// as nil.
        /// </summary>
        [XmlElementAttribute(ElementName="Readings", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_2.xsd")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Readings;
        
        /// <summary>
        /// Setting any flagged property raises its flag, even when the value is the type's default.
        /// No property clears the flag again; set __QualitySpecified to false to drop the
        /// attribute.
        /// </summary>
        [XmlIgnoreAttribute()]
        public DropQualityST Quality {
            get {
                return this.__Quality;
            }
            set {
                this.__Quality = value;
                // Assigning __Quality directly skips this line, so a value written only to the
                // field is not serialized unless the flag is set as well.
                this.__QualitySpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public int CartridgeNumber {
            get {
                return this.__CartridgeNumber;
            }
            set {
                this.__CartridgeNumber = value;
                // After CartridgeNumber = 0 the flag is true and the output carries
                // CartridgeNumber="0". This differs from never setting it, where the attribute is
                // absent.
                this.__CartridgeNumberSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public int InjectorNumber {
            get {
                return this.__InjectorNumber;
            }
            set {
                this.__InjectorNumber = value;
                this.__InjectorNumberSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AutoGainOK {
            get {
                return this.__AutoGainOK;
            }
            set {
                this.__AutoGainOK = value;
                // The getter above cannot tell false-from-XML from never-set; read
                // __AutoGainOKSpecified for that.
                this.__AutoGainOKSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public int AutoGainLevel {
            get {
                return this.__AutoGainLevel;
            }
            set {
                this.__AutoGainLevel = value;
                this.__AutoGainLevelSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public int OnTime {
            get {
                return this.__OnTime;
            }
            set {
                // OnTime = 0 still marks the value specified. Code that must know whether OnTime
                // came from the document has to check __OnTimeSpecified, not compare the value
                // with 0.
                this.__OnTime = value;
                this.__OnTimeSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string Readings {
            get {
                return this.__Readings;
            }
            // No flag is involved here; whether Readings appears depends only on the string being
            // non-null.
            set {
                this.__Readings = value;
            }
        }
    }
    
    
    /// <summary>
    ///CWellData (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="CWellData", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CWellData {
        
        /// <summary>
        /// WellNr is a plain string attribute with no Specified flag. A null value omits the
        /// attribute, and any text is taken as is.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="WellNr", DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        /// <summary>
        /// Intensity is a qualified child element holding text; a null value omits it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Intensity", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_2.xsd")]
        public string __Intensity;
        
        /// <summary>
        /// For this and the following child-object fields, IsNullable=false means a null field
        /// produces no element. A non-null field produces the element even when every member inside
        /// it is unset.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CWellDataDispensations), ElementName="Dispensations", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CWellDataDispensations __Dispensations;
        
        /// <summary>
        /// PyrogramValues is written as its own element; the getter further down creates it on
        /// demand.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(PyrogramValues), ElementName="PyrogramValues", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public PyrogramValues __PyrogramValues;
        
        /// <summary>
        /// EDispensation holds only a Moment; see the SDispensation field below for the variant
        /// with peak values.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(EDispensation), ElementName="EDispensation", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public EDispensation __EDispensation;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(SDispensation), ElementName="SDispensation", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public SDispensation __SDispensation;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(ReagentDispensations), ElementName="ReagentDispensations", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public ReagentDispensations __ReagentDispensations;
        
        /// <summary>
        /// Straight pass-through with no lazy creation, so WellNr stays null until assigned.
        /// </summary>
        [XmlIgnoreAttribute()]
        public string WellNr {
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string Intensity {
            get {
                return this.__Intensity;
            }
            set {
                this.__Intensity = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public CWellDataDispensations Dispensations {
            // Reading Dispensations on a fresh CWellData creates an empty CWellDataDispensations
            // and stores it. From then on serialization emits an (empty) Dispensations element. To
            // test for presence without this side effect, read __Dispensations.
            get {
                if ((this.__Dispensations == null)) {
                    this.__Dispensations = new CWellDataDispensations();
                }
                return this.__Dispensations;
            }
            set {
                // Assigning null removes the element from the output, but the next read of the
                // property puts a new empty object back.
                this.__Dispensations = value;
            }
        }
        
        /// <summary>
        ///The Values of the associated Pyrogram.
        ///</summary>
        [XmlIgnoreAttribute()]
        public PyrogramValues PyrogramValues {
            get {
                // Example: on a new CWellData, reading PyrogramValues.ESNoise returns 0 and leaves
                // its flag false. The created object still makes the output contain an empty
                // PyrogramValues element with no ESNoise inside.
                if ((this.__PyrogramValues == null)) {
                    this.__PyrogramValues = new PyrogramValues();
                }
                return this.__PyrogramValues;
            }
            set {
                this.__PyrogramValues = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public EDispensation EDispensation {
            get {
                // Same create-on-read rule: touching this property is enough to make an
                // EDispensation element appear on write.
                if ((this.__EDispensation == null)) {
                    this.__EDispensation = new EDispensation();
                }
                return this.__EDispensation;
            }
            set {
                this.__EDispensation = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public SDispensation SDispensation {
            get {
                // Creates an SDispensation with no Moment and no peak values; its own SPeakValues
                // are only created when that property is read in turn.
                if ((this.__SDispensation == null)) {
                    this.__SDispensation = new SDispensation();
                }
                return this.__SDispensation;
            }
            set {
                this.__SDispensation = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public ReagentDispensations ReagentDispensations {
            get {
                // Lazily creates the reagent list so callers can Add without a null check, with
                // the same effect on output as the other getters.
                if ((this.__ReagentDispensations == null)) {
                    this.__ReagentDispensations = new ReagentDispensations();
                }
                return this.__ReagentDispensations;
            }
            set {
                this.__ReagentDispensations = value;
            }
        }
    }
    
    
    /// <summary>
    ///CWellDataDispensations (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="CWellDataDispensations", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class CWellDataDispensations {
        
        /// <summary>
        /// XmlElement on a collection field with item type Dispensation writes each item as a
        /// repeated Dispensation element directly inside Dispensations, with no extra wrapper
        /// element.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(Dispensation), ElementName="Dispensation", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public DispensationCollection __DispensationCollection;
        
        /// <summary>
        /// DispId -4 is the COM dispatch id for an enumerator, letting COM clients enumerate the
        /// list. The public GetEnumerator also lets C# foreach run over this class. It goes through
        /// the lazy property, so enumerating a fresh instance creates an empty collection and
        /// yields nothing.
        /// </summary>
        [DispId(-4)]
        public IEnumerator GetEnumerator() {
            return this.DispensationCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Forwards to the collection and returns whatever its Add returns.
        /// </summary>
        public Dispensation Add(Dispensation obj) {
            return this.DispensationCollection.Add(obj);
        }
        
        /// <summary>
        /// The indexer is read-only; to replace an item, work on DispensationCollection itself.
        /// </summary>
        [XmlIgnoreAttribute()]
        public Dispensation this[int index] {
            get {
                return this.DispensationCollection[index];
            }
        }
        
        [XmlIgnoreAttribute()]
        public int Count {
            // Even a Count read creates the collection on first use; a fresh instance reports 0.
            get {
                return this.DispensationCollection.Count;
            }
        }
        
        public void Clear() {
            // Empties the list but keeps the collection object, so the Dispensations element
            // itself is still written, just with no Dispensation children.
            this.DispensationCollection.Clear();
        }
        
        /// <summary>
        /// Looks the item up by position, then removes it by value rather than by index, and
        /// returns the item it looked up.
        /// </summary>
        public Dispensation Remove(int index) {
            Dispensation o = this.DispensationCollection[index];
            this.DispensationCollection.Remove(o);
            return o;
        }
        
        /// <summary>
        /// Casts to ArrayList and calls its untyped Remove, so any object is accepted.
        /// ArrayList.Remove deletes the first element equal to obj and does nothing when no element
        /// matches.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)(this.DispensationCollection)).Remove(obj);
        }
        
        /// <summary>
        /// Every member above goes through this property, so none of them meets a null field. After
        /// a null assignment, the next access starts a new empty list.
        /// </summary>
        [XmlIgnoreAttribute()]
        public DispensationCollection DispensationCollection {
            get {
                if ((this.__DispensationCollection == null)) {
                    this.__DispensationCollection = new DispensationCollection();
                }
                return this.__DispensationCollection;
            }
            set {
                this.__DispensationCollection = value;
            }
        }
    }
    
    
    /// <summary>
    ///Dispensation (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="Dispensation", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class Dispensation {
        
        /// <summary>
        /// Moment is an xs:long child element guarded by __MomentSpecified. It is left out until
        /// set through the property or read from the document.
        /// </summary>
        [XmlElementAttribute(ElementName="Moment", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_2.xsd")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public long __Moment;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MomentSpecified;
        
        /// <summary>
        /// IsNullable is true here, so a null DropSensorData is written as an element marked
        /// xsi:nil="true" instead of being omitted.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CDropSensorData), ElementName="DropSensorData", IsNullable=true, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CDropSensorData __DropSensorData;
        
        /// <summary>
        /// Substance is written as xs:token; a null string omits the element.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Substance", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="token", Namespace="PyroSmartDO_1_2.xsd")]
        public string __Substance;
        
        /// <summary>
        /// PeakValues follows the create-on-read rule through its property below.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(PeakValues), ElementName="PeakValues", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public PeakValues __PeakValues;
        
        /// <summary>
        /// IsAuxiliary is an xs:boolean element with its own flag; while the flag is false nothing
        /// is written, rather than false.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="IsAuxiliary", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_2.xsd")]
        public bool __IsAuxiliary;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __IsAuxiliarySpecified;
        
        [XmlIgnoreAttribute()]
        public long Moment {
            get {
                return this.__Moment;
            }
            set {
                this.__Moment = value;
                // Example: Moment = 0 sets the flag, so the output contains a Moment element with
                // value 0.
                this.__MomentSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public CDropSensorData DropSensorData {
            get {
                // Unlike PeakValues, this getter never creates an object and returns null until
                // one is assigned or read from XML, so callers must check for null.
                return this.__DropSensorData;
            }
            set {
                this.__DropSensorData = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string Substance {
            get {
                return this.__Substance;
            }
            set {
                this.__Substance = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public PeakValues PeakValues {
            get {
                // The first read creates an empty PeakValues, after which a PeakValues element
                // with no children is written.
                if ((this.__PeakValues == null)) {
                    this.__PeakValues = new PeakValues();
                }
                return this.__PeakValues;
            }
            set {
                this.__PeakValues = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool IsAuxiliary {
            get {
                return this.__IsAuxiliary;
            }
            set {
                this.__IsAuxiliary = value;
                // Assigning false still raises the flag, so the element is written explicitly as
                // false.
                this.__IsAuxiliarySpecified = true;
            }
        }
    }
    
    
    /// <summary>
    ///PeakValues (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="PeakValues", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class PeakValues {
        
        /// <summary>
        /// Each of the five decimal values here is an xs:decimal child element paired with its own
        /// Specified flag. Only flagged values appear in the output.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="SignalValue", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __SignalValue;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SignalValueSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="PeakArea", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __PeakArea;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __PeakAreaSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="PeakWidth", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __PeakWidth;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __PeakWidthSpecified;
        
        /// <summary>
        /// BaselineOffset exists here but not in SPeakValues, which otherwise mirrors this class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BaselineOffset", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __BaselineOffset;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __BaselineOffsetSpecified;
        
        /// <summary>
        /// SignalToNoise is written only when __SignalToNoiseSpecified is true; a decimal value of
        /// 0 alone does not cause it to be emitted.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="SignalToNoise", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __SignalToNoise;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SignalToNoiseSpecified;
        
        [XmlIgnoreAttribute()]
        public decimal SignalValue {
            get {
                return this.__SignalValue;
            }
            set {
                this.__SignalValue = value;
                // As in the other classes, the setter is the only member that raises the flag; a
                // direct write to __SignalValue stays invisible to the serializer.
                this.__SignalValueSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public decimal PeakArea {
            get {
                return this.__PeakArea;
            }
            set {
                this.__PeakArea = value;
                this.__PeakAreaSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public decimal PeakWidth {
            get {
                return this.__PeakWidth;
            }
            set {
                this.__PeakWidth = value;
                this.__PeakWidthSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public decimal BaselineOffset {
            get {
                return this.__BaselineOffset;
            }
            set {
                this.__BaselineOffset = value;
                // Setting BaselineOffset to 0 still writes a BaselineOffset element of 0.
                this.__BaselineOffsetSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public decimal SignalToNoise {
            get {
                return this.__SignalToNoise;
            }
            set {
                this.__SignalToNoise = value;
                this.__SignalToNoiseSpecified = true;
            }
        }
    }
    
    
    /// <summary>
    ///PyrogramValues (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="PyrogramValues", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class PyrogramValues {
        
        /// <summary>
        /// ESNoise is the only value in PyrogramValues. An object with this flag false serializes
        /// as an empty element.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="ESNoise", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __ESNoise;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __ESNoiseSpecified;
        
        [XmlIgnoreAttribute()]
        public decimal ESNoise {
            get {
                return this.__ESNoise;
            }
            set {
                this.__ESNoise = value;
                // Raises the flag so that a PyrogramValues created by the CWellData getter gains
                // real content once ESNoise is assigned.
                this.__ESNoiseSpecified = true;
            }
        }
    }
    
    
    /// <summary>
    ///EDispensation (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="EDispensation", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class EDispensation {
        
        /// <summary>
        /// EDispensation carries just a Moment, using the same long-plus-flag pattern as
        /// Dispensation.Moment.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Moment", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_2.xsd")]
        public long __Moment;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MomentSpecified;
        
        [XmlIgnoreAttribute()]
        public long Moment {
            get {
                return this.__Moment;
            }
            set {
                this.__Moment = value;
                this.__MomentSpecified = true;
            }
        }
    }
    
    
    /// <summary>
    ///SDispensation (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="SDispensation", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class SDispensation {
        
        /// <summary>
        /// SDispensation has a Moment like EDispensation and also holds SPeakValues.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Moment", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_2.xsd")]
        public long __Moment;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MomentSpecified;
        
        /// <summary>
        /// With IsNullable false, a null field leaves SPeakValues out of the output; the getter
        /// below creates one on first read.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(SPeakValues), ElementName="SPeakValues", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public SPeakValues __SPeakValues;
        
        [XmlIgnoreAttribute()]
        public long Moment {
            get {
                return this.__Moment;
            }
            set {
                this.__Moment = value;
                this.__MomentSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public SPeakValues SPeakValues {
            get {
                // Reading SPeakValues creates an empty instance, which is then written as an empty
                // SPeakValues element.
                if ((this.__SPeakValues == null)) {
                    this.__SPeakValues = new SPeakValues();
                }
                return this.__SPeakValues;
            }
            set {
                this.__SPeakValues = value;
            }
        }
    }
    
    
    /// <summary>
    ///SPeakValues (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="SPeakValues", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class SPeakValues {
        
        /// <summary>
        /// Same shape as PeakValues but without BaselineOffset. Each decimal element is emitted
        /// only when its flag is true.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="SignalValue", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __SignalValue;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SignalValueSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="PeakArea", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __PeakArea;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __PeakAreaSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="PeakWidth", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __PeakWidth;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __PeakWidthSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="SignalToNoise", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __SignalToNoise;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SignalToNoiseSpecified;
        
        [XmlIgnoreAttribute()]
        public decimal SignalValue {
            get {
                return this.__SignalValue;
            }
            set {
                this.__SignalValue = value;
                // Setting SignalValue marks it specified even for 0, so the element is written.
                this.__SignalValueSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public decimal PeakArea {
            get {
                return this.__PeakArea;
            }
            set {
                this.__PeakArea = value;
                this.__PeakAreaSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public decimal PeakWidth {
            get {
                return this.__PeakWidth;
            }
            set {
                this.__PeakWidth = value;
                this.__PeakWidthSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public decimal SignalToNoise {
            get {
                return this.__SignalToNoise;
            }
            set {
                this.__SignalToNoise = value;
                this.__SignalToNoiseSpecified = true;
            }
        }
    }
    
    
    /// <summary>
    ///ReagentDispensations (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="ReagentDispensations", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class ReagentDispensations {
        
        /// <summary>
        /// Items are written as repeated ReagentDispensation elements directly inside
        /// ReagentDispensations. The members below mirror CWellDataDispensations member for member.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(ReagentDispensation), ElementName="ReagentDispensation", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public ReagentDispensationCollection __ReagentDispensationCollection;
        
        /// <summary>
        /// DispId -4 exposes this as the COM enumerator. Enumerating goes through the lazy property
        /// and creates an empty collection if none exists.
        /// </summary>
        [DispId(-4)]
        public IEnumerator GetEnumerator() {
            return this.ReagentDispensationCollection.GetEnumerator();
        }
        
        public ReagentDispensation Add(ReagentDispensation obj) {
            // Forwards to the typed collection and returns its result.
            return this.ReagentDispensationCollection.Add(obj);
        }
        
        [XmlIgnoreAttribute()]
        public ReagentDispensation this[int index] {
            get {
                return this.ReagentDispensationCollection[index];
            }
        }
        
        [XmlIgnoreAttribute()]
        public int Count {
            get {
                // Reading Count on a fresh instance creates the collection and returns 0.
                return this.ReagentDispensationCollection.Count;
            }
        }
        
        public void Clear() {
            this.ReagentDispensationCollection.Clear();
        }
        
        /// <summary>
        /// Looks up by index, removes by value, and returns the item that was at that index.
        /// </summary>
        public ReagentDispensation Remove(int index) {
            ReagentDispensation o = this.ReagentDispensationCollection[index];
            this.ReagentDispensationCollection.Remove(o);
            return o;
        }
        
        /// <summary>
        /// Uses ArrayList.Remove on the cast collection, which accepts any object and leaves the
        /// list unchanged if nothing equal is found.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)(this.ReagentDispensationCollection)).Remove(obj);
        }
        
        /// <summary>
        /// All list members route through this getter, so a null field is replaced by a new empty
        /// list before use.
        /// </summary>
        [XmlIgnoreAttribute()]
        public ReagentDispensationCollection ReagentDispensationCollection {
            get {
                if ((this.__ReagentDispensationCollection == null)) {
                    this.__ReagentDispensationCollection = new ReagentDispensationCollection();
                }
                return this.__ReagentDispensationCollection;
            }
            set {
                this.__ReagentDispensationCollection = value;
            }
        }
    }
    
    
    /// <summary>
    ///ReagentDispensation (XmlAttributes)
    ///</summary>
    [XmlType(TypeName="ReagentDispensation", Namespace="PyroSmartDO_1_2.xsd")]
    [SerializableAttribute()]
    public class ReagentDispensation {
        
        /// <summary>
        /// Moment is an xs:long element written only while __MomentSpecified is true.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Moment", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_2.xsd")]
        public long __Moment;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MomentSpecified;
        
        /// <summary>
        /// As in Dispensation, a null DropSensorData is written as an xsi:nil element, not left
        /// out.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CDropSensorData), ElementName="DropSensorData", IsNullable=true, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CDropSensorData __DropSensorData;
        
        /// <summary>
        /// Substance is an xs:token element, omitted when null.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Substance", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="token", Namespace="PyroSmartDO_1_2.xsd")]
        public string __Substance;
        
        [XmlIgnoreAttribute()]
        public long Moment {
            get {
                return this.__Moment;
            }
            set {
                this.__Moment = value;
                // Setting Moment always raises the flag, so even 0 is written out.
                this.__MomentSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public CDropSensorData DropSensorData {
            get {
                // Returns null until a CDropSensorData is assigned or read; there is no lazy
                // creation here.
                return this.__DropSensorData;
            }
            set {
                this.__DropSensorData = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string Substance {
            get {
                // Plain pass-through; the element's presence depends only on the string being
                // non-null.
                return this.__Substance;
            }
            set {
                this.__Substance = value;
            }
        }
    }
}

/*
 * Defines the XML-serializable data objects for a run document in the PyroSmartDO_1_1.xsd
 * namespace: peak and pyrogram measurement values, dispensation records, reagent dispensations, a
 * change log, an instrument setup and run information with its well entries. Each class keeps its
 * data in public double-underscore fields that carry the XmlSerializer attributes. The public
 * properties are marked XmlIgnore and only read or write those fields. Value-type fields are
 * paired with a ...Specified flag that decides whether the serializer writes them, and the
 * property setters raise that flag. Child objects are created the first time they are read, and
 * the list wrappers forward their work to typed collection objects.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Collections;
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Holds five optional decimal measurements for one peak. Each value stays out of the XML until
    /// it is set through its property, its flag is raised, or it is read from XML. An untouched
    /// instance therefore serializes as an empty PeakValues element with no children.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PeakValues", Namespace="PyroSmartDO_1_1.xsd")]
    public class PeakValues {
        /// <summary>
        /// The serializer binds to this field, not to the SignalValue property. XmlSerializer pairs
        /// it with __SignalValueSpecified by name, so the element is written only while that flag
        /// is true. When reading, the serializer sets the flag to true whenever the element is
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SignalValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __SignalValue;

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the document. Assigning __SignalValue directly
        /// leaves the flag false, so a value stored that way, even a nonzero one, is not written on
        /// serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SignalValueSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PeakArea", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __PeakArea;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PeakAreaSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PeakWidth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __PeakWidth;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PeakWidthSpecified;
        
        /// <summary>
        /// Only PeakValues has this element. SPeakValues carries the other four values under the
        /// same element names but has no BaselineOffset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BaselineOffset", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __BaselineOffset;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BaselineOffsetSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SignalToNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __SignalToNoise;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SignalToNoiseSpecified;
        
        /// <summary>
        /// The setter raises the flag on every assignment, including zero, so a value set here is
        /// written even when it equals the default. Reading never changes the flag. On an unset
        /// value the getter returns 0, so it cannot tell an absent value from a zero; check
        /// __SignalValueSpecified for that.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal SignalValue {
            get {
                return this.__SignalValue;
            }
            set {
                this.__SignalValue = value;
                this.__SignalValueSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal PeakArea {
            get {
                return this.__PeakArea;
            }
            set {
                this.__PeakArea = value;
                this.__PeakAreaSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal PeakWidth {
            get {
                return this.__PeakWidth;
            }
            set {
                this.__PeakWidth = value;
                this.__PeakWidthSpecified = true;
            }
        }
        
        /// <summary>
        /// Each property raises only its own flag, so an instance can carry any subset of the five
        /// values. For example, setting only PeakArea = 1.5m and leaving the rest untouched writes
        /// a single PeakArea child.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal BaselineOffset {
            get {
                return this.__BaselineOffset;
            }
            set {
                this.__BaselineOffset = value;
                this.__BaselineOffsetSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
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
    /// Carries one optional decimal, ESNoise, under the same field-and-flag rule as the peak
    /// values. It is written only after the setter runs, after the flag is raised, or after the
    /// value was read from XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PyrogramValues", Namespace="PyroSmartDO_1_1.xsd")]
    public class PyrogramValues {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ESNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        public decimal __ESNoise;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ESNoiseSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal ESNoise {
            get {
                return this.__ESNoise;
            }
            set {
                this.__ESNoise = value;
                this.__ESNoiseSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Records one optional long Moment. Once set, the Specified flag lets even a zero moment be
    /// written. An untouched instance writes no Moment child at all.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EDispensation", Namespace="PyroSmartDO_1_1.xsd")]
    public class EDispensation {
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Moment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public long __Moment;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MomentSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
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
    /// Pairs an optional Moment with one SPeakValues child. Unlike the numeric values, the child
    /// reference has no Specified flag: it is written whenever the field is non-null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SDispensation", Namespace="PyroSmartDO_1_1.xsd")]
    public class SDispensation {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Moment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd")]
        public long __Moment;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MomentSpecified;
        
        /// <summary>
        /// IsNullable=false makes the serializer leave out a null reference rather than write it
        /// with xsi:nil. A freshly constructed SDispensation therefore serializes with no
        /// SPeakValues element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SPeakValues), ElementName="SPeakValues", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SPeakValues __SPeakValues;
        
        [System.Xml.Serialization.XmlIgnore()]
        public long Moment {
            get {
                return this.__Moment;
            }
            set {
                this.__Moment = value;
                this.__MomentSpecified = true;
            }
        }
        
        /// <summary>
        /// Reading this property creates an empty SPeakValues when none exists, and that instance
        /// is then written as an empty element. Code that only needs to test for presence should
        /// read __SPeakValues. Assigning null removes the child, but the next read creates a new
        /// one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public SPeakValues SPeakValues {
            get {
                if (this.__SPeakValues == null) {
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
    /// Four optional decimals under the same element names as PeakValues, written under the
    /// SPeakValues type name. Each is emitted only while its Specified flag is true.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SPeakValues", Namespace="PyroSmartDO_1_1.xsd")]
    public class SPeakValues {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SignalValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        public decimal __SignalValue;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SignalValueSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PeakArea", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __PeakArea;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PeakAreaSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PeakWidth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __PeakWidth;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PeakWidthSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SignalToNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __SignalToNoise;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SignalToNoiseSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal SignalValue {
            get {
                return this.__SignalValue;
            }
            set {
                this.__SignalValue = value;
                this.__SignalValueSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal PeakArea {
            get {
                return this.__PeakArea;
            }
            set {
                this.__PeakArea = value;
                this.__PeakAreaSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal PeakWidth {
            get {
                return this.__PeakWidth;
            }
            set {
                this.__PeakWidth = value;
                this.__PeakWidthSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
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
    /// Wraps a ReagentDispensationCollection so the list serializes as repeated ReagentDispensation
    /// elements placed directly inside this element. The field uses XmlElement rather than
    /// XmlArray, so there is no extra wrapper element. Every member goes through the lazily created
    /// collection, so none of them sees a null list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ReagentDispensations", Namespace="PyroSmartDO_1_1.xsd")]
    public class ReagentDispensations {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReagentDispensation), ElementName="ReagentDispensation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        public ReagentDispensationCollection __ReagentDispensationCollection;
        
        /// <summary>
        /// DispId(-4) is the COM slot for a new enumerator, which lets COM clients iterate this
        /// object. C# foreach also accepts the class, because foreach only needs a public
        /// GetEnumerator even when IEnumerable is not implemented.
        /// </summary>
        [DispId(-4)]
        public IEnumerator GetEnumerator() {
            return this.ReagentDispensationCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Passes the item straight to the collection and returns whatever the collection's Add
        /// returns.
        /// </summary>
        public ReagentDispensation Add(ReagentDispensation obj) {
            return this.ReagentDispensationCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only indexer that forwards to the collection. Replacing an item at a position has
        /// to go through the ReagentDispensationCollection property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ReagentDispensation this[int index] {
            get {
                return this.ReagentDispensationCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.ReagentDispensationCollection.Count;
            }
        }
        
        public void Clear() {
            this.ReagentDispensationCollection.Clear();
        }
        
        /// <summary>
        /// First looks up the item at index, then removes it by value rather than by position. The
        /// returned object is the one that was at index before the call. If the lookup throws,
        /// Remove is never reached and the list is left unchanged.
        /// </summary>
        public ReagentDispensation Remove(int index) {
            ReagentDispensation ret = this.ReagentDispensationCollection[index];
            this.ReagentDispensationCollection.Remove(ret);
            return ret;
        }
        
        /// <summary>
        /// The cast treats the typed collection as an ArrayList so that the untyped Remove can take
        /// any object. Passing an object that is not in the list leaves the list unchanged, as
        /// ArrayList.Remove does. If the collection is not an ArrayList, the cast throws
        /// InvalidCastException.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList) this.ReagentDispensationCollection).Remove(obj);
        }
        
        /// <summary>
        /// The getter creates an empty collection on first use. An instance read from XML with no
        /// ReagentDispensation children therefore returns an empty list rather than null. The
        /// setter accepts null, and the next read replaces it with a new empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ReagentDispensationCollection ReagentDispensationCollection {
            get {
                if (this.__ReagentDispensationCollection == null) {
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
    /// Describes one reagent dispensation: an optional long Moment, a DropSensorData child and a
    /// Substance string. Only Moment has a Specified flag; the two references are written whenever
    /// they are non-null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ReagentDispensation", Namespace="PyroSmartDO_1_1.xsd")]
    public class ReagentDispensation {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Moment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd")]
        public long __Moment;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MomentSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CDropSensorData), ElementName="DropSensorData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CDropSensorData __DropSensorData;
        
        /// <summary>
        /// Serialized with the XML Schema token data type. A null Substance is omitted, because
        /// IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Substance", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Substance;
        
        [System.Xml.Serialization.XmlIgnore()]
        public long Moment {
            get {
                return this.__Moment;
            }
            set {
                this.__Moment = value;
                this.__MomentSpecified = true;
            }
        }
        
        /// <summary>
        /// Like the other lazily created children, reading this property creates a new
        /// CDropSensorData. That instance then causes a DropSensorData element to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CDropSensorData DropSensorData {
            get {
                if (this.__DropSensorData == null) {
                    this.__DropSensorData = new CDropSensorData();
                }
                return this.__DropSensorData;
            }
            set {
                this.__DropSensorData = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Substance {
            get {
                return this.__Substance;
            }
            set {
                this.__Substance = value;
            }
        }
    }
    
    /// <summary>
    /// Uses the same list-wrapper shape as ReagentDispensations, here over CChange items written as
    /// repeated Change elements. The class and its collection field are marked EditorBrowsable
    /// Advanced, so editors may hide them from completion lists.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CChangelog", Namespace="PyroSmartDO_1_1.xsd")]
    public class CChangelog {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CChange), ElementName="Change", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        public CChangeCollection __ChangeCollection;
        
        [DispId(-4)]
        public IEnumerator GetEnumerator() {
            return ChangeCollection.GetEnumerator();
        }
        
        public CChange Add(CChange obj) {
            return ChangeCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public CChange this[int index] {
            get {
                return this.ChangeCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.ChangeCollection.Count;
            }
        }
        
        public void Clear() {
            this.ChangeCollection.Clear();
        }
        
        public CChange Remove(int index) {
            CChange ret = this.ChangeCollection[index];
            this.ChangeCollection.Remove(ret);
            return ret;
        }
        
        public void Remove(object obj) {
            ((ArrayList) this.ChangeCollection).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public CChangeCollection ChangeCollection {
            get {
                if (this.__ChangeCollection == null) {
                    this.__ChangeCollection = new CChangeCollection();
                }
                return this.__ChangeCollection;
            }
            set {
                this.__ChangeCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Describes an instrument setup. Name, CreatedBy and CreatedDate are XML attributes; the three
    /// instrument-parameter children and the Note are elements. Nothing here prevents a setup from
    /// holding any combination of the three parameter objects.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CInstrumentSetup", Namespace="PyroSmartDO_1_1.xsd")]
    public class CInstrumentSetup {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        /// <summary>
        /// Only this attribute has a Specified flag. Name and CreatedBy are left out only when they
        /// are null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        /// <summary>
        /// The type name and the element name differ. The serializer uses ElementName for the XML,
        /// so renaming the type leaves documents unchanged, but changing ElementName does not.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPyroMarkIDInstrumentParameters), ElementName="PririRaIDInstrumentParameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPyroMarkIDInstrumentParameters __PririRaIDInstrumentParameters;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPyroMarkMDInstrumentParameters), ElementName="PririRaMDInstrumentParameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPyroMarkMDInstrumentParameters __PririRaMDInstrumentParameters;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPyretInstrumentParameters), ElementName="PyretInstrumentParameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPyretInstrumentParameters __PyretInstrumentParameters;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        
        /// <summary>
        /// The setter raises the flag so that the attribute is written. The value placed by the
        /// constructor stays unwritten until this setter or the CreatedDateUtc setter is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            set {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// Presents the same stored value in UTC. The getter converts with ToUniversalTime on each
        /// read, and the setter converts to local time with ToLocalTime before storing. For
        /// example, at UTC+2 a stored 14:00 local reads here as 12:00, and assigning 12:00 UTC
        /// stores 14:00. A DateTime of Unspecified kind is treated as local by the getter's
        /// conversion and as UTC by the setter's.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime CreatedDateUtc
        {
            get { return this.__CreatedDate.ToUniversalTime(); }
            set 
            {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// Reading any of the three parameter properties creates that parameter object. Merely
        /// inspecting one therefore adds its element to the saved setup; read the matching __ field
        /// to test for presence.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CPyroMarkIDInstrumentParameters PririRaIDInstrumentParameters {
            get {
                if (this.__PririRaIDInstrumentParameters == null) {
                    this.__PririRaIDInstrumentParameters = new CPyroMarkIDInstrumentParameters();
                }
                return this.__PririRaIDInstrumentParameters;
            }
            set {
                this.__PririRaIDInstrumentParameters = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public CPyroMarkMDInstrumentParameters PririRaMDInstrumentParameters {
            get {
                if (this.__PririRaMDInstrumentParameters == null) {
                    this.__PririRaMDInstrumentParameters = new CPyroMarkMDInstrumentParameters();
                }
                return this.__PririRaMDInstrumentParameters;
            }
            set {
                this.__PririRaMDInstrumentParameters = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public CPyretInstrumentParameters PyretInstrumentParameters {
            get {
                if (this.__PyretInstrumentParameters == null) {
                    this.__PyretInstrumentParameters = new CPyretInstrumentParameters();
                }
                return this.__PyretInstrumentParameters;
            }
            set {
                this.__PyretInstrumentParameters = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }

        /// <summary>
        /// Places the current local time in the CreatedDate field without raising its Specified
        /// flag. XmlSerializer also runs this constructor before reading. A setup loaded from XML
        /// with no CreatedDate attribute therefore reports its load time through CreatedDate, with
        /// the flag still false.
        /// </summary>
        public CInstrumentSetup() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Describes one run. Name, CreatedDate and CreatedBy are attributes; the WellInfos list and
    /// five optional strings are elements. CreatedDate follows the same flag and UTC-conversion
    /// rules as in CInstrumentSetup.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunInfo", Namespace="PyroSmartDO_1_1.xsd")]
    public class CRunInfo {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        /// <summary>
        /// The WellInfos element holds the repeated WellInfo elements of the wrapper. Reading the
        /// WellInfos property creates the wrapper, and an empty WellInfos element is then written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellInfos), ElementName="WellInfos", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public WellInfos __WellInfos;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Cassette", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Cassette;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __ReagentId;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PlateId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __PlateId;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Barcode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Barcode;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            set {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// The conversion happens on every access, and only the local value is stored and
        /// serialized. A value assigned here and read back through CreatedDate shows the local
        /// equivalent, not the UTC value that was passed in.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime CreatedDateUtc
        {
            get { return this.__CreatedDate.ToUniversalTime(); }
            set 
            {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public WellInfos WellInfos {
            get {
                if (this.__WellInfos == null) {
                    this.__WellInfos = new WellInfos();
                }
                return this.__WellInfos;
            }
            set {
                this.__WellInfos = value;
            }
        }
        
        /// <summary>
        /// Note and the string elements after it have no Specified flag and are not lazily created.
        /// A null value is simply left out of the document.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Cassette {
            get {
                return this.__Cassette;
            }
            set {
                this.__Cassette = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string ReagentId {
            get {
                return this.__ReagentId;
            }
            set {
                this.__ReagentId = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string PlateId {
            get {
                return this.__PlateId;
            }
            set {
                this.__PlateId = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Barcode {
            get {
                return this.__Barcode;
            }
            set {
                this.__Barcode = value;
            }
        }

        /// <summary>
        /// Gives CRunInfo the same starting value as CInstrumentSetup: the current local time, with
        /// the flag left false. The attribute is not written until CreatedDate or CreatedDateUtc is
        /// set.
        /// </summary>
        public CRunInfo() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// List wrapper over CWellInfo items, written as repeated WellInfo elements. The collection is
    /// created on first access, and each member forwards to it through the WellInfoCollection
    /// property.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellInfos", Namespace="PyroSmartDO_1_1.xsd")]
    public class WellInfos {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellInfo), ElementName="WellInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        public CWellInfoCollection __WellInfoCollection;
        
        [DispId(-4)]
        public IEnumerator GetEnumerator() {
            return WellInfoCollection.GetEnumerator();
        }
        
        public CWellInfo Add(CWellInfo obj) {
            return WellInfoCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public CWellInfo this[int index] {
            get {
                return this.WellInfoCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.WellInfoCollection.Count;
            }
        }
        
        public void Clear() {
            this.WellInfoCollection.Clear();
        }
        
        /// <summary>
        /// Returns the removed entry, so a caller can move it, for example with Add(Remove(0)),
        /// which takes the first well entry out and adds it back through Add.
        /// </summary>
        public CWellInfo Remove(int index) {
            CWellInfo ret = this.WellInfoCollection[index];
            this.WellInfoCollection.Remove(ret);
            return ret;
        }
        
        /// <summary>
        /// Uses the untyped ArrayList overload, so any argument is accepted. An object that is not
        /// a CWellInfo is simply not found.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList) this.WellInfoCollection).Remove(obj);
        }
        
        /// <summary>
        /// The setter replaces the whole list at once. GetEnumerator, Count, the indexer and both
        /// Remove overloads all read through this property, so they see the new list immediately.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellInfoCollection WellInfoCollection {
            get {
                if (this.__WellInfoCollection == null) {
                    this.__WellInfoCollection = new CWellInfoCollection();
                }
                return this.__WellInfoCollection;
            }
            set {
                this.__WellInfoCollection = value;
            }
        }
    }
}

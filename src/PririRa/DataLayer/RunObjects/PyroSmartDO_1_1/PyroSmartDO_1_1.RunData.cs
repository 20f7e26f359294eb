/*
 * Maps one run's record to and from XML in the PyroSmartDO_1_1.xsd namespace through
 * XmlSerializer. CRunData holds version numbers and a termination value as attributes, and holds
 * as child elements the well data list, environment readings, instrument, time stamps, run events
 * and start and end dates. Each class keeps its serialized state in public double-underscore
 * fields that carry the XML mapping, while same-named properties marked XmlIgnore give code access
 * to that state. Setters of value-type attributes also raise a matching Specified flag, which
 * decides whether the attribute is written. Getters of nested objects and lists create an empty
 * instance on first read, so merely reading them changes what gets serialized.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable also makes instances eligible for the runtime's binary serialization.
    /// EditorBrowsable Advanced hides the type from IntelliSense unless advanced members are shown.
    /// The XmlType name and namespace decide how this type is named when it appears as a typed
    /// element or in a generated schema.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRunData {
        /// <summary>
        /// Written as the unqualified attribute Major, but XmlSerializer emits it only while
        /// __MajorSpecified is true. Attribute text that is not a valid xs:int makes
        /// deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;

        /// <summary>
        /// XmlSerializer pairs this flag with __Major through the member-name-plus-Specified
        /// convention: on write, false suppresses the attribute; on read, it becomes true only when
        /// the attribute is present. The same pairing holds for __Minor, __Build, __Revision and
        /// __Termination below. Assigning __Major directly leaves this flag untouched, so the new
        /// value is not written unless the flag is set too.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Build", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Build;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Revision", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Revision;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;

        /// <summary>
        /// The attribute text comes from the TerminationST value, and writing is gated by
        /// __TerminationSpecified exactly as for the version numbers.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Termination")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TerminationST __Termination;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TerminationSpecified;

        /// <summary>
        /// With IsNullable false, a null field produces no WellDatas element at all rather than a
        /// nil one. Because of the Qualified form and namespace, only a WellDatas element in
        /// PyroSmartDO_1_1.xsd binds here on read. The other element fields below follow the same
        /// rules.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="WellDatas", IsNullable=false, Type=typeof(WellDatas), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellDatas __WellDatas;

        [System.Xml.Serialization.XmlElement(ElementName="EnvironmentData", IsNullable=false, Type=typeof(EnvironmentData), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EnvironmentData __EnvironmentData;

        [System.Xml.Serialization.XmlElement(ElementName="Instrument", IsNullable=false, Type=typeof(CInstrument), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CInstrument __Instrument;

        /// <summary>
        /// Kept as raw text: nothing here parses or checks the time stamp format, and a null value
        /// leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="TimeStamps", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TimeStamps;

        [System.Xml.Serialization.XmlElement(ElementName="RunEvents", IsNullable=false, Type=typeof(RunEvents), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEvents __RunEvents;

        /// <summary>
        /// Start and end dates are plain strings as well, so no date parsing or validation happens
        /// when they are read or written.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="StartDate", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StartDate;
        
        [System.Xml.Serialization.XmlElement(ElementName="EndDate", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EndDate;

        [System.Xml.Serialization.XmlIgnore()]
        public int Major {
            get {
                return this.__Major;
            }
            // Setting the value always marks it specified, even when the value is 0. After
            // run.Major = 0, __MajorSpecified is true and the output carries Major="0". A Major
            // that was never set and never read from XML is omitted and reads back as 0. Minor,
            // Build, Revision and Termination behave the same way.
            set {
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Minor {
            get {
                return this.__Minor;
            }
            set {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Build {
            get {
                return this.__Build;
            }
            set {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Revision {
            get {
                return this.__Revision;
            }
            set {
                this.__Revision = value;
                this.__RevisionSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public TerminationST Termination {
            get {
                return this.__Termination;
            }
            set {
                this.__Termination = value;
                this.__TerminationSpecified = true;
            }
        }

        /// <summary>
        /// Reading this property never returns null, because a missing object is replaced by a new
        /// empty WellDatas and stored. On a fresh CRunData, checking run.WellDatas.Count gives 0
        /// but also makes __WellDatas non-null, so a later serialization emits an empty WellDatas
        /// element that would otherwise have been omitted. EnvironmentData, Instrument and
        /// RunEvents below work the same way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public WellDatas WellDatas {
            get {
                if ((this.__WellDatas == null)) {
                    this.__WellDatas = new WellDatas();
                }
                return this.__WellDatas;
            }
            // Null is accepted here. Until the next read, the element is left out of the output;
            // that read then stores a fresh empty instance.
            set {
                this.__WellDatas = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public EnvironmentData EnvironmentData {
            get {
                if ((this.__EnvironmentData == null)) {
                    this.__EnvironmentData = new EnvironmentData();
                }
                return this.__EnvironmentData;
            }
            set {
                this.__EnvironmentData = value;
            }
        }

        /// <summary>
        /// The CInstrument element is created lazily in the same way, so reading Instrument also
        /// causes it to be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CInstrument Instrument {
            get {
                if ((this.__Instrument == null)) {
                    this.__Instrument = new CInstrument();
                }
                return this.__Instrument;
            }
            set {
                this.__Instrument = value;
            }
        }

        /// <summary>
        /// Unlike the object-valued properties, the string properties do no lazy creation, so they
        /// can return null, and a null value leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string TimeStamps {
            get {
                return this.__TimeStamps;
            }
            set {
                this.__TimeStamps = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public RunEvents RunEvents {
            get {
                if ((this.__RunEvents == null)) {
                    this.__RunEvents = new RunEvents();
                }
                return this.__RunEvents;
            }
            set {
                this.__RunEvents = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string StartDate {
            get {
                return this.__StartDate;
            }
            set {
                this.__StartDate = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string EndDate {
            get {
                return this.__EndDate;
            }
            set {
                this.__EndDate = value;
            }
        }
    }

    /// <summary>
    /// Wraps a list of CWellData so that the XML has one WellDatas element with repeated WellData
    /// children. Every list-style member goes through WellDataCollection, so the first use of any
    /// of them creates the backing collection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellDatas", Namespace="PyroSmartDO_1_1.xsd")]
    public class WellDatas {
        
        /// <summary>
        /// An XmlElement attribute on a collection field makes each item a WellData element
        /// directly inside WellDatas, with no extra wrapper element. On read, the items come back
        /// as CWellData.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="WellData", IsNullable=false, Type=typeof(CWellData), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellDataCollection __WellDataCollection;

        /// <summary>
        /// DispId -4 is the COM enumerator slot, so COM clients can iterate this object with For
        /// Each. The enumerator comes straight from the backing collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.WellDataCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Hands back whatever the backing collection's Add returns.
        /// </summary>
        public CWellData Add(CWellData obj) {
            return this.WellDataCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only indexer that XmlIgnore keeps out of serialization; index bounds are left to
        /// the backing collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellData this[int index] {
            get {
                return this.WellDataCollection[index];
            }
        }

        /// <summary>
        /// Asking for Count on a WellDatas whose list was never set creates an empty collection,
        /// which serializes as no WellData children.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.WellDataCollection.Count;
            }
        }
        
        /// <summary>
        /// Empties the list but keeps the collection object, so the owning element can still be
        /// written as an empty WellDatas.
        /// </summary>
        public void Clear() {
            this.WellDataCollection.Clear();
        }
        
        /// <summary>
        /// Looks the item up by position, then removes it by object and returns it. Which stored
        /// entry is dropped depends on how the collection's Remove matches objects.
        /// </summary>
        public CWellData Remove(int index) {
            CWellData obj = this.WellDataCollection[index];
            this.WellDataCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Any object is accepted, and the call goes through ArrayList.Remove on the cast
        /// collection. By that method's rules, an object not in the list leaves the list unchanged.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)this.WellDataCollection).Remove(obj);
        }

        /// <summary>
        /// Creating the backing collection lazily lets Count, Clear and enumeration work on an
        /// empty WellDatas without null checks. Assigning a new collection replaces the whole list,
        /// and a null assignment turns back into an empty collection on the next read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellDataCollection WellDataCollection {
            get {
                if ((this.__WellDataCollection == null)) {
                    this.__WellDataCollection = new CWellDataCollection();
                }
                return this.__WellDataCollection;
            }
            set {
                this.__WellDataCollection = value;
            }
        }
    }

    /// <summary>
    /// Groups environment readings. Each value is an optional string element with no conversion, so
    /// units and number format are whatever the writer supplied, and a null field is simply not
    /// written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EnvironmentData", Namespace="PyroSmartDO_1_1.xsd")]
    public class EnvironmentData {
        
        [System.Xml.Serialization.XmlElement(ElementName="BlockTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BlockTemperature;
        
        [System.Xml.Serialization.XmlElement(ElementName="ProcessChamberLidTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ProcessChamberLidTemperature;
        
        [System.Xml.Serialization.XmlElement(ElementName="CoolerTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CoolerTemperature;
        
        [System.Xml.Serialization.XmlElement(ElementName="EnvironmentTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EnvironmentTemperature;
        
        [System.Xml.Serialization.XmlElement(ElementName="MixerSpeed", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MixerSpeed;
        
        [System.Xml.Serialization.XmlElement(ElementName="TopPlateTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TopPlateTemperature;
        
        [System.Xml.Serialization.XmlElement(ElementName="BasePlateTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BasePlateTemperature;
        
        [System.Xml.Serialization.XmlElement(ElementName="ChamberTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ChamberTemperature;

        [System.Xml.Serialization.XmlElement(ElementName="DiscHeaterTemperature", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DiscHeaterTemperature;

        [System.Xml.Serialization.XmlElement(ElementName="Pressure", IsNullable=false, DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pressure;

        /// <summary>
        /// Plain pass-through property; no Specified flag is needed because null already means
        /// absent, and the remaining properties follow the same pattern.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string BlockTemperature {
            get {
                return this.__BlockTemperature;
            }
            set {
                this.__BlockTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string ProcessChamberLidTemperature {
            get {
                return this.__ProcessChamberLidTemperature;
            }
            set {
                this.__ProcessChamberLidTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string CoolerTemperature {
            get {
                return this.__CoolerTemperature;
            }
            set {
                this.__CoolerTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string EnvironmentTemperature {
            get {
                return this.__EnvironmentTemperature;
            }
            set {
                this.__EnvironmentTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string MixerSpeed {
            get {
                return this.__MixerSpeed;
            }
            set {
                this.__MixerSpeed = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string TopPlateTemperature {
            get {
                return this.__TopPlateTemperature;
            }
            set {
                this.__TopPlateTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string BasePlateTemperature {
            get {
                return this.__BasePlateTemperature;
            }
            set {
                this.__BasePlateTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string ChamberTemperature {
            get {
                return this.__ChamberTemperature;
            }
            set {
                this.__ChamberTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DiscHeaterTemperature {
            get {
                return this.__DiscHeaterTemperature;
            }
            set {
                this.__DiscHeaterTemperature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Pressure {
            get {
                return this.__Pressure;
            }
            set {
                this.__Pressure = value;
            }
        }
    }

    /// <summary>
    /// Follows the WellDatas wrapper pattern for RunEvent items: repeated RunEvent elements sit
    /// inside one RunEvents element, and every member is routed through the lazily created
    /// RunEventCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvents", Namespace="PyroSmartDO_1_1.xsd")]
    public class RunEvents {
        
        [System.Xml.Serialization.XmlElement(ElementName="RunEvent", IsNullable=false, Type=typeof(RunEvent), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEventCollection __RunEventCollection;
        
        /// <summary>
        /// This is the COM enumerator slot, as in WellDatas, backed by the event collection's
        /// enumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.RunEventCollection.GetEnumerator();
        }
        
        public RunEvent Add(RunEvent obj) {
            return this.RunEventCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public RunEvent this[int index] {
            get {
                return this.RunEventCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.RunEventCollection.Count;
            }
        }
        
        public void Clear() {
            this.RunEventCollection.Clear();
        }
        
        /// <summary>
        /// Looks the event up by index, then removes it by object and returns the removed event, as
        /// WellDatas.Remove(int) does.
        /// </summary>
        public RunEvent Remove(int index) {
            RunEvent obj = this.RunEventCollection[index];
            this.RunEventCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Uses ArrayList.Remove on the cast collection, so an event not in the list leaves the
        /// list unchanged.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)this.RunEventCollection).Remove(obj);
        }
        
        /// <summary>
        /// Because the collection is created on first read, code reading events through this
        /// property never sees null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public RunEventCollection RunEventCollection {
            get {
                if ((this.__RunEventCollection == null)) {
                    this.__RunEventCollection = new RunEventCollection();
                }
                return this.__RunEventCollection;
            }
            set {
                this.__RunEventCollection = value;
            }
        }
    }

    /// <summary>
    /// Holds one event with every field written as an XML attribute. The numeric and enumerated
    /// fields each have a Specified flag that their property setter raises, while Message relies on
    /// null to be omitted.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvent", Namespace="PyroSmartDO_1_1.xsd")]
    public class RunEvent {
        
        /// <summary>
        /// The attribute must parse as xs:long, and its value is stored as-is with no conversion.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Timestamp", DataType="long")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Timestamp;
        
        /// <summary>
        /// Gates the Timestamp attribute just as the Specified fields in CRunData do;
        /// __SeveritySpecified, __TypeSpecified, __IDSpecified and __IndexSpecified below do the
        /// same for their fields.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TimestampSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Severity")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEventSeverityST __Severity;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SeveritySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEventTypeST __Type;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;
        
        /// <summary>
        /// Message has no Specified flag: a null Message omits the attribute entirely.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Message", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Message;
        
        /// <summary>
        /// ID and Index are separate ints, each with its own flag, so either one can be written
        /// without the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ID;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IDSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Index;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IndexSpecified;

        /// <summary>
        /// As in CRunData, assigning Timestamp marks it specified, even when the value is 0. An
        /// event read from XML without a Timestamp keeps the flag false and is written back without
        /// that attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public long Timestamp {
            get {
                return this.__Timestamp;
            }
            set {
                this.__Timestamp = value;
                this.__TimestampSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public RunEventSeverityST Severity {
            get {
                return this.__Severity;
            }
            set {
                this.__Severity = value;
                this.__SeveritySpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public RunEventTypeST Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
                this.__TypeSpecified = true;
            }
        }

        /// <summary>
        /// This setter raises no flag, since the Message attribute is emitted whenever the string
        /// is non-null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Message {
            get {
                return this.__Message;
            }
            set {
                this.__Message = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }

        /// <summary>
        /// Setting Index on an event that was read from XML without one adds the Index attribute on
        /// the next write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Index {
            get {
                return this.__Index;
            }
            set {
                this.__Index = value;
                this.__IndexSpecified = true;
            }
        }
    }
}

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;

#if DATALAYER_DUPLICATE_COPY // one copy built: WellSetups, Batch and the fuller CInstrument stand in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2 (WellSetups.cs, Batch.cs, PyroSmartRunData_1.2.cs)
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellSetups", Namespace="PyroSmartDO_1_2.xsd")]
    public class WellSetups {
        
        /// <summary>
        /// XmlSerializer writes each item as its own WellSetup element directly under this element,
        /// with no wrapper, and reads them back into this collection. The field stays public
        /// because the serializer binds to it, not to the property.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="WellSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CWellSetup))]
        public CWellSetupCollection __WellSetupCollection;
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator member, so COM clients can iterate the setups
        /// with for-each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Goes through the property rather than the field, so enumerating an instance that
            // never held a setup yields nothing instead of throwing.
            return WellSetupCollection.GetEnumerator();
        }
        
        public CWellSetup Add(CWellSetup obj) {
            return this.WellSetupCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellSetup this[int index] {
            get {
                return this.WellSetupCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.WellSetupCollection.Count;
            }
        }
        
        public void Clear() {
            this.WellSetupCollection.Clear();
        }
        
        /// <summary>
        /// The index must be in range or the indexer throws before anything is removed. Removal is
        /// by value, so if the same instance was added twice, the first occurrence goes, which may
        /// not be the one at this index.
        /// </summary>
        public CWellSetup Remove(int index) {
            CWellSetup __Object = this.WellSetupCollection[index];
            this.WellSetupCollection.Remove(__Object);
            return __Object;
        }
        
        /// <summary>
        /// Assumes CWellSetupCollection derives from ArrayList. Passing an object that is not in
        /// the list leaves it unchanged without error.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(WellSetupCollection)).Remove(obj);
        }
        
        /// <summary>
        /// Lazily creates an empty collection so callers never see null. Reading this property
        /// alone is enough to make an empty collection exist, which the serializer then writes out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellSetupCollection WellSetupCollection {
            get {
                // The field is null after construction, and also after deserializing input that
                // had no WellSetup element.
                if ((this.__WellSetupCollection == null)) {
                    this.__WellSetupCollection = new CWellSetupCollection();
                }
                return this.__WellSetupCollection;
            }
            // Assigning null is allowed. The next get replaces it with a fresh empty collection.
            set {
                this.__WellSetupCollection = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Batch", Namespace="PyroSmartDO_1_2.xsd")]
    public class Batch {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;
        
        /// <summary>
        /// Held as a string because the schema type nonNegativeInteger is unbounded and maps to
        /// string in XmlSerializer. No range or sign check happens here, so the serializer only
        /// writes back what it was given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RunNr", DataType="nonNegativeInteger")]
        public string __RunNr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RunNr {
            get {
                return this.__RunNr;
            }
            set {
                this.__RunNr = value;
            }
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CInstrument", Namespace="PyroSmartDO_1_2.xsd")]
    public class CInstrument {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SerialNumber", DataType="string")]
        public string __SerialNumber;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IPNumber", DataType="string")]
        public string __IPNumber;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InstrumentType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public InstrumentTypeST __InstrumentType;
        
        /// <summary>
        /// XmlSerializer follows the &lt;Member&gt;Specified convention only for a field named
        /// InstrumentTypeSpecified. With the double-underscore prefix, this flag is matched to the
        /// field __InstrumentType, and InstrumentType is written only while it is true.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __InstrumentTypeSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SoftwareConfiguration", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CSoftwareConfiguration))]
        public CSoftwareConfiguration __SoftwareConfiguration;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SerialNumber {
            get {
                return this.__SerialNumber;
            }
            set {
                this.__SerialNumber = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string IPNumber {
            get {
                return this.__IPNumber;
            }
            set {
                this.__IPNumber = value;
            }
        }
        
        /// <summary>
        /// Setting the value also marks it specified, so it is then serialized even if it equals
        /// the enum's default. Assigning __InstrumentType directly does not set the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InstrumentTypeST InstrumentType {
            get {
                return this.__InstrumentType;
            }
            set {
                this.__InstrumentType = value;
                this.__InstrumentTypeSpecified = true;
            }
        }
        
        /// <summary>
        /// The getter creates an empty configuration on first read, so reading it is enough to put
        /// a SoftwareConfiguration element into the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CSoftwareConfiguration SoftwareConfiguration {
            get {
                if ((this.__SoftwareConfiguration == null)) {
                    this.__SoftwareConfiguration = new CSoftwareConfiguration();
                }
                return this.__SoftwareConfiguration;
            }
            set {
                this.__SoftwareConfiguration = value;
            }
        }
    }
#endif
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellInfo", Namespace="PyroSmartDO_1_2.xsd")]
    public class CWellInfo {
        
        /// <summary>
        /// WellNr is kept as plain text. Nothing here checks its format or whether it is unique
        /// across wells.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WellNr", DataType="string")]
        public string __WellNr;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __Note;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sample", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CSample))]
        public CSample __Sample;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WellNr {
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        /// <summary>
        /// Reading Sample creates an empty CSample if none was loaded, so the saved file then gains
        /// a Sample element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CSample Sample {
            get {
                if ((this.__Sample == null)) {
                    this.__Sample = new CSample();
                }
                return this.__Sample;
            }
            set {
                this.__Sample = value;
            }
        }
    }
    
    /// <summary>
    /// Root data object for one run. Version numbers and Termination are attributes, and the
    /// remaining members are child elements in declaration order. XmlSerializer emits fields in
    /// declaration order, so reordering these fields changes the element order in the file and can
    /// break schema validation.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunData", Namespace="PyroSmartDO_1_2.xsd")]
    public class CRunData {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", DataType="int")]
        public int __Major;
        
        /// <summary>
        /// XmlSerializer pairs each value field with its __&lt;name&gt;Specified flag. When the
        /// flag is false the attribute is left out on write, and on read the flag is set only if
        /// the attribute was present. A value of 0 with the flag false means the value was absent,
        /// not zero.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MajorSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", DataType="int")]
        public int __Minor;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MinorSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Build", DataType="int")]
        public int __Build;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BuildSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Revision", DataType="int")]
        public int __Revision;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __RevisionSpecified;
        
        /// <summary>
        /// Enum attribute: XmlSerializer writes the enum member name, or its XmlEnum name if it has
        /// one, and it throws on read if the text matches no member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Termination")]
        public TerminationST __Termination;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TerminationSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="WellDatas", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(WellDatas))]
        public WellDatas __WellDatas;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EnvironmentData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(EnvironmentData))]
        public EnvironmentData __EnvironmentData;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Instrument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CInstrument))]
        public CInstrument __Instrument;
        
        /// <summary>
        /// Timestamps, dates and environment readings are stored as raw strings. No parsing or
        /// culture conversion happens here, so the text written is exactly the text that was read.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TimeStamps", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __TimeStamps;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RunEvents", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(RunEvents))]
        public RunEvents __RunEvents;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="StartDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __StartDate;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EndDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __EndDate;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RawData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CRawData))]
        public CRawData __RawData;
        
        /// <summary>
        /// Each version setter also sets its Specified flag. Once any version part is assigned it
        /// stays in the output, even when set back to 0, until the flag is cleared by hand.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Major {
            get {
                return this.__Major;
            }
            set {
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Minor {
            get {
                return this.__Minor;
            }
            set {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Build {
            get {
                return this.__Build;
            }
            set {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Revision {
            get {
                return this.__Revision;
            }
            set {
                this.__Revision = value;
                this.__RevisionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Like the other complex members, the getter lazily creates an empty child. Touching a
        /// child through its property makes it appear as an empty element when the run is saved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WellDatas WellDatas {
            get {
                if ((this.__WellDatas == null)) {
                    this.__WellDatas = new WellDatas();
                }
                return this.__WellDatas;
            }
            set {
                this.__WellDatas = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TimeStamps {
            get {
                return this.__TimeStamps;
            }
            set {
                this.__TimeStamps = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StartDate {
            get {
                return this.__StartDate;
            }
            set {
                this.__StartDate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EndDate {
            get {
                return this.__EndDate;
            }
            set {
                this.__EndDate = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRawData RawData {
            get {
                if ((this.__RawData == null)) {
                    this.__RawData = new CRawData();
                }
                return this.__RawData;
            }
            set {
                this.__RawData = value;
            }
        }
    }
    
#if DATALAYER_DUPLICATE_COPY // one copy built: these types stand (fuller) in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2/PyroSmartDO.cs and CPyretRunInstruction.cs
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellDatas", Namespace="PyroSmartDO_1_2.xsd")]
    public class WellDatas {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="WellData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CWellData))]
        public CWellDataCollection __WellDataCollection;
        
        /// <summary>
        /// COM enumerator member (DispId -4), as in WellSetups.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return WellDataCollection.GetEnumerator();
        }
        
        public CWellData Add(CWellData obj) {
            return this.WellDataCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellData this[int index] {
            get {
                return this.WellDataCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.WellDataCollection.Count;
            }
        }
        
        public void Clear() {
            this.WellDataCollection.Clear();
        }
        
        /// <summary>
        /// Same behaviour as WellSetups.Remove(int): an out-of-range index throws, and removal is
        /// by value, so the first equal reference goes.
        /// </summary>
        public CWellData Remove(int index) {
            CWellData __Object = this.WellDataCollection[index];
            this.WellDataCollection.Remove(__Object);
            return __Object;
        }
        
        /// <summary>
        /// Casts to ArrayList. Removing an object that is absent is a no-op.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(WellDataCollection)).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    /// Every reading is a string element. Units and number format are whatever the writer put in.
    /// An element is omitted when its field is null, because IsNullable=false means no nil marker
    /// is written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EnvironmentData", Namespace="PyroSmartDO_1_2.xsd")]
    public class EnvironmentData {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __BlockTemperature;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __ProcessChamberLidTemperature;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CoolerTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __CoolerTemperature;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EnvironmentTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __EnvironmentTemperature;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __MixerSpeed;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Pressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __Pressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BlockTemperature {
            get {
                return this.__BlockTemperature;
            }
            set {
                this.__BlockTemperature = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ProcessChamberLidTemperature {
            get {
                return this.__ProcessChamberLidTemperature;
            }
            set {
                this.__ProcessChamberLidTemperature = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CoolerTemperature {
            get {
                return this.__CoolerTemperature;
            }
            set {
                this.__CoolerTemperature = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EnvironmentTemperature {
            get {
                return this.__EnvironmentTemperature;
            }
            set {
                this.__EnvironmentTemperature = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MixerSpeed {
            get {
                return this.__MixerSpeed;
            }
            set {
                this.__MixerSpeed = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pressure {
            get {
                return this.__Pressure;
            }
            set {
                this.__Pressure = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvents", Namespace="PyroSmartDO_1_2.xsd")]
    public class RunEvents {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RunEvent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(RunEvent))]
        public RunEventCollection __RunEventCollection;
        
        /// <summary>
        /// COM enumerator member (DispId -4) over the run events, in insertion order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return RunEventCollection.GetEnumerator();
        }
        
        public RunEvent Add(RunEvent obj) {
            return this.RunEventCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEvent this[int index] {
            get {
                return this.RunEventCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.RunEventCollection.Count;
            }
        }
        
        public void Clear() {
            this.RunEventCollection.Clear();
        }
        
        /// <summary>
        /// An index outside 0..Count-1 throws from the indexer. Removal is by value, so duplicates
        /// can shift which entry goes.
        /// </summary>
        public RunEvent Remove(int index) {
            RunEvent __Object = this.RunEventCollection[index];
            this.RunEventCollection.Remove(__Object);
            return __Object;
        }
        
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(RunEventCollection)).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    /// One logged run event, stored entirely as attributes. Timestamp, Severity, Type, ID and Index
    /// are written only when their Specified flag is set, while Message is left out only when it is
    /// null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvent", Namespace="PyroSmartDO_1_2.xsd")]
    public class RunEvent {
        
        /// <summary>
        /// The timestamp is a 64-bit count whose unit and epoch are not defined here. It
        /// round-trips as the xs:long decimal text.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Timestamp", DataType="long")]
        public long __Timestamp;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TimestampSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Severity")]
        public RunEventSeverityST __Severity;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SeveritySpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        public RunEventTypeST __Type;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TypeSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Message", DataType="string")]
        public string __Message;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", DataType="int")]
        public int __ID;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __IDSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="int")]
        public int __Index;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __IndexSpecified;
        
        /// <summary>
        /// Setting any of these value properties, including to 0 or the first enum member, forces
        /// the attribute into the output through its Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Timestamp {
            get {
                return this.__Timestamp;
            }
            set {
                this.__Timestamp = value;
                this.__TimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEventSeverityST Severity {
            get {
                return this.__Severity;
            }
            set {
                this.__Severity = value;
                this.__SeveritySpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEventTypeST Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
                this.__TypeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Message {
            get {
                return this.__Message;
            }
            set {
                this.__Message = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

    /// <summary>
    /// Wraps a single Instruction string element. A null instruction is left out of the output, and
    /// an empty string is written as an empty element.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyretRunInstruction", Namespace="PyroSmartDO_1_2.xsd")]
    public class CPyretRunInstruction  {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Instruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string")]
        public string __Instruction;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Instruction {
            get {
                return this.__Instruction;
            }
            set {
                this.__Instruction = value;
            }
        }
    }
#endif
}

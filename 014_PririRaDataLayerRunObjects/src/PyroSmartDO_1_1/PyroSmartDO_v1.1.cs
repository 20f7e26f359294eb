/*
 * Maps the run-record XML of the PyroSmartDO_1_1.xsd namespace onto classes that XmlSerializer can
 * read and write. Each class keeps its XML content in public fields whose names start with two
 * underscores; those fields carry the serializer attributes. Same-named public properties, marked
 * XmlIgnore, wrap the fields for use in code. Numeric and ST-typed fields are paired with a bool
 * ...Specified flag that only their property setters raise. Object-valued properties create an
 * empty child the first time they are read. WellDatas and RunEvents forward list calls to an inner
 * typed collection, which the serializer writes as repeated WellData or RunEvent elements.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Xml.Serialization;


    /// <summary>
    /// Holds a batch name and a run number, both written as XML attributes of the Batch element.
    /// Serializable also allows runtime serialization of the same fields. The properties pass
    /// values straight through with no checks.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Batch", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    public class Batch {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="Name")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <summary>
        /// The schema type is nonNegativeInteger, but the value is held as a string and RunNr's
        /// setter stores any text unchanged. Keeping it a valid non-negative number is therefore up
        /// to the caller; "-3" or "abc" is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger", AttributeName="RunNr")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __RunNr;

        /// <summary>
        /// Marked XmlIgnore so the serializer writes the value only once, through __Name. Every
        /// wrapper property, indexer and Count in this namespace carries the same attribute for the
        /// same reason.
        /// </summary>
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
    
    /// <summary>
    /// Describes an instrument: name, serial number and IP number as attributes, plus an
    /// InstrumentType element and a SoftwareConfiguration child element. EditorBrowsable Advanced
    /// hides the type from default IntelliSense listings, but code can still use it normally.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CInstrument", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CInstrument {
        
        /// <summary>
        /// Attributes use the default unqualified form, so Name, SerialNumber and IPNumber carry no
        /// namespace prefix. The child elements below are Qualified into PyroSmartDO_1_1.xsd.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="Name")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="SerialNumber")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SerialNumber;

        /// <summary>
        /// No format check happens here: any text, including an empty string, is kept as given. A
        /// null value leaves the attribute out entirely.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="IPNumber")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IPNumber;
        
        /// <summary>
        /// IsNullable=false means a null field produces no element at all, rather than an element
        /// marked xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InstrumentType", IsNullable=false, Type=typeof(InstrumentTypeST), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InstrumentTypeST __InstrumentType;

        /// <summary>
        /// XmlSerializer treats a public bool member named after another member plus Specified as
        /// that member's presence flag. While this flag is false, __InstrumentType is left out of
        /// the output. When reading, the flag is set if the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __InstrumentTypeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SoftwareConfiguration", IsNullable=false, Type=typeof(CSoftwareConfiguration), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
        /// The setter also raises __InstrumentTypeSpecified, so assigning through the property
        /// makes the element appear, even when the assigned value is the default. Assigning
        /// __InstrumentType directly leaves the flag alone. To drop the element again, clear the
        /// flag field; the property has no way to do that.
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
        /// The getter creates an empty CSoftwareConfiguration when the field is null. Merely
        /// reading this property therefore makes an empty SoftwareConfiguration element appear in
        /// the next serialization. To test for presence, check __SoftwareConfiguration against null
        /// instead. Setting the property to null removes the element again.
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
    
    /// <summary>
    /// Holds a well's number and name as attributes, with a Note text element and a Sample child
    /// element. WellNr is a string, so values such as "A1" or "01" survive unchanged.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellInfo", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellInfo {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="WellNr")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="Name")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        /// <summary>
        /// With DataType string and IsNullable=false, a null Note writes no element, while an empty
        /// string writes an empty Note element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sample", IsNullable=false, Type=typeof(CSample), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
        /// Uses the same lazy creation as the other object properties. Reading Sample on an
        /// instance built in code adds an empty Sample element to the output.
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
    /// Gathers what is recorded for one run. The attributes are four version parts and a
    /// termination value. The elements are well data, environment readings, the instrument, time
    /// stamps, run events, start and end dates, and raw data. Element children are written only
    /// when their field is non-null, so a freshly constructed CRunData has no child elements until
    /// they are assigned or their properties are read.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRunData {
        
        /// <summary>
        /// Each version part is an int with its own Specified flag, so any subset can be written.
        /// Example: new CRunData { Major = 1, Build = 0 } writes Major="1" and Build="0" but no
        /// Minor or Revision. Only the Major and Build setters raised their flags.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="int", AttributeName="Major")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;

        /// <summary>
        /// Raised when Major is assigned through its property or when a Major attribute is read.
        /// While the flag is false, the attribute is omitted even if __Major holds a nonzero value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="int", AttributeName="Minor")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="int", AttributeName="Build")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Build;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="int", AttributeName="Revision")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Revision;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;

        /// <summary>
        /// No DataType is given, so the attribute text follows TerminationST's own XML mapping
        /// rather than a fixed schema type here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Termination")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TerminationST __Termination;

        /// <summary>
        /// Written only when true. If the attribute is absent on reading, __Termination keeps the
        /// default TerminationST value and this flag stays false. Check the flag, not the value, to
        /// tell whether a termination was recorded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TerminationSpecified;
        
        /// <summary>
        /// The WellDatas wrapper element. Its WellData items appear as direct children of this
        /// element, not nested one level deeper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="WellDatas", IsNullable=false, Type=typeof(WellDatas), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellDatas __WellDatas;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EnvironmentData", IsNullable=false, Type=typeof(EnvironmentData), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EnvironmentData __EnvironmentData;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Instrument", IsNullable=false, Type=typeof(CInstrument), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CInstrument __Instrument;
        
        /// <summary>
        /// The whole value is a single string. Nothing in these classes splits, parses or checks
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="TimeStamps", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TimeStamps;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RunEvents", IsNullable=false, Type=typeof(RunEvents), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEvents __RunEvents;
        
        /// <summary>
        /// Start and end dates are plain strings, so no date parsing, ordering check or time zone
        /// handling happens here. An EndDate earlier than StartDate is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="StartDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StartDate;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="EndDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EndDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RawData", IsNullable=false, Type=typeof(CRawData), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRawData __RawData;

        /// <summary>
        /// The setter stores the value and raises __MajorSpecified. Minor, Build and Revision
        /// follow the same pattern. Once a part has been set, it is written even if it is later set
        /// back to 0.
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

        /// <summary>
        /// Raises __TerminationSpecified together with the value, so any assignment through this
        /// property, including the default value, puts the Termination attribute into the output.
        /// </summary>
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
        /// Lazily creates an empty WellDatas, so code like run.WellDatas.Add(w) never meets a null.
        /// As a side effect, an empty WellDatas element is written afterwards even if nothing was
        /// added.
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
        
        /// <summary>
        /// Reading this property on a fresh instance creates and keeps an empty EnvironmentData.
        /// Its six readings stay null, so it serializes as an empty element.
        /// </summary>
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
        
        /// <summary>
        /// The same lazy creation applies here. An empty CInstrument writes an Instrument element
        /// with no attributes, because all of its string fields are null.
        /// </summary>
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
        
        /// <summary>
        /// Creates an empty RunEvents on first read, so events can be added without a null check.
        /// The empty wrapper is then written even when no events follow.
        /// </summary>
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
        
        /// <summary>
        /// As with the other child properties, reading RawData on a fresh CRunData creates and
        /// keeps an empty CRawData. Assign null to leave RawData out of the output.
        /// </summary>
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
    
    /// <summary>
    /// Wraps CWellDataCollection and forwards enumeration, add, index, count, clear and remove to
    /// it. Each call goes through the WellDataCollection property, so the inner collection is
    /// created on first use. The class implements no collection interface itself, so XmlSerializer
    /// treats it as an ordinary type and writes only its __WellDataCollection field.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellDatas", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    public class WellDatas {
        
        /// <summary>
        /// XmlElement on a collection field flattens it. Each item is written as a WellData element
        /// directly inside WellDatas, with no wrapper element named after the field. On reading,
        /// each WellData element is taken back into this collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="WellData", IsNullable=false, Type=typeof(CWellData), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellDataCollection __WellDataCollection;

        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot, so COM clients can enumerate the wells. In C#,
        /// foreach also works, because this public GetEnumerator returns an IEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.WellDataCollection.GetEnumerator();
        }

        public CWellData Add(CWellData obj) {
            return this.WellDataCollection.Add(obj);
        }
        
        /// <summary>
        /// This indexer is read-only. To change the contents through this class, use Remove and
        /// Add.
        /// </summary>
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
        /// Looks the item up by index first, then removes it by reference, so the object returned
        /// is the one that was at that position. If the lookup throws, nothing has been removed.
        /// </summary>
        public CWellData Remove(int index) {
            CWellData removeObj = this.WellDataCollection[index];
            this.WellDataCollection.Remove(removeObj);
            return removeObj;
        }
        
        /// <summary>
        /// Overload resolution picks this method only when the argument's static type is not int. A
        /// call such as Remove(2) goes to Remove(int) and removes by position.
        /// </summary>
        public void Remove(object obj) {
            this.WellDataCollection.Remove(obj);
        }
        
        /// <summary>
        /// The setter lets callers swap in a whole collection. Null is accepted, and the next read
        /// replaces it with a new empty collection.
        /// </summary>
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
    /// Records block, lid, cooler and environment temperatures, mixer speed and pressure as string
    /// elements. Units and number formats are whatever the writer supplied.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EnvironmentData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    public class EnvironmentData {
        
        /// <summary>
        /// Each reading is an independent optional element. A null value omits only that element,
        /// so any subset of the six can appear.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="BlockTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BlockTemperature;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="ProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ProcessChamberLidTemperature;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="CoolerTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CoolerTemperature;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="EnvironmentTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EnvironmentTemperature;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="MixerSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MixerSpeed;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="Pressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pressure;

        /// <summary>
        /// A pass-through with no conversion or range check. The other five readings below work the
        /// same way.
        /// </summary>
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
    
    /// <summary>
    /// Has the same wrapper shape as WellDatas, over RunEventCollection. Each event is written as a
    /// RunEvent element directly inside RunEvents, and every list call creates the inner collection
    /// on demand.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvents", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    public class RunEvents {
        
        /// <summary>
        /// Flattened like __WellDataCollection: one RunEvent element per item, with no intermediate
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RunEvent", IsNullable=false, Type=typeof(RunEvent), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEventCollection __RunEventCollection;

        /// <summary>
        /// Uses the same COM enumeration slot as in WellDatas, so COM clients and C# foreach can
        /// both walk the events.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.RunEventCollection.GetEnumerator();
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
        /// Reads the event at the given index, then removes that same reference. The removed event
        /// is returned to the caller.
        /// </summary>
        public RunEvent Remove(int index) {
            RunEvent removeObj = this.RunEventCollection[index];
            this.RunEventCollection.Remove(removeObj);
            return removeObj;
        }
        
        public void Remove(object obj) {
            this.RunEventCollection.Remove(obj);
        }
        
        /// <summary>
        /// Accepts null. The next read through this property then starts a new empty collection.
        /// </summary>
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
    /// One run event. Timestamp, severity, type, message, ID and index are all XML attributes of
    /// RunEvent, so the element has no children.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvent", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    public class RunEvent {
        
        /// <summary>
        /// A long with no unit stated here. A value of 0 is written only when it was set through
        /// the property, because otherwise the flag stays false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="long", AttributeName="Timestamp")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Timestamp;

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
        /// Message has no Specified flag. A null string leaves the attribute out, while an empty
        /// string writes Message="".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="Message")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Message;

        /// <summary>
        /// ID and Index are ints, each with its own flag. An unset ID and an ID set to 0 differ
        /// only in whether the attribute appears.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="int", AttributeName="ID")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ID;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IDSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="int", AttributeName="Index")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Index;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IndexSpecified;
        
        /// <summary>
        /// Every setter below except Message raises its flag. For example, new RunEvent { ID = 7 }
        /// writes only ID="7"; Timestamp, Severity, Type and Index stay out until they are set.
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
    /// Carries one Instruction text element. A null value leaves the element out, and the
    /// properties add no checks.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyretRunInstruction", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPyretRunInstruction {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="Instruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
    
    /// <summary>
    /// Holds the data recorded for one well: the well number as an attribute, an Intensity string
    /// element, and four object-valued child elements that are each written only when non-null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellData {
        
        /// <summary>
        /// Kept as text, as in CWellInfo. Any comparison of well numbers between classes is
        /// therefore a string comparison, so "01" and "1" differ.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="string", AttributeName="WellNr")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        /// <summary>
        /// A single string element. Nothing here parses or splits it into numbers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="string", ElementName="Intensity", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Intensity;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Dispensations", IsNullable=false, Type=typeof(Dispensations), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Dispensations __Dispensations;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PyrogramValues", IsNullable=false, Type=typeof(PyrogramValues), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PyrogramValues __PyrogramValues;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EDispensation", IsNullable=false, Type=typeof(EDispensation), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EDispensation __EDispensation;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SDispensation", IsNullable=false, Type=typeof(SDispensation), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SDispensation __SDispensation;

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
        public string Intensity {
            get {
                return this.__Intensity;
            }
            set {
                this.__Intensity = value;
            }
        }
        
        /// <summary>
        /// Reading any of the four child properties creates an empty child, which is then
        /// serialized. Set a property to null to omit its element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Dispensations Dispensations {
            get {
                if ((this.__Dispensations == null)) {
                    this.__Dispensations = new Dispensations();
                }
                return this.__Dispensations;
            }
            set {
                this.__Dispensations = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PyrogramValues PyrogramValues {
            get {
                if ((this.__PyrogramValues == null)) {
                    this.__PyrogramValues = new PyrogramValues();
                }
                return this.__PyrogramValues;
            }
            set {
                this.__PyrogramValues = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDispensation EDispensation {
            get {
                if ((this.__EDispensation == null)) {
                    this.__EDispensation = new EDispensation();
                }
                return this.__EDispensation;
            }
            set {
                this.__EDispensation = value;
            }
        }
        
        /// <summary>
        /// This is the last of the four lazily created children. Its getter never returns null, so
        /// callers can set members on it directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SDispensation SDispensation {
            get {
                if ((this.__SDispensation == null)) {
                    this.__SDispensation = new SDispensation();
                }
                return this.__SDispensation;
            }
            set {
                this.__SDispensation = value;
            }
        }
    }
}

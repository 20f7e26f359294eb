/*
 * Maps run result data in the PyroSmartDO_1_1.xsd namespace to and from XML with XmlSerializer:
 * analysis method metadata, software component entries, cartridge and assay lists, drop sensor
 * readings, and per-well data down to single dispensations. Each class keeps its serialized state
 * in public double-underscore fields and puts XmlIgnore'd properties over them, so each value
 * reaches the XML only once. Each value-type member has a Specified flag that its property setter
 * raises. Reference-type children are created by their getters on first read. The three list
 * wrappers pass their list operations to a typed collection that is created on demand.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    /// <summary>
    /// Serializes as one XML type that holds an analysis method's name, its own version numbers,
    /// the producing application's version, creation details and a nested WellAnalysisResult
    /// element; every scalar is an XML attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellAnalysisMethodResult", Namespace="PyroSmartDO_1_1.xsd"), Serializable, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellAnalysisMethodResult {
        
        /// <summary>
        /// String attributes carry no Specified flag because XmlSerializer leaves out an attribute
        /// whose field is null, so null here means the attribute is absent.
        /// </summary>
        [XmlAttribute(AttributeName="AnalysisMethodName", DataType="string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AnalysisMethodName;
        /// <summary>
        /// This and each int, DateTime or bool field below is paired with a Specified field; by
        /// XmlSerializer's naming convention that flag decides whether the attribute is written and
        /// is set to true when the attribute is read, so an unflagged value such as 0 does not
        /// appear in the output.
        /// </summary>
        [XmlAttribute(AttributeName="Major", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;
        /// <summary>
        /// The serializer treats this only as the presence flag for __Major; assigning __Major
        /// directly leaves it false, whereas the Major property sets it.
        /// </summary>
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;
        [XmlAttribute(AttributeName="Minor", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;
        [XmlAttribute(AttributeName="CreatedBy", DataType="string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        /// <summary>
        /// DataType dateTime gives the attribute the xs:dateTime lexical form.
        /// </summary>
        [XmlAttribute(AttributeName="CreatedDate", DataType="dateTime"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        /// <summary>
        /// Stays false after construction even though the constructor fills in the current time, so
        /// a new object omits CreatedDate until the CreatedDate or CreatedDateUtc setter runs or a
        /// read document supplies the attribute.
        /// </summary>
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        [XmlAttribute(AttributeName="Edited", DataType="string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Edited;
        [XmlAttribute(AttributeName="Build", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Build;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;
        [XmlAttribute(AttributeName="Revision", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Revision;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;
        [XmlAttribute(AttributeName="Index", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Index;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IndexSpecified;
        /// <summary>
        /// The App fields hold the producing application's version apart from the method's own
        /// Major, Minor, Build and Revision; each part has its own flag, so a partial version such
        /// as major and minor only can be written.
        /// </summary>
        [XmlAttribute(AttributeName="AppMajor", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppMajor;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppMajorSpecified;
        [XmlAttribute(AttributeName="AppMinor", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppMinor;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppMinorSpecified;
        [XmlAttribute(AttributeName="AppRevision", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppRevision;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppRevisionSpecified;
        [XmlAttribute(AttributeName="AppBuild", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppBuild;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppBuildSpecified;
        [XmlAttribute(AttributeName="AppName", DataType="string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AppName;
        /// <summary>
        /// The child is written as a qualified WellAnalysisResult element; with IsNullable false, a
        /// null field is left out rather than written as xsi:nil.
        /// </summary>
        [XmlElement(Type = typeof(TypeAndVersion.CTypeAndVersion), ElementName="WellAnalysisResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TypeAndVersion.CTypeAndVersion __WellAnalysisResult;
        /// <summary>
        /// Properties are XmlIgnore so the serializer sees only the backing fields; without it each
        /// value would also be emitted as an element named after the property.
        /// </summary>
        [XmlIgnore]
        #region AnalysisMethodName Field
        public string AnalysisMethodName{
            get {
                return this.__AnalysisMethodName;
            }
            set {
                this.__AnalysisMethodName = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region Major Field
        public int Major{
            get {
                return this.__Major;
            }
            set {
                this.__Major = value;
                // Raising the flag here is what makes a property assignment appear in the output,
                // even when the value is 0; the other value-type setters follow the same pattern.
                this.__MajorSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region Minor Field
        public int Minor{
            get {
                return this.__Minor;
            }
            set {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region CreatedBy Field
        public string CreatedBy{
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region CreatedDate Field
        public System.DateTime CreatedDate{
            get {
                return this.__CreatedDate;
            }
            set {
                this.__CreatedDate = value;
                // Both CreatedDate and CreatedDateUtc raise this flag, so either setter makes the
                // attribute appear.
                this.__CreatedDateSpecified = true;
            }
        }
        #endregion
        /// <summary>
        /// A UTC view over the same __CreatedDate field with no storage of its own, so writing
        /// either CreatedDate or CreatedDateUtc replaces the value the other returns.
        /// </summary>
        [XmlIgnore]
        #region CreatedDateUtc Field
        public System.DateTime CreatedDateUtc{
            get {
                // ToUniversalTime treats an Unspecified-kind value as local time and returns a
                // Utc-kind value unchanged.
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                // The value is stored in local time, so the attribute follows the machine's zone:
                // with a UTC+2 zone, setting 10:00 UTC stores 12:00 local, and the getter turns it
                // back into 10:00 UTC; ToLocalTime treats an Unspecified-kind input as UTC.
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region Edited Field
        public string Edited{
            get {
                return this.__Edited;
            }
            set {
                this.__Edited = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region Build Field
        public int Build{
            get {
                return this.__Build;
            }
            set {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region Revision Field
        public int Revision{
            get {
                return this.__Revision;
            }
            set {
                this.__Revision = value;
                this.__RevisionSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region Index Field
        public int Index{
            get {
                return this.__Index;
            }
            set {
                this.__Index = value;
                this.__IndexSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region AppMajor Field
        public int AppMajor{
            get {
                return this.__AppMajor;
            }
            set {
                this.__AppMajor = value;
                this.__AppMajorSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region AppMinor Field
        public int AppMinor{
            get {
                return this.__AppMinor;
            }
            set {
                this.__AppMinor = value;
                this.__AppMinorSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region AppRevision Field
        public int AppRevision{
            get {
                return this.__AppRevision;
            }
            set {
                this.__AppRevision = value;
                this.__AppRevisionSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region AppBuild Field
        public int AppBuild{
            get {
                return this.__AppBuild;
            }
            set {
                this.__AppBuild = value;
                this.__AppBuildSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region AppName Field
        public string AppName{
            get {
                return this.__AppName;
            }
            set {
                this.__AppName = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region WellAnalysisResult Field
        public TypeAndVersion.CTypeAndVersion WellAnalysisResult{
            get {
                // Reading the property on an object with no child creates an empty
                // CTypeAndVersion, which is then non-null and so is written as an element; a plain
                // read therefore changes what gets serialized.
                if ((this.__WellAnalysisResult == null)) {
                    this.__WellAnalysisResult = new TypeAndVersion.CTypeAndVersion();
                }
                return this.__WellAnalysisResult;
            }
            set {
                // Assigning null makes the element absent again, until the next get recreates it.
                this.__WellAnalysisResult = value;
            }
        }
        #endregion
        /// <summary>
        /// Seeds the creation time from the local clock but leaves __CreatedDateSpecified false;
        /// during deserialization XmlSerializer runs this constructor first and then overwrites the
        /// field if the attribute is present.
        /// </summary>
        public CWellAnalysisMethodResult() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }

        /// <summary>
        /// A name and version pair serialized as two string attributes, each omitted when null;
        /// Version stays text, so nothing here parses or compares it.
        /// </summary>
        [XmlTypeAttribute(TypeName="CComponent", Namespace="PyroSmartDO_1_1.xsd"), Serializable, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public class CComponent {
        
        [XmlAttribute(AttributeName="Name", DataType="string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        [XmlAttribute(AttributeName="Version", DataType="string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Version;
        [XmlIgnore]
        #region Name Field
        public string Name{
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region Version Field
        public string Version{
            get {
                return this.__Version;
            }
            set {
                this.__Version = value;
            }
        }
        #endregion
        public CComponent() {
        }
    }

        /// <summary>
        /// A list wrapper whose only serialized content is a run of Content elements; every member
        /// works through the ContentCollection getter, which creates the collection on demand, so
        /// none of them meet a null collection.
        /// </summary>
        [XmlTypeAttribute(TypeName="CartridgeContents", Namespace="PyroSmartDO_1_1.xsd"), Serializable]
        public class CartridgeContents {
        
        /// <summary>
        /// Because XmlElement sits on a collection field, each item becomes its own Content element
        /// directly inside this wrapper with no extra collection element around them; an empty or
        /// null collection writes none.
        /// </summary>
        [XmlElement(Type = typeof(CInjectorContents), ElementName="Content", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CInjectorContentsCollection __ContentCollection;
        /// <summary>
        /// DispId -4 is the COM new-enumerator id, which lets COM clients use for-each over the
        /// wrapper; enumeration walks the live collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public IEnumerator GetEnumerator() {
            return this.ContentCollection.GetEnumerator();
        }
        /// <summary>
        /// Passes back whatever the collection's Add returns for obj.
        /// </summary>
        public CInjectorContents Add(CInjectorContents obj) {
            return this.ContentCollection.Add(obj);
        }
        /// <summary>
        /// The indexer is read-only here; replacing an item at a position has to go through
        /// ContentCollection.
        /// </summary>
        [XmlIgnore]
        public CInjectorContents this[int index] {
            get {
                return this.ContentCollection[index];
            }
        }
        /// <summary>
        /// Count, Clear and the indexer all go through the lazy getter, so asking for Count on a
        /// fresh object allocates an empty collection, which still serializes to nothing.
        /// </summary>
        [XmlIgnore]
        public int Count {
            get {
                return this.ContentCollection.Count;
            }
        }
        public void Clear() {
            // Empties the existing instance in place, so any caller holding a reference from
            // ContentCollection sees the list become empty.
            this.ContentCollection.Clear();
        }
        public CInjectorContents Remove(int index) {
            // The entry at index is read first so that the same object can be handed back after
            // the collection removes it by reference rather than by position.
            CInjectorContents obj = this[index];
            this.ContentCollection.Remove(obj);
            return obj;
        }
        /// <summary>
        /// The ArrayList view accepts an argument of any type, so no CInjectorContents type check
        /// happens on this path.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)this.ContentCollection).Remove(obj);
        }
		
		#region ContentCollection Field
		/// <summary>
		/// The public __ContentCollection field is what the serializer fills; this property only
		/// ensures callers receive a non-null instance.
		/// </summary>
		[XmlIgnore]	
		public CInjectorContentsCollection ContentCollection{
			get{
				if (this.__ContentCollection == null)
				{
					this.__ContentCollection = new CInjectorContentsCollection();
				}
				return this.__ContentCollection;
			}
			set{
				// Assigning a collection shares that instance with the caller, so later changes on
				// either side show on the other; null is accepted and replaced with an empty
				// collection on the next read.
				this.__ContentCollection = value;
			}
		}
		#endregion
        public CartridgeContents() {
        }
}

        /// <summary>
        /// Same wrapper pattern as CartridgeContents, here emitting one Assay element per
        /// CAssayPrimer in collection order.
        /// </summary>
        [XmlTypeAttribute(TypeName="AssayPrimers", Namespace="PyroSmartDO_1_1.xsd"), Serializable]
        public class AssayPrimers {
        
        [XmlElement(Type = typeof(CAssayPrimer), ElementName="Assay", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CAssayPrimerCollection __AssayCollection;
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public IEnumerator GetEnumerator() {
            return this.AssayCollection.GetEnumerator();
        }
        public CAssayPrimer Add(CAssayPrimer obj) {
            return this.AssayCollection.Add(obj);
        }
        [XmlIgnore]
        public CAssayPrimer this[int index] {
            get {
                return this.AssayCollection[index];
            }
        }
        [XmlIgnore]
        public int Count {
            get {
                return this.AssayCollection.Count;
            }
        }
        public void Clear() {
            this.AssayCollection.Clear();
        }
        public CAssayPrimer Remove(int index) {
            // The returned CAssayPrimer is the object that was at index when the call began.
            CAssayPrimer obj = this[index];
            this.AssayCollection.Remove(obj);
            return obj;
        }
        public void Remove(object obj) {
            ((ArrayList)this.AssayCollection).Remove(obj);
        }
		
		#region AssayCollection Field
		[XmlIgnore]	
		public CAssayPrimerCollection AssayCollection{
			get{
				if (this.__AssayCollection == null)
				{
					this.__AssayCollection = new CAssayPrimerCollection();
				}
				return this.__AssayCollection;
			}
			set{
				this.__AssayCollection = value;
			}
		}
		#endregion
        public AssayPrimers() {
        }
}

        /// <summary>
        /// Holds one drop sensor record: quality, cartridge and injector numbers, auto-gain
        /// settings and on time as attributes, plus a Readings text element; every non-string
        /// attribute uses the Specified pattern.
        /// </summary>
        [XmlTypeAttribute(TypeName="CDropSensorData", Namespace="PyroSmartDO_1_1.xsd"), Serializable, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public class CDropSensorData {
        
        /// <summary>
        /// An enum attribute without DataType: XmlSerializer writes the enum member's name, or its
        /// XmlEnum name if one is set, rather than the number.
        /// </summary>
        [XmlAttribute(AttributeName="Quality"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DropQualityST __Quality;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QualitySpecified;
        [XmlAttribute(AttributeName="CartridgeNumber", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __CartridgeNumber;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CartridgeNumberSpecified;
        [XmlAttribute(AttributeName="InjectorNumber", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __InjectorNumber;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __InjectorNumberSpecified;
        [XmlAttribute(AttributeName="AutoGainOK", DataType="boolean"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AutoGainOK;
        /// <summary>
        /// A bool needs its own flag because a false value would otherwise look the same as one
        /// never recorded; this flag keeps the two apart.
        /// </summary>
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AutoGainOKSpecified;
        [XmlAttribute(AttributeName="AutoGainLevel", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AutoGainLevel;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AutoGainLevelSpecified;
        [XmlAttribute(AttributeName="OnTime", DataType="int"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __OnTime;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __OnTimeSpecified;
        /// <summary>
        /// Readings is one string element; this class does not parse it, and a null value leaves
        /// the element out.
        /// </summary>
        [XmlElement(ElementName="Readings", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Readings;
        [XmlIgnore]
        #region Quality Field
        public DropQualityST Quality{
            get {
                return this.__Quality;
            }
            set {
                this.__Quality = value;
                this.__QualitySpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region CartridgeNumber Field
        public int CartridgeNumber{
            get {
                return this.__CartridgeNumber;
            }
            set {
                this.__CartridgeNumber = value;
                this.__CartridgeNumberSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region InjectorNumber Field
        public int InjectorNumber{
            get {
                return this.__InjectorNumber;
            }
            set {
                this.__InjectorNumber = value;
                this.__InjectorNumberSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region AutoGainOK Field
        public bool AutoGainOK{
            get {
                return this.__AutoGainOK;
            }
            set {
                this.__AutoGainOK = value;
                this.__AutoGainOKSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region AutoGainLevel Field
        public int AutoGainLevel{
            get {
                return this.__AutoGainLevel;
            }
            set {
                this.__AutoGainLevel = value;
                this.__AutoGainLevelSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region OnTime Field
        public int OnTime{
            get {
                return this.__OnTime;
            }
            set {
                this.__OnTime = value;
                this.__OnTimeSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region Readings Field
        public string Readings{
            get {
                return this.__Readings;
            }
            set {
                this.__Readings = value;
            }
        }
        #endregion
        /// <summary>
        /// Leaves every flag false and Readings null, so an untouched instance writes an element
        /// with no attributes and no children.
        /// </summary>
        public CDropSensorData() {
        }
    }

        /// <summary>
        /// Groups one well's data: its WellNr attribute, an Intensity text element and five child
        /// objects, each created by its getter on first read so callers can walk down without null
        /// checks.
        /// </summary>
        [XmlTypeAttribute(TypeName="CWellData", Namespace="PyroSmartDO_1_1.xsd"), Serializable, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public class CWellData {
        
        /// <summary>
        /// The well number is kept as a string attribute, so no numeric form or range is enforced
        /// here.
        /// </summary>
        [XmlAttribute(AttributeName="WellNr", DataType="string"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        /// <summary>
        /// Intensity is held as raw text, with no parsing in this class; null omits the element.
        /// </summary>
        [XmlElement(ElementName="Intensity", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Intensity;
        [XmlElement(Type = typeof(CWellDataDispensations), ElementName="Dispensations", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellDataDispensations __Dispensations;
        [XmlElement(Type = typeof(PyrogramValues), ElementName="PyrogramValues", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PyrogramValues __PyrogramValues;
        [XmlElement(Type = typeof(EDispensation), ElementName="EDispensation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EDispensation __EDispensation;
        [XmlElement(Type = typeof(SDispensation), ElementName="SDispensation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SDispensation __SDispensation;
        [XmlElement(Type = typeof(ReagentDispensations), ElementName="ReagentDispensations", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReagentDispensations __ReagentDispensations;
        [XmlIgnore]
        #region WellNr Field
        public string WellNr{
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region Intensity Field
        public string Intensity{
            get {
                return this.__Intensity;
            }
            set {
                this.__Intensity = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region Dispensations Field
        public CWellDataDispensations Dispensations{
            get {
                // The same rule holds for all five child getters: touching one on an empty object
                // makes it non-null, and with IsNullable false on each, only touched or
                // deserialized children reach the output.
                if ((this.__Dispensations == null)) {
                    this.__Dispensations = new CWellDataDispensations();
                }
                return this.__Dispensations;
            }
            set {
                this.__Dispensations = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region PyrogramValues Field
        public PyrogramValues PyrogramValues{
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
        #endregion
        [XmlIgnore]
        #region EDispensation Field
        public EDispensation EDispensation{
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
        #endregion
        [XmlIgnore]
        #region SDispensation Field
        public SDispensation SDispensation{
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
        #endregion
        [XmlIgnore]
        #region ReagentDispensations Field
        public ReagentDispensations ReagentDispensations{
            get {
                if ((this.__ReagentDispensations == null)) {
                    this.__ReagentDispensations = new ReagentDispensations();
                }
                return this.__ReagentDispensations;
            }
            set {
                this.__ReagentDispensations = value;
            }
        }
        #endregion
        /// <summary>
        /// All children stay null until a getter or the deserializer fills them.
        /// </summary>
        public CWellData() {
        }
    }

        /// <summary>
        /// Wrapper that writes one Dispensation element per entry, in the order the collection
        /// enumerates them.
        /// </summary>
        [XmlTypeAttribute(TypeName="CWellDataDispensations", Namespace="PyroSmartDO_1_1.xsd"), Serializable]
        public class CWellDataDispensations {
        
        [XmlElement(Type = typeof(Dispensation), ElementName="Dispensation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DispensationCollection __DispensationCollection;
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public IEnumerator GetEnumerator() {
            return this.DispensationCollection.GetEnumerator();
        }
        public Dispensation Add(Dispensation obj) {
            return this.DispensationCollection.Add(obj);
        }
        [XmlIgnore]
        public Dispensation this[int index] {
            get {
                return this.DispensationCollection[index];
            }
        }
        [XmlIgnore]
        public int Count {
            get {
                return this.DispensationCollection.Count;
            }
        }
        public void Clear() {
            this.DispensationCollection.Clear();
        }
        public Dispensation Remove(int index) {
            // The entry read at index is both removed and returned.
            Dispensation obj = this[index];
            this.DispensationCollection.Remove(obj);
            return obj;
        }
        public void Remove(object obj) {
            ((ArrayList)this.DispensationCollection).Remove(obj);
        }
		
		#region DispensationCollection Field
		[XmlIgnore]	
		public DispensationCollection DispensationCollection{
			get{
				if (this.__DispensationCollection == null)
				{
					this.__DispensationCollection = new DispensationCollection();
				}
				return this.__DispensationCollection;
			}
			// Setting null is allowed; the getter above creates a new empty collection on the next
			// access.
			set{
				this.__DispensationCollection = value;
			}
		}
		#endregion
        public CWellDataDispensations() {
        }
}

        /// <summary>
        /// One dispensation event: its Moment, optional drop sensor data, the substance, peak
        /// values and an auxiliary flag, all written as child elements rather than attributes.
        /// </summary>
        [XmlTypeAttribute(TypeName="Dispensation", Namespace="PyroSmartDO_1_1.xsd"), Serializable]
        public class Dispensation {
        
        /// <summary>
        /// A long element with a Specified flag, so a Moment of 0 is written only after the
        /// property setter or a read document has raised __MomentSpecified.
        /// </summary>
        [XmlElement(ElementName="Moment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Moment;
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MomentSpecified;
        /// <summary>
        /// Unlike the other children here, IsNullable is true: a null field is written as a
        /// DropSensorData element marked xsi:nil instead of being left out, and such an element
        /// reads back as null.
        /// </summary>
        [XmlElement(Type = typeof(CDropSensorData), ElementName="DropSensorData", IsNullable=true, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CDropSensorData __DropSensorData;
        /// <summary>
        /// DataType token types the element as xs:token; the field itself takes any string, and
        /// null omits the element.
        /// </summary>
        [XmlElement(ElementName="Substance", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token", Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Substance;
        [XmlElement(Type = typeof(PeakValues), ElementName="PeakValues", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PeakValues __PeakValues;
        [XmlElement(ElementName="IsAuxiliary", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IsAuxiliary;
        /// <summary>
        /// As with AutoGainOK, this flag separates a recorded false from an absent IsAuxiliary
        /// element.
        /// </summary>
        [XmlIgnore, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IsAuxiliarySpecified;
        [XmlIgnore]
        #region Moment Field
        public long Moment{
            get {
                return this.__Moment;
            }
            set {
                this.__Moment = value;
                this.__MomentSpecified = true;
            }
        }
        #endregion
        [XmlIgnore]
        #region DropSensorData Field
        public CDropSensorData DropSensorData{
            get {
                // Reading DropSensorData replaces a null, including one read from an xsi:nil
                // element, with an empty CDropSensorData, so after that read a nil marker is no
                // longer written.
                if ((this.__DropSensorData == null)) {
                    this.__DropSensorData = new CDropSensorData();
                }
                return this.__DropSensorData;
            }
            set {
                this.__DropSensorData = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region Substance Field
        public string Substance{
            get {
                return this.__Substance;
            }
            set {
                this.__Substance = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region PeakValues Field
        public PeakValues PeakValues{
            get {
                // Like the other lazy children, the first read makes PeakValues non-null and so
                // adds the element to the output.
                if ((this.__PeakValues == null)) {
                    this.__PeakValues = new PeakValues();
                }
                return this.__PeakValues;
            }
            set {
                this.__PeakValues = value;
            }
        }
        #endregion
        [XmlIgnore]
        #region IsAuxiliary Field
        public bool IsAuxiliary{
            get {
                return this.__IsAuxiliary;
            }
            set {
                this.__IsAuxiliary = value;
                this.__IsAuxiliarySpecified = true;
            }
        }
        #endregion
        /// <summary>
        /// Leaves every flag false and every reference null, so a new instance writes no Moment,
        /// Substance, PeakValues or IsAuxiliary element, only a nil DropSensorData.
        /// </summary>
        public Dispensation() {
        }
}
}

/*
 * Maps run, well setup and analysis setup records to and from XML through XmlSerializer, all in
 * the PyroSmartDO_1_1.xsd namespace. Each class keeps its XML data in public double-underscore
 * fields that carry the serialization attributes. Matching public properties are marked XmlIgnore,
 * so they wrap the same data without being written twice. Nested objects form a tree: CRunInfo
 * holds WellInfos, a wrapper over a CWellInfo collection. CWellSetup holds WellAnalysisSetups,
 * which splits CWellAnalysisSetup items between two collections by element name. The tree's
 * property getters create missing children on first read, so callers can add items without null
 * checks.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{
    using System.Xml.Serialization;
	
	/// <summary>
	/// Run-level record: scalar values become XML attributes, while the well list and the free-text
	/// fields become child elements.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CRunInfo", Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CRunInfo {
		
		/// <summary>
		/// EditorBrowsable Advanced on the raw fields keeps them out of the default IntelliSense
		/// list, which points callers to the property wrappers below.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

		/// <summary>
		/// DataType dateTime makes the serializer write and parse this value in xs:dateTime format.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;

		/// <summary>
		/// XmlSerializer pairs this flag with __CreatedDate by the name-plus-Specified convention.
		/// When false the CreatedDate attribute is left out on write, and on read it is set to true
		/// when the attribute is present. Assigning __CreatedDate directly does not change the
		/// flag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;

		/// <summary>
		/// IsNullable false means a null value is left out of the output instead of being written
		/// as an xsi:nil element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("WellInfos", Type=typeof(WellInfos), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellInfos __WellInfos;

		[System.Xml.Serialization.XmlElementAttribute("Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;

		[System.Xml.Serialization.XmlElementAttribute("Cassette", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Cassette;

		[System.Xml.Serialization.XmlElementAttribute("ReagentId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ReagentId;

		[System.Xml.Serialization.XmlElementAttribute("PlateId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PlateId;

		[System.Xml.Serialization.XmlElementAttribute("Barcode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Barcode;

        /// <summary>
        /// Plain pass-through property; the field stays the serialized member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Name
        {
            get { return __Name; }
            set { __Name = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDate 
        { 
            get { return __CreatedDate; } 
            // Setting through the property also raises the Specified flag, so a date set here is
            // always written out.
            set { 
                    __CreatedDate = value;
                    __CreatedDateSpecified = true; 
                }
        }
        /// <summary>
        /// UTC view over the same stored field, which holds local time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDateUtc
        {
            // For example, with a local offset of +02:00 a stored 12:00 reads back as 10:00.
            get { return __CreatedDate.ToUniversalTime(); }
            set
            {
                // Converts the incoming UTC value to local before storing, so 10:00 UTC is stored
                // as 12:00 at +02:00. A value whose Kind is already Local is stored unchanged by
                // ToLocalTime.
                __CreatedDate = value.ToLocalTime();
                __CreatedDateSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy
        {
            get { return __CreatedBy; }
            set { __CreatedBy = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public WellInfos WellInfos
        {
            // Lazily creates an empty WellInfos, so this getter never returns null. After the
            // first read the field is non-null, so the serializer writes a WellInfos element even
            // if it has no wells.
            get 
            {
                if (__WellInfos == null)
                {
                    __WellInfos = new WellInfos();
                }
                return __WellInfos;
            }
            set { __WellInfos = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Note
        {
            get { return __Note; }
            set { __Note = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Cassette
        {
            get { return __Cassette; }
            set { __Cassette = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string ReagentId
        {
            get { return __ReagentId; }
            set { __ReagentId = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PlateId
        {
            get { return __PlateId; }
            set { __PlateId = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Barcode
        {
            get { return __Barcode; }
            set { __Barcode = value; }
        }
        // Constructor
        public CRunInfo()
        {
            // Seeds the creation time with the local clock, but leaves __CreatedDateSpecified
            // false. Only a property setter, or a date read from XML, marks the date to be
            // written.
            __CreatedDate = System.DateTime.Now;
        }
	}

	/// <summary>
	/// List wrapper for CWellInfo items; every member routes through the lazily created
	/// WellInfoCollection.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "WellInfos", Namespace = "PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable()]
	public class WellInfos {

		/// <summary>
		/// XmlElement on a collection field makes each CWellInfo a sibling WellInfo element
		/// directly inside WellInfos, with no extra wrapper element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("WellInfo", Type=typeof(CWellInfo), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellInfoCollection __WellInfoCollection;

		/// <summary>
		/// DispId -4 is the COM DISPID_NEWENUM slot, which lets COM clients enumerate the wells.
		/// The public GetEnumerator also lets C# foreach work over WellInfos.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			return this.WellInfoCollection.GetEnumerator();
		}

		/// <summary>
		/// Returns whatever the underlying collection's Add returns for the item.
		/// </summary>
		public CWellInfo Add(CWellInfo obj)
		{
			return this.WellInfoCollection.Add(obj);
		}

		/// <summary>
		/// Read-only indexer; replacing an item has to go through WellInfoCollection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CWellInfo this[int index]
		{
			get {
				return this.WellInfoCollection[index];
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public int Count
		{
			get {
				return this.WellInfoCollection.Count;
			}
		}

		public void Clear() {
			this.WellInfoCollection.Clear();
		}
		/// <summary>
		/// Fetches the item at the index first, so it can hand back the removed object. It then
		/// removes that object from the collection through the collection's own Remove.
		/// </summary>
		public CWellInfo Remove(int index) {
			CWellInfo obj = this.WellInfoCollection[index];
			this.WellInfoCollection.Remove(obj);
			return obj;
		}
		/// <summary>
		/// This overload takes any object and calls the collection's Remove through an ArrayList
		/// cast, so its argument is not limited to CWellInfo when it compiles.
		/// </summary>
		public void Remove(object obj) {
			((System.Collections.ArrayList)this.WellInfoCollection).Remove(obj);
		}
		[System.Xml.Serialization.XmlIgnore()]
		public CWellInfoCollection WellInfoCollection
		{
			get {
                // Creates the collection on first access, so Add, Count, Clear and the indexer
                // never meet a null collection.
                if (__WellInfoCollection == null)
                {
                    __WellInfoCollection = new CWellInfoCollection();
                }
				return __WellInfoCollection;
			}
			set {
				this.__WellInfoCollection = value;
			}
		}
	}
	
	
	/// <summary>
	/// Well setup record: values such as name, well number, dispensation order and flags are
	/// attributes. The note and the analysis setups are child elements.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CWellSetup", Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CWellSetup {
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;

		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

		/// <summary>
		/// This attribute and the next two give no Form or Namespace; the serializer's defaults for
		/// attributes leave them unqualified, like the others here.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WellNr", DataType = "string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DispensationOrder", DataType = "string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DispensationOrder;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;

		/// <summary>
		/// DataType boolean makes the value read and write as the XML boolean form.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AlteredAfterUsedToRun", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AlteredAfterUsedToRun;

		/// <summary>
		/// Controls whether AlteredAfterUsedToRun is written. It is raised only by the property
		/// setter, or set by the serializer when the attribute is read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __AlteredAfterUsedToRunSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;

		/// <summary>
		/// Locked follows the same pattern, with __LockedSpecified deciding whether it appears in
		/// the output.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Locked", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Locked;

		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __LockedSpecified;

		[System.Xml.Serialization.XmlElementAttribute("Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;

		/// <summary>
		/// Holds both the standard and the user analysis setup lists for this well.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("WellAnalysisSetups", Type=typeof(WellAnalysisSetups), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellAnalysisSetups __WellAnalysisSetups;

        /// <summary>
        /// Mirrors CRunInfo.CreatedDate: the setter also marks the date as specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDate 
        { 
            get { return __CreatedDate; } 
            set { 
                    __CreatedDate = value;
                    __CreatedDateSpecified = true; 
                }
        }
        /// <summary>
        /// Same local/UTC conversion as in CRunInfo. The stored field stays in local time, and both
        /// directions of the conversion use the machine's time zone.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDateUtc
        {
            get { return __CreatedDate.ToUniversalTime(); }
            set
            {
                __CreatedDate = value.ToLocalTime();
                __CreatedDateSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Name
        {
            get { return __Name; }
            set { __Name = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string WellNr
        {
            get { return __WellNr; }
            set { __WellNr = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DispensationOrder
        {
            get { return __DispensationOrder; }
            set { __DispensationOrder = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy
        {
            get { return __CreatedBy; }
            set { __CreatedBy = value; }
        }
        /// <summary>
        /// Assigning false here still raises the Specified flag, so an explicit false is written
        /// out, unlike a default that was never set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool AlteredAfterUsedToRun
        {
            get { return __AlteredAfterUsedToRun; }
            set { 
                    __AlteredAfterUsedToRun = value;
                    __AlteredAfterUsedToRunSpecified = true; 
                }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        /// <summary>
        /// As above, any assignment, including false, makes the Locked attribute appear in the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Locked
        {
            get { return __Locked; }
            set
            { 
                    __Locked = value;
                    __LockedSpecified = true; 
                }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Note
        {
            get { return __Note; }
            set { __Note = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public WellAnalysisSetups WellAnalysisSetups
        {
            // Creates an empty WellAnalysisSetups on first read; from then on the serializer will
            // write that element even if both lists are empty.
            get 
            {
                if (__WellAnalysisSetups == null)
                {
                    __WellAnalysisSetups = new WellAnalysisSetups();
                }
                return __WellAnalysisSetups;
            }
            set { __WellAnalysisSetups = value; }
        }

        // Constructor
        public CWellSetup()
        {
            __CreatedDate = System.DateTime.Now;
        }
    }
	
    /// <summary>
    /// Splits analysis setups of one item type into two lists, told apart only by the XML element
    /// name.
    /// </summary>
    [XmlTypeAttribute(TypeName = "WellAnalysisSetups", Namespace = "PyroSmartDO_1_1.xsd")]
    [XmlRootAttribute()]
    [System.Serializable()]
    public class WellAnalysisSetups
    {
        /// <summary>
        /// Elements named WellAnalysisSetup are read into this collection and written from it.
        /// </summary>
        [XmlElementAttribute("WellAnalysisSetup", Type = typeof(CWellAnalysisSetup), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;

        /// <summary>
        /// Elements named UserWellAnalysisSetup use the same CWellAnalysisSetup type but go to this
        /// separate collection, so moving an item between lists changes its element name.
        /// </summary>
        [XmlElementAttribute("UserWellAnalysisSetup", Type = typeof(CWellAnalysisSetup), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __UserWellAnalysisSetupCollection;

        /// <summary>
        /// Lazily created, so callers can add standard setups without a null check.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetupCollection WellAnalysisSetupCollection
        {
            get
            {
                if (__WellAnalysisSetupCollection == null)
                {
                    __WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return __WellAnalysisSetupCollection;
            }
            set
            {
                this.__WellAnalysisSetupCollection = value;
            }
        }
        /// <summary>
        /// Same lazy creation for the user list; the two lists never share an instance unless a
        /// caller assigns one to both.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetupCollection UserWellAnalysisSetupCollection
        {
            get
            {
                if (__UserWellAnalysisSetupCollection == null)
                {
                    __UserWellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return __UserWellAnalysisSetupCollection;
            }
            set
            {
                this.__UserWellAnalysisSetupCollection = value;
            }
        }
    }

    /// <summary>
    /// Analysis setup item. It takes its other members from CTypeAndVersion and adds only a note
    /// element.
    /// </summary>
    [XmlTypeAttribute(TypeName = "CWellAnalysisSetup", Namespace = "PyroSmartDO_1_1.xsd")]
    [XmlRootAttribute()]
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellAnalysisSetup : TypeAndVersion.CTypeAndVersion
    {
        /// <summary>
        /// Written as a qualified Note element in the schema namespace, and left out when null.
        /// </summary>
        [XmlElementAttribute("Note", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;

        /// <summary>
        /// Pass-through wrapper over __Note, excluded from XML so the note is serialized once.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Note
        {
            get { return __Note; }
            set { __Note = value; }
        }
    }
}

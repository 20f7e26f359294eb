using System;
using System.Collections;
using System.ComponentModel;

// using PririRa.DataLayer.RunObjects.Shared; (a namespace that stands nowhere; nothing here uses it)


namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {

	#region CPyroMarkIDInstrumentParameters

	/// <summary>
	/// Contains parameters of system operations.
	/// </summary>
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPyroMarkIDInstrumentParameters {
	
		#region Public Fields
		/// <summary>
		/// Each value field is paired with a matching "Specified" flag below it. XmlSerializer
		/// writes the element only when its flag is true and sets the flag when it reads the
		/// element, so an unset value is omitted rather than written as zero.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("BlockTemperature", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __BlockTemperature;
		
		/// <summary>
		/// Not serialized itself; it is the presence switch for BlockTemperature. Writing the
		/// public field __BlockTemperature directly leaves this false, and that value is then
		/// dropped on save.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BlockTemperatureSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("BlockTemperatureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __BlockTemperatureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BlockTemperatureDiffSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("CycleTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __CycleTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CycleTimeSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("EnzymemixPulseTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __EnzymemixPulseTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __EnzymemixPulseTimeSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("MixerSpeed", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __MixerSpeed;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MixerSpeedSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("MixerSpeedDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __MixerSpeedDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MixerSpeedDiffSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __NucleotidePressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __NucleotidePressureSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __NucleotidePressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __NucleotidePressureDiffSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __NucleotidePrimingTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingTimeSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __NucleotidePrimingPressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingPressureSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __NucleotidePrimingPressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingPressureDiffSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePulseTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __NucleotidePulseTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __NucleotidePulseTimeSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("ReagentPressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __ReagentPressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ReagentPressureSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("ReagentPressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __ReagentPressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ReagentPressureDiffSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("ReagentPrimingTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __ReagentPrimingTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingTimeSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __ReagentPrimingPressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingPressureSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __ReagentPrimingPressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingPressureDiffSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("SubstratePulseTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Decimal __SubstratePulseTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SubstratePulseTimeSpecified;
		
		/// <summary>
		/// Serialized as xs:boolean, so the file holds "true" or "false" when the flag is
		/// specified.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ESFlag", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ESFlag;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ESFlagSpecified;
		#endregion

		#region Public Properties

		/// <summary>
		/// Every property setter in this class assigns the value and marks it specified, so going
		/// through the properties is what makes a value reach the XML. The getters return zero or
		/// false for values that were never set or were absent from the file.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal BlockTemperature {
			get {
				return this.__BlockTemperature;
			}
			set {
				this.__BlockTemperature = value;
				this.__BlockTemperatureSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal BlockTemperatureDiff {
			get {
				return this.__BlockTemperatureDiff;
			}
			set {
				this.__BlockTemperatureDiff = value;
				this.__BlockTemperatureDiffSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int CycleTime {
			get {
				return this.__CycleTime;
			}
			set {
				this.__CycleTime = value;
				this.__CycleTimeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal EnzymemixPulseTime {
			get {
				return this.__EnzymemixPulseTime;
			}
			set {
				this.__EnzymemixPulseTime = value;
				this.__EnzymemixPulseTimeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal MixerSpeed {
			get {
				return this.__MixerSpeed;
			}
			set {
				this.__MixerSpeed = value;
				this.__MixerSpeedSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal MixerSpeedDiff {
			get {
				return this.__MixerSpeedDiff;
			}
			set {
				this.__MixerSpeedDiff = value;
				this.__MixerSpeedDiffSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePressure {
			get {
				return this.__NucleotidePressure;
			}
			set {
				this.__NucleotidePressure = value;
				this.__NucleotidePressureSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePressureDiff {
			get {
				return this.__NucleotidePressureDiff;
			}
			set {
				this.__NucleotidePressureDiff = value;
				this.__NucleotidePressureDiffSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal NucleotidePrimingTime {
			get {
				return this.__NucleotidePrimingTime;
			}
			set {
				this.__NucleotidePrimingTime = value;
				this.__NucleotidePrimingTimeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePrimingPressure {
			get {
				return this.__NucleotidePrimingPressure;
			}
			set {
				this.__NucleotidePrimingPressure = value;
				this.__NucleotidePrimingPressureSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePrimingPressureDiff {
			get {
				return this.__NucleotidePrimingPressureDiff;
			}
			set {
				this.__NucleotidePrimingPressureDiff = value;
				this.__NucleotidePrimingPressureDiffSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal NucleotidePulseTime {
			get {
				return this.__NucleotidePulseTime;
			}
			set {
				this.__NucleotidePulseTime = value;
				this.__NucleotidePulseTimeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPressure {
			get {
				return this.__ReagentPressure;
			}
			set {
				this.__ReagentPressure = value;
				this.__ReagentPressureSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPressureDiff {
			get {
				return this.__ReagentPressureDiff;
			}
			set {
				this.__ReagentPressureDiff = value;
				this.__ReagentPressureDiffSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal ReagentPrimingTime {
			get {
				return this.__ReagentPrimingTime;
			}
			set {
				this.__ReagentPrimingTime = value;
				this.__ReagentPrimingTimeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPrimingPressure {
			get {
				return this.__ReagentPrimingPressure;
			}
			set {
				this.__ReagentPrimingPressure = value;
				this.__ReagentPrimingPressureSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPrimingPressureDiff {
			get {
				return this.__ReagentPrimingPressureDiff;
			}
			set {
				this.__ReagentPrimingPressureDiff = value;
				this.__ReagentPrimingPressureDiffSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Decimal SubstratePulseTime {
			get {
				return this.__SubstratePulseTime;
			}
			set {
				this.__SubstratePulseTime = value;
				this.__SubstratePulseTimeSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ESFlag {
			get {
				return this.__ESFlag;
			}
			set {
				this.__ESFlag = value;
				this.__ESFlagSpecified = true;
			}
		}
		#endregion
	}
	#endregion

#if DATALAYER_DUPLICATE_COPY // one copy built: CRunInfo and WellInfos stand in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2/PyroSmartDO_1.2.RootAndRunInfo.cs
	#region CRunInfo

	/// <summary>
	/// Contains info about the whole run.
	/// </summary>
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CRunInfo {

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute("Name", DataType="string")]
		public string __Name;
		
		/// <summary>
		/// DateTime attribute with its own Specified flag; the string attributes Name and CreatedBy
		/// have none, because a null string is simply not written.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("CreatedDate", DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __CreatedDate;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute("CreatedBy", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __CreatedBy;
		
		/// <summary>
		/// Holds a WellInfos wrapper, which in turn serializes its entries as repeated WellInfo
		/// child elements.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("WellInfos", Type=typeof(WellInfos), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public WellInfos __WellInfos;

		[System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Note;
		
		[System.Xml.Serialization.XmlElementAttribute("Cassette", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Cassette;
		
		[System.Xml.Serialization.XmlElementAttribute("ReagentLotNumber", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __ReagentLotNumber;
		
		[System.Xml.Serialization.XmlElementAttribute("PlateId", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __PlateId;
		
		[System.Xml.Serialization.XmlElementAttribute("Barcode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Barcode;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Name {
			get {
				return this.__Name;
			}
			set {
				this.__Name = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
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
		/// Converts the stored local time to UTC on read and stores the local equivalent on write,
		/// so the serialized attribute always holds local time. Setting it from a value whose Kind
		/// is Local leaves it unchanged, and one whose Kind is Unspecified is treated as UTC by
		/// ToLocalTime and shifted.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreatedDateUtc {
			get {
				return this.__CreatedDate.ToUniversalTime();
			}
			set {
				this.__CreatedDate = value.ToLocalTime();
				this.__CreatedDateSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String CreatedBy {
			get {
				return this.__CreatedBy;
			}
			set {
				this.__CreatedBy = value;
			}
		}
		
		/// <summary>
		/// Creates an empty WellInfos on first read, so callers never get null from this getter.
		/// Reading the property therefore also causes an empty WellInfos element to be written on
		/// the next save.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public WellInfos WellInfos {
			get {
				if (this.__WellInfos == null) {
					__WellInfos = new WellInfos();
				}
				return this.__WellInfos;
			}
			set {
				this.__WellInfos = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Note {
			get {
				return this.__Note;
			}
			set {
				this.__Note = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Cassette {
			get {
				return this.__Cassette;
			}
			set {
				this.__Cassette = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String ReagentLotNumber {
			get {
				return this.__ReagentLotNumber;
			}
			set {
				this.__ReagentLotNumber = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String PlateId {
			get {
				return this.__PlateId;
			}
			set {
				this.__PlateId = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Barcode {
			get {
				return this.__Barcode;
			}
			set {
				this.__Barcode = value;
			}
		}
        /// <summary>
        /// CreatedDate defaults to the local time of construction, but __CreatedDateSpecified stays
        /// false until a setter runs, so a freshly built object does not write its CreatedDate
        /// attribute.
        /// </summary>
        public CRunInfo()
        {
            this.__CreatedDate = System.DateTime.Now;
        }
	}
	#endregion
	
	#region WellInfos
	
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
	public class WellInfos {
		
		#region Well info collection
        
		/// <summary>
		/// Each element of the collection is written as a separate WellInfo element directly inside
		/// WellInfos, with no extra array wrapper, and is read back as CWellInfo.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute("WellInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(CWellInfo))]
		public CWellInfoCollection __WellInfoCollection;

        /// <summary>
        /// Get the enumrator for the object
        /// </summary>
        /// <returns>Returns the enumerator for the object.</returns>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerating only ever yields the entries of the underlying collection; the DispId of
            // -4 marks this as the enumerator for COM clients.
            return this.WellInfoCollection.GetEnumerator();  
        }
        
        /// <summary>
        /// Adds a well info entry to the collection.
        /// </summary>
        public CWellInfo Add(CWellInfo obj)  
        {
            return this.WellInfoCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellInfo this[int index] {
			get {
				return WellInfoCollection[index];
			}
		}
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count  
        {
            get
            {
                return this.WellInfoCollection.Count;
            }
        }

        /// <summary>
        /// Clears the WellInfoCollection
        /// </summary>
        public void Clear()
        {
            this.WellInfoCollection.Clear();
        }

        /// <summary>
        /// Remove the well info entry at the specified index.
        /// </summary>
        public CWellInfo Remove(int index)
        {
            // Looks the entry up first so it can be returned; an out-of-range index fails here
            // before anything is removed.
            CWellInfo wellInfo = this.WellInfoCollection[index];
            // Removes by value, which takes the first entry equal to this one. If the same
            // instance appears more than once, that can be an earlier copy rather than the one at
            // the given index.
            this.WellInfoCollection.Remove(wellInfo);
            return wellInfo;
        }       

		/// <summary>
		/// Goes through the ArrayList Remove, which accepts any object and does nothing when it is
		/// not found.
		/// </summary>
		public void Remove(object obj) {
			((ArrayList)this.WellInfoCollection).Remove(obj);
		}
		#endregion
		
		/// <summary>
		/// Lazily creates the collection, so every WellInfos member that goes through this property
		/// works on an empty collection instead of failing on null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellInfoCollection WellInfoCollection {
			get {
				if (this.__WellInfoCollection == null) {
					__WellInfoCollection = new CWellInfoCollection();
				}
				return this.__WellInfoCollection;
			}
			set {
				this.__WellInfoCollection = value;
			}
		}	
	}
	#endregion
#endif
		
	#region CChange

	/// <summary>
	/// Used to record changes to a run.
	/// </summary>
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CChange {

		/// <summary>
		/// Index is an attribute with a Specified flag, so it is only written after it has been
		/// assigned through the Index property.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("Index", DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Index;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IndexSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute("ChangedBy", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __ChangedBy;
		
		[System.Xml.Serialization.XmlAttributeAttribute("ChangedDate", DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __ChangedDate;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ChangedDateSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute("Well", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Well;
		
		[System.Xml.Serialization.XmlElementAttribute("Description", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Description;
		
		[System.Xml.Serialization.XmlElementAttribute("Source", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Source;
		
		/// <summary>
		/// FromValue and ToValue are stored as plain strings whatever the type of the changed
		/// setting, so callers convert them to text before recording a change.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("FromValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __FromValue;
		
		[System.Xml.Serialization.XmlElementAttribute("ToValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __ToValue;
		
		[System.Xml.Serialization.XmlElementAttribute("Type", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Type;
		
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
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String ChangedBy {
			get {
				return this.__ChangedBy;
			}
			set {
				this.__ChangedBy = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime ChangedDate {
			get {
				return this.__ChangedDate;
			}
			set {
				this.__ChangedDate = value;
				this.__ChangedDateSpecified = true;
			}
		}

		/// <summary>
		/// Same conversion as CreatedDateUtc: the ChangedDate attribute is always written in local
		/// time, and this property only translates on the way in and out.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime ChangedDateUtc {
			get {
				return this.__ChangedDate.ToUniversalTime();
			}
			set {
				this.__ChangedDate = value.ToLocalTime();
				this.__ChangedDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Well {
			get {
				return this.__Well;
			}
			set {
				this.__Well = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Description {
			get {
				return this.__Description;
			}
			set {
				this.__Description = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Source {
			get {
				return this.__Source;
			}
			set {
				this.__Source = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String FromValue {
			get {
				return this.__FromValue;
			}
			set {
				this.__FromValue = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String ToValue {
			get {
				return this.__ToValue;
			}
			set {
				this.__ToValue = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Type {
			get {
				return this.__Type;
			}
			set {
				this.__Type = value;
			}
		}
        /// <summary>
        /// ChangedDate defaults to the local construction time, but as with CRunInfo the Specified
        /// flag is only set by ChangedDate or ChangedDateUtc, so the attribute is left out of the
        /// XML unless one of them is assigned.
        /// </summary>
        public CChange()
        {
            this.__ChangedDate = System.DateTime.Now;
        }
	}
	#endregion
		
	#region CPyretRawData

	/// <summary>
	/// Summary description for CPyretRawData.
	/// </summary>
	[Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CPyretRawData {
		
		/// <summary>
		/// The raw measurement data is kept as one string element, and any encoding of it is left
		/// entirely to the callers.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Data", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.String __Data;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.String Data {
			get {
				return this.__Data;
			}
			set {
				this.__Data = value;
			}
		}      
	}
	#endregion
}

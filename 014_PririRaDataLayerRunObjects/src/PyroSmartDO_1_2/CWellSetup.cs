/*
 * Holds one well's setup as an object that XmlSerializer maps to a CWellSetup element in the
 * PyroSmartDO_1_2.xsd namespace. The public __ fields carry the data and decide the XML shape,
 * while the XmlIgnore properties of the same names are the API code uses over them. Value-type
 * members with a __...Specified partner are written only when that flag is true, and the property
 * setters are what turn the flag on. The constructor stamps a creation time, and the
 * WellAnalysisSetups getter creates its child on first read so callers can add to it without a
 * null check.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellSetup", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class CWellSetup {
        
        /// <summary>
        /// Written as the CreatedDate attribute only when __CreatedDateSpecified is true. The
        /// constructor fills this field with the local clock time but leaves the flag false, so a
        /// new object that never goes through the CreatedDate or CreatedDateUtc setter omits the
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("CreatedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        
        /// <summary>
        /// XmlSerializer pairs a bool named after a member plus Specified with that member. When it
        /// is false, the attribute is left out on write, and reading a document that contains the
        /// attribute sets it to true. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;

        /// <summary>
        /// A null string attribute is not written, so an unset name leaves no Name attribute;
        /// reference-type members here have no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("Name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        [System.Xml.Serialization.XmlAttributeAttribute("WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;

        [System.Xml.Serialization.XmlAttributeAttribute("DispensationOrder", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DispensationOrder;

        [System.Xml.Serialization.XmlAttributeAttribute("MultiShotDispensationOrder", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MultiShotDispensationOrder;

        [System.Xml.Serialization.XmlAttributeAttribute("CreatedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;

        /// <summary>
        /// Unlike the string attributes, this bool needs __AlteredAfterUsedToRunSpecified to be
        /// written at all; with the flag false the attribute is dropped whatever the field holds.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("AlteredAfterUsedToRun", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AlteredAfterUsedToRun;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AlteredAfterUsedToRunSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute("Type", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;

        [System.Xml.Serialization.XmlAttributeAttribute("AssayType", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AssayType;

        [System.Xml.Serialization.XmlAttributeAttribute("SubType", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SubType;

        [System.Xml.Serialization.XmlAttributeAttribute("Locked", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Locked;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __LockedSpecified;

        /// <summary>
        /// Mapped to a Note child element rather than an attribute; with IsNullable=false a null
        /// note produces no element instead of an xsi:nil one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;

        /// <summary>
        /// Nested element holding the analysis setup lists. A null field is not written; read it
        /// through the property below, which never returns null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WellAnalysisSetups", Type=typeof(WellAnalysisSetups), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellAnalysisSetups __WellAnalysisSetups;


        /// <summary>
        /// Assign through this setter rather than the field when the date must be saved, because
        /// only the setter raises the Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDate 
        {
            get
            {
                return this.__CreatedDate;
            }
            set
            {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// UTC view of the same stored value. The getter applies ToUniversalTime, which treats a
        /// Local or Unspecified kind as local time, and the setter stores value.ToLocalTime(),
        /// which treats an Unspecified kind as UTC. For example, on a machine at UTC+2, assigning
        /// 08:00 UTC stores 10:00 local, and reading back gives 08:00 UTC.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDateUtc 
        {
            get
            {
                return this.__CreatedDate.ToUniversalTime();
            }
            set
            {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Name
        {
            get
            {
                return this.__Name;
            }
            set
            {
                this.__Name = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string WellNr
        {
            get
            {
                return this.__WellNr;
            }
            set
            {
                this.__WellNr = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DispensationOrder
        {
            get
            {
                return this.__DispensationOrder;
            }
            set
            {
                this.__DispensationOrder = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string MultiShotDispensationOrder
        {
            get
            {
                return this.__MultiShotDispensationOrder;
            }
            set
            {
                this.__MultiShotDispensationOrder = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy
        {
            get
            {
                return this.__CreatedBy;
            }
            set
            {
                this.__CreatedBy = value;
            }
        }

        /// <summary>
        /// Assigning false still marks the attribute as present, so it is written as false instead
        /// of being left out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool AlteredAfterUsedToRun 
        {
            get
            {
                return this.__AlteredAfterUsedToRun;
            }
            set
            {
                this.__AlteredAfterUsedToRun = value;
                this.__AlteredAfterUsedToRunSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Type
        {
            get
            {
                return this.__Type;
            }
            set
            {
                this.__Type = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string AssayType
        {
            get
            {
                return this.__AssayType;
            }
            set
            {
                this.__AssayType = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string SubType
        {
            get
            {
                return this.__SubType;
            }
            set
            {
                this.__SubType = value;
            }
        }

        /// <summary>
        /// Any assignment, including false, turns on __LockedSpecified, as with
        /// AlteredAfterUsedToRun.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Locked 
        {
            get
            {
                return this.__Locked;
            }
            set
            {
                this.__Locked = value;
                this.__LockedSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string Note
        {
            get
            {
                return this.__Note;
            }
            set
            {
                this.__Note = value;
            }
        }

        /// <summary>
        /// Lazily creates an empty WellAnalysisSetups on first read, so the getter itself changes
        /// state: once it has been read, the field is non-null and an empty WellAnalysisSetups
        /// element will be serialized. Assigning null clears the field until the next read creates
        /// a new one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public WellAnalysisSetups WellAnalysisSetups
        {
            get
            {
                if ((this.__WellAnalysisSetups == null))
                {
                    this.__WellAnalysisSetups = new WellAnalysisSetups();
                }
                return this.__WellAnalysisSetups;
            }
            set
            {
                this.__WellAnalysisSetups = value;
            }
        }


        /// <summary>
        /// XmlSerializer calls this parameterless constructor before it fills fields from XML. A
        /// document without CreatedDate therefore loads with the load time in __CreatedDate and the
        /// Specified flag still false.
        /// </summary>
        public CWellSetup() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

/*
 * Models a run setup: creation date, name, author and note, plus nested instrument setup, well
 * setups, batch, instrument and run instruction. All of these map to XML through public fields,
 * while code uses the XmlIgnore properties. Getters of the nested objects create an empty instance
 * on first read, so navigation does not return null, but a read also makes that element appear on
 * the next serialization. CreatedDate is written only when its Specified flag is true; the two
 * date setters raise that flag and the constructor does not.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;
    
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [XmlType(TypeName="CRunSetup", Namespace="PyroSmartDO_1_2.xsd")]
    public class CRunSetup {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        public System.DateTime __CreatedDate;

        /// <summary>
        /// XmlSerializer pairs this flag with __CreatedDate by name. The attribute is emitted only
        /// when the flag is true, and reading XML that contains the attribute sets it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __CreatedDateSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        public string __CreatedBy;

        /// <summary>
        /// Nested objects are elements with IsNullable false, so a null field is omitted entirely
        /// instead of being written empty.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CInstrumentSetup), ElementName="InstrumentSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CInstrumentSetup __InstrumentSetup;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(WellSetups), ElementName="WellSetups", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public WellSetups __WellSetups;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(Batch), ElementName="Batch", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public Batch __Batch;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_2.xsd")]
        public string __Note;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CInstrument), ElementName="Instrument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CInstrument __Instrument;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CRunInstruction), ElementName="RunInstruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CRunInstruction __RunInstruction;


        [XmlIgnore()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            set {
                    this.__CreatedDate = value;
                    // Without this flag the new value would stay in memory but be dropped from the
                    // XML.
                    this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// Converts between the stored local-time value and UTC. For example, on a machine at
        /// UTC+2, setting 10:00 UTC stores 12:00 local, and the getter returns 10:00 again. A value
        /// with Unspecified kind is treated as UTC by ToLocalTime and as local by ToUniversalTime.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime  CreatedDateUtc {
        	get{
        		return this.__CreatedDate.ToUniversalTime();
        	}
        	set{
        		this.__CreatedDate = value.ToLocalTime();
        		this.__CreatedDateSpecified = true;
        	}
        }

        [XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }

        [XmlIgnore()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }

        /// <summary>
        /// Reading this on an object deserialized without an InstrumentSetup element creates a
        /// blank one, which is then serialized as an empty element. Assigning null removes it until
        /// the next read.
        /// </summary>
        [XmlIgnore()]
        public CInstrumentSetup InstrumentSetup {
            get {
                if ((this.__InstrumentSetup == null)) {
                    this.__InstrumentSetup = new CInstrumentSetup();
                }
                return this.__InstrumentSetup;
            }
            set {
                this.__InstrumentSetup = value;
            }
        }

        [XmlIgnore()]
        public WellSetups WellSetups {
            get {
                if ((this.__WellSetups == null)) {
                    this.__WellSetups = new WellSetups();
                }
                return this.__WellSetups;
            }
            set {
                this.__WellSetups = value;
            }
        }

        [XmlIgnore()]
        public Batch Batch {
            get {
                if ((this.__Batch == null)) {
                    this.__Batch = new Batch();
                }
                return this.__Batch;
            }
            set {
                this.__Batch = value;
            }
        }

        /// <summary>
        /// Note is a plain string element with no lazy default, so it stays null and is omitted
        /// until set.
        /// </summary>
        [XmlIgnore()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }

        [XmlIgnore()]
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

        [XmlIgnore()]
        public CRunInstruction RunInstruction {
            get {
                if ((this.__RunInstruction == null)) {
                    this.__RunInstruction = new CRunInstruction();
                }
                return this.__RunInstruction;
            }
            set {
                this.__RunInstruction = value;
            }
        }

        /// <summary>
        /// The timestamp starts as the construction time, but __CreatedDateSpecified stays false.
        /// The attribute is therefore omitted unless a date setter runs or deserialization supplies
        /// one.
        /// </summary>
        public CRunSetup() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

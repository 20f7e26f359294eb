/*
 * Holds one run setup as an XML-serializable object in the PyroSmartDO_1_2.xsd namespace.
 * XmlSerializer reads and writes only the double-underscore public fields: three become attributes
 * and six become child elements. The same-named properties are marked XmlIgnore and form the
 * code-facing API. The constructor stamps the creation time, and the CreatedDate setters also
 * raise the flag that lets that attribute be written. The getters for the five object-typed
 * children create an empty child on first read, so callers never receive null from them.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunSetup", Namespace="PyroSmartDO_1_2.xsd")]
    public class CRunSetup
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        public System.DateTime __CreatedDate;

        /// <summary>
        /// XmlSerializer pairs this flag with __CreatedDate by the Specified name suffix. While it
        /// is false, the attribute is not written. The serializer sets it to true when the
        /// attribute is read, and XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;

        /// <summary>
        /// Written as an attribute only when not null; an empty string still produces an empty Name
        /// attribute.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        public string __CreatedBy;

        /// <summary>
        /// Because this element is non-nullable, a null field is left out of the output instead of
        /// being written as an xsi:nil element; the same holds for the other child elements.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CInstrumentSetup), ElementName="InstrumentSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CInstrumentSetup __InstrumentSetup;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellSetups), ElementName="WellSetups", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public WellSetups __WellSetups;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Batch), ElementName="Batch", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public Batch __Batch;

        /// <summary>
        /// Unlike the object-typed children, Note has no lazy getter, so it stays null and is
        /// omitted until assigned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_2.xsd")]
        public string __Note;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CInstrument), ElementName="Instrument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CInstrument __Instrument;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRunInstruction), ElementName="RunInstruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CRunInstruction __RunInstruction;

        /// <summary>
        /// XmlSerializer also runs this constructor before reading. A deserialized object whose
        /// input lacks CreatedDate therefore keeps the current local time while its flag stays
        /// false.
        /// </summary>
        public CRunSetup()
        {
            // The field is set directly rather than through the property, so
            // __CreatedDateSpecified stays false. A new object is written without a CreatedDate
            // attribute until CreatedDate or CreatedDateUtc is assigned.
            this.__CreatedDate = System.DateTime.Now;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDate
        {
            get { return this.__CreatedDate; }
            // Any assignment, even of the same value, marks the attribute for output.
            set { this.__CreatedDate = value; this.__CreatedDateSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDateUtc
        {
            // Converts through the stored local value. At UTC+2, a stored 12:00 reads as 10:00
            // here, and setting 10:00 with Kind Utc stores 12:00. ToLocalTime leaves a Kind Local
            // value unchanged and treats a Kind Unspecified value as UTC.
            get { return this.__CreatedDate.ToUniversalTime(); }
            set { this.__CreatedDate    = value.ToLocalTime(); this.__CreatedDateSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name
        {
            get { return this.__Name; }
            set { this.__Name = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CreatedBy
        {
            get { return this.__CreatedBy; }
            set { this.__CreatedBy = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CInstrumentSetup InstrumentSetup
        {
            get
            {
                // Merely reading this property on an object without the element creates an empty
                // child, which from then on is written as an element. Setting null clears it, and
                // the next read recreates it; WellSetups, Batch, Instrument and RunInstruction
                // behave the same way.
                if (this.__InstrumentSetup == null)
                {
                    this.__InstrumentSetup = new CInstrumentSetup();
                }
                return this.__InstrumentSetup;
            }
            set { this.__InstrumentSetup = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WellSetups WellSetups
        {
            get
            {
                if (this.__WellSetups == null)
                {
                    this.__WellSetups = new WellSetups();
                }
                return this.__WellSetups;
            }
            set { this.__WellSetups = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Batch Batch
        {
            get
            {
                if (this.__Batch == null)
                {
                    this.__Batch = new Batch();
                }
                return this.__Batch;
            }
            set { this.__Batch = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note
        {
            get { return this.__Note; }
            set { this.__Note = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CInstrument Instrument
        {
            get
            {
                if (this.__Instrument == null)
                {
                    this.__Instrument = new CInstrument();
                }
                return this.__Instrument;
            }
            set { this.__Instrument = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRunInstruction RunInstruction
        {
            get
            {
                if (this.__RunInstruction == null)
                {
                    this.__RunInstruction = new CRunInstruction();
                }
                return this.__RunInstruction;
            }
            set { this.__RunInstruction = value; }
        }

    }
}

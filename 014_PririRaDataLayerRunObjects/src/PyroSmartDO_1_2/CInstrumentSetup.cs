/*
 * Holds an instrument setup record for XML serialization in the PyroSmartDO_1_2.xsd namespace. The
 * name, author and creation time are written as attributes, and three optional instrument
 * parameter blocks plus a note are written as child elements. XmlSerializer reads and writes only
 * the public double-underscore fields. Each matching property is marked XmlIgnore and forwards to
 * its field, so every value appears once in the XML. Setting CreatedDate or CreatedDateUtc also
 * raises __CreatedDateSpecified, and reading a parameter-block property creates an empty block, so
 * both change what gets serialized.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 { 
    using System.Xml.Serialization;


    /// <summary>
    /// The EditorBrowsable Advanced marks hide the class and its raw fields from code completion
    /// unless advanced members are shown. They stay fully public, which XmlSerializer needs.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CInstrumentSetup", Namespace="PyroSmartDO_1_2.xsd")]
    public class CInstrumentSetup {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Name", DataType = "string")]
        public string __Name;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("CreatedBy", DataType = "string")]
        public string __CreatedBy;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("CreatedDate", DataType = "dateTime")]
        public System.DateTime __CreatedDate;
        /// <summary>
        /// XmlSerializer pairs a bool named after a member plus "Specified" with that member. The
        /// CreatedDate attribute is written only while this flag is true, and reading a document
        /// that has the attribute sets it. XmlIgnore keeps the flag from becoming an attribute of
        /// its own. The constructor fills __CreatedDate without raising this flag, so a new object
        /// has no CreatedDate in its XML until a date setter runs or the flag is set directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        /// <summary>
        /// IsNullable = false means a null block is left out instead of being written as an xsi:nil
        /// element. Nothing in this class makes the three parameter blocks exclusive, so any mix of
        /// them can be present.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPyroMarkIDInstrumentParameters), ElementName = "PyroMarkIDInstrumentParameters", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
        public CPyroMarkIDInstrumentParameters __PyroMarkIDInstrumentParameters;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPyroMarkMDInstrumentParameters), ElementName = "PyroMarkMDInstrumentParameters", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
        public CPyroMarkMDInstrumentParameters __PyroMarkMDInstrumentParameters;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPyretInstrumentParameters), ElementName = "PyretInstrumentParameters", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
        public CPyretInstrumentParameters __PyretInstrumentParameters;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Note", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_2.xsd")]
        public string __Note;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDateUtc {
            get {
                // ToUniversalTime treats a stored value of Local or Unspecified kind as local
                // time. At UTC+2, a stored 12:00 comes back as 10:00 UTC, and a value already of
                // Utc kind is returned unchanged.
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                // ToLocalTime treats an Unspecified value as UTC. Setting 10:00 at UTC+2 stores
                // 12:00 local, and a value already of Local kind is stored as is.
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CPyroMarkIDInstrumentParameters PyroMarkIDInstrumentParameters {
            get {
                // Reading the property when no block exists creates an empty one and keeps it, so
                // the next serialization emits an empty PyroMarkIDInstrumentParameters element.
                // Testing __PyroMarkIDInstrumentParameters for null does not create one.
                if ((this.__PyroMarkIDInstrumentParameters == null))
                {
                    this.__PyroMarkIDInstrumentParameters = new CPyroMarkIDInstrumentParameters();
                    }
                return this.__PyroMarkIDInstrumentParameters;
            }
            set {
                this.__PyroMarkIDInstrumentParameters = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CPyroMarkMDInstrumentParameters PyroMarkMDInstrumentParameters {
            get {
                if ((this.__PyroMarkMDInstrumentParameters == null))
                {
                    this.__PyroMarkMDInstrumentParameters = new CPyroMarkMDInstrumentParameters();
                    }
                return this.__PyroMarkMDInstrumentParameters;
            }
            set {
                this.__PyroMarkMDInstrumentParameters = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CPyretInstrumentParameters PyretInstrumentParameters {
            get {
                if ((this.__PyretInstrumentParameters == null))
                {
                    this.__PyretInstrumentParameters = new CPyretInstrumentParameters();
                    }
                return this.__PyretInstrumentParameters;
            }
            set {
                this.__PyretInstrumentParameters = value;
            }
        }
        
        /// <remarks/>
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
        /// Stamps the local clock time at construction. XmlSerializer runs this constructor before
        /// filling fields from XML, so a document without CreatedDate keeps this timestamp with the
        /// Specified flag still false.
        /// </summary>
        public CInstrumentSetup() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

/*
 * Describes one run for XML serialization in the PyroSmartDO_1_2.xsd namespace. Identifying and
 * classifying values such as name, author, creation time, status and the three type strings are
 * written as attributes. Run info, setup, analysis, data, a note and a plate layout become child
 * elements. Only the public double-underscore fields are serialized, and each XmlIgnore-marked
 * property forwards to its field. The CreatedDate, CreatedDateUtc and Status setters also raise
 * the Specified flag that decides whether those attributes are written. Each child-object getter
 * creates and keeps an empty child on first read, and that child is then serialized.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 { 
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRun", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRun {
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
        /// The serializer writes CreatedDate only while this flag is true, and sets it when a read
        /// document has the attribute. The constructor's timestamp alone leaves it false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        /// <summary>
        /// An enum field is never null, so an instance that was never assigned a status holds the
        /// enum's zero value. Without __StatusSpecified, the Status attribute is simply omitted
        /// rather than written with that default.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Status")]
        public RunStatusST __Status;
        /// <summary>
        /// Raised by the Status setter and by the serializer when a Status attribute is read. While
        /// it is false, Status is left out of the XML whatever __Status holds.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StatusSpecified;
        /// <summary>
        /// Type, AssayType and RunType are reference-typed strings, so a null value is omitted from
        /// the XML without needing a Specified flag.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Type", DataType = "string")]
        public string __Type;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("AssayType", DataType = "string")]
        public string __AssayType;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("RunType", DataType="string")]
        public string __RunType;
        /// <summary>
        /// IsNullable = false means a null child is omitted rather than written as xsi:nil. Reading
        /// a document that lacks RunInfo leaves this field null until the RunInfo getter first
        /// runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunInfo), ElementName = "RunInfo", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CRunInfo __RunInfo;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunSetup), ElementName = "RunSetup", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CRunSetup __RunSetup;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunAnalysis), ElementName = "RunAnalysis", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
        public CRunAnalysis __RunAnalysis;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunData), ElementName = "RunData", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CRunData __RunData;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Note", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_2.xsd")]
        public string __Note;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPlateLayout), ElementName = "PlateLayout", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CPlateLayout __PlateLayout;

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
                // time. At UTC+2, a stored 12:00 reads back as 10:00 UTC.
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                // ToLocalTime treats an Unspecified value as UTC, so assigning 10:00 at UTC+2
                // stores 12:00 local and also marks the date as specified.
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public RunStatusST Status {
            get {
                return this.__Status;
            }
            set {
                // Any assignment, including the enum's zero value, marks Status as specified, so
                // it is written from then on.
                this.__Status = value;
                this.__StatusSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string AssayType {
            get {
                return this.__AssayType;
            }
            set {
                this.__AssayType = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string RunType {
            get {
                return this.__RunType;
            }
            set {
                this.__RunType = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunInfo RunInfo {
            get {
                // Creating the child on first read lets a caller write run.RunInfo members on a
                // fresh run without a null check. The created object stays attached, so even a
                // read-only access adds a RunInfo element to the next serialized output.
                if ((this.__RunInfo == null))
                {
                    this.__RunInfo = new CRunInfo();
                    }
                return this.__RunInfo;
            }
            set {
                this.__RunInfo = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunSetup RunSetup {
            get {
                if ((this.__RunSetup == null))
                {
                    this.__RunSetup = new CRunSetup();
                    }
                return this.__RunSetup;
            }
            set {
                this.__RunSetup = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunAnalysis RunAnalysis {
            get {
                if ((this.__RunAnalysis == null))
                {
                    this.__RunAnalysis = new CRunAnalysis();
                    }
                return this.__RunAnalysis;
            }
            set {
                this.__RunAnalysis = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunData RunData {
            get {
                if ((this.__RunData == null))
                {
                    this.__RunData = new CRunData();
                    }
                return this.__RunData;
            }
            set {
                this.__RunData = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CPlateLayout PlateLayout {
            get {
                // As with the other child getters, merely reading PlateLayout attaches an empty
                // CPlateLayout that will then appear as a PlateLayout element.
                if ((this.__PlateLayout == null))
                {
                    this.__PlateLayout = new CPlateLayout();
                    }
                return this.__PlateLayout;
            }
            set {
                this.__PlateLayout = value;
            }
        }

        /// <summary>
        /// Stamps local time at construction. XmlSerializer also calls this constructor before
        /// reading, so a loaded run without CreatedDate keeps this local timestamp with
        /// __CreatedDateSpecified false.
        /// </summary>
        public CRun() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

/*
 * Holds one run as an object tree that XmlSerializer maps to and from XML in the
 * PyroSmartDO_1_1.xsd namespace. The public double-underscore fields carry the XML mapping, and
 * the same-named properties are marked XmlIgnore and only wrap those fields. Scalar values become
 * attributes of the run element, and the child objects become qualified child elements. Each
 * value-type attribute is paired with a bool ...Specified field that its setter raises, so the
 * value is written only after it has been assigned through its property or the flag has been set
 * directly. The getters of the child objects create an empty child on first read.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRun", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRun {
        
        /// <summary>
        /// A null string writes no Name attribute at all, because the serializer emits nothing for
        /// a null reference in an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        /// <summary>
        /// Written as an xs:dateTime attribute. The constructor stores DateTime.Now here but leaves
        /// __CreatedDateSpecified false, so a new run writes no CreatedDate until the property is
        /// assigned or the flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        
        /// <summary>
        /// XmlSerializer pairs this with __CreatedDate because its name is that field's name plus
        /// Specified. While it is false the attribute is omitted on write. On read the serializer
        /// sets it to true when the attribute is present, so false also means the input had no
        /// date.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        /// <summary>
        /// This attribute keeps the serializer's default form and namespace, unlike the other
        /// attributes. The enum value is written under its member's XML name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Status")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunStatusST __Status;
        
        /// <summary>
        /// Follows the same pairing as __CreatedDateSpecified. Without it, a status holding the
        /// enum's default value could not be told apart from one that was never set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StatusSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;
        
        /// <summary>
        /// IsNullable=false means a null field writes no RunInfo element at all rather than an
        /// xsi:nil element. The same holds for the other child elements below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunInfo), ElementName="RunInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRunInfo __RunInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunSetup), ElementName="RunSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRunSetup __RunSetup;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunAnalysis), ElementName="RunAnalysis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRunAnalysis __RunAnalysis;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRunData), ElementName="RunData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRunData __RunData;
        
        /// <summary>
        /// Unlike the other strings, Note is written as a qualified child element rather than an
        /// attribute, and null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPlateLayout), ElementName="PlateLayout", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPlateLayout __PlateLayout;
        /// <summary>
        /// Each wrapper property is XmlIgnore so that every value is serialized once, through its
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy {
            get {
                return this.__CreatedBy;
            }
            set {
                this.__CreatedBy = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            // Assigning through this setter raises the flag, so the attribute is written from then
            // on, even when the value equals the constructor's default.
            set {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }
        /// <summary>
        /// Gives a UTC view of the same stored value: the getter converts with ToUniversalTime and
        /// the setter with ToLocalTime. For example, in a UTC+2 zone, setting 10:00 UTC stores
        /// 12:00, and reading gives 10:00 back. A value of Unspecified kind is taken as UTC by the
        /// setter and as local time by the getter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDateUtc {
            get {
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public RunStatusST Status {
            get {
                return this.__Status;
            }
            set {
                this.__Status = value;
                this.__StatusSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
            }
        }
        
        /// <summary>
        /// This getter never returns null. The first read stores a new empty CRunInfo in the field,
        /// which makes a RunInfo element appear on the next serialization even if nothing was
        /// filled in. Assigning null clears the field, and the next read creates a fresh child.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunInfo RunInfo {
            get {
                if ((this.__RunInfo == null)) {
                    this.__RunInfo = new CRunInfo();
                }
                return this.__RunInfo;
            }
            set {
                this.__RunInfo = value;
            }
        }
        
        /// <summary>
        /// Uses the same lazy creation as RunInfo, so a read alone is enough to add an empty
        /// RunSetup element to the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunSetup RunSetup {
            get {
                if ((this.__RunSetup == null)) {
                    this.__RunSetup = new CRunSetup();
                }
                return this.__RunSetup;
            }
            set {
                this.__RunSetup = value;
            }
        }
        
        /// <summary>
        /// Uses the same lazy creation as RunInfo; after a read the RunAnalysis element is always
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunAnalysis RunAnalysis {
            get {
                if ((this.__RunAnalysis == null)) {
                    this.__RunAnalysis = new CRunAnalysis();
                }
                return this.__RunAnalysis;
            }
            set {
                this.__RunAnalysis = value;
            }
        }
        
        /// <summary>
        /// Uses the same lazy creation as RunInfo for the RunData child.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CRunData RunData {
            get {
                if ((this.__RunData == null)) {
                    this.__RunData = new CRunData();
                }
                return this.__RunData;
            }
            set {
                this.__RunData = value;
            }
        }
        
        /// <summary>
        /// Note has no lazy default, so this can return null.
        /// </summary>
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
        /// Uses the same lazy creation as RunInfo for the PlateLayout child.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CPlateLayout PlateLayout {
            get {
                if ((this.__PlateLayout == null)) {
                    this.__PlateLayout = new CPlateLayout();
                }
                return this.__PlateLayout;
            }
            set {
                this.__PlateLayout = value;
            }
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor, and it runs before the fields
        /// are filled from XML. A CreatedDate attribute in the input therefore replaces the Now
        /// value, while a run read without one keeps its load time with the flag still false.
        /// </summary>
        public CRun() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

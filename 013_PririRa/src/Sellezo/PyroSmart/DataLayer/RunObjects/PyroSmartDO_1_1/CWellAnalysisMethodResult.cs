/*
 * Records one analysis method result for a well as XmlSerializer-mapped data. It holds a set of
 * XML attributes (method name, Major, Minor, Build and Revision numbers, an Index, creator and
 * creation date, an Edited string, and App numbers with an AppName) plus one WellAnalysisResult
 * child element of type CTypeAndVersion. The public fields carry the mapping, and the XmlIgnore
 * properties wrap them. Each int and the DateTime is paired with a bool ...Specified field that
 * XmlSerializer finds by name. The property setters raise that flag, and while it is false the
 * attribute is omitted on write. Strings need no flag because a null string is simply not written.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellAnalysisMethodResult", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellAnalysisMethodResult {
        
        /// <summary>
        /// The method name needs no flag, because a null string writes no attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AnalysisMethodName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AnalysisMethodName;
        
        /// <summary>
        /// A plain int defaults to 0. So on read, a missing Major leaves 0 here with
        /// __MajorSpecified false, while Major="0" gives 0 with the flag true. Code that must tell
        /// these two cases apart checks the flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;
        
        /// <summary>
        /// The serializer links this flag to __Major only through the name __Major plus Specified.
        /// If either field is renamed alone, the pairing is lost and the attribute is then always
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;
        
        /// <summary>
        /// Follows the same flag pattern as __Major. Setting __Minor directly without raising
        /// __MinorSpecified leaves it unwritten.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;
        
        /// <summary>
        /// Null writes no CreatedBy attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        /// <summary>
        /// The constructor fills this with DateTime.Now but does not raise __CreatedDateSpecified.
        /// A fresh result therefore writes no CreatedDate until CreatedDate or CreatedDateUtc is
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        
        /// <summary>
        /// XmlSerializer sets this to true on read only when a CreatedDate attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        /// <summary>
        /// Edited is a free-text string attribute, not a bool or a date. Whatever text is assigned
        /// is written unchanged apart from XML escaping, and null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Edited", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Edited;
        
        /// <summary>
        /// Build is an int like Major, with the same missing-versus-zero distinction carried by
        /// __BuildSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Build", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Build;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;
        
        /// <summary>
        /// Revision follows the same pattern, and its value is written only while
        /// __RevisionSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Revision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Revision;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;
        
        /// <summary>
        /// An Index of 0 is written only once __IndexSpecified is true, which the Index setter does
        /// on any assignment.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Index;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IndexSpecified;
        
        /// <summary>
        /// Each of the four App numbers carries its own flag, so any subset of them can be present
        /// in the XML. Each setter raises only the flag of the number it sets.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AppMajor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppMajor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppMajorSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AppMinor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppMinor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppMinorSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AppRevision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppRevision;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppRevisionSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AppBuild", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __AppBuild;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppBuildSpecified;
        
        /// <summary>
        /// AppName has no flag; null leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AppName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AppName;
        
        /// <summary>
        /// The full type name in typeof is
        /// Sellezo.PyroSmart.DataLayer.RunObjects.TypeAndVersion.CTypeAndVersion. The field's
        /// shorter TypeAndVersion.CTypeAndVersion resolves to that type from the enclosing
        /// namespace. A null field writes no WellAnalysisResult element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Sellezo.PyroSmart.DataLayer.RunObjects.TypeAndVersion.CTypeAndVersion), ElementName="WellAnalysisResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TypeAndVersion.CTypeAndVersion __WellAnalysisResult;
        /// <summary>
        /// The wrapper properties are XmlIgnore so that each value is serialized once, through its
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string AnalysisMethodName {
            get {
                return this.__AnalysisMethodName;
            }
            set {
                this.__AnalysisMethodName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Major {
            get {
                return this.__Major;
            }
            // Assigning any value, 0 included, raises the flag, so the attribute is written from
            // then on. The property offers no way back to unset; only clearing __MinorSpecified
            // does that.
            set {
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Minor {
            get {
                return this.__Minor;
            }
            set {
                this.__Minor = value;
                this.__MinorSpecified = true;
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
            // Assigning here raises __CreatedDateSpecified, which makes the date part of the
            // output.
            set {
                this.__CreatedDate = value;
                this.__CreatedDateSpecified = true;
            }
        }
        /// <summary>
        /// Converts on each access. For example, with a local zone of UTC-5, setting 15:00 UTC
        /// stores 10:00, and reading gives 15:00 back. An input of Unspecified kind is treated as
        /// UTC by ToLocalTime.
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
        
        /// <summary>
        /// Edited has no Specified flag, unlike the numeric properties.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Edited {
            get {
                return this.__Edited;
            }
            set {
                this.__Edited = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Build {
            get {
                return this.__Build;
            }
            set {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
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
        /// Setting Index raises __IndexSpecified even for 0, so index 0 is then written explicitly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Index {
            get {
                return this.__Index;
            }
            set {
                this.__Index = value;
                this.__IndexSpecified = true;
            }
        }
        
        /// <summary>
        /// Each App setter raises only its own flag, for example setting AppMajor alone writes
        /// AppMajor but leaves AppMinor, AppRevision and AppBuild out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int AppMajor {
            get {
                return this.__AppMajor;
            }
            set {
                this.__AppMajor = value;
                this.__AppMajorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int AppMinor {
            get {
                return this.__AppMinor;
            }
            set {
                this.__AppMinor = value;
                this.__AppMinorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int AppRevision {
            get {
                return this.__AppRevision;
            }
            set {
                this.__AppRevision = value;
                this.__AppRevisionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int AppBuild {
            get {
                return this.__AppBuild;
            }
            set {
                this.__AppBuild = value;
                this.__AppBuildSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string AppName {
            get {
                return this.__AppName;
            }
            set {
                this.__AppName = value;
            }
        }
        
        /// <summary>
        /// This getter never returns null. The first read stores a new CTypeAndVersion, so the
        /// WellAnalysisResult element is written from then on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public TypeAndVersion.CTypeAndVersion WellAnalysisResult {
            get {
                if ((this.__WellAnalysisResult == null)) {
                    this.__WellAnalysisResult = new TypeAndVersion.CTypeAndVersion();
                }
                return this.__WellAnalysisResult;
            }
            set {
                this.__WellAnalysisResult = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor, and it runs before the
        /// attributes are applied. A CreatedDate in the input therefore overwrites the Now value,
        /// while a result read without one keeps its load time with the flag false.
        /// </summary>
        public CWellAnalysisMethodResult() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

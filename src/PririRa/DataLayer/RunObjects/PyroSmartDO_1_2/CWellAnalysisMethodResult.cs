/*
 * Records one analysis method's result for a well: method name, author, edit mark, creation date,
 * its own Major/Minor/Build/Revision numbers, an Index, the App name and App version numbers, and
 * a nested WellAnalysisResult. Every scalar is an XML attribute, and the nested CTypeAndVersion is
 * a child element. Each int attribute and the date has a Specified flag that XmlSerializer finds
 * by name, so a field is written only after its property setter runs or the attribute came from
 * XML. The properties are the code-facing surface, and the public fields carry the mapping.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [XmlType(TypeName="CWellAnalysisMethodResult", Namespace="PyroSmartDO_1_2.xsd")]
    public class CWellAnalysisMethodResult {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="AnalysisMethodName", DataType="string")]
        public string __AnalysisMethodName;

        /// <summary>
        /// Int attributes default to 0, so the Specified flag is what separates an unset value from
        /// an explicit zero. A new object writes no Major attribute, while Major = 0 writes
        /// Major="0".
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Major", DataType="int")]
        public int __Major;

        /// <summary>
        /// The flag is named after its field plus Specified, which is the name XmlSerializer looks
        /// for; XmlIgnore only keeps the flag itself out of the XML.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MajorSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Minor", DataType="int")]
        public int __Minor;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MinorSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        public string __CreatedBy;

        /// <summary>
        /// Unlike the int attributes, the date does not start at its default value, because the
        /// constructor fills it with the current local time.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        public System.DateTime __CreatedDate;
        

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __CreatedDateSpecified;

        /// <summary>
        /// Edited is a string, so null leaves the attribute out and no Specified flag is needed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Edited", DataType="string")]
        public string __Edited;


        /// <summary>
        /// Build and Revision follow the Major/Minor pattern: the int holds the number, and the
        /// bool after it decides whether it is written.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Build", DataType="int")]
        public int __Build;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __BuildSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Revision", DataType="int")]
        public int __Revision;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __RevisionSpecified;

        /// <summary>
        /// Index is a separate int attribute with its own flag; nothing in this class checks its
        /// range or uniqueness.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Index", DataType="int")]
        public int __Index;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __IndexSpecified;

        /// <summary>
        /// The App group repeats the four version numbers for a second version, each with an
        /// independent flag, so any subset of the four can appear in the XML.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="AppMajor", DataType="int")]
        public int __AppMajor;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AppMajorSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="AppMinor", DataType="int")]
        public int __AppMinor;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AppMinorSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="AppRevision", DataType="int")]
        public int __AppRevision;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AppRevisionSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="AppBuild", DataType="int")]
        public int __AppBuild;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AppBuildSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="AppName", DataType="string")]
        public string __AppName;

        /// <summary>
        /// The child element is named WellAnalysisResult in PyroSmartDO_1_2.xsd, but its contents
        /// follow CTypeAndVersion's mapping, including its AssayType attribute and its catch-all
        /// element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(TypeAndVersion.CTypeAndVersion), ElementName="WellAnalysisResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public TypeAndVersion.CTypeAndVersion __WellAnalysisResult;



        [XmlIgnore()]
        public string AnalysisMethodName {
            get {
                return this.__AnalysisMethodName;
            }
            set {
                this.__AnalysisMethodName = value;
            }
        }

        [XmlIgnore()]
        public int Major {
            get {
                return this.__Major;
            }
            set {
                this.__Major = value;
                // Each versioned int setter raises its flag in the same step. Code that writes the
                // field directly must also set the flag, or the value is not serialized.
                this.__MajorSpecified = true;
            }
        }

        [XmlIgnore()]
        public int Minor {
            get {
                return this.__Minor;
            }
            set {
                this.__Minor = value;
                this.__MinorSpecified = true;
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

        [XmlIgnore()]
        public System.DateTime CreatedDate {
            get {
                return this.__CreatedDate;
            }
            set {
                this.__CreatedDate = value;
                // Any assignment marks the date as specified, including default(DateTime), which
                // is then written like any other value.
                this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// Stores local time and converts at the boundary. On a UTC-5 machine, assigning 15:00 UTC
        /// keeps 10:00 local in __CreatedDate, which is the value serialized, and the getter turns
        /// it back into 15:00 UTC.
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
        public string Edited {
            get {
                return this.__Edited;
            }
            set {
                this.__Edited = value;
            }
        }

        [XmlIgnore()]
        public int Build {
            get {
                return this.__Build;
            }
            set {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }

        [XmlIgnore()]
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
        /// The Index setter also marks the value specified. A reader cannot tell from the value
        /// alone whether it came from XML; only __IndexSpecified shows that.
        /// </summary>
        [XmlIgnore()]
        public int Index {
            get {
                return this.__Index;
            }
            set {
                this.__Index = value;
                this.__IndexSpecified = true;
            }
        }

        [XmlIgnore()]
        public int AppMajor {
            get {
                return this.__AppMajor;
            }
            set {
                this.__AppMajor = value;
                this.__AppMajorSpecified = true;
            }
        }

        [XmlIgnore()]
        public int AppMinor {
            get {
                return this.__AppMinor;
            }
            set {
                this.__AppMinor = value;
                this.__AppMinorSpecified = true;
            }
        }

        [XmlIgnore()]
        public int AppRevision {
            get {
                return this.__AppRevision;
            }
            set {
                this.__AppRevision = value;
                this.__AppRevisionSpecified = true;
            }
        }

        [XmlIgnore()]
        public int AppBuild {
            get {
                return this.__AppBuild;
            }
            set {
                this.__AppBuild = value;
                this.__AppBuildSpecified = true;
            }
        }

        [XmlIgnore()]
        public string AppName {
            get {
                return this.__AppName;
            }
            set {
                this.__AppName = value;
            }
        }

        /// <summary>
        /// Lazy getter: the first read on a result without this element creates an empty
        /// CTypeAndVersion, and from then on the element is serialized, empty or not.
        /// </summary>
        [XmlIgnore()]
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
        /// Filling __CreatedDate with DateTime.Now does not raise __CreatedDateSpecified, so a
        /// freshly built result omits CreatedDate until a date setter runs.
        /// </summary>
        public CWellAnalysisMethodResult() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

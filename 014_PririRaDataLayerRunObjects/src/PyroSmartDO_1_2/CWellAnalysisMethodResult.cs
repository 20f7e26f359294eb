/*
 * Records one result of a well analysis method for XML serialization in the PyroSmartDO_1_2.xsd
 * namespace. The method's name and version numbers, the author, creation time, an Edited string,
 * an index, and the producing application's name and version numbers are attributes. The result
 * itself is a single WellAnalysisResult child element. Only the public double-underscore fields
 * are serialized, and the XmlIgnore-marked properties forward to them. Every int attribute and
 * CreatedDate has a Specified flag that its property setter raises. A value therefore appears in
 * the XML only after it is assigned through the property, read from input by the serializer, or
 * flagged directly.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 { 
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellAnalysisMethodResult", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellAnalysisMethodResult {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("AnalysisMethodName", DataType = "string")]
        public string __AnalysisMethodName;
        /// <summary>
        /// An int can't be null, so XmlSerializer relies on the paired Specified field to tell an
        /// absent value from 0. With __MajorSpecified false, Major is not written. On read, a
        /// missing attribute leaves the flag false and __Major at 0.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Major", DataType = "int")]
        public int __Major;
        /// <summary>
        /// XmlIgnore stops the flag from becoming its own attribute while the serializer still uses
        /// it, by name, to gate Major.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Minor", DataType = "int")]
        public int __Minor;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("CreatedBy", DataType = "string")]
        public string __CreatedBy;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("CreatedDate", DataType = "dateTime")]
        public System.DateTime __CreatedDate;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        /// <summary>
        /// Edited is a plain string attribute without a Specified flag. It is omitted when null,
        /// and this class does not interpret its content.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Edited", DataType = "string")]
        public string __Edited;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Build", DataType = "int")]
        public int __Build;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Revision", DataType = "int")]
        public int __Revision;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("Index", DataType = "int")]
        public int __Index;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IndexSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("AppMajor", DataType = "int")]
        public int __AppMajor;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppMajorSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("AppMinor", DataType = "int")]
        public int __AppMinor;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppMinorSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("AppRevision", DataType = "int")]
        public int __AppRevision;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppRevisionSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("AppBuild", DataType = "int")]
        public int __AppBuild;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AppBuildSpecified;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("AppName", DataType = "string")]
        public string __AppName;
        /// <summary>
        /// The element's type comes from the TypeAndVersion namespace, but it is written under the
        /// name WellAnalysisResult in the PyroSmartDO_1_2.xsd namespace. A null value is omitted
        /// because IsNullable is false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(TypeAndVersion.CTypeAndVersion), ElementName = "WellAnalysisResult", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
        public TypeAndVersion.CTypeAndVersion __WellAnalysisResult;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string AnalysisMethodName {
            get {
                return this.__AnalysisMethodName;
            }
            set {
                this.__AnalysisMethodName = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int Major {
            get {
                return this.__Major;
            }
            set {
                // Assigning 0 still marks Major as specified, so Major="0" is written. Only the
                // flag, not the value, decides whether the attribute appears.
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

        
        /// <summary>
        /// Unlike the constructor, this setter marks the date as specified. The DateTime.Now set at
        /// construction stays out of the XML until this property or CreatedDateUtc is assigned.
        /// </summary>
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
                // ToUniversalTime treats a Local or Unspecified stored value as local time. At
                // UTC+2, a stored 12:00 reads back as 10:00 UTC.
                return this.__CreatedDate.ToUniversalTime();
            }
            set {
                // ToLocalTime treats an Unspecified value as UTC, so assigning 10:00 at UTC+2
                // stores 12:00. A Local value is stored unchanged.
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Edited {
            get {
                return this.__Edited;
            }
            set {
                this.__Edited = value;
            }
        }

        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int Build {
            // Build, Revision and Index follow the same rule as Major. The setter raises the flag,
            // and the getter returns 0 for a value that was never set or read.
            get {
                return this.__Build;
            }
            set {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int AppMajor {
            // The App numbers form a separate set from Major, Minor, Build and Revision. Each has
            // its own Specified flag, so any subset of them can be written.
            get {
                return this.__AppMajor;
            }
            set {
                this.__AppMajor = value;
                this.__AppMajorSpecified = true;
            }
        }
     
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
       
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string AppName {
            get {
                return this.__AppName;
            }
            set {
                this.__AppName = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public TypeAndVersion.CTypeAndVersion WellAnalysisResult {
            get {
                // Reading the result when none is attached creates an empty CTypeAndVersion and
                // keeps it. The next serialization then includes a WellAnalysisResult element even
                // if nothing was filled in.
                if ((this.__WellAnalysisResult == null))
                {
                    this.__WellAnalysisResult = new TypeAndVersion.CTypeAndVersion();
                    }
                return this.__WellAnalysisResult;
            }
            set {
                this.__WellAnalysisResult = value;
            }
        }

        /// <summary>
        /// Sets the creation time from the local clock. XmlSerializer calls this constructor before
        /// reading, so a loaded result without CreatedDate keeps this value with
        /// __CreatedDateSpecified false.
        /// </summary>
        public CWellAnalysisMethodResult() {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
}

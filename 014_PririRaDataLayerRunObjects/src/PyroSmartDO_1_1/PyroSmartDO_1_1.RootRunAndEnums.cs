/*
 * Defines the XML-serializable object model for a PyroSmartDO run document and the enums it uses.
 * It covers the document root PyroSmartDO, its CRun and CInstrumentSetup children,
 * CWellAnalysisMethodResult and CRawData. Each class stores its XML content in public
 * double-underscore fields that XmlSerializer reads and writes. It exposes the same data through
 * XmlIgnore'd properties over those fields. Value-type attributes are paired with a Specified flag
 * that the property setters raise, so such a value is written only after it is assigned through
 * its property or read from XML. Child-object properties create an empty instance on first read,
 * so reading one is enough to make its element appear in later output.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;





namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 
{
    /// <summary>
    /// Holds one analysis-method result for a well. It has a method name, two four-part version
    /// sets (Major/Minor/Build/Revision and AppMajor/AppMinor/AppRevision/AppBuild), creator data,
    /// an Index and an AppName, all as XML attributes. The nested CTypeAndVersion is the only child
    /// element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="PyroSmartDO_1_1.xsd", TypeName="CWellAnalysisMethodResult")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CWellAnalysisMethodResult 
    {
        
        /// <summary>
        /// String attributes have no Specified flag; XmlSerializer leaves a null string attribute
        /// out of the output, so null is how "absent" is expressed for these.
        /// </summary>
        [XmlAttribute(AttributeName="AnalysisMethodName", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __AnalysisMethodName;
        
        /// <summary>
        /// Value-type attribute: without its Specified flag, 0 could not be told apart from "not
        /// given", which is why each int and DateTime attribute here is followed by a flag.
        /// </summary>
        [XmlAttribute(AttributeName="Major", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Major;
        
        /// <summary>
        /// The name is the field name plus "Specified", the XmlSerializer convention. While false,
        /// the Major attribute is not written, and on reading the serializer sets it to true when
        /// the attribute is present. XmlIgnore keeps the flag itself out of the XML. It starts
        /// false, so a value stored straight into __Major without the property setter is dropped on
        /// output.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;
        
        [XmlAttribute(AttributeName="Minor", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Minor;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;
        
        [XmlAttribute(AttributeName="CreatedBy", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        /// <summary>
        /// Serialized as an xs:dateTime attribute; the constructor fills it with the local current
        /// time.
        /// </summary>
        [XmlAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateTime __CreatedDate;
        
        /// <summary>
        /// The constructor sets __CreatedDate but not this flag. A newly built object that is
        /// written without any CreatedDate or CreatedDateUtc setter being called therefore has no
        /// CreatedDate attribute, even though the field holds a time.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        /// <summary>
        /// Edited is kept as a free string attribute, with no Specified flag; null leaves it out.
        /// </summary>
        [XmlAttribute(AttributeName="Edited", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Edited;
        
        [XmlAttribute(AttributeName="Build", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Build;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;
        
        [XmlAttribute(AttributeName="Revision", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Revision;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;
        
        /// <summary>
        /// Index is its own int attribute with its own flag, separate from the version parts above.
        /// </summary>
        [XmlAttribute(AttributeName="Index", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Index;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __IndexSpecified;
        
        /// <summary>
        /// The App* parts each carry an independent flag. Setting AppMajor alone writes only
        /// AppMajor, not the other three App attributes.
        /// </summary>
        [XmlAttribute(AttributeName="AppMajor", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __AppMajor;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AppMajorSpecified;
        
        [XmlAttribute(AttributeName="AppMinor", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __AppMinor;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AppMinorSpecified;
        
        [XmlAttribute(AttributeName="AppRevision", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __AppRevision;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AppRevisionSpecified;
        
        [XmlAttribute(AttributeName="AppBuild", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __AppBuild;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AppBuildSpecified;
        
        [XmlAttribute(AttributeName="AppName", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __AppName;
        
        /// <summary>
        /// Nested result element. Because IsNullable is false, a null field produces no element at
        /// all rather than an xsi:nil element.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="WellAnalysisResult", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.TypeAndVersion.CTypeAndVersion))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PririRa.DataLayer.RunObjects.TypeAndVersion.CTypeAndVersion __WellAnalysisResult;
        
        /// <summary>
        /// The public properties are all XmlIgnore'd so each value is serialized once, through its
        /// backing field, and not a second time through the property.
        /// </summary>
        [XmlIgnore]
        public string AnalysisMethodName 
        {
            get 
            {
                return this.__AnalysisMethodName;
            }
            set 
            {
                this.__AnalysisMethodName = value;
            }
        }
        
        [XmlIgnore]
        public int Major 
        {
            get 
            {
                return this.__Major;
            }
            // Setting through the property always raises __MajorSpecified, so assigning 0 here
            // still writes Major="0".
            set 
            {
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int Minor 
        {
            get 
            {
                return this.__Minor;
            }
            set 
            {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }
        
        [XmlIgnore]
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
        
        [XmlIgnore]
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
        /// A second view over the same __CreatedDate field, not a separate value. The getter
        /// returns ToUniversalTime of the stored time. For example, on a machine at UTC+2, a stored
        /// local 12:00 reads back as 10:00 UTC.
        /// </summary>
        [XmlIgnore]
        public System.DateTime CreatedDateUtc 
        {
            get 
            {
                return this.__CreatedDate.ToUniversalTime();
            }
            // Stores value.ToLocalTime(). ToLocalTime treats a DateTimeKind.Unspecified input as
            // UTC, while the getter's ToUniversalTime treats an Unspecified stored value as local.
            // A round trip through these two properties can therefore shift an Unspecified time by
            // the local offset.
            set 
            {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }
        
        [XmlIgnore]
        public string Edited 
        {
            get 
            {
                return this.__Edited;
            }
            set 
            {
                this.__Edited = value;
            }
        }
        
        [XmlIgnore]
        public int Build 
        {
            get 
            {
                return this.__Build;
            }
            set 
            {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int Revision 
        {
            get 
            {
                return this.__Revision;
            }
            set 
            {
                this.__Revision = value;
                this.__RevisionSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int Index 
        {
            get 
            {
                return this.__Index;
            }
            set 
            {
                this.__Index = value;
                this.__IndexSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int AppMajor 
        {
            get 
            {
                return this.__AppMajor;
            }
            set 
            {
                this.__AppMajor = value;
                this.__AppMajorSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int AppMinor 
        {
            get 
            {
                return this.__AppMinor;
            }
            set 
            {
                this.__AppMinor = value;
                this.__AppMinorSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int AppRevision 
        {
            get 
            {
                return this.__AppRevision;
            }
            set 
            {
                this.__AppRevision = value;
                this.__AppRevisionSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int AppBuild 
        {
            get 
            {
                return this.__AppBuild;
            }
            set 
            {
                this.__AppBuild = value;
                this.__AppBuildSpecified = true;
            }
        }
        
        [XmlIgnore]
        public string AppName 
        {
            get 
            {
                return this.__AppName;
            }
            set 
            {
                this.__AppName = value;
            }
        }
        
        [XmlIgnore]
        public PririRa.DataLayer.RunObjects.TypeAndVersion.CTypeAndVersion WellAnalysisResult 
        {
            // Lazy creation: the first read replaces null with an empty CTypeAndVersion. After
            // that the element is written on serialization, so test __WellAnalysisResult against
            // null to check presence without adding it.
            get 
            {
                if ((this.__WellAnalysisResult == null)) {
                    this.__WellAnalysisResult = new PririRa.DataLayer.RunObjects.TypeAndVersion.CTypeAndVersion();
                }
                return this.__WellAnalysisResult;
            }
            // Assigning null removes the WellAnalysisResult element from the next serialization;
            // the next get recreates an empty one.
            set 
            {
                this.__WellAnalysisResult = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer calls this parameterless constructor before filling fields from XML. When
        /// the CreatedDate attribute is missing from the input, the field keeps the load-time local
        /// Now while __CreatedDateSpecified stays false.
        /// </summary>
        public CWellAnalysisMethodResult() 
        {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Wraps a single raw-data child element of type CPyretRawData; the class has no attributes of
    /// its own.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="PyroSmartDO_1_1.xsd", TypeName="CRawData")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRawData 
    {
        /// <summary>
        /// The XML element is named RyretRawData; that name, not the type name CPyretRawData, is
        /// what the XML must carry for the field to be filled on reading.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="RyretRawData", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CPyretRawData))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPyretRawData __RyretRawData;
        
        [XmlIgnore]
        public CPyretRawData RyretRawData 
        {
            // Same lazy pattern: reading this property makes the RyretRawData element appear in
            // later output.
            get 
            {
                if ((this.__RyretRawData == null)) {
                    this.__RyretRawData = new CPyretRawData();
                }
                return this.__RyretRawData;
            }
            set 
            {
                this.__RyretRawData = value;
            }
        }
        /// <summary>
        /// Empty parameterless constructor, which XmlSerializer requires in order to create the
        /// object when reading.
        /// </summary>
        public CRawData() 
        {
        }
    }
    
    /// <summary>
    /// Describes an instrument setup. It holds Name, CreatedBy and CreatedDate attributes, up to
    /// three instrument-parameter child elements (PyroMarkID, PyroMarkMD, Pyret) and a Note
    /// element.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="PyroSmartDO_1_1.xsd", TypeName="CInstrumentSetup")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CInstrumentSetup 
    {
        
        [XmlAttribute(AttributeName="Name", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [XmlAttribute(AttributeName="CreatedBy", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        [XmlAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateTime __CreatedDate;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        /// <summary>
        /// The three parameter elements are independent fields; nothing in this class limits a
        /// setup to one of them, so any combination may be written or read.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="PyroMarkIDInstrumentParameters", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CPyroMarkIDInstrumentParameters))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPyroMarkIDInstrumentParameters __PyroMarkIDInstrumentParameters;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="PyroMarkMDInstrumentParameters", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CPyroMarkMDInstrumentParameters))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPyroMarkMDInstrumentParameters __PyroMarkMDInstrumentParameters;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="PyretInstrumentParameters", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CPyretInstrumentParameters))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPyretInstrumentParameters __PyretInstrumentParameters;
        
        /// <summary>
        /// Note is a child element rather than an attribute; with IsNullable false, a null Note is
        /// simply omitted.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="Note", IsNullable=false, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        [XmlIgnore]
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
        
        [XmlIgnore]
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
        
        [XmlIgnore]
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
        /// Same local/UTC conversion over __CreatedDate as in CWellAnalysisMethodResult, with the
        /// same Specified behavior.
        /// </summary>
        [XmlIgnore]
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
        
        [XmlIgnore]
        public CPyroMarkIDInstrumentParameters PyroMarkIDInstrumentParameters 
        {
            // Reading any of the three instrument-parameter properties creates and keeps an empty
            // instance, which adds that instrument's element to the output even if no value was
            // ever set on it.
            get 
            {
                if ((this.__PyroMarkIDInstrumentParameters == null)) {
                    this.__PyroMarkIDInstrumentParameters = new CPyroMarkIDInstrumentParameters();
                }
                return this.__PyroMarkIDInstrumentParameters;
            }
            set 
            {
                this.__PyroMarkIDInstrumentParameters = value;
            }
        }
        
        [XmlIgnore]
        public CPyroMarkMDInstrumentParameters PyroMarkMDInstrumentParameters 
        {
            get 
            {
                if ((this.__PyroMarkMDInstrumentParameters == null)) {
                    this.__PyroMarkMDInstrumentParameters = new CPyroMarkMDInstrumentParameters();
                }
                return this.__PyroMarkMDInstrumentParameters;
            }
            set 
            {
                this.__PyroMarkMDInstrumentParameters = value;
            }
        }
        
        [XmlIgnore]
        public CPyretInstrumentParameters PyretInstrumentParameters 
        {
            get 
            {
                if ((this.__PyretInstrumentParameters == null)) {
                    this.__PyretInstrumentParameters = new CPyretInstrumentParameters();
                }
                return this.__PyretInstrumentParameters;
            }
            set 
            {
                this.__PyretInstrumentParameters = value;
            }
        }
        
        [XmlIgnore]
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
        /// Stamps CreatedDate with local Now without raising __CreatedDateSpecified, matching the
        /// other classes with a creation date.
        /// </summary>
        public CInstrumentSetup() 
        {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Describes one run. It carries Name, CreatedBy, CreatedDate, Status and Type attributes, plus
    /// RunInfo, RunSetup, RunAnalysis, RunData, Note and PlateLayout child elements, in that field
    /// order.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="PyroSmartDO_1_1.xsd", TypeName="CRun")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CRun 
    {
        [XmlAttribute(AttributeName="Name", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [XmlAttribute(AttributeName="CreatedBy", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        [XmlAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateTime __CreatedDate;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        /// <summary>
        /// Enum attribute: XmlSerializer writes the XmlEnum name of the value (for example
        /// "RUNNING"), not its number, which is why no DataType is given.
        /// </summary>
        [XmlAttribute(AttributeName="Status")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public RunStatusST __Status;
        
        /// <summary>
        /// __Status starts at RunStatusST.UNKNOWN (0), and with this flag false no Status attribute
        /// is written. Setting Status to UNKNOWN through the property does write Status="UNKNOWN".
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __StatusSpecified;
        
        /// <summary>
        /// Type is a plain string attribute and is not tied to any of the enums below.
        /// </summary>
        [XmlAttribute(AttributeName="Type", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Type;
        
        /// <summary>
        /// RunInfo and RunSetup also appear as separate fields on PyroSmartDO. Filling one place
        /// leaves the other untouched unless the same instance is assigned to both.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="RunInfo", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CRunInfo))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunInfo __RunInfo;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="RunSetup", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CRunSetup))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunSetup __RunSetup;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="RunAnalysis", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CRunAnalysis))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunAnalysis __RunAnalysis;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="RunData", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CRunData))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunData __RunData;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="Note", IsNullable=false, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="PlateLayout", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CPlateLayout))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPlateLayout __PlateLayout;
        
        [XmlIgnore]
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
        
        [XmlIgnore]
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
        
        [XmlIgnore]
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
        
        [XmlIgnore]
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
        
        /// <summary>
        /// The setter raises __StatusSpecified on every assignment, so the value is written even
        /// when it equals the default.
        /// </summary>
        [XmlIgnore]
        public RunStatusST Status 
        {
            get 
            {
                return this.__Status;
            }
            set 
            {
                this.__Status = value;
                this.__StatusSpecified = true;
            }
        }
        
        [XmlIgnore]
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
        
        [XmlIgnore]
        public CRunInfo RunInfo 
        {
            // Lazy getter: the first read creates an empty CRunInfo that is then serialized as a
            // RunInfo element.
            get 
            {
                if ((this.__RunInfo == null)) {
                    this.__RunInfo = new CRunInfo();
                }
                return this.__RunInfo;
            }
            set 
            {
                this.__RunInfo = value;
            }
        }
        
        [XmlIgnore]
        public CRunSetup RunSetup 
        {
            get 
            {
                if ((this.__RunSetup == null)) {
                    this.__RunSetup = new CRunSetup();
                }
                return this.__RunSetup;
            }
            set 
            {
                this.__RunSetup = value;
            }
        }
        
        [XmlIgnore]
        public CRunAnalysis RunAnalysis 
        {
            // Reading RunAnalysis or RunData to inspect them has the same effect and adds empty
            // elements to the output.
            get 
            {
                if ((this.__RunAnalysis == null)) {
                    this.__RunAnalysis = new CRunAnalysis();
                }
                return this.__RunAnalysis;
            }
            set 
            {
                this.__RunAnalysis = value;
            }
        }
        
        [XmlIgnore]
        public CRunData RunData 
        {
            get 
            {
                if ((this.__RunData == null)) {
                    this.__RunData = new CRunData();
                }
                return this.__RunData;
            }
            set 
            {
                this.__RunData = value;
            }
        }
        
        [XmlIgnore]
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
        
        [XmlIgnore]
        public CPlateLayout PlateLayout 
        {
            // PlateLayout follows the same create-on-read rule; assign null to drop it again.
            get 
            {
                if ((this.__PlateLayout == null)) {
                    this.__PlateLayout = new CPlateLayout();
                }
                return this.__PlateLayout;
            }
            set 
            {
                this.__PlateLayout = value;
            }
        }
        
        /// <summary>
        /// Sets __CreatedDate to local Now; the value only reaches the XML once a CreatedDate
        /// setter has raised the Specified flag.
        /// </summary>
        public CRun() 
        {
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Document root. XmlRoot gives the PyroSmartDO element name in the PyroSmartDO_1_1.xsd
    /// namespace, so an XmlSerializer built for typeof(PyroSmartDO) reads and writes whole
    /// documents through this class. It holds a four-part version as attributes and Run, WellSetup,
    /// InstrumentSetup, RunSetup, RunInfo and Changelog as child elements.
    /// </summary>
    [XmlRoot(Namespace="PyroSmartDO_1_1.xsd", ElementName="PyroSmartDO", IsNullable=false)]
    [Serializable]
    public class PyroSmartDO 
    {
        
        /// <summary>
        /// Document version attributes. Each has its Specified flag, so a freshly constructed root
        /// writes none of the four until they are set through the properties.
        /// </summary>
        [XmlAttribute(AttributeName="Major", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Major;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;
        
        [XmlAttribute(AttributeName="Minor", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Minor;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;
        
        [XmlAttribute(AttributeName="Build", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Build;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;
        
        [XmlAttribute(AttributeName="Revision", DataType="int")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Revision;
        
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;
        
        /// <summary>
        /// The single Run element; its own CreatedDate is stamped when CRun is constructed.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="Run", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CRun))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRun __Run;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="WellSetup", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CWellSetup __WellSetup;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="InstrumentSetup", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CInstrumentSetup))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CInstrumentSetup __InstrumentSetup;
        
        /// <summary>
        /// Document-level RunSetup and RunInfo, separate from the same-named children inside CRun;
        /// both sets are read and written independently.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="RunSetup", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CRunSetup))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunSetup __RunSetup;
        
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="RunInfo", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CRunInfo))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRunInfo __RunInfo;
        
        /// <summary>
        /// Changelog child element; like the others, it is omitted while the field is null.
        /// </summary>
        [XmlElement(Namespace="PyroSmartDO_1_1.xsd", ElementName="Changelog", IsNullable=false, Type=typeof(PririRa.DataLayer.RunObjects.PyroSmartDO_1_1.CChangelog))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CChangelog __Changelog;
        
        [XmlIgnore]
        public int Major 
        {
            get 
            {
                return this.__Major;
            }
            set 
            {
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int Minor 
        {
            get 
            {
                return this.__Minor;
            }
            set 
            {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int Build 
        {
            get 
            {
                return this.__Build;
            }
            set 
            {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }
        
        [XmlIgnore]
        public int Revision 
        {
            get 
            {
                return this.__Revision;
            }
            set 
            {
                this.__Revision = value;
                this.__RevisionSpecified = true;
            }
        }
        
        [XmlIgnore]
        public CRun Run 
        {
            // The first read creates a CRun, whose constructor stamps its CreatedDate with local
            // Now at that moment.
            get 
            {
                if ((this.__Run == null)) {
                    this.__Run = new CRun();
                }
                return this.__Run;
            }
            set 
            {
                this.__Run = value;
            }
        }
        
        [XmlIgnore]
        public CWellSetup WellSetup 
        {
            get 
            {
                if ((this.__WellSetup == null)) {
                    this.__WellSetup = new CWellSetup();
                }
                return this.__WellSetup;
            }
            set 
            {
                this.__WellSetup = value;
            }
        }
        
        [XmlIgnore]
        public CInstrumentSetup InstrumentSetup 
        {
            get 
            {
                if ((this.__InstrumentSetup == null)) {
                    this.__InstrumentSetup = new CInstrumentSetup();
                }
                return this.__InstrumentSetup;
            }
            set 
            {
                this.__InstrumentSetup = value;
            }
        }
        
        [XmlIgnore]
        public CRunSetup RunSetup 
        {
            get 
            {
                if ((this.__RunSetup == null)) {
                    this.__RunSetup = new CRunSetup();
                }
                return this.__RunSetup;
            }
            set 
            {
                this.__RunSetup = value;
            }
        }
        
        [XmlIgnore]
        public CRunInfo RunInfo 
        {
            get 
            {
                if ((this.__RunInfo == null)) {
                    this.__RunInfo = new CRunInfo();
                }
                return this.__RunInfo;
            }
            set 
            {
                this.__RunInfo = value;
            }
        }
        
        [XmlIgnore]
        public CChangelog Changelog 
        {
            get 
            {
                if ((this.__Changelog == null)) {
                    this.__Changelog = new CChangelog();
                }
                return this.__Changelog;
            }
            set 
            {
                this.__Changelog = value;
            }
        }
        
        /// <summary>
        /// Does nothing, so every child starts null. A child element appears only after it is
        /// assigned or read through its property.
        /// </summary>
        public PyroSmartDO() 
        {
        }
    }
    
    /// <summary>
    /// Holds only the schema constant. SchemaVersion equals the namespace string, but the
    /// attributes above spell that string out literally, so changing this constant does not change
    /// the XML namespace used by the serializer.
    /// </summary>
    public struct Declarations 
    {
        public const string SchemaVersion = "PyroSmartDO_1_1.xsd";
    }
    
    /// <summary>
    /// Instrument family values. In XML only the XmlEnum name is stored; the numbers matter only in
    /// memory, where MD (0) is the default of an unset field.
    /// </summary>
    [Serializable]
    public enum InstrumentTypeST 
    {
        [XmlEnum(Name="MD")]
        MD = 0,
        [XmlEnum(Name="ID")]
        ID = 1,
        [XmlEnum(Name="Pyret")]
        Pyret = 2,
    }
    
    /// <summary>
    /// Event severity. The numbers do not follow severity, for example Fatal is 2 and Information
    /// is 3, so comparing the numeric values does not rank severity.
    /// </summary>
    [Serializable]
    public enum RunEventSeverityST 
    {
        [XmlEnum(Name="Error")]
        Error = 0,
        [XmlEnum(Name="Warning")]
        Warning = 1,
        [XmlEnum(Name="Fatal")]
        Fatal = 2,
        [XmlEnum(Name="Information")]
        Information = 3,
    }
    
    /// <summary>
    /// Source of a run event. The XmlEnum names here match the member names exactly, and XML text
    /// must match them including case to be read.
    /// </summary>
    [Serializable]
    public enum RunEventTypeST 
    {
        [XmlEnum(Name="Instrument")]
        Instrument = 0,
        [XmlEnum(Name="User")]
        User = 1,
        [XmlEnum(Name="EnvironmentData")]
        EnvironmentData = 2,
        [XmlEnum(Name="Lid")]
        Lid = 3,
        [XmlEnum(Name="Recovery")]
        Recovery = 4,
    }
    
    /// <summary>
    /// Run status used by CRun.Status. UNKNOWN is 0, so it is the value of any status not yet set
    /// or read. Text in the XML that matches no XmlEnum name makes XmlSerializer throw when
    /// reading.
    /// </summary>
    [Serializable]
    public enum RunStatusST 
    {
        [XmlEnum(Name="UNKNOWN")]
        UNKNOWN = 0,
        [XmlEnum(Name="CREATED")]
        CREATED = 1,
        [XmlEnum(Name="RUNNING")]
        RUNNING = 2,
        [XmlEnum(Name="FINISHED")]
        FINISHED = 3,
    }
}

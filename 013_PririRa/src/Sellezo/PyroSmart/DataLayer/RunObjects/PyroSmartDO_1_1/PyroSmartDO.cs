/*
 * Maps the root PyroSmartDO XML element, in schema namespace PyroSmartDO_1_1.xsd, onto an object
 * that XmlSerializer reads and writes. The serializer works only on the public double-underscore
 * fields. The matching public properties are marked XmlIgnore and exist for code callers. Each of
 * the four integer version attributes is paired with a ...Specified flag that decides whether the
 * attribute is written, and the property setters raise that flag. The six child objects become
 * elements only when their fields are non-null, but the property getters create an empty child on
 * first read, so just reading a property can add an empty element to the next serialized output.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	[System.Xml.Serialization.XmlRootAttribute(ElementName="PyroSmartDO", Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
	[System.Serializable()]
	public class PyroSmartDO {
		
		/// <summary>
		/// Raw Major value. XmlSerializer pairs a member with a bool member that has the same name
		/// plus Specified, so __MajorSpecified decides whether this attribute is written. The
		/// serializer sets that flag to true when it reads the attribute from XML.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Major;
		/// <summary>
		/// Stays false on a new object. A value assigned straight to __Major is therefore not
		/// written unless this flag is also set; assigning through the Major property sets it.
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MajorSpecified;
		
		[System.Xml.Serialization.XmlAttribute(AttributeName="Minor", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Minor;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MinorSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Build", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Build;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BuildSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Revision", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Revision;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __RevisionSpecified;
		
		/// <summary>
		/// With IsNullable=false, a null __Run produces no Run element at all rather than a nil
		/// element. The same rule holds for the five child elements that follow.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Run", Type=typeof(CRun), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CRun __Run;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="WellSetup", Type=typeof(CWellSetup), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CWellSetup __WellSetup;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="InstrumentSetup", Type=typeof(CInstrumentSetup), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CInstrumentSetup __InstrumentSetup;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="RunSetup", Type=typeof(CRunSetup), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CRunSetup __RunSetup;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="RunInfo", Type=typeof(CRunInfo), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CRunInfo __RunInfo;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Changelog", Type=typeof(CChangelog), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CChangelog __Changelog;

        /// <summary>
        /// XmlIgnore keeps the serializer from mapping Major a second time from the property as
        /// well as from the field.
        /// </summary>
        [XmlIgnore]
        public int Major
        {
            get
            {
                return __Major;
            }
            // Any assigned value, including 0, marks the attribute as present, so it will be
            // serialized; Minor, Build and Revision follow the same rule.
            set
            {
                __Major = value;
                __MajorSpecified = true;
            }
        }
        [XmlIgnore]
        public int Minor
        {
            get
            {
                return __Minor;
            }
            set
            {
                __Minor = value;
                __MinorSpecified = true;
            }
        }
        [XmlIgnore]
        public int Build
        {
            get
            {
                return __Build;
            }
            set
            {
                __Build = value;
                __BuildSpecified = true;
            }
        }
        [XmlIgnore]
        public int Revision
        {
            get
            {
                return __Revision;
            }
            set
            {
                __Revision = value;
                __RevisionSpecified = true;
            }
        }
        /// <summary>
        /// Lazy getter: a null field is replaced with a new CRun, which is kept, so callers never
        /// get null. A side effect is that merely reading Run makes the Run element appear when the
        /// object is next serialized.
        /// </summary>
        [XmlIgnore]
        public CRun Run
        {
            get
            {
                if (__Run == null)
                {
                    __Run = new CRun();
                }
                return __Run;
            }
            // Assigning null is allowed and drops the Run element from the output; the next get
            // creates a fresh empty one.
            set
            {
                __Run = value;
            }
        }
        /// <summary>
        /// Same create-on-read pattern as Run, with the same effect on serialized output.
        /// </summary>
        [XmlIgnore]
        public CWellSetup WellSetup
        {
            get
            {
                if (__WellSetup == null)
                {
                    __WellSetup = new CWellSetup();
                }
                return __WellSetup;
            }
            set
            {
                __WellSetup = value;
            }
        }
        [XmlIgnore]
        public CInstrumentSetup InstrumentSetup
        {
            get
            {
                if (__InstrumentSetup == null)
                {
                    __InstrumentSetup = new CInstrumentSetup();
                }
                return __InstrumentSetup;
            }
            set
            {
                __InstrumentSetup = value;
            }
        }
        [XmlIgnore]
        public CRunSetup RunSetup
        {
            get
            {
                if (__RunSetup == null)
                {
                    __RunSetup = new CRunSetup();
                }
                return __RunSetup;
            }
            set
            {
                __RunSetup = value;
            }
        }
        /// <summary>
        /// Same create-on-read pattern; a null assignment removes RunInfo from the output until the
        /// next read.
        /// </summary>
        [XmlIgnore]
        public CRunInfo RunInfo
        {
            get
            {
                if (__RunInfo == null)
                {
                    __RunInfo = new CRunInfo();
                }
                return __RunInfo;
            }
            set
            {
                __RunInfo = value;
            }
        }
        /// <summary>
        /// Same create-on-read pattern, so reading Changelog on a loaded object that had no
        /// changelog adds an empty Changelog element when saved.
        /// </summary>
        [XmlIgnore]
        public CChangelog Changelog
        {
            get
            {
                if (__Changelog == null)
                {
                    __Changelog = new CChangelog();
                }
                return __Changelog;
            }
            set
            {
                __Changelog = value;
            }
        }
	}
}

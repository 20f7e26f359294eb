/*
 * Root object for one run, read and written by XmlSerializer in the PyroSmartDO_1_1.xsd namespace.
 * Each value lives in a public double-underscore field that the serializer maps, and a matching
 * XmlIgnore property wraps it for code. The four version numbers become XML attributes guarded by
 * Specified flags. The six child sections become qualified elements that are created on first
 * read.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System.Xml.Serialization;

	/// <summary>
	/// The element is named PyroSmartDO explicitly, so renaming the class does not change the XML
	/// root name.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "PyroSmartDO", Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
	[System.Serializable()]
	public class PyroSmartDO {
		
		/// <summary>
		/// Stored as an int attribute. On write it is emitted only while __MajorSpecified is true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __Major;
		
		/// <summary>
		/// XmlSerializer pairs this flag with __Major by its name. It stays false on a new object,
		/// so a fresh instance writes no Major attribute. On read, the serializer sets it when the
		/// attribute is present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __MajorSpecified;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Major
		{ 
			get
			{
				return __Major;
			} 
			// Setting the value also marks it specified. For example, Major = 0 writes Major="0",
			// while leaving Major unset writes nothing even though it also reads as 0.
			set
			{
				__Major = value;
				__MajorSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __Minor;
		
		/// <summary>
		/// Paired with __Minor in the same way as __MajorSpecified; it is set by the Minor setter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __MinorSpecified;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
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
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Build", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __Build;
		
		/// <summary>
		/// Paired with __Build; it is set by the Build setter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __BuildSpecified;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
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
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Revision", DataType="int")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __Revision;
		
		/// <summary>
		/// Paired with __Revision; it is set by the Revision setter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __RevisionSpecified;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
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
		/// IsNullable=false means a null field produces no Run element at all, rather than an
		/// xsi:nil element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Run", Type=typeof(CRun), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CRun __Run;

		/// <summary>
		/// The property is XmlIgnore so the serializer sees only __Run; without it the Run element
		/// would be written twice.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRun Run
		{ 
			get
			{
				// Lazy creation means callers never get null. Merely reading Run on an object that
				// lacked the element leaves an empty CRun behind, which is then written on the
				// next serialization.
				if (__Run == null)
				{
					__Run = new CRun() ;
				}
				return __Run;
			} 
			// Assigning null clears the element for writing, but the next get replaces it with a
			// new empty instance.
			set
			{
				__Run = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="WellSetup", Type=typeof(CWellSetup), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CWellSetup __WellSetup;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellSetup WellSetup
		{ 
			get
			{
				// Same lazy creation as Run: reading the property fills in an empty CWellSetup
				// that will then be serialized.
				if (__WellSetup == null)
				{
					__WellSetup = new CWellSetup() ;
				}
				return __WellSetup;
			} 
			set
			{
				__WellSetup = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="InstrumentSetup", Type=typeof(CInstrumentSetup), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CInstrumentSetup __InstrumentSetup;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CInstrumentSetup InstrumentSetup
		{ 
			get
			{
				// Reading the property creates an empty CInstrumentSetup if none was loaded.
				if (__InstrumentSetup == null)
				{
					__InstrumentSetup = new CInstrumentSetup() ;
				}
				return __InstrumentSetup;
			} 
			set
			{
				__InstrumentSetup = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="RunSetup", Type=typeof(CRunSetup), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CRunSetup __RunSetup;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRunSetup RunSetup
		{ 
			get
			{
				// Reading the property creates an empty CRunSetup if none was loaded.
				if (__RunSetup == null)
				{
					__RunSetup = new CRunSetup() ;
				}
				return __RunSetup;
			} 
			set
			{
				__RunSetup = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="RunInfo", Type=typeof(CRunInfo), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CRunInfo __RunInfo;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRunInfo RunInfo
		{ 
			get
			{
				// Reading the property creates an empty CRunInfo if none was loaded.
				if (__RunInfo == null)
				{
					__RunInfo = new CRunInfo() ;
				}
				return __RunInfo;
			} 
			set
			{
				__RunInfo = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Changelog", Type=typeof(CChangelog), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CChangelog __Changelog;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CChangelog Changelog
		{ 
			get
			{
				// Reading the property creates an empty CChangelog if none was loaded, so an
				// untouched changelog still appears in the output once it has been read.
				if (__Changelog == null)
				{
					__Changelog = new CChangelog() ;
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

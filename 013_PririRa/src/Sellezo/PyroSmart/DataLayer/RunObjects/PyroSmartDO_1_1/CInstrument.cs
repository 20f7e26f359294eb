/*
 * Describes an instrument for XML serialization. Name, serial number and IP number are attributes,
 * and InstrumentType and SoftwareConfiguration are child elements. Values live in the
 * double-underscore fields that the serializer maps, and the XmlIgnore properties read and write
 * them. InstrumentType is written only when its Specified flag is set, and SoftwareConfiguration
 * is created the first time it is read.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[XmlType(TypeName="CInstrument", Namespace="PyroSmartDO_1_1.xsd")]
	[XmlRoot]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CInstrument {

		#region Private Member
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlAttribute(AttributeName="Name", Form=XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Name;
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlAttribute(AttributeName="SerialNumber", Form=XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __SerialNumber;
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlAttribute(AttributeName="IPNumber", Form=XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __IPNumber;
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlElement(ElementName="InstrumentType", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		public InstrumentTypeST __InstrumentType;
		/// <summary>
		/// Follows the XmlSerializer Specified pattern for __InstrumentType. While the flag is
		/// false the InstrumentType element is left out on write, and the serializer sets it to
		/// true when it reads that element.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __InstrumentTypeSpecified = false;
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlElement(ElementName="SoftwareConfiguration", Type=typeof(CSoftwareConfiguration), IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		public CSoftwareConfiguration __SoftwareConfiguration;
		#endregion

		[XmlIgnore]
		public string Name {
			get { return __Name; }
			set { __Name = value; }
		}

		[XmlIgnore]
		public string SerialNumber {
			get { return __SerialNumber; }
			set { __SerialNumber = value; }
		}

		[XmlIgnore]
		public string IPNumber {
			get { return __IPNumber; }
			set { __IPNumber = value; }
		}

		[XmlIgnore]
		public InstrumentTypeST InstrumentType {
			get { return __InstrumentType; }
			// Any assignment raises the flag, even one that stores the default value, so the
			// element is written from then on.
			set 
			{ 
				__InstrumentType = value;
				this.__InstrumentTypeSpecified = true;
			}
		}

		[XmlIgnore]
		public CSoftwareConfiguration SoftwareConfiguration {
			// Reading this property creates an empty configuration, which is then written as a
			// SoftwareConfiguration element even if nothing was ever added to it.
			get {  
				if (__SoftwareConfiguration == null) 
				{
					__SoftwareConfiguration = new CSoftwareConfiguration();
				}
				return __SoftwareConfiguration;
			}
			set 
			{ 
				__SoftwareConfiguration = value;
			}
		}
	}
}

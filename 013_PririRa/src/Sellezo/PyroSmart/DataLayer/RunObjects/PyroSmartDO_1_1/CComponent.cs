/*
 * Holds a component's name and version as two string attributes for XML serialization. The public
 * double-underscore fields carry the XML mapping. The Name and Version properties are marked
 * XmlIgnore, so each value is written only once.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[XmlType(TypeName="CComponent", Namespace="PyroSmartDO_1_1.xsd")]
	[XmlRoot]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CComponent {

		#region Private Member
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlAttribute(AttributeName="Name", Form=XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Name;
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlAttribute(AttributeName="Version", Form=XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Version;
		#endregion

		/// <summary>
		/// A null value leaves the Name attribute out of the written XML.
		/// </summary>
		[XmlIgnore]
		public string Name {
			get { return __Name; }
			set { __Name = value; }
		}

		[XmlIgnore]
		public string Version {
			get { return __Version; }
			set { __Version = value; }
		}
	}
}

/*
 * Extends CTypeAndVersion with one optional Note child element, serialized under the
 * CWellAnalysisSetup type name. Whatever the base class carries is written alongside it.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "CWellAnalysisSetup", Namespace = "PyroSmartDO_1_1.xsd")]
	public class CWellAnalysisSetup : TypeAndVersion.CTypeAndVersion
	{
		/// <summary>
		/// Null omits the Note element; with IsNullable false, no xsi:nil is written.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "Note", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
		public string __Note;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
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
	}
}

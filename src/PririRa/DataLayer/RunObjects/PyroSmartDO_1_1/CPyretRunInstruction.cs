/*
 * Wraps one instruction string, written as a qualified Instruction child element in the schema
 * namespace. Because IsNullable is false, a null value omits the element instead of writing
 * xsi:nil.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "CPyretRunInstruction", Namespace = "PyroSmartDO_1_1.xsd")]
	public class CPyretRunInstruction 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "Instruction", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
		public string __Instruction;

		/// <summary>
		/// Pass-through wrapper; XmlIgnore keeps the text from also being serialized under this
		/// property's name.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Instruction
		{
			get
			{
				return this.__Instruction;
			}
			set
			{
				this.__Instruction = value;
			}
		}
	}
}

/*
 * Holds a batch's Name and RunNr as two XML attributes of the Batch type. XmlSerializer reads and
 * writes the public __ fields, and the XmlIgnore properties only pass values through to them.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.Serializable()]
	[XmlType(TypeName = "Batch", Namespace = "PyroSmartDO_1_1.xsd")]
	public class Batch 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Name", DataType = "string")]
		public string __Name;

		/// <summary>
		/// The schema types this as nonNegativeInteger, but it is held as text, and the setter does
		/// not check that it contains digits.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "RunNr", DataType = "nonNegativeInteger")]
		public string __RunNr;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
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

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string RunNr
		{
			get
			{
				return this.__RunNr;
			}
			set
			{
				this.__RunNr = value;
			}
		}
	}
}

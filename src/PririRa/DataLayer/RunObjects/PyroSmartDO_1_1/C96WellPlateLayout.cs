/*
 * Holds a plate layout's Rows and Columns as optional int attributes. Each value is written only
 * while its __...Specified flag is true. The property setters turn the flag on, and reading an XML
 * attribute turns it on too. Assigning the public __ int fields directly changes the value but
 * leaves the flag as it was.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "C96WellPlateLayout", Namespace = "PyroSmartDO_1_1.xsd")]
	public class C96WellPlateLayout 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Rows", DataType = "int")]
		public int __Rows;

		/// <summary>
		/// Without this flag, an unset and a zero row count cannot be told apart after a round
		/// trip: both read back as 0, with the flag false only for the missing attribute.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __RowsSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Columns", DataType = "int")]
		public int __Columns;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ColumnsSpecified;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Rows
		{
			get
			{
				return this.__Rows;
			}
			set
			{
				this.__Rows = value;
				// Marking the value as specified here is what makes a later serialization include
				// Rows.
				this.__RowsSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Columns
		{
			get
			{
				return this.__Columns;
			}
			set
			{
				this.__Columns = value;
				this.__ColumnsSpecified = true;
			}
		}
	}
}

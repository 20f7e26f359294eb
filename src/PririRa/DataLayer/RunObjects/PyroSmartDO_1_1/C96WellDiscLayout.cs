/*
 * Holds a disc layout as optional Wells, Rows and Columns int attributes and a free-text
 * WasteWellIndexes attribute. The public __ fields are the serialized members. Each int field's
 * __...Specified companion decides whether XmlSerializer emits it and is set to true when the
 * attribute is read. The wrapper properties set that companion whenever a count is assigned, and
 * they leave the string as given, where null omits the attribute.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "C96WellDiscLayout", Namespace = "PyroSmartDO_1_1.xsd")]
	public class C96WellDiscLayout 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Wells", DataType = "int")]
		public int __Wells;

		/// <summary>
		/// Found by XmlSerializer's naming rule (member name plus "Specified"). Until this is true,
		/// __Wells is skipped on write whatever its value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __WellsSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Rows", DataType = "int")]
		public int __Rows;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __RowsSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Columns", DataType = "int")]
		public int __Columns;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ColumnsSpecified;

		/// <summary>
		/// Declared without a companion flag: a null value leaves the attribute out, and an empty
		/// string writes it with no content.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "WasteWellIndexes")]
		public string __WasteWellIndexes;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Wells
		{
			get
			{
				return this.__Wells;
			}
			set
			{
				this.__Wells = value;
				// A Wells value assigned through this setter always reaches the XML, including 0
				// or a negative number, since nothing checks the range.
				this.__WellsSpecified = true;
			}
		}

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

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string WasteWellIndexes
		{
			get
			{
				return this.__WasteWellIndexes;
			}
			set
			{
				this.__WasteWellIndexes = value;
			}
		}
	}
}

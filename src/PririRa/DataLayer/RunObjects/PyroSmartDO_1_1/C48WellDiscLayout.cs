/*
 * Carries a disc layout's well, row and column counts as optional int attributes, plus
 * WasteWellIndexes as a plain string attribute. Each int is paired with a __...Specified flag that
 * XmlSerializer checks on write and sets on read. The properties raise the flag on assignment, so
 * a value set through them is emitted even if it is 0. The string needs no flag, because it is
 * simply left out while null.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "C48WellDiscLayout", Namespace = "PyroSmartDO_1_1.xsd")]
	public class C48WellDiscLayout 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Wells", DataType = "int")]
		public int __Wells;

		/// <summary>
		/// Stays false after construction, so a new object writes no Wells attribute until the
		/// property is assigned or the attribute is read from XML.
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
				// Raising the flag on every set means that assigning the default 0 still produces
				// Wells="0" in the output.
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

		/// <summary>
		/// This string is written exactly as stored; nothing here parses it or checks it against
		/// Wells, Rows or Columns.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "WasteWellIndexes")]
		public string __WasteWellIndexes;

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

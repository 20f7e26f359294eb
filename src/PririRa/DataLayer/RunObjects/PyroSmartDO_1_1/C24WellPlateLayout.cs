/*
 * Carries a plate layout's row and column counts as optional int attributes. Each count is paired
 * with a __...Specified flag, which XmlSerializer checks before writing the attribute and sets
 * when it reads one. The public setters raise the flag on every assignment, so a count set in code
 * is always written, even when it is 0.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "C24WellPlateLayout", Namespace = "PyroSmartDO_1_1.xsd")]
	public class C24WellPlateLayout 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Rows", DataType = "int")]
		public int __Rows;

		/// <summary>
		/// This flag is not serialized itself. While it is false, __Rows is left out of the XML, so
		/// a 0 after reading means the attribute was absent.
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
				// Raising the flag here matters: a Columns of 0 would otherwise look the same as
				// "not given" and would be dropped on write.
				this.__ColumnsSpecified = true;
			}
		}
	}
}

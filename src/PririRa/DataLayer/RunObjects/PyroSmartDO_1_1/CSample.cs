/*
 * Records a sample's name, creator, creation date and note for XML serialization: the first three
 * as attributes, the note as a child element. The constructor stamps the local time, and
 * CreatedDate or CreatedDateUtc set __CreatedDateSpecified so that the date is written. Until
 * then, only the name, creator and note reach the output, and only where they are non-null.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "CSample", Namespace = "PyroSmartDO_1_1.xsd")]
	public class CSample 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Name", DataType = "string")]
		public string __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CreatedDate", DataType = "dateTime")]
		public System.DateTime __CreatedDate;

		/// <summary>
		/// XmlSerializer also sets this to true when it reads a CreatedDate attribute, so a loaded
		/// sample keeps its date on the next write.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CreatedBy", DataType = "string")]
		public string __CreatedBy;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "Note", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
		public string __Note;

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
		public System.DateTime CreatedDate
		{
			get
			{
				return this.__CreatedDate;
			}
			set
			{
				this.__CreatedDate = value;
				this.__CreatedDateSpecified = true;
			}
		}

		/// <summary>
		/// Round trip: setting 08:00 Utc with local time at UTC+1 stores 09:00 local, and the
		/// getter converts this back to 08:00 UTC.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreatedDateUtc
		{
			get
			{
				return this.__CreatedDate.ToUniversalTime();
			}
			set
			{
				this.__CreatedDate = value.ToLocalTime();
				this.__CreatedDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CreatedBy
		{
			get
			{
				return this.__CreatedBy;
			}
			set
			{
				this.__CreatedBy = value;
			}
		}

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

		/// <summary>
		/// The timestamp set here is overwritten whenever the XML being read contains a
		/// CreatedDate.
		/// </summary>
		public CSample() 
		{
			this.__CreatedDate = System.DateTime.Now;
		}
	}
}

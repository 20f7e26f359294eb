/*
 * Describes one run. Name, creator, creation date, status and type are attributes; info, setup,
 * analysis, data, note and plate layout are child elements. Values live in public __ fields that
 * XmlSerializer handles directly. The XmlIgnore properties wrap those fields, set the Specified
 * flags for the date and status, and create child objects on first read. The constructor stamps
 * the local time, but the date is written only after CreatedDate, CreatedDateUtc or
 * deserialization sets its flag.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "CRun", Namespace = "PyroSmartDO_1_1.xsd")]
	public class CRun 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Name", DataType = "string")]
		public string __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CreatedBy", DataType = "string")]
		public string __CreatedBy;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CreatedDate", DataType = "dateTime")]
		public System.DateTime __CreatedDate;

		/// <summary>
		/// While this is false, the constructor's timestamp stays in memory only and XmlSerializer
		/// skips the CreatedDate attribute.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;

		/// <summary>
		/// Because an enum field always holds some value, the paired __StatusSpecified flag alone
		/// decides whether a Status attribute is emitted.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Status")]
		public RunStatusST __Status;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __StatusSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Type", DataType = "string")]
		public string __Type;

		/// <summary>
		/// Each child element below is qualified in the schema namespace and is omitted while its
		/// field is null, because IsNullable is false.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "RunInfo", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CRunInfo), Namespace = "PyroSmartDO_1_1.xsd")]
		public CRunInfo __RunInfo;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "RunSetup", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CRunSetup), Namespace = "PyroSmartDO_1_1.xsd")]
		public CRunSetup __RunSetup;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "RunAnalysis", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CRunAnalysis), Namespace = "PyroSmartDO_1_1.xsd")]
		public CRunAnalysis __RunAnalysis;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "RunData", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CRunData), Namespace = "PyroSmartDO_1_1.xsd")]
		public CRunData __RunData;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "Note", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
		public string __Note;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "PlateLayout", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CPlateLayout), Namespace = "PyroSmartDO_1_1.xsd")]
		public CPlateLayout __PlateLayout;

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
		/// Converts between the stored value and UTC. Example: with local time at UTC+2, setting
		/// 12:00 of Kind Utc stores 14:00 local, and reading gives back 12:00 UTC. A stored value
		/// of Kind Unspecified is treated as local by ToUniversalTime.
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
				// ToLocalTime treats an Unspecified Kind as UTC, so a value meant as local but
				// given without a Kind is shifted by the local offset.
				this.__CreatedDate = value.ToLocalTime();
				this.__CreatedDateSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public RunStatusST Status
		{
			get
			{
				return this.__Status;
			}
			set
			{
				this.__Status = value;
				this.__StatusSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Type
		{
			get
			{
				return this.__Type;
			}
			set
			{
				this.__Type = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRunInfo RunInfo
		{
			get
			{
				// A read creates an empty CRunInfo. After any read of RunInfo, the serializer
				// writes a RunInfo element even if nothing was filled in; assigning null removes
				// it again.
				if(this.__RunInfo == null)
				{
					this.__RunInfo = new CRunInfo();
				}
				return this.__RunInfo;
			}
			set
			{
				this.__RunInfo = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRunSetup RunSetup
		{
			// Same lazy creation as RunInfo: merely reading RunSetup makes it part of the next
			// serialized output.
			get
			{
				if(this.__RunSetup == null)
				{
					this.__RunSetup = new CRunSetup();
				}
				return this.__RunSetup;
			}
			set
			{
				this.__RunSetup = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRunAnalysis RunAnalysis
		{
			get
			{
				if(this.__RunAnalysis == null)
				{
					this.__RunAnalysis = new CRunAnalysis();
				}
				return this.__RunAnalysis;
			}
			set
			{
				this.__RunAnalysis = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRunData RunData
		{
			// Also created on demand, so code can fill RunData without a null check, at the cost
			// of an empty RunData element if nothing is added.
			get
			{
				if(this.__RunData == null)
				{
					this.__RunData = new CRunData();
				}
				return this.__RunData;
			}
			set
			{
				this.__RunData = value;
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

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CPlateLayout PlateLayout
		{
			// PlateLayout follows the same rule: the first read replaces null with a new
			// CPlateLayout that is then serialized.
			get
			{
				if(this.__PlateLayout == null)
				{
					this.__PlateLayout = new CPlateLayout();
				}
				return this.__PlateLayout;
			}
			set
			{
				this.__PlateLayout = value;
			}
		}

		/// <summary>
		/// Stamps the local time on construction. XmlSerializer calls this parameterless
		/// constructor before filling fields on read, so an XML without CreatedDate keeps this time
		/// with the flag still false.
		/// </summary>
		public CRun() 
		{
			this.__CreatedDate = System.DateTime.Now;
		}
	}
}

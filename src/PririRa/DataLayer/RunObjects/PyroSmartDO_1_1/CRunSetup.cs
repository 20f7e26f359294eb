/*
 * Describes the setup of a run. Creation date, name and creator are attributes; instrument setup,
 * well setups, batch, note, instrument and run instruction are child elements. As in the other run
 * objects, public __ fields carry the XML and XmlIgnore properties wrap them. The date setters
 * raise __CreatedDateSpecified, and each object-valued getter creates an empty child when the
 * field is null, which makes that child appear in the next serialization.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Serializable()]
	[XmlType(TypeName = "CRunSetup", Namespace = "PyroSmartDO_1_1.xsd")]
	public class CRunSetup 
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CreatedDate", DataType = "dateTime")]
		public System.DateTime __CreatedDate;

		/// <summary>
		/// Pairs with __CreatedDate by XmlSerializer's Specified naming rule, and is false after
		/// construction.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "Name", DataType = "string")]
		public string __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName = "CreatedBy", DataType = "string")]
		public string __CreatedBy;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "InstrumentSetup", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CInstrumentSetup), Namespace = "PyroSmartDO_1_1.xsd")]
		public CInstrumentSetup __InstrumentSetup;

		/// <summary>
		/// WellSetups is a wrapper class, so this is a single WellSetups element whose repeated
		/// WellSetup children come from its collection.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "WellSetups", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(WellSetups), Namespace = "PyroSmartDO_1_1.xsd")]
		public WellSetups __WellSetups;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "Batch", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Batch), Namespace = "PyroSmartDO_1_1.xsd")]
		public Batch __Batch;

		/// <summary>
		/// Null leaves the Note element out, while an empty string writes an empty Note element.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "Note", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
		public string __Note;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "Instrument", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CInstrument), Namespace = "PyroSmartDO_1_1.xsd")]
		public CInstrument __Instrument;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "RunInstruction", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CRunInstruction), Namespace = "PyroSmartDO_1_1.xsd")]
		public CRunInstruction __RunInstruction;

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
		/// Example: with local time at UTC-5, a stored 09:00 local value reads as 14:00 UTC, and
		/// setting 14:00 UTC stores 09:00 local. Both date setters mark the date as specified.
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
		public CInstrumentSetup InstrumentSetup
		{
			get
			{
				if(this.__InstrumentSetup == null)
				{
					this.__InstrumentSetup = new CInstrumentSetup();
				}
				return this.__InstrumentSetup;
			}
			set
			{
				this.__InstrumentSetup = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public WellSetups WellSetups
		{
			get
			{
				// Because of this lazy creation, even reading WellSetups.Count on a new setup adds
				// an empty WellSetups element to the output.
				if(this.__WellSetups == null)
				{
					this.__WellSetups = new WellSetups();
				}
				return this.__WellSetups;
			}
			set
			{
				this.__WellSetups = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Batch Batch
		{
			get
			{
				// The Batch child created here has null Name and RunNr, so it serializes as a bare
				// Batch element with no attributes.
				if(this.__Batch == null)
				{
					this.__Batch = new Batch();
				}
				return this.__Batch;
			}
			set
			{
				this.__Batch = value;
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
		public CInstrument Instrument
		{
			get
			{
				if(this.__Instrument == null)
				{
					this.__Instrument = new CInstrument();
				}
				return this.__Instrument;
			}
			set
			{
				this.__Instrument = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRunInstruction RunInstruction
		{
			get
			{
				if(this.__RunInstruction == null)
				{
					this.__RunInstruction = new CRunInstruction();
				}
				return this.__RunInstruction;
			}
			set
			{
				this.__RunInstruction = value;
			}
		}

		/// <summary>
		/// The parameterless constructor XmlSerializer needs. It sets the local time but not the
		/// flag, so the date stays unwritten until it is set or read.
		/// </summary>
		public CRunSetup() 
		{
			this.__CreatedDate = System.DateTime.Now;
		}
	}
}

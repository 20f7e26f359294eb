/*
 * These classes hold a run's instrument settings, run details, well list, change records and raw
 * data as plain objects that XmlSerializer reads and writes against the "PyroSmartDO_1_1.xsd"
 * namespace. Serialization goes only through the public double-underscore fields, because every
 * friendly property is marked XmlIgnore and simply reads or writes those fields. Value-type fields
 * are paired with a "...Specified" flag that decides whether the element or attribute is written.
 * The property setters raise that flag, while the serializer raises it when it reads the item.
 * CRunInfo, WellInfos and CWellInfo items nest into one document tree, and the collection getters
 * create their backing objects on first read.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System.Xml.Serialization;

	/// <summary>
	/// A flat record of numeric and boolean run settings, where each setting has three members: a
	/// serialized field, an ignored Specified flag, and a property wrapper. A setting is written to
	/// XML only when its flag is true, so a fresh instance serializes as an empty element even
	/// though every field holds 0 or false. To change or add a setting safely, keep the
	/// three-member pattern and matching names, since XmlSerializer pairs the flag with its field
	/// only by the "Specified" suffix.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyroMarkIDInstrumentParameters", Namespace="PyroSmartDO_1_1.xsd")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CPyroMarkIDInstrumentParameters {
		
		/// <summary>
		/// The element name and the xs:decimal type come from the attribute, not the field name, so
		/// renaming this field does not change the XML. Form=Qualified puts the element in the
		/// schema namespace.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __BlockTemperature;
		
		/// <summary>
		/// XmlSerializer treats a bool member named after another member plus "Specified" as that
		/// member's presence switch, even when the switch itself carries XmlIgnore. When it is
		/// false the BlockTemperature element is left out on write. On read, the serializer sets it
		/// to true only if the element was present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __BlockTemperatureSpecified;
		
		/// <summary>
		/// This wrapper is hidden from XML so the value is not written twice. The field above
		/// remains the only serialized form.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal BlockTemperature
		{
			get
			{
				return this.__BlockTemperature;
			}
			set
			{
				this.__BlockTemperature = value;
				// Raising the flag here means any assignment, including 0, makes the element
				// appear in the output. For example, setting BlockTemperature = 0m writes a
				// BlockTemperature element with the value 0. Nothing in this class lowers the flag
				// again, so to drop the element a caller must clear __BlockTemperatureSpecified
				// directly.
				this.__BlockTemperatureSpecified = true;
			}
		}
		
		/// <summary>
		/// Uses the same field, flag and property pattern as BlockTemperature, mapped to its own
		/// element name.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __BlockTemperatureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __BlockTemperatureDiffSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal BlockTemperatureDiff
		{
			get
			{
				return this.__BlockTemperatureDiff;
			}
			set
			{
				this.__BlockTemperatureDiff = value;
				this.__BlockTemperatureDiffSpecified = true;
			}
		}
		
		/// <summary>
		/// Declared as xs:int rather than decimal, so fractional values cannot be stored here. Its
		/// presence is controlled by __CycleTimeSpecified in the same way as the decimal settings.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="CycleTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __CycleTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CycleTimeSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int CycleTime
		{
			get
			{
				return this.__CycleTime;
			}
			set
			{
				this.__CycleTime = value;
				// As with every setter in this class, assigning a value is enough to mark it for
				// output.
				this.__CycleTimeSpecified = true;
			}
		}
		
		/// <summary>
		/// Another decimal setting that follows the standard pattern. The element is omitted until
		/// the property is assigned or the element is read from XML.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="EnzymemixPulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __EnzymemixPulseTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __EnzymemixPulseTimeSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal EnzymemixPulseTime
		{
			get
			{
				return this.__EnzymemixPulseTime;
			}
			set
			{
				this.__EnzymemixPulseTime = value;
				this.__EnzymemixPulseTimeSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __MixerSpeed;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __MixerSpeedSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal MixerSpeed
		{
			get
			{
				return this.__MixerSpeed;
			}
			set
			{
				this.__MixerSpeed = value;
				this.__MixerSpeedSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeedDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __MixerSpeedDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __MixerSpeedDiffSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal MixerSpeedDiff
		{
			get
			{
				return this.__MixerSpeedDiff;
			}
			set
			{
				this.__MixerSpeedDiff = value;
				this.__MixerSpeedDiffSpecified = true;
			}
		}
		
		/// <summary>
		/// Like the other pressure settings in this class, this one is typed as an int and follows
		/// the same presence rule.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __NucleotidePressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __NucleotidePressureSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePressure
		{
			get
			{
				return this.__NucleotidePressure;
			}
			set
			{
				this.__NucleotidePressure = value;
				this.__NucleotidePressureSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __NucleotidePressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __NucleotidePressureDiffSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePressureDiff
		{
			get
			{
				return this.__NucleotidePressureDiff;
			}
			set
			{
				this.__NucleotidePressureDiff = value;
				this.__NucleotidePressureDiffSpecified = true;
			}
		}
		
		/// <summary>
		/// Priming time is a decimal, while its companion priming pressures below are ints. Keep
		/// the DataType in the attribute consistent with the CLR type when editing.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __NucleotidePrimingTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingTimeSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal NucleotidePrimingTime
		{
			get
			{
				return this.__NucleotidePrimingTime;
			}
			set
			{
				this.__NucleotidePrimingTime = value;
				this.__NucleotidePrimingTimeSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __NucleotidePrimingPressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingPressureSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePrimingPressure
		{
			get
			{
				return this.__NucleotidePrimingPressure;
			}
			set
			{
				this.__NucleotidePrimingPressure = value;
				this.__NucleotidePrimingPressureSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __NucleotidePrimingPressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingPressureDiffSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int NucleotidePrimingPressureDiff
		{
			get
			{
				return this.__NucleotidePrimingPressureDiff;
			}
			set
			{
				this.__NucleotidePrimingPressureDiff = value;
				this.__NucleotidePrimingPressureDiffSpecified = true;
			}
		}
		
		/// <summary>
		/// Decimal time setting, handled by the same presence pattern as the other settings.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __NucleotidePulseTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __NucleotidePulseTimeSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal NucleotidePulseTime
		{
			get
			{
				return this.__NucleotidePulseTime;
			}
			set
			{
				this.__NucleotidePulseTime = value;
				this.__NucleotidePulseTimeSpecified = true;
			}
		}
		
		/// <summary>
		/// The reagent pressure fields mirror the nucleotide pressure fields above. The int element
		/// is written only when __ReagentPressureSpecified is true.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __ReagentPressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ReagentPressureSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPressure
		{
			get
			{
				return this.__ReagentPressure;
			}
			set
			{
				this.__ReagentPressure = value;
				this.__ReagentPressureSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __ReagentPressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ReagentPressureDiffSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPressureDiff
		{
			get
			{
				return this.__ReagentPressureDiff;
			}
			set
			{
				this.__ReagentPressureDiff = value;
				this.__ReagentPressureDiffSpecified = true;
			}
		}
		
		/// <summary>
		/// Decimal reagent priming time, following the same field, flag and property triple.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __ReagentPrimingTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingTimeSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal ReagentPrimingTime
		{
			get
			{
				return this.__ReagentPrimingTime;
			}
			set
			{
				this.__ReagentPrimingTime = value;
				this.__ReagentPrimingTimeSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __ReagentPrimingPressure;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingPressureSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPrimingPressure
		{
			get
			{
				return this.__ReagentPrimingPressure;
			}
			set
			{
				this.__ReagentPrimingPressure = value;
				this.__ReagentPrimingPressureSpecified = true;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
		public int __ReagentPrimingPressureDiff;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingPressureDiffSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int ReagentPrimingPressureDiff
		{
			get
			{
				return this.__ReagentPrimingPressureDiff;
			}
			set
			{
				this.__ReagentPrimingPressureDiff = value;
				this.__ReagentPrimingPressureDiffSpecified = true;
			}
		}
		
		/// <summary>
		/// This decimal setting follows the standard pattern.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SubstratePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		public decimal __SubstratePulseTime;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SubstratePulseTimeSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal SubstratePulseTime
		{
			get
			{
				return this.__SubstratePulseTime;
			}
			set
			{
				this.__SubstratePulseTime = value;
				this.__SubstratePulseTimeSpecified = true;
			}
		}
		
		/// <summary>
		/// A boolean setting typed as xs:boolean. A false value is still written when the flag is
		/// set, so "false" and "absent" are two different states in the XML.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ESFlag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd")]
		public bool __ESFlag;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ESFlagSpecified;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ESFlag
		{
			get
			{
				return this.__ESFlag;
			}
			set
			{
				this.__ESFlag = value;
				// Setting ESFlag = false therefore writes an ESFlag element whose value is false,
				// rather than leaving the element out.
				this.__ESFlagSpecified = true;
			}
		}
	}
}
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	/// <summary>
	/// Describes a single run. Name, CreatedDate and CreatedBy are written as XML attributes, while
	/// the well list and the string fields are child elements. Only CreatedDate has a presence
	/// flag, because a string left null is simply omitted by XmlSerializer.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunInfo", Namespace="PyroSmartDO_1_1.xsd")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CRunInfo {
		
		/// <summary>
		/// This field is an XML attribute, not an element, so it has no Specified partner. A null
		/// value means the attribute is not written at all.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
		public string __Name;
		
		/// <summary>
		/// Serialized as an xs:dateTime attribute. The value keeps whatever DateTimeKind it holds,
		/// which affects how the serializer writes the time zone.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
		public System.DateTime __CreatedDate;
		
		/// <summary>
		/// The constructor fills __CreatedDate but leaves this flag false. As a result, a new
		/// CRunInfo omits CreatedDate on write unless the date is assigned through a property or
		/// was read from XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
		public string __CreatedBy;
		
		/// <summary>
		/// Type=typeof(WellInfos) binds the element to the wrapper class below. The wrapper then
		/// writes each well as its own WellInfo child element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellInfos), ElementName="WellInfos", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public WellInfos __WellInfos;
		
		/// <summary>
		/// String elements with IsNullable=false are left out when null rather than written with
		/// xsi:nil. This applies here and to the Cassette, ReagentId, PlateId and Barcode fields
		/// that follow.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Note;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Cassette", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Cassette;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __ReagentId;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="PlateId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __PlateId;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Barcode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Barcode;
		
		/// <summary>
		/// A plain passthrough to the attribute field. It has no flag to maintain because a null
		/// string already suppresses the attribute.
		/// </summary>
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
		
		/// <summary>
		/// Stores the value as given, with no conversion, and marks the date for output.
		/// </summary>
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
		/// A UTC view over the same stored field, since there is no separate UTC storage. The
		/// stored value is kept in local time.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime CreatedDateUtc
		{
			get
			{
				// ToUniversalTime treats an Unspecified-kind value as local time. For example,
				// with a UTC+2 zone a stored value of 12:00 is returned as 10:00 UTC.
				return this.__CreatedDate.ToUniversalTime();
			}
			set
			{
				// ToLocalTime treats an Unspecified-kind input as UTC. On the same UTC+2 zone,
				// assigning 10:00 stores 12:00 local. An input that is already Local-kind is
				// stored unchanged.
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
		
		/// <summary>
		/// Reading this property never returns null, because it creates an empty WellInfos on first
		/// read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public WellInfos WellInfos
		{
			get
			{
				// Because of this lazy creation, merely reading WellInfos replaces a null field
				// with an object. That object is then written as an empty WellInfos element,
				// whereas a null field would have been omitted.
				if((this.__WellInfos == null)) {
					this.__WellInfos = new WellInfos();
				}
				return this.__WellInfos;
			}
			set
			{
				// Assigning null is allowed. It removes the element from output until the getter
				// is read again.
				this.__WellInfos = value;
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
		public string Cassette
		{
			get
			{
				return this.__Cassette;
			}
			set
			{
				this.__Cassette = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ReagentId
		{
			get
			{
				return this.__ReagentId;
			}
			set
			{
				this.__ReagentId = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string PlateId
		{
			get
			{
				return this.__PlateId;
			}
			set
			{
				this.__PlateId = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Barcode
		{
			get
			{
				return this.__Barcode;
			}
			set
			{
				this.__Barcode = value;
			}
		}
		
		/// <summary>
		/// Constructing the object stamps it with the current local time.
		/// </summary>
		public CRunInfo()
		{
			// Uses DateTime.Now, which has Local kind, so the CreatedDateUtc getter converts it
			// using the machine's time zone. The presence flag is intentionally left false here.
			this.__CreatedDate = System.DateTime.Now;
		}
	}
}
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;

	/// <summary>
	/// A wrapper around CWellInfoCollection that also presents it as a list. Every member goes
	/// through the WellInfoCollection property, so the inner collection is created on first use and
	/// these calls do not hit a null reference even when no collection was assigned or
	/// deserialized.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="WellInfos", Namespace="PyroSmartDO_1_1.xsd")]
	public class WellInfos {
		
		/// <summary>
		/// Applying XmlElement to the collection makes each CWellInfo item a repeated WellInfo
		/// element directly under WellInfos, with no extra wrapper element. On read, the serializer
		/// fills this field with those items.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellInfo), ElementName="WellInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CWellInfoCollection __WellInfoCollection;
		
		/// <summary>
		/// DispId(-4) is the COM DISPID_NEWENUM id, so COM clients can enumerate the wells. The
		/// enumerator comes straight from the inner collection.
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator()
		{
			return this.WellInfoCollection.GetEnumerator();
		}
		
		/// <summary>
		/// Forwards to the collection and returns whatever the collection's Add returns.
		/// </summary>
		public CWellInfo Add(CWellInfo obj)
		{
			return this.WellInfoCollection.Add(obj);
		}
		
		/// <summary>
		/// Read-only. Wells can be replaced only through Remove and Add, or by setting
		/// WellInfoCollection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellInfo this[int index]
		{
			get
			{
				return this.WellInfoCollection[index];
			}
		}
		
		/// <summary>
		/// Reading Count on a fresh instance creates the backing collection as a side effect.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count
		{
			get
			{
				return this.WellInfoCollection.Count;
			}
		}
		
		public void Clear()
		{
			this.WellInfoCollection.Clear();
		}
		
		/// <summary>
		/// Looks up the item at the index first, then removes it by value, and returns the removed
		/// object to the caller. Because the overloads differ only by parameter type, passing an
		/// int selects this overload, while passing a boxed int selects Remove(object).
		/// </summary>
		public CWellInfo Remove(int index)
		{
			CWellInfo temp0 = this.WellInfoCollection[index];
			this.WellInfoCollection.Remove(temp0);
			return temp0;
		}
		
		/// <summary>
		/// Removes by object identity or equality as defined by the inner collection. Unlike
		/// Remove(int), it returns nothing.
		/// </summary>
		public void Remove(object obj)
		{
			this.WellInfoCollection.Remove(obj);
		}
		
		/// <summary>
		/// This is the single access point that every member above uses. Assigning a different
		/// collection replaces the wells that will be serialized.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellInfoCollection WellInfoCollection
		{
			get
			{
				// Lazily creates the collection, so WellInfos never exposes a null list, even when
				// the XML contained no WellInfo elements.
				if((this.__WellInfoCollection == null)) {
					this.__WellInfoCollection = new CWellInfoCollection();
				}
				return this.__WellInfoCollection;
			}
			set
			{
				this.__WellInfoCollection = value;
			}
		}
	}
}
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System.Xml.Serialization;

	/// <summary>
	/// One audit entry. Index, ChangedBy, ChangedDate and Well are written as attributes, while
	/// Description, Source, FromValue, ToValue and Type are child elements. The class follows the
	/// same field, flag and property conventions as CRunInfo.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CChange", Namespace="PyroSmartDO_1_1.xsd")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CChange {
		
		/// <summary>
		/// The int attribute is written only when __IndexSpecified is true. The Index setter raises
		/// that flag, so an index of 0 is written only after it has been explicitly assigned.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", DataType="int")]
		public int __Index;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __IndexSpecified;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ChangedBy", DataType="string")]
		public string __ChangedBy;
		
		/// <summary>
		/// Works like CRunInfo.__CreatedDate: the constructor fills the value, but the attribute
		/// appears only once __ChangedDateSpecified becomes true.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ChangedDate", DataType="dateTime")]
		public System.DateTime __ChangedDate;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ChangedDateSpecified;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Well", DataType="string")]
		public string __Well;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Description;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Source", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Source;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="FromValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __FromValue;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ToValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __ToValue;
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Type;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Index
		{
			get
			{
				return this.__Index;
			}
			set
			{
				this.__Index = value;
				this.__IndexSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ChangedBy
		{
			get
			{
				return this.__ChangedBy;
			}
			set
			{
				this.__ChangedBy = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime ChangedDate
		{
			get
			{
				return this.__ChangedDate;
			}
			set
			{
				this.__ChangedDate = value;
				this.__ChangedDateSpecified = true;
			}
		}
		
		/// <summary>
		/// A UTC view over the same stored field. Getting converts with ToUniversalTime, and
		/// setting converts back with ToLocalTime. An Unspecified-kind input is treated as UTC on
		/// set and as local on get.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime ChangedDateUtc
		{
			get
			{
				return this.__ChangedDate.ToUniversalTime();
			}
			set
			{
				this.__ChangedDate = value.ToLocalTime();
				this.__ChangedDateSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Well
		{
			get
			{
				return this.__Well;
			}
			set
			{
				this.__Well = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Description
		{
			get
			{
				return this.__Description;
			}
			set
			{
				this.__Description = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Source
		{
			get
			{
				return this.__Source;
			}
			set
			{
				this.__Source = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string FromValue
		{
			get
			{
				return this.__FromValue;
			}
			set
			{
				this.__FromValue = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ToValue
		{
			get
			{
				return this.__ToValue;
			}
			set
			{
				this.__ToValue = value;
			}
		}
		
		/// <summary>
		/// This property only exposes the string Type element. It has no link to System.Type.
		/// </summary>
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
		
		/// <summary>
		/// Stamps the change with the current local time, without marking it for output.
		/// </summary>
		public CChange()
		{
			this.__ChangedDate = System.DateTime.Now;
		}
	}
}
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System.Xml.Serialization;

	/// <summary>
	/// Holds a single string Data element, with no presence flag. A null value leaves the element
	/// out.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyretRawData", Namespace="PyroSmartDO_1_1.xsd")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CPyretRawData {
		
		/// <summary>
		/// Stored and serialized as xs:string with no transformation in this class, so any encoding
		/// of the raw data is left to the code that fills it.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Data", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
		public string __Data;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Data
		{
			get
			{
				return this.__Data;
			}
			set
			{
				this.__Data = value;
			}
		}
	}
}

/*
 * Defines the objects that a run setup is read from and written to XML as, all in the
 * PyroSmartDO_1_1.xsd namespace. Each class keeps its XML shape on public double-underscore fields
 * and offers XmlIgnore'd properties as the programming interface, so the serializer sees each
 * value once. Scalar values are paired with a bool Specified flag that the property setter raises,
 * which decides whether the element or attribute is written at all. Child objects are created on
 * first read of their property, and WellSetups routes all list operations through one lazily
 * created CWellSetupCollection.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

using Sellezo.PyroSmart.Utility;


namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{
	/// <summary>
	/// Holds instrument settings as independent optional values. A value reaches the XML only after
	/// its property is set, or after the serializer found its element on read, because each field
	/// has its own Specified flag. Nothing in this class relates a value to its Diff partner or
	/// checks a range. The EditorBrowsable Advanced marks on the class and its fields hide them
	/// from editor completion lists under default settings.
	/// </summary>
	[System.SerializableAttribute(), System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyretInstrumentParameters", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced), System.Xml.Serialization.XmlRootAttribute()]
	/// <summary>
	/// A CPyretInstrumentParameters represents a set of Pyret Instrument parameters.
	/// 
	/// See class CInstrumentSetup for the definitions of its members.
	/// </summary>				
	public class CPyretInstrumentParameters
	{
		/// <summary>
		/// Serialized as a namespace-qualified BlockTemperature element of schema type decimal. A
		/// fresh object holds 0 here, and that 0 is never written unless the flag below is true.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("BlockTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __BlockTemperature;

		/// <summary>
		/// XmlSerializer pairs a field with a bool member of the same name plus "Specified". When
		/// it is false on write, the BlockTemperature element is left out. On read it is set to
		/// true when the element is present. XmlIgnore keeps the flag itself out of the XML without
		/// turning this pairing off.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __BlockTemperatureSpecified;

		/// <summary>
		/// This value has its own flag, so setting BlockTemperature does not mark this value for
		/// output, and the reverse is also true.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("BlockTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __BlockTemperatureDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __BlockTemperatureDiffSpecified;

		/// <summary>
		/// An int element, unlike the decimal temperatures. Text in the XML that is not a valid
		/// xs:int makes deserialization fail rather than being rounded.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("CycleTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __CycleTime;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __CycleTimeSpecified;

		/// <summary>
		/// Same optional pattern as the fields above. An element that is absent on read leaves the
		/// value at 0 and the flag false.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("EnzymemixPulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __EnzymemixPulseTime;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __EnzymemixPulseTimeSpecified;

		[System.Xml.Serialization.XmlElementAttribute("MixerSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __MixerSpeed;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __MixerSpeedSpecified;

		[System.Xml.Serialization.XmlElementAttribute("MixerSpeedDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __MixerSpeedDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __MixerSpeedDiffSpecified;

		/// <summary>
		/// Pressures are stored as int with DataType int. Fractional pressure values cannot be kept
		/// here even though the times and temperatures are decimal.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __NucleotidePressure;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __NucleotidePressureSpecified;


		/// <summary>
		/// The Diff value is optional in its own right. A file may carry NucleotidePressure without
		/// NucleotidePressureDiff, and the reverse.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("NucleotidePressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __NucleotidePressureDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __NucleotidePressureDiffSpecified;

		[System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __NucleotidePrimingTime;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingTimeSpecified;

		[System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __NucleotidePrimingPressure;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingPressureSpecified;

		[System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __NucleotidePrimingPressureDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __NucleotidePrimingPressureDiffSpecified;

		[System.Xml.Serialization.XmlElementAttribute("NucleotidePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __NucleotidePulseTime;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __NucleotidePulseTimeSpecified;

		[System.Xml.Serialization.XmlElementAttribute("ReagentPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __ReagentPressure;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ReagentPressureSpecified;

		[System.Xml.Serialization.XmlElementAttribute("ReagentPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __ReagentPressureDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ReagentPressureDiffSpecified;

		[System.Xml.Serialization.XmlElementAttribute("ReagentPrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __ReagentPrimingTime;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingTimeSpecified;

		[System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __ReagentPrimingPressure;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingPressureSpecified;

		[System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __ReagentPrimingPressureDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ReagentPrimingPressureDiffSpecified;

		[System.Xml.Serialization.XmlElementAttribute("SubstratePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __SubstratePulseTime;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __SubstratePulseTimeSpecified;

		/// <summary>
		/// A bool whose default false is indistinguishable from an explicit false. Only
		/// __ESFlagSpecified tells them apart. When the flag is set, false is written as the
		/// element text "false" rather than being omitted.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ESFlag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ESFlag;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ESFlagSpecified;


		/// <summary>
		/// FanSpeed is an int like the pressures and follows the same Specified rule.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("FanSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public int __FanSpeed;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __FanSpeedSpecified;

		/// <summary>
		/// The lid temperature and its Diff follow the same pattern. A lid temperature set to 0 is
		/// still written once its flag is true.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __ProcessChamberLidTemperature;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ProcessChamberLidTemperatureSpecified;

		[System.Xml.Serialization.XmlElementAttribute("ProcessChamberLidTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __ProcessChamberLidTemperatureDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __ProcessChamberLidTemperatureDiffSpecified;

		[System.Xml.Serialization.XmlElementAttribute("StartCoolingTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __StartCoolingTemperature;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __StartCoolingTemperatureSpecified;

		[System.Xml.Serialization.XmlElementAttribute("CoolingTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __CoolingTemperature;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __CoolingTemperatureSpecified;

		[System.Xml.Serialization.XmlElementAttribute("CoolingTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __CoolingTemperatureDiff;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __CoolingTemperatureDiffSpecified;

		/// <summary>
		/// The last optional value in this class. Element order in the output follows field
		/// declaration order, so moving fields changes the written XML order.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("StopProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public decimal __StopProcessChamberLidTemperature;

		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __StopProcessChamberLidTemperatureSpecified;


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for BlockTemperature.
		///</summary>
		public decimal BlockTemperature
		{
			// The setter stores the value and then raises the flag. It accepts any decimal,
			// including negatives and 0, and 0 is then written to the XML.
			set
			{
				__BlockTemperature = value;  
				__BlockTemperatureSpecified = true;
			}
			// Returns 0 when nothing was set or read. Callers needing to know whether the value
			// exists must check __BlockTemperatureSpecified. No property lowers the flag again;
			// that takes assigning false to the field directly.
			get
			{
				return __BlockTemperature;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for BlockTemperatureDiff.
		///</summary>
		public decimal BlockTemperatureDiff
		{
			set
			{
				__BlockTemperatureDiff = value;  
				__BlockTemperatureDiffSpecified = true;
			}
			get
			{
				return __BlockTemperatureDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for CycleTime.
		///</summary>
		public int CycleTime
		{
			// Assigning CycleTime = 0 still marks it specified, so a zero cycle time is emitted
			// rather than omitted.
			set
			{
				__CycleTime = value;  
				__CycleTimeSpecified = true;
			}
			get
			{
				return __CycleTime;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for EnzymemixPulseTime.
		///</summary>
		public decimal EnzymemixPulseTime
		{
			set
			{
				__EnzymemixPulseTime = value;  
				__EnzymemixPulseTimeSpecified = true;
			}
			get
			{
				return __EnzymemixPulseTime;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for MixerSpeed.
		///</summary>
		public decimal MixerSpeed
		{
			set
			{
				__MixerSpeed = value;  
				__MixerSpeedSpecified = true;
			}
			get
			{
				return __MixerSpeed;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for MixerSpeedDiff.
		///</summary>
		public decimal MixerSpeedDiff
		{
			set
			{
				__MixerSpeedDiff = value;  
				__MixerSpeedDiffSpecified = true;
			}
			get
			{
				return __MixerSpeedDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for NucleotidePressure.
		///</summary>
		public int NucleotidePressure
		{
			set
			{
				__NucleotidePressure = value;  
				__NucleotidePressureSpecified = true;
			}
			get
			{
				return __NucleotidePressure;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for NucleotidePressureDiff.
		///</summary>
		public int NucleotidePressureDiff
		{
			set
			{
				__NucleotidePressureDiff = value;  
				__NucleotidePressureDiffSpecified = true;
			}
			get
			{
				return __NucleotidePressureDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for NucleotidePrimingTime.
		///</summary>
		public decimal NucleotidePrimingTime
		{
			set
			{
				__NucleotidePrimingTime = value;  
				__NucleotidePrimingTimeSpecified = true;
			}
			get
			{
				return __NucleotidePrimingTime;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for NucleotidePrimingPressure.
		///</summary>
		public int NucleotidePrimingPressure
		{
			set
			{
				__NucleotidePrimingPressure = value;  
				__NucleotidePrimingPressureSpecified = true;
			}
			get
			{
				return __NucleotidePrimingPressure;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for NucleotidePrimingPressureDiff.
		///</summary>
		public int NucleotidePrimingPressureDiff
		{
			set
			{
				__NucleotidePrimingPressureDiff = value;  
				__NucleotidePrimingPressureDiffSpecified = true;
			}
			get
			{
				return __NucleotidePrimingPressureDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for NucleotidePulseTime.
		///</summary>
		public decimal NucleotidePulseTime
		{
			set
			{
				__NucleotidePulseTime = value;  
				__NucleotidePulseTimeSpecified = true;
			}
			get
			{
				return __NucleotidePulseTime;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ReagentPressure.
		///</summary>
		public int ReagentPressure
		{
			set
			{
				__ReagentPressure = value;  
				__ReagentPressureSpecified = true;
			}
			get
			{
				return __ReagentPressure;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ReagentPressureDiff.
		///</summary>
		public int ReagentPressureDiff
		{
			set
			{
				__ReagentPressureDiff = value;  
				__ReagentPressureDiffSpecified = true;
			}
			get
			{
				return __ReagentPressureDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ReagentPrimingTime.
		///</summary>
		public decimal ReagentPrimingTime
		{
			set
			{
				__ReagentPrimingTime = value;  
				__ReagentPrimingTimeSpecified = true;
			}
			get
			{
				return __ReagentPrimingTime;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ReagentPrimingPressure.
		///</summary>
		public int ReagentPrimingPressure
		{
			set
			{
				__ReagentPrimingPressure = value;  
				__ReagentPrimingPressureSpecified = true;
			}
			get
			{
				return __ReagentPrimingPressure;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ReagentPrimingPressureDiff.
		///</summary>
		public int ReagentPrimingPressureDiff
		{
			set
			{
				__ReagentPrimingPressureDiff = value;  
				__ReagentPrimingPressureDiffSpecified = true;
			}
			get
			{
				return __ReagentPrimingPressureDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for SubstratePulseTime.
		///</summary>
		public decimal SubstratePulseTime
		{
			set
			{
				__SubstratePulseTime = value;  
				__SubstratePulseTimeSpecified = true;
			}
			get
			{
				return __SubstratePulseTime;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ESFlag.
		///</summary>
		public bool ESFlag
		{
			// Setting ESFlag to false still raises __ESFlagSpecified. This is the only way, short
			// of touching the field, to have an explicit false written.
			set
			{
				__ESFlag = value;  
				__ESFlagSpecified = true;
			}
			get
			{
				return __ESFlag;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for FanSpeed.
		///</summary>
		public int FanSpeed
		{
			set
			{
				__FanSpeed = value;  
				__FanSpeedSpecified = true;
			}
			get
			{
				return __FanSpeed;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ProcessChamberLidTemperature.
		///</summary>
		public decimal ProcessChamberLidTemperature
		{
			set
			{
				__ProcessChamberLidTemperature = value;  
				__ProcessChamberLidTemperatureSpecified = true;
			}
			get
			{
				return __ProcessChamberLidTemperature;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for ProcessChamberLidTemperatureDiff.
		///</summary>
		public decimal ProcessChamberLidTemperatureDiff
		{
			set
			{
				__ProcessChamberLidTemperatureDiff = value;  
				__ProcessChamberLidTemperatureDiffSpecified = true;
			}
			get
			{
				return __ProcessChamberLidTemperatureDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for StartCoolingTemperature.
		///</summary>
		public decimal StartCoolingTemperature
		{
			set
			{
				__StartCoolingTemperature = value;  
				__StartCoolingTemperatureSpecified = true;
			}
			get
			{
				return __StartCoolingTemperature;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for CoolingTemperature.
		///</summary>
		public decimal CoolingTemperature
		{
			set
			{
				__CoolingTemperature = value;  
				__CoolingTemperatureSpecified = true;
			}
			get
			{
				return __CoolingTemperature;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for CoolingTemperatureDiff.
		///</summary>
		public decimal CoolingTemperatureDiff
		{
			set
			{
				__CoolingTemperatureDiff = value;  
				__CoolingTemperatureDiffSpecified = true;
			}
			get
			{
				return __CoolingTemperatureDiff;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for StopProcessChamberLidTemperature.
		///</summary>
		public decimal StopProcessChamberLidTemperature
		{
			// Same store-then-flag pattern as every other setter in this class.
			set
			{
				__StopProcessChamberLidTemperature = value;  
				__StopProcessChamberLidTemperatureSpecified = true;
			}
			get
			{
				return __StopProcessChamberLidTemperature;
			}
		}
	}

	/// <summary>
	/// The top-level run setup. Three plain attributes sit at root level, and child elements hold
	/// the instrument setup, well setups, batch, note, instrument and run instruction. Only
	/// CreatedDate has a Specified flag. The string and object members are left out of the XML when
	/// null.
	/// </summary>
	[System.SerializableAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced), System.Xml.Serialization.XmlRootAttribute(), System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunSetup", Namespace="PyroSmartDO_1_1.xsd")]
	/// <summary>
	/// A CRunSetup represents a PyroSmart run setup.
	/// At the root level, the run setup has some attributes and the InstrumentSetup,
	/// WellSetups, Batch and Note members.
	///
	/// Attribute CreatedDate represents the creation date of the run in local time.
	/// Attribute Name is an optional description of the run.
	///
	/// See classes CInstrumentSetup, WellSetups and Batch for more information on their members.
	/// </summary>
	public class CRunSetup
	{
		/// <summary>
		/// Written as an unqualified CreatedDate attribute in xs:dateTime form. It holds local
		/// time, and CreatedDateUtc converts to and from UTC around it.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public System.DateTime __CreatedDate;

		/// <summary>
		/// Starts false even though the constructor fills in the date. A CRunSetup whose date was
		/// never assigned through a property is written without a CreatedDate attribute.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute(), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public bool __CreatedDateSpecified;

		/// <summary>
		/// No Specified flag. A null Name is simply not written, and an empty string is written as
		/// an empty attribute.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Name;

		/// <summary>
		/// Unlike Name, this attribute is declared without Form or Namespace settings. The
		/// serializer's defaults for those settings apply to it.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __CreatedBy;

		/// <summary>
		/// A null reference is not written, but reading the InstrumentSetup property before
		/// serializing creates an empty object. That makes an empty InstrumentSetup element appear
		/// in the output.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CInstrumentSetup), ElementName="InstrumentSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public CInstrumentSetup __InstrumentSetup;

		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellSetups), ElementName="WellSetups", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public WellSetups __WellSetups;

		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Batch), ElementName="Batch", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Batch __Batch;

		/// <summary>
		/// Note is a plain string element. With IsNullable false, a null note produces no element
		/// rather than an xsi:nil one.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Note;

		/// <summary>
		/// Instrument and RunInstruction follow the same lazy pattern through their properties.
		/// Reading either property before writing adds its element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CInstrument), ElementName="Instrument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public CInstrument __Instrument;

		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRunInstruction), ElementName="RunInstruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public CRunInstruction __RunInstruction;


		/// <summary>
		/// XmlSerializer calls this parameterless constructor before filling fields on read. When
		/// the file has no CreatedDate attribute, __CreatedDate keeps the time of loading while its
		/// flag stays false.
		/// </summary>
		public CRunSetup()
		{
			// Uses DateTime.Now, so the stored value is local time with Kind Local. The flag is
			// not raised here.
			this.__CreatedDate = System.DateTime.Now;
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for CreatedDate.
		///</summary>
		public System.DateTime CreatedDate
		{
			// Stores the value unchanged, without converting its Kind, and marks the attribute for
			// output.
			set
			{
				__CreatedDate = value;
				__CreatedDateSpecified = true;
			}
			get
			{
				return __CreatedDate;
			}
		}

		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for CreatedDateUtc.
		///</summary>
		public System.DateTime CreatedDateUtc
		{
			// Converts to local before storing. For example, a value of 12:00 with Kind Utc, set
			// on a machine at UTC+2, is stored as 14:00 local. A value with Kind Local is stored
			// unchanged. A value with Kind Unspecified is treated as UTC.
			set
			{
				__CreatedDate = value.ToLocalTime();
				__CreatedDateSpecified = true;
			}
			// Converts the stored local value back, so the 14:00 local example reads as 12:00 UTC.
			// A value with Kind Unspecified, as can come from a file, is treated as local time by
			// ToUniversalTime.
			get
			{
				return __CreatedDate.ToUniversalTime();
			}
		}

		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for Name.
		///</summary>
		public string Name
		{
			// Sets only the field, since string attributes rely on null to mean absent rather than
			// on a flag.
			set
			{
				__Name = value;
			}
			get
			{
				return __Name;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for CreatedBy.
		///</summary>
		public string CreatedBy
		{
			// Same as Name. Assigning null removes CreatedBy from the next XML written.
			set
			{
				__CreatedBy = value;
			}
			get
			{
				return __CreatedBy;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for InstrumentSetup.
		///</summary>
		public CInstrumentSetup InstrumentSetup
		{
			// Null is accepted here, but the getter replaces it on the next read, so null survives
			// only until that read.
			set
			{
				__InstrumentSetup = value;
			}
			// Creates an empty CInstrumentSetup on first access so callers can chain into it
			// without null checks. The object is stored and returned, so later reads share the
			// same instance.
			get
			{
				if (__InstrumentSetup == null) {
					__InstrumentSetup = new CInstrumentSetup();
				}
				return __InstrumentSetup;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for WellSetups.
		///</summary>
		public WellSetups WellSetups
		{
			set
			{
				__WellSetups = value;
			}
			// Same lazy creation. An empty WellSetups produced here is written as an element even
			// if no well was added.
			get
			{
				if (__WellSetups == null) {
					__WellSetups = new WellSetups();
				}
				return __WellSetups;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for Batch.
		///</summary>
		public Batch Batch
		{
			set
			{
				__Batch = value;
			}
			// Same lazy creation for Batch. Read it only when the batch element should be present
			// in the output.
			get
			{
				if (__Batch == null) {
					__Batch = new Batch();
				}
				return __Batch;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for Note.
		///</summary>
		public string Note
		{
			set
			{
				__Note = value;
			}
			// Note has no lazy default. The getter returns null when no note was set or read.
			get
			{
				return __Note;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for Instrument.
		///</summary>
		public CInstrument Instrument
		{
			set
			{
				__Instrument = value;
			}
			get
			{
				if (__Instrument == null) {
					__Instrument = new CInstrument();
				}
				return __Instrument;
			}
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		///<summary>
		/// Summary description for RunInstruction.
		///</summary>
		public CRunInstruction RunInstruction
		{
			set
			{
				__RunInstruction = value;
			}
			// Lazily creates and keeps a CRunInstruction. Assigning null and reading again yields
			// a new empty object.
			get
			{
				if (__RunInstruction == null) {
					__RunInstruction = new CRunInstruction();
				}
				return __RunInstruction;
			}
		}
	}

	/// <summary>
	/// Wraps CWellSetupCollection so the run setup exposes a small list interface. Every member
	/// goes through the WellSetupCollection property, so even Count or Clear on a fresh object
	/// first creates an empty collection.
	/// </summary>
	[System.SerializableAttribute(), System.Xml.Serialization.XmlRootAttribute(), System.Xml.Serialization.XmlTypeAttribute(TypeName="WellSetups", Namespace="PyroSmartDO_1_1.xsd")]
	public class WellSetups
	{
		/// <summary>
		/// With Type CWellSetup and ElementName WellSetup on a collection field, each item is
		/// written as a WellSetup child element of WellSetups.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellSetup), ElementName="WellSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd"), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public CWellSetupCollection __WellSetupCollection;


		/// <summary>
		/// A public GetEnumerator lets foreach run over a WellSetups directly. DispId -4 is the COM
		/// DISPID_NEWENUM id, which lets COM clients enumerate it too.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return WellSetupCollection.GetEnumerator();
		}

		/// <summary>
		/// Passes the item to the collection and returns what the collection's Add returns.
		/// </summary>
		public CWellSetup Add(CWellSetup obj)
		{
			return WellSetupCollection.Add(obj);
		}

		/// <summary>
		/// Read-only positional access. Out-of-range index handling is whatever the collection's
		/// indexer does. XmlIgnore keeps the indexer out of serialization.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CWellSetup this[int index]
		{
			get { return WellSetupCollection[index]; }
		}

		/// <summary>
		/// XmlIgnore keeps Count from being treated as data. It creates the empty collection first
		/// if none exists yet.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public int Count
		{
			get { return WellSetupCollection.Count; }
		}

		/// <summary>
		/// Empties the collection in place, so code holding the same CWellSetupCollection reference
		/// sees the change.
		/// </summary>
		public void Clear()
		{
			WellSetupCollection.Clear();
		}

		/// <summary>
		/// Looks the item up by position and then removes it by reference. Removal goes through
		/// Remove(object), so which entry goes when the same instance was added twice depends on
		/// the collection. The removed item is returned to the caller.
		/// </summary>
		public CWellSetup Remove(int index)
		{
			CWellSetup obj = WellSetupCollection[index];
			WellSetupCollection.Remove(obj);
			return obj;
		}

		/// <summary>
		/// Forwards to the collection's Remove. What happens when obj is absent or not a CWellSetup
		/// is decided there.
		/// </summary>
		public void Remove(object obj)
		{
			WellSetupCollection.Remove(obj);
		}


		///<exclude/>
		[System.Xml.Serialization.XmlIgnore()]
		public CWellSetupCollection WellSetupCollection
		{
		  // Replaces the whole collection. Assigning null is allowed, and the getter recreates an
		  // empty one on next use.
		  set
		  {
			  __WellSetupCollection = value;
		  }
			// Creates the collection on first access, which also happens when the serializer needs
			// to add items on read.
			get
			{
				if (__WellSetupCollection == null)
				{
					__WellSetupCollection = new CWellSetupCollection();
				}

				return __WellSetupCollection;
			}
		}
	}

}

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {

/// <summary>
/// Serialized shape of the instrument parameters. Each value is a public field paired with a bool
/// "Specified" field. XmlSerializer writes the element only when that bool is true, and sets the
/// bool to true when the element is present on load.
/// </summary>
[System.Serializable()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyretInstrumentParameters", Namespace="PyroSmartDO_1_1.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class CPyretInstrumentParameters {
  
  /// <summary>
  /// The serializer finds the pairing by member name: "__BlockTemperature" plus "Specified".
  /// Renaming either field without the other silently breaks the pairing, and the element is then
  /// always written.
  /// </summary>
  [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __BlockTemperature;
  
  /// <summary>
  /// XmlIgnore keeps the flag itself out of the XML. It only controls whether BlockTemperature is
  /// emitted. A false flag with a nonzero value still drops the element, and a later load gives 0.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __BlockTemperatureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __BlockTemperatureDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __BlockTemperatureDiffSpecified;
  
  /// <summary>
  /// CycleTime is an int in the schema ("int"), unlike the decimal temperatures. A fractional value
  /// cannot be stored here.
  /// </summary>
  [System.Xml.Serialization.XmlElementAttribute(ElementName="CycleTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __CycleTime;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __CycleTimeSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="EnzymemixPulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __EnzymemixPulseTime;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __EnzymemixPulseTimeSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __MixerSpeed;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __MixerSpeedSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeedDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __MixerSpeedDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __MixerSpeedDiffSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __NucleotidePressure;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __NucleotidePressureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __NucleotidePressureDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __NucleotidePressureDiffSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __NucleotidePrimingTime;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __NucleotidePrimingTimeSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __NucleotidePrimingPressure;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __NucleotidePrimingPressureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __NucleotidePrimingPressureDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __NucleotidePrimingPressureDiffSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __NucleotidePulseTime;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __NucleotidePulseTimeSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __ReagentPressure;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ReagentPressureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __ReagentPressureDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ReagentPressureDiffSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __ReagentPrimingTime;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ReagentPrimingTimeSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __ReagentPrimingPressure;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ReagentPrimingPressureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __ReagentPrimingPressureDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ReagentPrimingPressureDiffSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="SubstratePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __SubstratePulseTime;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __SubstratePulseTimeSpecified;
  
  /// <summary>
  /// Because of the Specified flag, a false ESFlag can be written as "false" or left out. Left out,
  /// it loads as false with __ESFlagSpecified false, so callers can tell "not given" from "given as
  /// false" only through the flag.
  /// </summary>
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ESFlag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ESFlag;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ESFlagSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="FanSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public int __FanSpeed;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __FanSpeedSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __ProcessChamberLidTemperature;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ProcessChamberLidTemperatureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="ProcessChamberLidTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __ProcessChamberLidTemperatureDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __ProcessChamberLidTemperatureDiffSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="StartCoolingTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __StartCoolingTemperature;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __StartCoolingTemperatureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="CoolingTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __CoolingTemperature;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __CoolingTemperatureSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="CoolingTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __CoolingTemperatureDiff;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __CoolingTemperatureDiffSpecified;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="StopProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public decimal __StopProcessChamberLidTemperature;
  
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __StopProcessChamberLidTemperatureSpecified;
  
  /// <summary>
  /// From here on, the public properties are the API, and the fields above are the wire format.
  /// Properties carry XmlIgnore so each value is serialized once, through its field.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal BlockTemperature {
    get {
      return this.__BlockTemperature;
    }
    // The setter marks the value as specified, so any assignment (including 0) makes the element
    // appear on save. Writing __BlockTemperature directly skips this, and the value is then not
    // saved unless the flag is set by hand.
    set {
      this.__BlockTemperature = value;
      // There is no way back to "unspecified" through the property. Reset
      // __BlockTemperatureSpecified to false to omit the element again.
      this.__BlockTemperatureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal BlockTemperatureDiff {
    get {
      return this.__BlockTemperatureDiff;
    }
    set {
      this.__BlockTemperatureDiff = value;
      this.__BlockTemperatureDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int CycleTime {
    get {
      return this.__CycleTime;
    }
    set {
      this.__CycleTime = value;
      this.__CycleTimeSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal EnzymemixPulseTime {
    get {
      return this.__EnzymemixPulseTime;
    }
    set {
      this.__EnzymemixPulseTime = value;
      this.__EnzymemixPulseTimeSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal MixerSpeed {
    get {
      return this.__MixerSpeed;
    }
    set {
      this.__MixerSpeed = value;
      this.__MixerSpeedSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal MixerSpeedDiff {
    get {
      return this.__MixerSpeedDiff;
    }
    set {
      this.__MixerSpeedDiff = value;
      this.__MixerSpeedDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int NucleotidePressure {
    get {
      return this.__NucleotidePressure;
    }
    set {
      this.__NucleotidePressure = value;
      this.__NucleotidePressureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int NucleotidePressureDiff {
    get {
      return this.__NucleotidePressureDiff;
    }
    set {
      this.__NucleotidePressureDiff = value;
      this.__NucleotidePressureDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal NucleotidePrimingTime {
    get {
      return this.__NucleotidePrimingTime;
    }
    set {
      this.__NucleotidePrimingTime = value;
      this.__NucleotidePrimingTimeSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int NucleotidePrimingPressure {
    get {
      return this.__NucleotidePrimingPressure;
    }
    set {
      this.__NucleotidePrimingPressure = value;
      this.__NucleotidePrimingPressureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int NucleotidePrimingPressureDiff {
    get {
      return this.__NucleotidePrimingPressureDiff;
    }
    set {
      this.__NucleotidePrimingPressureDiff = value;
      this.__NucleotidePrimingPressureDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal NucleotidePulseTime {
    get {
      return this.__NucleotidePulseTime;
    }
    set {
      this.__NucleotidePulseTime = value;
      this.__NucleotidePulseTimeSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int ReagentPressure {
    get {
      return this.__ReagentPressure;
    }
    set {
      this.__ReagentPressure = value;
      this.__ReagentPressureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int ReagentPressureDiff {
    get {
      return this.__ReagentPressureDiff;
    }
    set {
      this.__ReagentPressureDiff = value;
      this.__ReagentPressureDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal ReagentPrimingTime {
    get {
      return this.__ReagentPrimingTime;
    }
    set {
      this.__ReagentPrimingTime = value;
      this.__ReagentPrimingTimeSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int ReagentPrimingPressure {
    get {
      return this.__ReagentPrimingPressure;
    }
    set {
      this.__ReagentPrimingPressure = value;
      this.__ReagentPrimingPressureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int ReagentPrimingPressureDiff {
    get {
      return this.__ReagentPrimingPressureDiff;
    }
    set {
      this.__ReagentPrimingPressureDiff = value;
      this.__ReagentPrimingPressureDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal SubstratePulseTime {
    get {
      return this.__SubstratePulseTime;
    }
    set {
      this.__SubstratePulseTime = value;
      this.__SubstratePulseTimeSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public bool ESFlag {
    get {
      return this.__ESFlag;
    }
    set {
      this.__ESFlag = value;
      this.__ESFlagSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int FanSpeed {
    get {
      return this.__FanSpeed;
    }
    set {
      this.__FanSpeed = value;
      this.__FanSpeedSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal ProcessChamberLidTemperature {
    get {
      return this.__ProcessChamberLidTemperature;
    }
    set {
      this.__ProcessChamberLidTemperature = value;
      this.__ProcessChamberLidTemperatureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal ProcessChamberLidTemperatureDiff {
    get {
      return this.__ProcessChamberLidTemperatureDiff;
    }
    set {
      this.__ProcessChamberLidTemperatureDiff = value;
      this.__ProcessChamberLidTemperatureDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal StartCoolingTemperature {
    get {
      return this.__StartCoolingTemperature;
    }
    set {
      this.__StartCoolingTemperature = value;
      this.__StartCoolingTemperatureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal CoolingTemperature {
    get {
      return this.__CoolingTemperature;
    }
    set {
      this.__CoolingTemperature = value;
      this.__CoolingTemperatureSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal CoolingTemperatureDiff {
    get {
      return this.__CoolingTemperatureDiff;
    }
    set {
      this.__CoolingTemperatureDiff = value;
      this.__CoolingTemperatureDiffSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public decimal StopProcessChamberLidTemperature {
    get {
      return this.__StopProcessChamberLidTemperature;
    }
    set {
      this.__StopProcessChamberLidTemperature = value;
      this.__StopProcessChamberLidTemperatureSpecified = true;
    }
  }
}

#if DATALAYER_DUPLICATE_COPY // one copy built: CRunSetup and WellSetups stand in PririRa/DataLayer/RunObjects/PyroSmartDO_1_1/CRunSetup.cs and WellSetups.cs
/// <summary>
/// Serialized shape of one run setup. Name, CreatedBy and CreatedDate are XML attributes on the
/// CRunSetup element. The rest are child elements in the PyroSmartDO_1_1.xsd namespace.
/// </summary>
[System.Serializable()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunSetup", Namespace="PyroSmartDO_1_1.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class CRunSetup {
  
  /// <summary>
  /// CreatedDate uses the xsd dateTime form. Whether an offset or "Z" is written follows the
  /// DateTime's Kind.
  /// </summary>
  [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public System.DateTime __CreatedDate;
  
  /// <summary>
  /// This flag starts false even though the constructor fills in the date. A freshly built setup
  /// therefore saves without a CreatedDate attribute until CreatedDate or CreatedDateUtc is
  /// assigned.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public bool __CreatedDateSpecified;
  
  /// <summary>
  /// Name, CreatedBy and Note have no Specified flag. They are omitted when null and written,
  /// possibly as an empty string, otherwise.
  /// </summary>
  [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public string __Name;
  
  [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public string __CreatedBy;
  
  /// <summary>
  /// The serializer reads and writes these child fields directly. A null field produces no element,
  /// but reading the matching property first creates an empty object that will then be saved.
  /// </summary>
  [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CInstrumentSetup), ElementName="InstrumentSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public CInstrumentSetup __InstrumentSetup;
  
  [System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellSetups), ElementName="WellSetups", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public WellSetups __WellSetups;
  
  [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Batch), ElementName="Batch", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public Batch __Batch;
  
  [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public string __Note;
  
  [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CInstrument), ElementName="Instrument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public CInstrument __Instrument;
  
  [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRunInstruction), ElementName="RunInstruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public CRunInstruction __RunInstruction;

  /// <summary>
  /// Default for a new setup. On load the serializer replaces it only if the attribute is present.
  /// Otherwise the object keeps the load time, with __CreatedDateSpecified false.
  /// </summary>
  public CRunSetup() {
    this.__CreatedDate = System.DateTime.Now;
  }

  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public System.DateTime CreatedDate {
    get {
      return this.__CreatedDate;
    }
    // Assigning the date, even to the same value, makes the attribute appear on save.
    set {
      this.__CreatedDate = value;
      this.__CreatedDateSpecified = true;
    }
  }
  
  /// <summary>
  /// View of CreatedDate in UTC. The stored value stays in local time. For example, at UTC+1 a
  /// stored 10:00 local reads back as 09:00 UTC.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public System.DateTime CreatedDateUtc {
    get {
      // ToUniversalTime treats a value of Kind Unspecified as local, so a loaded date without an
      // offset is shifted by the machine's zone.
      return this.__CreatedDate.ToUniversalTime();
    }
    // The incoming value is converted to local before storing. A value of Kind Unspecified is
    // taken as UTC, so at UTC+1 an input of 09:00 is stored as 10:00.
    set {
      this.__CreatedDate = value.ToLocalTime();
      this.__CreatedDateSpecified = true;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public string Name {
    get {
      return this.__Name;
    }
    set {
      this.__Name = value;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public string CreatedBy {
    get {
      return this.__CreatedBy;
    }
    set {
      this.__CreatedBy = value;
    }
  }
  
  /// <summary>
  /// The getter never returns null. It creates and keeps an empty CInstrumentSetup on first read. A
  /// null can still be assigned through the setter, and the next read then replaces it.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public CInstrumentSetup InstrumentSetup {
    get {
      // Creating the child on read means that merely inspecting this property adds an
      // InstrumentSetup element to the next save.
      if ((this.__InstrumentSetup == null)) {
        this.__InstrumentSetup = new CInstrumentSetup();
      }
      return this.__InstrumentSetup;
    }
    set {
      this.__InstrumentSetup = value;
    }
  }
  
  /// <summary>
  /// Same lazy creation as InstrumentSetup. An empty WellSetups still serializes as an empty
  /// WellSetups element once it has been read.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public WellSetups WellSetups {
    get {
      if ((this.__WellSetups == null)) {
        this.__WellSetups = new WellSetups();
      }
      return this.__WellSetups;
    }
    set {
      this.__WellSetups = value;
    }
  }
  
  /// <summary>
  /// Same lazy creation. Reading Batch commits an empty Batch element to the saved XML.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public Batch Batch {
    get {
      if ((this.__Batch == null)) {
        this.__Batch = new Batch();
      }
      return this.__Batch;
    }
    set {
      this.__Batch = value;
    }
  }
  
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public string Note {
    get {
      return this.__Note;
    }
    set {
      this.__Note = value;
    }
  }
  
  /// <summary>
  /// Same lazy creation. Reading Instrument commits an empty Instrument element to the saved XML.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public CInstrument Instrument {
    get {
      if ((this.__Instrument == null)) {
        this.__Instrument = new CInstrument();
      }
      return this.__Instrument;
    }
    set {
      this.__Instrument = value;
    }
  }
  
  /// <summary>
  /// Same lazy creation. Reading RunInstruction commits an empty RunInstruction element to the
  /// saved XML.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public CRunInstruction RunInstruction {
    get {
      if ((this.__RunInstruction == null)) {
        this.__RunInstruction = new CRunInstruction();
      }
      return this.__RunInstruction;
    }
    set {
      this.__RunInstruction = value;
    }
  }
}

/// <summary>
/// Wrapper that serializes as the WellSetups element. It forwards list operations to
/// CWellSetupCollection, which is created lazily.
/// </summary>
[System.Serializable()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="WellSetups", Namespace="PyroSmartDO_1_1.xsd")]
public class WellSetups {
  
  /// <summary>
  /// XmlElement on a collection member, with no XmlArray, writes each item as a WellSetup element
  /// directly inside WellSetups, with no extra wrapper level. Element order follows collection
  /// order and is kept on load.
  /// </summary>
  [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellSetup), ElementName="WellSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public CWellSetupCollection __WellSetupCollection;

  /// <summary>
  /// DispId -4 is the COM DISPID_NEWENUM slot. It lets COM and late-bound clients enumerate this
  /// object with for-each. The method name and id must stay as they are for that to work.
  /// </summary>
  [System.Runtime.InteropServices.DispId(-4)]
  public System.Collections.IEnumerator GetEnumerator() {
    return this.WellSetupCollection.GetEnumerator();
  }

  /// <summary>
  /// Returns whatever the collection's Add returns.
  /// </summary>
  public CWellSetup Add(CWellSetup obj) {
    return this.WellSetupCollection.Add(obj);
  }

  /// <summary>
  /// Out-of-range indexes are not checked here. Any exception comes from the underlying collection.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public CWellSetup this[int index] {
    get {
      return WellSetupCollection[index];
    }
  }
  
  /// <summary>
  /// Reading Count on a fresh object creates the empty collection as a side effect, and then
  /// returns 0.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public int Count {
    get {
      return this.WellSetupCollection.Count;
    }
  }

  /// <summary>
  /// Clear keeps the same collection instance, so references held elsewhere see it emptied.
  /// </summary>
  public void Clear() {
    this.WellSetupCollection.Clear();
  }

  /// <summary>
  /// Removes by position and returns the removed item. An invalid index fails at the indexer before
  /// anything is removed.
  /// </summary>
  public CWellSetup Remove(int index) {
    CWellSetup obj = this.WellSetupCollection[index];
    // Removal is by value after the lookup. If the same instance appears earlier in the list, that
    // earlier occurrence is the one removed.
    this.WellSetupCollection.Remove(obj);
    return obj;
  }

  /// <summary>
  /// ArrayList.Remove deletes the first element equal to obj and does nothing when there is no
  /// match, so this never reports whether anything was removed.
  /// </summary>
  public void Remove(object obj) {
    ((System.Collections.ArrayList)this.WellSetupCollection).Remove(obj);
  }
  
  /// <summary>
  /// Never returns null: a missing collection is replaced by a new empty one. Assigning null is
  /// allowed and is undone on the next read.
  /// </summary>
  [System.Xml.Serialization.XmlIgnoreAttribute()]
  public CWellSetupCollection WellSetupCollection {
    get {
      if ((this.__WellSetupCollection == null)) {
        this.__WellSetupCollection = new CWellSetupCollection();
      }
      return this.__WellSetupCollection;
    }
    set {
      this.__WellSetupCollection = value;
    }
  }
}
#endif
}

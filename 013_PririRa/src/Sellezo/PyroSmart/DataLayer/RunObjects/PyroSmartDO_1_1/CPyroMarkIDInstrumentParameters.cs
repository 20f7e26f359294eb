/*
 * Holds one set of instrument parameters as a data object that XmlSerializer maps to and from XML
 * elements in the PyroSmartDO_1_1.xsd namespace. Each value lives in a public field with a
 * double-underscore name that carries the XmlElement mapping. Each such field is paired with a
 * bool field whose name adds Specified; XmlSerializer writes the element only while that flag is
 * true, and sets the flag when it reads the element. The public properties are ignored by the
 * serializer and exist for calling code: reading returns the field, and writing stores the value
 * and raises the flag, so any value set through a property is emitted on the next serialization.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{
  /// <summary>
  /// Serializable also permits formatter-based serialization. EditorBrowsable Advanced lets editors
  /// hide the type and its double-underscore members from default completion lists. A freshly
  /// constructed instance has every flag false, so serializing it yields the root element with no
  /// child elements.
  /// </summary>
  [global::System.Serializable]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyroMarkIDInstrumentParameters", Namespace="PyroSmartDO_1_1.xsd")]
  [global::System.Xml.Serialization.XmlRootAttribute()]
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  public class CPyroMarkIDInstrumentParameters {

    /// <summary>
    /// Backing field for the BlockTemperature element. Form Qualified puts the element name in the
    /// PyroSmartDO_1_1.xsd namespace. IsNullable false means a missing value is shown by leaving
    /// the element out rather than writing xsi:nil. The decimal type keeps a value such as 37.5
    /// exact through a write and read, with no binary floating-point rounding.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperature", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __BlockTemperature;

    /// <summary>
    /// XmlSerializer pairs this flag with __BlockTemperature by name. On write, the element appears
    /// only while the flag is true; on read, the flag becomes true only if the element was present.
    /// XmlIgnore keeps the flag itself out of the XML. Assigning __BlockTemperature directly leaves
    /// the flag unchanged, so that value is dropped on write unless the flag is set too.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __BlockTemperatureSpecified;

    /// <summary>
    /// Has its own element and its own flag, independent of __BlockTemperature, so either element
    /// may appear in the XML without the other.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperatureDiff", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __BlockTemperatureDiff;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __BlockTemperatureDiffSpecified;

    /// <summary>
    /// Declared as int with XSD type int, so the element text must be a whole number in the 32-bit
    /// range. Text such as 12.5, or a value above 2147483647, makes deserialization fail rather
    /// than be truncated.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="CycleTime", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __CycleTime;

    /// <summary>
    /// After deserializing, check this flag before trusting __CycleTime. An absent element and an
    /// element holding 0 both leave the field at 0, and only this flag tells them apart.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __CycleTimeSpecified;

    /// <summary>
    /// The element text is read and written as xsd:decimal, independent of the current culture. For
    /// example, 0.25 is written with a point and read back as exactly 0.25.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="EnzymemixPulseTime", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __EnzymemixPulseTime;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __EnzymemixPulseTimeSpecified;

    /// <summary>
    /// A decimal element following the same pattern as __BlockTemperature, with its own Specified
    /// flag two members below.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeed", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __MixerSpeed;

    /// <summary>
    /// A new instance leaves this false. It turns true only through the MixerSpeed setter, through
    /// direct assignment, or when a read finds the element; nothing in this class sets it back to
    /// false.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __MixerSpeedSpecified;

    /// <summary>
    /// Independent of __MixerSpeed: deserializing XML that has only one of the two elements leaves
    /// the other field at 0 with its flag false.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeedDiff", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __MixerSpeedDiff;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __MixerSpeedDiffSpecified;

    /// <summary>
    /// A whole-number element like __CycleTime. No unit or range check is applied here, so negative
    /// values are stored and written as given.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressure", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __NucleotidePressure;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __NucleotidePressureSpecified;

    /// <summary>
    /// Paired with the flag below exactly as __NucleotidePressure is paired with its own flag; the
    /// two Specified flags are never linked.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressureDiff", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __NucleotidePressureDiff;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __NucleotidePressureDiffSpecified;

    /// <summary>
    /// A decimal element; like every value here, it is omitted on write unless its flag is true.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingTime", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __NucleotidePrimingTime;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __NucleotidePrimingTimeSpecified;

    /// <summary>
    /// The int range rules described for __CycleTime apply here as well.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressure", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __NucleotidePrimingPressure;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __NucleotidePrimingPressureSpecified;

    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressureDiff", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __NucleotidePrimingPressureDiff;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __NucleotidePrimingPressureDiffSpecified;

    /// <summary>
    /// A decimal element with no scale limit in this class, so a value such as 1.250 keeps its
    /// trailing zero in the written XML.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePulseTime", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __NucleotidePulseTime;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __NucleotidePulseTimeSpecified;

    /// <summary>
    /// An int element; absence on read leaves it at 0 with __ReagentPressureSpecified false.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressure", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __ReagentPressure;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ReagentPressureSpecified;

    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressureDiff", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __ReagentPressureDiff;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ReagentPressureDiffSpecified;

    /// <summary>
    /// A decimal element with the same present-or-absent handling as the other time fields.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingTime", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __ReagentPrimingTime;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ReagentPrimingTimeSpecified;

    /// <summary>
    /// An int element; its flag below must be true for it to be written.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressure", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __ReagentPrimingPressure;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ReagentPrimingPressureSpecified;

    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressureDiff", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public int __ReagentPrimingPressureDiff;

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ReagentPrimingPressureDiffSpecified;

    /// <summary>
    /// The last decimal element. It follows the same field-and-flag pattern as the rest.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="SubstratePulseTime", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public decimal __SubstratePulseTime;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __SubstratePulseTimeSpecified;

    /// <summary>
    /// A boolean element with XSD type boolean. On write it appears as true or false; on read,
    /// XmlSerializer also accepts 1 and 0.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ESFlag", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ESFlag;

    /// <summary>
    /// This flag matters most for a bool. Without it, an absent element and an explicit false would
    /// both read back as false.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool __ESFlagSpecified;

    /// <summary>
    /// Property view of __BlockTemperature. XmlIgnore stops the serializer from also reflecting
    /// this property as an element named BlockTemperature, which would duplicate the field's
    /// element.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal BlockTemperature {
      // Returns the stored field whether or not the element was present, so an absent element
      // reads as 0.
      get {
        return this.__BlockTemperature;
      }
      // Setting always marks the value as present, even when it equals the default 0. Assigning 0
      // therefore writes a BlockTemperature element holding 0 rather than omitting it. To omit the
      // element again, clear __BlockTemperatureSpecified directly, since no property does so.
      set {
        this.__BlockTemperature = value;
        this.__BlockTemperatureSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal BlockTemperatureDiff {
      get {
        return this.__BlockTemperatureDiff;
      }
      set {
        this.__BlockTemperatureDiff = value;
        this.__BlockTemperatureDiffSpecified = true;
      }
    }

    /// <summary>
    /// The same get and set pairing as BlockTemperature, over an int field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int CycleTime {
      get {
        return this.__CycleTime;
      }
      set {
        this.__CycleTime = value;
        this.__CycleTimeSpecified = true;
      }
    }

    /// <summary>
    /// The getter gives no sign of presence; callers that must tell a missing element from 0 read
    /// __EnzymemixPulseTimeSpecified instead.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal EnzymemixPulseTime {
      get {
        return this.__EnzymemixPulseTime;
      }
      set {
        this.__EnzymemixPulseTime = value;
        this.__EnzymemixPulseTimeSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal MixerSpeed {
      get {
        return this.__MixerSpeed;
      }
      set {
        this.__MixerSpeed = value;
        this.__MixerSpeedSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal MixerSpeedDiff {
      get {
        return this.__MixerSpeedDiff;
      }
      set {
        this.__MixerSpeedDiff = value;
        this.__MixerSpeedDiffSpecified = true;
      }
    }

    /// <summary>
    /// Writing through this property is the usual way to make __NucleotidePressure appear in the
    /// output, because it raises the matching flag in the same step.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int NucleotidePressure {
      get {
        return this.__NucleotidePressure;
      }
      set {
        this.__NucleotidePressure = value;
        this.__NucleotidePressureSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int NucleotidePressureDiff {
      get {
        return this.__NucleotidePressureDiff;
      }
      set {
        this.__NucleotidePressureDiff = value;
        this.__NucleotidePressureDiffSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal NucleotidePrimingTime {
      get {
        return this.__NucleotidePrimingTime;
      }
      set {
        this.__NucleotidePrimingTime = value;
        this.__NucleotidePrimingTimeSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int NucleotidePrimingPressure {
      get {
        return this.__NucleotidePrimingPressure;
      }
      set {
        this.__NucleotidePrimingPressure = value;
        this.__NucleotidePrimingPressureSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int NucleotidePrimingPressureDiff {
      get {
        return this.__NucleotidePrimingPressureDiff;
      }
      set {
        this.__NucleotidePrimingPressureDiff = value;
        this.__NucleotidePrimingPressureDiffSpecified = true;
      }
    }

    /// <summary>
    /// Setting this never touches the other nucleotide fields or flags; each property changes only
    /// its own pair.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal NucleotidePulseTime {
      get {
        return this.__NucleotidePulseTime;
      }
      set {
        this.__NucleotidePulseTime = value;
        this.__NucleotidePulseTimeSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int ReagentPressure {
      get {
        return this.__ReagentPressure;
      }
      set {
        this.__ReagentPressure = value;
        this.__ReagentPressureSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int ReagentPressureDiff {
      get {
        return this.__ReagentPressureDiff;
      }
      set {
        this.__ReagentPressureDiff = value;
        this.__ReagentPressureDiffSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal ReagentPrimingTime {
      get {
        return this.__ReagentPrimingTime;
      }
      set {
        this.__ReagentPrimingTime = value;
        this.__ReagentPrimingTimeSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int ReagentPrimingPressure {
      get {
        return this.__ReagentPrimingPressure;
      }
      set {
        this.__ReagentPrimingPressure = value;
        this.__ReagentPrimingPressureSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public int ReagentPrimingPressureDiff {
      get {
        return this.__ReagentPrimingPressureDiff;
      }
      set {
        this.__ReagentPrimingPressureDiff = value;
        this.__ReagentPrimingPressureDiffSpecified = true;
      }
    }

    /// <summary>
    /// The same pattern as the other decimal properties: the getter returns the field, and the
    /// setter stores the value and raises __SubstratePulseTimeSpecified.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public decimal SubstratePulseTime {
      get {
        return this.__SubstratePulseTime;
      }
      set {
        this.__SubstratePulseTime = value;
        this.__SubstratePulseTimeSpecified = true;
      }
    }

    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ESFlag {
      get {
        return this.__ESFlag;
      }
      // Setting false still raises __ESFlagSpecified, so an explicit false element is written.
      // Through the property, this is the only way to get a false ESFlag into the XML.
      set {
        this.__ESFlag = value;
        this.__ESFlagSpecified = true;
      }
    }
  }
}

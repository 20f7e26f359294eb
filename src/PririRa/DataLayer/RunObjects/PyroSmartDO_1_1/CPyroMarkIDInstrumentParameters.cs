/*
 * Holds one set of instrument run parameters and maps them to XML elements in the
 * PyroSmartDO_1_1.xsd namespace through XmlSerializer. There are 19 values: nine decimal, nine int
 * and one bool. Each value is stored in a public field that carries the XML mapping, paired with a
 * bool "Specified" field that the serializer uses to decide whether that element is written. The
 * public properties carry no XML mapping. Their setters store the value and raise the matching
 * flag, so only values assigned through a property, or read from a document, appear in the output.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    /// <summary>
    /// Serializable lets runtime (non-XML) serialization copy every public field, including the
    /// Specified flags. XmlType binds the class to the schema type CPyroMarkIDInstrumentParameters.
    /// EditorBrowsable(Advanced) hides the double-underscore members from IntelliSense in editors
    /// that honour that setting.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyroMarkIDInstrumentParameters", Namespace="PyroSmartDO_1_1.xsd")]
    public class CPyroMarkIDInstrumentParameters {
        /// <summary>
        /// XmlSerializer writes these fields as elements in declaration order, so moving a field
        /// changes the element order of the output. Form=Qualified gives each element the schema
        /// namespace. IsNullable=false means no xsi:nil form is ever produced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BlockTemperature", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperature;
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML, but XmlSerializer still pairs it by name
        /// (member name plus "Specified"). When it is false, the element is skipped on write. On
        /// read, the serializer sets it to true when the element is present. If either name is
        /// changed, the pairing is lost and the element is written every time. The default false
        /// means a new instance writes none of these elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureSpecified = false;
        
        /// <summary>
        /// Each value has its own flag, so setting BlockTemperature does not mark
        /// BlockTemperatureDiff as present. The two are written independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BlockTemperatureDiff", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperatureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureDiffSpecified = false;
        
        /// <summary>
        /// Mapped to xs:int. A document value that does not parse as an Int32, such as "12.5" or a
        /// number beyond the int range, makes deserialization throw instead of being rounded.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CycleTime", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __CycleTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CycleTimeSpecified = false;
        
        /// <summary>
        /// Decimal holds decimal fractions such as 0.1 exactly, so values read from the document
        /// come back without binary floating-point drift.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EnzymemixPulseTime", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __EnzymemixPulseTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EnzymemixPulseTimeSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("MixerSpeed", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("MixerSpeedDiff", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeedDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedDiffSpecified = false;
        
        /// <summary>
        /// The pressure values and their Diff counterparts are all int, while the times and speeds
        /// are decimal. A fractional pressure in a document therefore fails to deserialize.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePressure", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePressureDiff", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureDiffSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingTime", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePrimingTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingTimeSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressure", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressureDiff", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureDiffSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePulseTime", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePulseTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePulseTimeSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("ReagentPressure", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("ReagentPressureDiff", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureDiffSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("ReagentPrimingTime", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __ReagentPrimingTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingTimeSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressure", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressureDiff", typeof(int), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureDiffSpecified = false;
        
        [System.Xml.Serialization.XmlElementAttribute("SubstratePulseTime", typeof(decimal), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SubstratePulseTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SubstratePulseTimeSpecified = false;
        
        /// <summary>
        /// Mapped to xs:boolean. On read, "true", "false", "1" and "0" are accepted. On write,
        /// "true" or "false" is emitted. For this field, an absent element and an explicit false
        /// both leave the value false and differ only in the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ESFlag", typeof(bool), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="boolean", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlag;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlagSpecified = false;
        
        /// <summary>
        /// Every property is marked XmlIgnore so the serializer maps only the backing fields.
        /// Without it, each value would be emitted a second time as an unqualified element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal BlockTemperature {
            // The getter does not check the flag. An unset BlockTemperature reads as 0m, the same
            // as an explicit zero, so callers that must tell them apart have to read
            // __BlockTemperatureSpecified.
            get {
                return this.__BlockTemperature;
            }
            // Any assignment, including 0m, raises the flag, and no property lowers it again. Only
            // writing false to the field directly drops the element from later output.
            set {
                this.__BlockTemperature = value;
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
        
        /// <summary>
        /// Example: after CycleTime = 0, the flag is true and the output contains a CycleTime
        /// element with value 0. A new instance with CycleTime never assigned writes no CycleTime
        /// element at all.
        /// </summary>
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
        
        /// <summary>
        /// Values are stored as given, with no range or sign checks. Negative pressures or Diff
        /// values are accepted and serialized unchanged.
        /// </summary>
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
        
        /// <summary>
        /// Same pairing as the other setters: the value is stored first and the flag is raised
        /// second.
        /// </summary>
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
        
        /// <summary>
        /// Last of the decimal values. Like the others, it keeps whatever scale was assigned and
        /// applies no unit conversion.
        /// </summary>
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
        
        /// <summary>
        /// Assigning false still raises the flag, so a false ESFlag element is written rather than
        /// omitted.
        /// </summary>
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
    }
}

/*
 * Defines the XML data classes for the "PyroSmartDO_1_1.xsd" namespace, for use with
 * XmlSerializer: a flat record of instrument parameters, a well setup, and the container of that
 * setup's analysis setups. In each class the public fields whose names start with double
 * underscores carry the XML mapping, and the public properties of the same names without the
 * underscores are marked XmlIgnore, so each value is written only once. For a value-type member,
 * XmlSerializer reads the bool field whose name adds "Specified" to decide whether to write it,
 * and sets that field when it reads the member back. The property setters set that flag, so
 * assigning through a property makes the value appear in the output. Reference-type members have
 * no flag and are left out of the XML while they are null. Nesting goes from CWellSetup to
 * WellAnalysisSetups to two collections of CWellAnalysisSetup.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    /// <summary>
    /// Holds one set of instrument parameters as qualified child elements in the schema namespace.
    /// Each value has an optional flag, so a freshly built instance serializes as an empty element
    /// until properties are assigned. The type is marked Serializable, so binary serialization
    /// copies every public field, flags included.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd", TypeName="CPyroMarkMDInstrumentParameters")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CPyroMarkMDInstrumentParameters {
        
        /// <summary>
        /// Written as an xsd:decimal element only while __BlockTemperatureSpecified is true. Before
        /// any assignment or read it stays at its default of 0m.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperature", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperature;

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer still finds it by name and
        /// uses it to include or skip __BlockTemperature. When reading, it is set to true only if
        /// the element was present, so a missing element leaves both the flag false and the value
        /// at 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureSpecified;

        /// <summary>
        /// Same pattern as __BlockTemperature: an xsd:decimal element that is written only while
        /// its flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperatureDiff", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperatureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureDiffSpecified;

        /// <summary>
        /// Mapped to xsd:int. On reading, text outside the Int32 range or with a fraction makes
        /// XmlSerializer throw instead of truncating.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CycleTime", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __CycleTime;

        /// <summary>
        /// Without this flag a CycleTime of 0 could not be told apart from one that was never
        /// given. With it, an explicit 0 is written and a missing value is not.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CycleTimeSpecified;

        /// <summary>
        /// A decimal element. It keeps values such as 2.5 exactly, with no binary rounding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EnzymemixPulseTime", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __EnzymemixPulseTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EnzymemixPulseTimeSpecified;

        /// <summary>
        /// Decimal element governed by __MixerSpeedSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeed", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeed;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedSpecified;

        /// <summary>
        /// Decimal element governed by __MixerSpeedDiffSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeedDiff", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeedDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedDiffSpecified;

        /// <summary>
        /// Integer element that follows the same rule as __CycleTime, so fractional text in the XML
        /// is rejected on reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressure", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureSpecified;

        /// <summary>
        /// Integer element governed by __NucleotidePressureDiffSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressureDiff", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureDiffSpecified;

        /// <summary>
        /// Decimal element, unlike the pressure values around it, which are int.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingTime", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePrimingTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingTimeSpecified;

        /// <summary>
        /// Integer element governed by __NucleotidePrimingPressureSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressure", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureSpecified;

        /// <summary>
        /// Integer element governed by __NucleotidePrimingPressureDiffSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressureDiff", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureDiffSpecified;

        /// <summary>
        /// Decimal element governed by __NucleotidePulseTimeSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePulseTime", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePulseTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePulseTimeSpecified;

        /// <summary>
        /// Integer element governed by __ReagentPressureSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressure", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureSpecified;

        /// <summary>
        /// Integer element governed by __ReagentPressureDiffSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressureDiff", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureDiffSpecified;

        /// <summary>
        /// Decimal element governed by __ReagentPrimingTimeSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingTime", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __ReagentPrimingTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingTimeSpecified;

        /// <summary>
        /// Integer element governed by __ReagentPrimingPressureSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressure", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureSpecified;

        /// <summary>
        /// Integer element governed by __ReagentPrimingPressureDiffSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressureDiff", Namespace="PyroSmartDO_1_1.xsd", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureDiffSpecified;

        /// <summary>
        /// Decimal element governed by __SubstratePulseTimeSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SubstratePulseTime", Namespace="PyroSmartDO_1_1.xsd", DataType="decimal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SubstratePulseTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SubstratePulseTimeSpecified;

        /// <summary>
        /// Written as xsd:boolean, which the serializer emits as "true" or "false". On reading it
        /// also accepts "1" and "0".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ESFlag", Namespace="PyroSmartDO_1_1.xsd", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlag;

        /// <summary>
        /// Needed because false is also the default value. With the flag, an explicit ESFlag =
        /// false is written, while an unset flag leaves the element out entirely.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlagSpecified;

        /// <summary>
        /// Wrapper used by code that reads and writes the value; XmlIgnore stops it being
        /// serialized a second time next to the field. Setting BlockTemperature = 0m marks it as
        /// given, so &lt;BlockTemperature&gt;0&lt;/BlockTemperature&gt; is written. Writing
        /// __BlockTemperature directly leaves the flag false and nothing is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal BlockTemperature {
            // The getter does not look at the flag, so it returns 0m both for an explicit zero and
            // for a value never given. Check __BlockTemperatureSpecified to tell the two apart.
            get {
                return __BlockTemperature;
            }
            // Any assignment sets the flag, even one that repeats the current value. No setter in
            // this class clears a flag; only assigning false to the field removes the element
            // again.
            set {
                __BlockTemperature = value;
                __BlockTemperatureSpecified = true;
            }
        }

        /// <summary>
        /// Same wrapper pattern as BlockTemperature, backed by __BlockTemperatureDiff and its flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal BlockTemperatureDiff {
            get {
                return __BlockTemperatureDiff;
            }
            set {
                __BlockTemperatureDiff = value;
                __BlockTemperatureDiffSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper. Assigning any int, negative ones included, marks CycleTime as given; no
        /// range is checked here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int CycleTime {
            get {
                return __CycleTime;
            }
            set {
                __CycleTime = value;
                __CycleTimeSpecified = true;
            }
        }

        /// <summary>
        /// Decimal wrapper over __EnzymemixPulseTime that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal EnzymemixPulseTime {
            get {
                return __EnzymemixPulseTime;
            }
            set {
                __EnzymemixPulseTime = value;
                __EnzymemixPulseTimeSpecified = true;
            }
        }

        /// <summary>
        /// Decimal wrapper over __MixerSpeed that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal MixerSpeed {
            get {
                return __MixerSpeed;
            }
            set {
                __MixerSpeed = value;
                __MixerSpeedSpecified = true;
            }
        }

        /// <summary>
        /// Decimal wrapper over __MixerSpeedDiff that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal MixerSpeedDiff {
            get {
                return __MixerSpeedDiff;
            }
            set {
                __MixerSpeedDiff = value;
                __MixerSpeedDiffSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __NucleotidePressure that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int NucleotidePressure {
            get {
                return __NucleotidePressure;
            }
            set {
                __NucleotidePressure = value;
                __NucleotidePressureSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __NucleotidePressureDiff that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int NucleotidePressureDiff {
            get {
                return __NucleotidePressureDiff;
            }
            set {
                __NucleotidePressureDiff = value;
                __NucleotidePressureDiffSpecified = true;
            }
        }

        /// <summary>
        /// Decimal wrapper over __NucleotidePrimingTime that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal NucleotidePrimingTime {
            get {
                return __NucleotidePrimingTime;
            }
            set {
                __NucleotidePrimingTime = value;
                __NucleotidePrimingTimeSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __NucleotidePrimingPressure that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int NucleotidePrimingPressure {
            get {
                return __NucleotidePrimingPressure;
            }
            set {
                __NucleotidePrimingPressure = value;
                __NucleotidePrimingPressureSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __NucleotidePrimingPressureDiff that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int NucleotidePrimingPressureDiff {
            get {
                return __NucleotidePrimingPressureDiff;
            }
            set {
                __NucleotidePrimingPressureDiff = value;
                __NucleotidePrimingPressureDiffSpecified = true;
            }
        }

        /// <summary>
        /// Decimal wrapper over __NucleotidePulseTime that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal NucleotidePulseTime {
            get {
                return __NucleotidePulseTime;
            }
            set {
                __NucleotidePulseTime = value;
                __NucleotidePulseTimeSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __ReagentPressure that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int ReagentPressure {
            get {
                return __ReagentPressure;
            }
            set {
                __ReagentPressure = value;
                __ReagentPressureSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __ReagentPressureDiff that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int ReagentPressureDiff {
            get {
                return __ReagentPressureDiff;
            }
            set {
                __ReagentPressureDiff = value;
                __ReagentPressureDiffSpecified = true;
            }
        }

        /// <summary>
        /// Decimal wrapper over __ReagentPrimingTime that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal ReagentPrimingTime {
            get {
                return __ReagentPrimingTime;
            }
            set {
                __ReagentPrimingTime = value;
                __ReagentPrimingTimeSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __ReagentPrimingPressure that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int ReagentPrimingPressure {
            get {
                return __ReagentPrimingPressure;
            }
            set {
                __ReagentPrimingPressure = value;
                __ReagentPrimingPressureSpecified = true;
            }
        }

        /// <summary>
        /// Integer wrapper over __ReagentPrimingPressureDiff that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int ReagentPrimingPressureDiff {
            get {
                return __ReagentPrimingPressureDiff;
            }
            set {
                __ReagentPrimingPressureDiff = value;
                __ReagentPrimingPressureDiffSpecified = true;
            }
        }

        /// <summary>
        /// Decimal wrapper over __SubstratePulseTime that marks it as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal SubstratePulseTime {
            get {
                return __SubstratePulseTime;
            }
            set {
                __SubstratePulseTime = value;
                __SubstratePulseTimeSpecified = true;
            }
        }

        /// <summary>
        /// Boolean wrapper. Setting it to false still marks it as given, so the element is written
        /// with the value false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ESFlag {
            get {
                return __ESFlag;
            }
            set {
                __ESFlag = value;
                __ESFlagSpecified = true;
            }
        }
    }

    /// <summary>
    /// Describes one well setup, with most scalar values stored as XML attributes. Note and the
    /// nested WellAnalysisSetups are written as qualified child elements. String attributes appear
    /// only while non-null. CreatedDate, AlteredAfterUsedToRun and Locked appear only while their
    /// flags are set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd", TypeName="CWellSetup")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class CWellSetup {
        
        /// <summary>
        /// Written as an xsd:dateTime attribute. For a Local-kind value the serializer includes the
        /// local UTC offset, and on reading the result is converted to local time.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;

        /// <summary>
        /// The constructor fills __CreatedDate but leaves this flag false. So the CreatedDate
        /// attribute is not written unless CreatedDate or CreatedDateUtc is assigned, or the flag
        /// is set directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;

        /// <summary>
        /// A string attribute with no flag. A null value leaves the attribute out, while an empty
        /// string writes Name="".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <summary>
        /// Kept as a string, so the serializer neither parses nor checks it as a number.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;

        /// <summary>
        /// Stored and written exactly as given. No format is checked here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DispensationOrder", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DispensationOrder;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;

        /// <summary>
        /// Boolean attribute governed by __AlteredAfterUsedToRunSpecified, so an explicit false can
        /// still be written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AlteredAfterUsedToRun", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AlteredAfterUsedToRun;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AlteredAfterUsedToRunSpecified;

        /// <summary>
        /// A plain string attribute that is left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;

        /// <summary>
        /// A plain string attribute that is left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AssayType", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AssayType;

        /// <summary>
        /// A plain string attribute that is left out while null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SubType", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SubType;

        /// <summary>
        /// Boolean attribute governed by __LockedSpecified. Nothing in this class stops the other
        /// members from being changed while it is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Locked", DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Locked;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __LockedSpecified;

        /// <summary>
        /// A child element, not an attribute, so its text may span several lines. It is left out
        /// while null. IsNullable=false means no xsi:nil element is written for null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", Namespace="PyroSmartDO_1_1.xsd", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;

        /// <summary>
        /// A nested child element of type WellAnalysisSetups. It is left out while this field is
        /// null, but the WellAnalysisSetups property getter fills it in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellAnalysisSetups), ElementName="WellAnalysisSetups", Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellAnalysisSetups __WellAnalysisSetups;

        /// <summary>
        /// Sets the creation time to the current local time, so deserialized instances start with
        /// it too. If the CreatedDate attribute is present in the XML, the serializer overwrites it
        /// afterwards.
        /// </summary>
        public CWellSetup() {
            __CreatedDate = System.DateTime.Now;
        }

        /// <summary>
        /// Setting this marks the date as given, so the CreatedDate attribute is written from then
        /// on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDate {
            get {
                return __CreatedDate;
            }
            set {
                __CreatedDate = value;
                __CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// A UTC view of the same stored local time; it has no field of its own. For example, in a
        /// UTC+2 zone a stored 12:00 local reads as 10:00 UTC, and setting 10:00 UTC stores 12:00
        /// local. A value of Unspecified kind is treated as UTC by the setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime CreatedDateUtc {
            get {
                // Converts on every read, so this always follows the current __CreatedDate.
                return __CreatedDate.ToUniversalTime();
            }
            set {
                __CreatedDate = value.ToLocalTime();
                __CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// A direct wrapper with no flag to maintain. Setting null removes the attribute from the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }

        /// <summary>
        /// Direct wrapper over __WellNr.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string WellNr {
            get {
                return __WellNr;
            }
            set {
                __WellNr = value;
            }
        }

        /// <summary>
        /// Direct wrapper over __DispensationOrder.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string DispensationOrder {
            get {
                return __DispensationOrder;
            }
            set {
                __DispensationOrder = value;
            }
        }

        /// <summary>
        /// Direct wrapper over __CreatedBy.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string CreatedBy {
            get {
                return __CreatedBy;
            }
            set {
                __CreatedBy = value;
            }
        }

        /// <summary>
        /// Marks the value as given, so the attribute is written even when it is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool AlteredAfterUsedToRun {
            get {
                return __AlteredAfterUsedToRun;
            }
            set {
                __AlteredAfterUsedToRun = value;
                __AlteredAfterUsedToRunSpecified = true;
            }
        }

        /// <summary>
        /// Direct wrapper over __Type.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Type {
            get {
                return __Type;
            }
            set {
                __Type = value;
            }
        }

        /// <summary>
        /// Direct wrapper over __AssayType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string AssayType {
            get {
                return __AssayType;
            }
            set {
                __AssayType = value;
            }
        }

        /// <summary>
        /// Direct wrapper over __SubType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string SubType {
            get {
                return __SubType;
            }
            set {
                __SubType = value;
            }
        }

        /// <summary>
        /// Marks the value as given, so the Locked attribute is written even when it is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Locked {
            get {
                return __Locked;
            }
            set {
                __Locked = value;
                __LockedSpecified = true;
            }
        }

        /// <summary>
        /// Direct wrapper over __Note. Null drops the Note element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Note {
            get {
                return __Note;
            }
            set {
                __Note = value;
            }
        }

        /// <summary>
        /// The getter never returns null. A side effect is that just reading it turns a missing
        /// element into an empty &lt;WellAnalysisSetups/&gt; in the next serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public WellAnalysisSetups WellAnalysisSetups {
            get {
                // Creates the container on first access, so callers can add setups without a null
                // check.
                if ((__WellAnalysisSetups == null)) {
                    __WellAnalysisSetups = new WellAnalysisSetups();
                }
                return __WellAnalysisSetups;
            }
            // Assigning null is allowed and removes the element again, but the next read through
            // the getter replaces it with a new empty container.
            set {
                __WellAnalysisSetups = value;
            }
        }
    }

    /// <summary>
    /// Holds two separate lists of CWellAnalysisSetup objects under different element names. Both
    /// lists are written with no wrapper element of their own inside the WellAnalysisSetups
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd", TypeName="WellAnalysisSetups")]
    [System.SerializableAttribute()]
    public class WellAnalysisSetups {
        
        /// <summary>
        /// XmlElement on a collection member makes each item a repeated WellAnalysisSetup element
        /// placed directly in the parent. A null collection writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellAnalysisSetup), ElementName="WellAnalysisSetup", Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;

        /// <summary>
        /// Uses the same item type as __WellAnalysisSetupCollection. Only the element name
        /// UserWellAnalysisSetup tells the two lists apart, both when writing and when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellAnalysisSetup), ElementName="UserWellAnalysisSetup", Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __UserWellAnalysisSetupCollection;

        /// <summary>
        /// Creates an empty collection on first read, so code can add items straight away. The
        /// getter never returns null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetupCollection WellAnalysisSetupCollection {
            get {
                if ((__WellAnalysisSetupCollection == null)) {
                    __WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return __WellAnalysisSetupCollection;
            }
            set {
                __WellAnalysisSetupCollection = value;
            }
        }

        /// <summary>
        /// Same lazy creation as WellAnalysisSetupCollection, but kept in its own field, so the two
        /// lists never share items through these getters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetupCollection UserWellAnalysisSetupCollection {
            get {
                if ((__UserWellAnalysisSetupCollection == null)) {
                    __UserWellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return __UserWellAnalysisSetupCollection;
            }
            // Replaces the whole list. Null is accepted and leads to a new empty collection on the
            // next read.
            set {
                __UserWellAnalysisSetupCollection = value;
            }
        }
    }
}

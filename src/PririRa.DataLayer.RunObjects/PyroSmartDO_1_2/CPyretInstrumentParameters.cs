/*
 * Carries a flat set of instrument parameter values for XML exchange in the PyroSmartDO_1_2.xsd
 * namespace. Each value lives in a public double-underscore field that XmlSerializer writes as a
 * qualified child element. Every value field is paired with a bool field of the same name plus
 * Specified, which the serializer checks before writing and sets when the element is read. The
 * XmlIgnore'd properties form the code-facing side: getters return the raw field, and setters
 * store the value and raise its flag. There is no constructor, so a new object has every value at
 * its type default and serializes with no child elements.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    using System.Xml.Serialization;

    /// <summary>
    /// Values are decimal, int or boolean, each mapped to the matching xsd type through DataType.
    /// XmlConvert formats them with the invariant culture, so 37.5 is written as 37.5 whatever the
    /// machine locale.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyretInstrumentParameters", Namespace="PyroSmartDO_1_2.xsd")]
    public class CPyretInstrumentParameters
    {
        /// <summary>
        /// Read as xsd decimal through XmlConvert, which accepts only plain decimal text. Input
        /// such as 3.7E1 or an empty element makes XmlSerializer.Deserialize throw
        /// InvalidOperationException rather than leaving a default.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __BlockTemperature;

        /// <summary>
        /// XmlSerializer matches this flag to __BlockTemperature by name. While false, the element
        /// is not written, even if the field holds a nonzero value assigned directly. The flag
        /// becomes true only when the element appears in the input or the property is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureSpecified;

        /// <summary>
        /// Held independently of __BlockTemperature. Nothing in this class derives, bounds or
        /// checks one against the other, and the same is true of every other Diff field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __BlockTemperatureDiff;

        /// <summary>
        /// No property ever clears this or any other flag. The only way to drop an element again is
        /// to set its Specified field to false directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureDiffSpecified;

        /// <summary>
        /// Read through XmlConvert as xsd int. Text outside the Int32 range of -2147483648 to
        /// 2147483647 fails deserialization instead of wrapping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CycleTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __CycleTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CycleTimeSpecified;

        /// <summary>
        /// Stored as an int, not a bool, so any integer is accepted. The input element must use
        /// exactly this spelling, or it is not bound and the flag stays false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SyncronizedDispensing", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __SyncronizedDispensing;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SyncronizedDispensingSpecified;

        /// <summary>
        /// Whole-number element with no range check; a negative value such as -5 is stored and
        /// written back unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PrePrimeDelay", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __PrePrimeDelay;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PrePrimeDelaySpecified;

        /// <summary>
        /// Like every int field here, a fractional input such as 2.5 makes deserialization throw
        /// rather than being rounded.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerLateStart", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __MixerLateStart;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerLateStartSpecified;

        /// <summary>
        /// System.Decimal keeps the scale it was given, so assigning 0.50 writes 0.50 while 0.5
        /// writes 0.5, even though the two compare equal.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EnzymemixPulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __EnzymemixPulseTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EnzymemixPulseTimeSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __MixerSpeed;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeedDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __MixerSpeedDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedDiffSpecified;

        /// <summary>
        /// Elements are qualified in the PyroSmartDO_1_2.xsd namespace. An input NucleotidePressure
        /// element in no namespace or another namespace is treated as unknown: the field keeps 0
        /// and __NucleotidePressureSpecified stays false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __NucleotidePressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __NucleotidePressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureDiffSpecified;

        /// <summary>
        /// This is decimal, while the priming pressures beside it are int. A priming time of 1.5
        /// survives a round trip, but 1.5 in a priming pressure element cannot be read.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __NucleotidePrimingTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingTimeSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __NucleotidePrimingPressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __NucleotidePrimingPressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureDiffSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __NucleotidePulseTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePulseTimeSpecified;

        /// <summary>
        /// The reagent pressure and priming fields use the same types as the matching nucleotide
        /// fields. They are stored separately, and no code copies values between the two groups.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __ReagentPressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __ReagentPressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureDiffSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __ReagentPrimingTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingTimeSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __ReagentPrimingPressure;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __ReagentPrimingPressureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureDiffSpecified;

        /// <summary>
        /// One of three pulse-time values (enzyme mix, nucleotide and substrate). All are decimal,
        /// and each has its own Specified flag, so any subset may be present.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SubstratePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __SubstratePulseTime;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SubstratePulseTimeSpecified;

        /// <summary>
        /// The only boolean element. It is written as true or false and read from true, false, 1 or
        /// 0. Because the default is false, only __ESFlagSpecified separates an explicit false in
        /// the input from a missing element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ESFlag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_2.xsd")]
        public bool __ESFlag;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlagSpecified;

        /// <summary>
        /// Plain int with no limits applied here; zero is written only if the property was set or
        /// the element was read.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FanSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_2.xsd")]
        public int __FanSpeed;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FanSpeedSpecified;

        /// <summary>
        /// The lid temperature, its Diff and the stop value further down are three independent
        /// decimals, and this class never compares them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __ProcessChamberLidTemperature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ProcessChamberLidTemperatureSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProcessChamberLidTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __ProcessChamberLidTemperatureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ProcessChamberLidTemperatureDiffSpecified;

        /// <summary>
        /// StartCoolingTemperature and CoolingTemperature are separate fields; no order or relation
        /// between them is checked.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="StartCoolingTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __StartCoolingTemperature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StartCoolingTemperatureSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CoolingTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __CoolingTemperature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CoolingTemperatureSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CoolingTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __CoolingTemperatureDiff;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CoolingTemperatureDiffSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="StopProcessChamberLidTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_2.xsd")]
        public decimal __StopProcessChamberLidTemperature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StopProcessChamberLidTemperatureSpecified;

        /// <summary>
        /// The getter returns the field whether or not it is specified, so a missing element reads
        /// as 0. Check __BlockTemperatureSpecified to tell a missing element from an explicit 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal BlockTemperature
        {
            get { return this.__BlockTemperature; }
            // Setting 0 still raises the flag, so the element is written holding 0 instead of
            // being omitted.
            set { this.__BlockTemperature = value; this.__BlockTemperatureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal BlockTemperatureDiff
        {
            get { return this.__BlockTemperatureDiff; }
            set { this.__BlockTemperatureDiff = value; this.__BlockTemperatureDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int CycleTime
        {
            get { return this.__CycleTime; }
            // Through the properties, assignment is the only way to make an element appear, and
            // nothing unsets it. Once assigned, the value stays in every later serialization of
            // this object.
            set { this.__CycleTime = value; this.__CycleTimeSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int SyncronizedDispensing
        {
            get { return this.__SyncronizedDispensing; }
            // No check narrows the value to 0 or 1; a value such as 2 is stored and written as
            // given.
            set { this.__SyncronizedDispensing = value; this.__SyncronizedDispensingSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int PrePrimeDelay
        {
            get { return this.__PrePrimeDelay; }
            set { this.__PrePrimeDelay = value; this.__PrePrimeDelaySpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int MixerLateStart
        {
            get { return this.__MixerLateStart; }
            set { this.__MixerLateStart = value; this.__MixerLateStartSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal EnzymemixPulseTime
        {
            get { return this.__EnzymemixPulseTime; }
            // The setter stores the decimal exactly as passed, with no rounding to a fixed number
            // of places.
            set { this.__EnzymemixPulseTime = value; this.__EnzymemixPulseTimeSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal MixerSpeed
        {
            get { return this.__MixerSpeed; }
            set { this.__MixerSpeed = value; this.__MixerSpeedSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal MixerSpeedDiff
        {
            get { return this.__MixerSpeedDiff; }
            // Negative values are accepted here and in every other Diff setter, because none
            // performs a range check.
            set { this.__MixerSpeedDiff = value; this.__MixerSpeedDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NucleotidePressure
        {
            get { return this.__NucleotidePressure; }
            set { this.__NucleotidePressure = value; this.__NucleotidePressureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NucleotidePressureDiff
        {
            get { return this.__NucleotidePressureDiff; }
            set { this.__NucleotidePressureDiff = value; this.__NucleotidePressureDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal NucleotidePrimingTime
        {
            get { return this.__NucleotidePrimingTime; }
            set { this.__NucleotidePrimingTime = value; this.__NucleotidePrimingTimeSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NucleotidePrimingPressure
        {
            get { return this.__NucleotidePrimingPressure; }
            // The setter takes only whole numbers. Input text such as 1.5 for this element fails
            // XmlConvert.ToInt32 and aborts deserialization.
            set { this.__NucleotidePrimingPressure = value; this.__NucleotidePrimingPressureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NucleotidePrimingPressureDiff
        {
            get { return this.__NucleotidePrimingPressureDiff; }
            set { this.__NucleotidePrimingPressureDiff = value; this.__NucleotidePrimingPressureDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal NucleotidePulseTime
        {
            get { return this.__NucleotidePulseTime; }
            set { this.__NucleotidePulseTime = value; this.__NucleotidePulseTimeSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ReagentPressure
        {
            get { return this.__ReagentPressure; }
            // After deserialization, each flag reflects whether its element was present.
            // Serializing the same object again writes back exactly the elements that were read,
            // plus any set through properties since.
            set { this.__ReagentPressure = value; this.__ReagentPressureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ReagentPressureDiff
        {
            get { return this.__ReagentPressureDiff; }
            set { this.__ReagentPressureDiff = value; this.__ReagentPressureDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal ReagentPrimingTime
        {
            get { return this.__ReagentPrimingTime; }
            set { this.__ReagentPrimingTime = value; this.__ReagentPrimingTimeSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ReagentPrimingPressure
        {
            get { return this.__ReagentPrimingPressure; }
            set { this.__ReagentPrimingPressure = value; this.__ReagentPrimingPressureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ReagentPrimingPressureDiff
        {
            get { return this.__ReagentPrimingPressureDiff; }
            set { this.__ReagentPrimingPressureDiff = value; this.__ReagentPrimingPressureDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SubstratePulseTime
        {
            get { return this.__SubstratePulseTime; }
            // Like the other decimal setters, this one raises its flag on every call, so assigning
            // the current value still adds the element to the output.
            set { this.__SubstratePulseTime = value; this.__SubstratePulseTimeSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ESFlag
        {
            get { return this.__ESFlag; }
            // Assigning false still marks the element, which is then written as false rather than
            // left out.
            set { this.__ESFlag = value; this.__ESFlagSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int FanSpeed
        {
            get { return this.__FanSpeed; }
            // Any Int32 is stored, including negative values and zero.
            set { this.__FanSpeed = value; this.__FanSpeedSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal ProcessChamberLidTemperature
        {
            get { return this.__ProcessChamberLidTemperature; }
            set { this.__ProcessChamberLidTemperature = value; this.__ProcessChamberLidTemperatureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal ProcessChamberLidTemperatureDiff
        {
            get { return this.__ProcessChamberLidTemperatureDiff; }
            // Independent of ProcessChamberLidTemperature; setting one leaves the other value and
            // its flag untouched.
            set { this.__ProcessChamberLidTemperatureDiff = value; this.__ProcessChamberLidTemperatureDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal StartCoolingTemperature
        {
            get { return this.__StartCoolingTemperature; }
            set { this.__StartCoolingTemperature = value; this.__StartCoolingTemperatureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal CoolingTemperature
        {
            get { return this.__CoolingTemperature; }
            // Setting this does not touch CoolingTemperatureDiff or StartCoolingTemperature; each
            // keeps its own value and flag.
            set { this.__CoolingTemperature = value; this.__CoolingTemperatureSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal CoolingTemperatureDiff
        {
            get { return this.__CoolingTemperatureDiff; }
            set { this.__CoolingTemperatureDiff = value; this.__CoolingTemperatureDiffSpecified = true; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal StopProcessChamberLidTemperature
        {
            get { return this.__StopProcessChamberLidTemperature; }
            // As with every property here, there is no getter-side default or validation: an unset
            // value reads as 0 and writes nothing until assigned.
            set { this.__StopProcessChamberLidTemperature = value; this.__StopProcessChamberLidTemperatureSpecified = true; }
        }

    }
}

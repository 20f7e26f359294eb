/*
 * Holds a set of instrument run parameters as XmlSerializer-mapped child elements of a
 * CPyroMarkMDInstrumentParameters element in the PyroSmartDO_1_2.xsd namespace. Every value is a
 * decimal, int or bool field with a matching __...Specified flag, and an element is written only
 * when its flag is true. Deserializing sets the flag for each element the document contains. The
 * XmlIgnore properties are the API: each setter stores the value and raises the flag, and each
 * getter returns the raw field without looking at the flag. Nothing here links a value to its
 * ...Diff partner or checks a range.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyroMarkMDInstrumentParameters", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class CPyroMarkMDInstrumentParameters {
        
        /// <summary>
        /// Value types cannot be null, so an unset temperature would otherwise serialize as 0. The
        /// flag below is what separates a value that was never given from a real zero.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BlockTemperature", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperature;
        
        /// <summary>
        /// Stays false on a new object and becomes true only through the BlockTemperature setter or
        /// by deserializing a document that has the element. No code here resets it, so set it to
        /// false directly to drop the element again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureSpecified;

        /// <summary>
        /// Stored and flagged apart from BlockTemperature. Setting one leaves the other's flag
        /// untouched, so either can appear in the XML without the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BlockTemperatureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperatureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BlockTemperatureDiffSpecified;

        /// <summary>
        /// Declared int with DataType int, so a fractional or out-of-range CycleTime in the XML
        /// makes XmlSerializer fail the whole read with an InvalidOperationException rather than
        /// round the value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CycleTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __CycleTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CycleTimeSpecified;

        /// <summary>
        /// Pulse and priming times are decimals, unlike the int CycleTime, so a value such as 0.25
        /// round-trips exactly through its xs:decimal text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EnzymemixPulseTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __EnzymemixPulseTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EnzymemixPulseTimeSpecified;

        /// <summary>
        /// Speeds are decimals with their own flag. MixerSpeedDiff below is stored and flagged
        /// independently of this value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MixerSpeed", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedSpecified;

        [System.Xml.Serialization.XmlElementAttribute("MixerSpeedDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeedDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MixerSpeedDiffSpecified;

        /// <summary>
        /// Pressures in this class are ints, while times, speeds and the temperatures are decimals.
        /// When adding a member, the DataType in its attribute must match the field's CLR type, or
        /// XmlSerializer rejects the mapping when the serializer is built.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureSpecified;

        [System.Xml.Serialization.XmlElementAttribute("NucleotidePressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePressureDiffSpecified;

        /// <summary>
        /// Priming time for the nucleotide set, stored as a decimal and flagged like the other
        /// times.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePrimingTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingTimeSpecified;

        /// <summary>
        /// Priming pressure and its Diff partner below are separate int elements, each written only
        /// when its own flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureSpecified;

        [System.Xml.Serialization.XmlElementAttribute("NucleotidePrimingPressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePrimingPressureDiffSpecified;

        /// <summary>
        /// Last member of the nucleotide group; the reagent fields that follow repeat the same
        /// pressure, diff and priming layout.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NucleotidePulseTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePulseTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NucleotidePulseTimeSpecified;

        /// <summary>
        /// The reagent fields mirror the nucleotide set: pressure, pressure diff, priming time,
        /// priming pressure and priming pressure diff, each with its own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ReagentPressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureSpecified;

        [System.Xml.Serialization.XmlElementAttribute("ReagentPressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPressureDiffSpecified;

        [System.Xml.Serialization.XmlElementAttribute("ReagentPrimingTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __ReagentPrimingTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingTimeSpecified;

        [System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressure;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureSpecified;

        [System.Xml.Serialization.XmlElementAttribute("ReagentPrimingPressureDiff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="int", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressureDiff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ReagentPrimingPressureDiffSpecified;

        /// <summary>
        /// A decimal time like the other pulse times. If its flag is false, no SubstratePulseTime
        /// element is written, even when the field is non-zero.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SubstratePulseTime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="decimal", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SubstratePulseTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SubstratePulseTimeSpecified;

        /// <summary>
        /// Written as true or false element text because of DataType boolean. With
        /// __ESFlagSpecified false, the element is left out, and the getter then returns the
        /// default false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ESFlag", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlag;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlagSpecified;


        /// <summary>
        /// The setters are the usual way to fill this object: each writes the field and raises its
        /// flag in one step, so every value set through a property is written to the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal BlockTemperature 
        {
            get
            {
                return this.__BlockTemperature;
            }
            set
            {
                this.__BlockTemperature = value;
                this.__BlockTemperatureSpecified = true;
            }
        }

        /// <summary>
        /// Independent of BlockTemperature. Setting only this Diff value produces a document with
        /// BlockTemperatureDiff and no BlockTemperature element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// The getter returns 0 both when CycleTime was never set and when it was set to 0; check
        /// __CycleTimeSpecified to tell them apart.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int CycleTime 
        {
            get
            {
                return this.__CycleTime;
            }
            set
            {
                this.__CycleTime = value;
                this.__CycleTimeSpecified = true;
            }
        }

        /// <summary>
        /// Setting 0 here still writes an EnzymemixPulseTime element with value 0, because the
        /// setter raises the flag whatever the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// No range check is applied; a negative speed is stored and serialized as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// Like every setter here, this sets the flag but never clears it. To omit MixerSpeedDiff
        /// again, set __MixerSpeedDiffSpecified to false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// An int pressure. Assigning through this property is what makes NucleotidePressure appear
        /// in the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// Flagged separately from NucleotidePressure, so a document may carry the Diff value
        /// alone.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// Reads the stored decimal as is; a never-set value comes back as 0m with
        /// __NucleotidePrimingTimeSpecified false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// Each assignment sets __NucleotidePrimingPressureSpecified, even when the same value is
        /// assigned again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// Same pattern as the other Diff properties: the value and its flag are set together, with
        /// no link to NucleotidePrimingPressure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// A decimal pulse time. Setting it marks the element for output regardless of value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// First of the reagent properties, which follow the same store-and-flag pattern as the
        /// nucleotide ones.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// A separate int with its own flag. Nothing enforces a relation to ReagentPressure.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// The getter does not look at __ReagentPrimingTimeSpecified, so callers that need to know
        /// whether the value was given must read the flag themselves.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// Assigning the value also raises __ReagentPrimingPressureSpecified, so the element is
        /// written even if the value is 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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

        /// <summary>
        /// Stored and flagged apart from ReagentPrimingPressure, following the same pattern as the
        /// other Diff properties.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// A decimal time with the usual pattern: the setter stores the value and raises
        /// __SubstratePulseTimeSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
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
        /// Assigning false marks the element as present, so the output carries an explicit false. A
        /// flag that was never set leaves ESFlag out entirely.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ESFlag 
        {
            get
            {
                return this.__ESFlag;
            }
            set
            {
                this.__ESFlag = value;
                this.__ESFlagSpecified = true;
            }
        }
    }
}

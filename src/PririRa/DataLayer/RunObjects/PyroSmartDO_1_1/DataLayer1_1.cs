/*
 * Defines the XML data classes for the PyroSmartDO_1_1.xsd namespace: a change record, a run
 * instruction holder, a plate layout holder, a software component list and a set of instrument
 * parameters. Each class keeps its data in public double-underscore fields that carry the XML
 * mapping, while same-named properties marked XmlIgnore give code access to the same storage.
 * Value-type fields have a companion ...Specified flag that XmlSerializer checks before writing,
 * and only the property setters raise it, so assigning through the property is what makes a value
 * appear in the output. Child objects and the component list are created on the first read of
 * their property, so reading one is enough to make it non-null and therefore serialized.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
    /// <summary>
    /// Change data object
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CChange", Namespace="PyroSmartDO_1_1.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CChange
    {
        /// <summary>
        /// Change index.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName="Index", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Index;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __IndexSpecified;
        
        /// <summary>
        /// Name of the user creating the change.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName="ChangedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ChangedBy;
        
        /// <summary>
        /// Date of change.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName="ChangedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __ChangedDate;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ChangedDateSpecified;
        
        /// <summary>
        /// Affected well
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName="Well", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Well;
        
        /// <summary>
        /// Description of the change.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Description;
        
        /// <summary>
        /// Reason of the change.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Source", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Source;
        
        /// <summary>
        /// Value before change.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FromValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FromValue;
        
        /// <summary>
        /// Value after change.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ToValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ToValue;
        
        /// <summary>
        /// Type of change.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;
        
        #region Properties
        /// <summary>
        /// Ignored by the serializer so the value is written only once, as the Index attribute,
        /// through the __Index field; this property and that field always hold the same value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Index
        {
            // Returns the field whether or not it was ever set, so an unset index reads as 0; only
            // __IndexSpecified tells a default 0 from an assigned 0.
            get
            {
                return this.__Index;
            }
            set
            {
                // Writing __Index directly instead of using this setter leaves __IndexSpecified
                // false, and the value is then dropped from the XML.
                this.__Index = value;
                // Once raised here, nothing in this class lowers the flag again, so the attribute
                // is written from then on even if 0 is assigned later.
                this.__IndexSpecified = true;
            }
        }
        
        /// <summary>
        /// Strings need no Specified flag: XmlSerializer leaves out the ChangedBy attribute while
        /// the field is null and writes it, even when empty, otherwise.
        /// </summary>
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
        
        /// <summary>
        /// Reads and writes the stored date as it is, with no time-zone conversion, unlike
        /// ChangedDateUtc, which converts on both get and set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime ChangedDate
        {
            get
            {
                // Until a setter runs, this returns the construction time taken from DateTime.Now,
                // not a value from the XML.
                return this.__ChangedDate;
            }
            set
            {
                this.__ChangedDate = value;
                // Raising the flag makes the serializer write ChangedDate; a freshly constructed
                // object keeps its construction time out of the XML until this setter or
                // ChangedDateUtc is used.
                this.__ChangedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// UTC view over the same __ChangedDate field; there is no separate UTC storage, so a
        /// change made through either property is seen by both.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime ChangedDateUtc
        {
            get
            {
                // For example, on a machine at UTC+2, a stored local 12:00 is returned as 10:00
                // UTC; DateTime treats a value of unspecified Kind as local here.
                return this.__ChangedDate.ToUniversalTime();
            }
            set
            {
                // The value is stored in local time: 10:00 UTC set on a UTC+2 machine is kept as
                // 12:00 local. A value already of Local Kind is kept unchanged, and one of
                // unspecified Kind is treated as UTC.
                this.__ChangedDate = value.ToLocalTime();
                // Same flag as ChangedDate, because both properties write one field, so either
                // setter makes the date serialized.
                this.__ChangedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Well is serialized as an XML attribute, like ChangedBy, while the remaining strings
        /// below go out as qualified child elements.
        /// </summary>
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
        
        /// <summary>
        /// Description maps to a Description element declared with IsNullable=false, so a null
        /// value leaves the element out instead of writing an xsi:nil marker.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Description
        {
            get
            {
                return this.__Description;
            }
            set
            {
                // Any string, including null or empty, is stored as given; nothing here checks it.
                this.__Description = value;
            }
        }
        
        /// <summary>
        /// Source is mapped the same way as Description, as an optional qualified element, so a
        /// null value is simply omitted.
        /// </summary>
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
        
        /// <summary>
        /// FromValue and ToValue are plain strings, so the old and new values are kept as text
        /// whatever type the changed setting has.
        /// </summary>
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
        
        /// <summary>
        /// ToValue is stored without comparing it to FromValue; equal values are accepted.
        /// </summary>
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
        /// Type is a free string, not an enumeration, so any text is accepted and written as is.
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
        #endregion
        
        #region Methods
        /// <summary>
        /// Creates a new instance of this type.
        /// </summary>
        public CChange()
        {
            // Seeds the date with the local current time so the getters never return
            // DateTime.MinValue, but __ChangedDateSpecified stays false, so the seed is not
            // serialized on its own.
            this.__ChangedDate = System.DateTime.Now;
        }
        #endregion
    }
    
    /// <summary>
    /// Run instruction container.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunInstruction", Namespace="PyroSmartDO_1_1.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRunInstruction
    {
        /// <summary>
        /// Pyret run instructions
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPyretRunInstruction), ElementName="PyretRunInstruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPyretRunInstruction __PyretRunInstruction;
        
        /// <summary>
        /// Pyro 4 protocol run instructions.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPyro4Protocol), ElementName="Pyro4Protocol", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPyro4Protocol __Pyro4Protocol;
        
        #region Properties
        /// <summary>
        /// Ignored by the serializer, which works on __PyretRunInstruction; that field is written
        /// as an element only while it is non-null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPyretRunInstruction PyretRunInstruction
        {
            get
            {
                // Lazy creation: the first read of a null field creates an empty instruction and
                // keeps it, so later reads return the same object.
                if ((this.__PyretRunInstruction == null))
                {
                    // Because this stores the new object, merely reading the property to look at
                    // it makes the PyretRunInstruction element appear when serialized.
                    this.__PyretRunInstruction = new CPyretRunInstruction();
                }
                return this.__PyretRunInstruction;
            }
            // Null is accepted; the element is then omitted, until the next read of the getter
            // replaces the null with a new empty instance.
            set
            {
                this.__PyretRunInstruction = value;
            }
        }
        
        /// <summary>
        /// Pyro4Protocol follows the same create-on-read pattern as PyretRunInstruction, so a test
        /// for its presence must use the __Pyro4Protocol field, not this property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPyro4Protocol Pyro4Protocol
        {
            get
            {
                if ((this.__Pyro4Protocol == null))
                {
                    // After this first read the field is never null again unless the setter
                    // assigns null.
                    this.__Pyro4Protocol = new CPyro4Protocol();
                }
                return this.__Pyro4Protocol;
            }
            set
            {
                // Assigning another instance replaces the old one by reference; nothing is copied.
                this.__Pyro4Protocol = value;
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Creates a new instance of this type.
        /// </summary>
        public CRunInstruction()
        {
        }
        #endregion
    }
    
    /// <summary>
    /// Top level plate layout class.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPlateLayout", Namespace="PyroSmartDO_1_1.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPlateLayout
    {
        /// <summary>
        /// 24 well plate layout parameters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(C24WellPlateLayout), ElementName="PlateLayout_24Wells", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C24WellPlateLayout __PlateLayout_24Wells;
        
        /// <summary>
        /// 96 well plate layout parameters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(C96WellPlateLayout), ElementName="PlateLayout_96Wells", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C96WellPlateLayout __PlateLayout_96Wells;
        
        /// <summary>
        /// 48 wells disc layout parameters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(C48WellDiscLayout), ElementName="DiscLayout_48Wells", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C48WellDiscLayout __DiscLayout_48Wells;
        
        /// <summary>
        /// 96 wells disc layout parameters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(C96WellDiscLayout), ElementName="DiscLayout_96Wells", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C96WellDiscLayout __DiscLayout_96Wells;
        
        #region Properties
        /// <summary>
        /// The four layout properties share one pattern: each creates its own empty object on first
        /// read, and nothing here stops more than one of them being populated at once.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public C24WellPlateLayout PlateLayout_24Wells
        {
            get
            {
                // Checking which layout is present must be done on the __ fields, because reading
                // this property turns a missing 24-well layout into an empty one.
                if ((this.__PlateLayout_24Wells == null))
                {
                    // The stored instance is the one the serializer writes as the
                    // PlateLayout_24Wells element.
                    this.__PlateLayout_24Wells = new C24WellPlateLayout();
                }
                return this.__PlateLayout_24Wells;
            }
            set
            {
                this.__PlateLayout_24Wells = value;
            }
        }
        
        /// <summary>
        /// Reading this creates and keeps an empty 96-well plate layout if none was set, adding a
        /// PlateLayout_96Wells element to the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public C96WellPlateLayout PlateLayout_96Wells
        {
            get
            {
                if ((this.__PlateLayout_96Wells == null))
                {
                    this.__PlateLayout_96Wells = new C96WellPlateLayout();
                }
                return this.__PlateLayout_96Wells;
            }
            set
            {
                this.__PlateLayout_96Wells = value;
            }
        }
        
        /// <summary>
        /// The 48-well disc layout is stored in __DiscLayout_48Wells and created on first read like
        /// the plate layouts.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public C48WellDiscLayout DiscLayout_48Wells
        {
            get
            {
                if ((this.__DiscLayout_48Wells == null))
                {
                    // The new instance is held in the field, so later reads and serialization see
                    // the same object.
                    this.__DiscLayout_48Wells = new C48WellDiscLayout();
                }
                return this.__DiscLayout_48Wells;
            }
            set
            {
                this.__DiscLayout_48Wells = value;
            }
        }
        
        /// <summary>
        /// Same create-on-read behaviour for the 96-well disc layout; assigning null removes the
        /// element until the next read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public C96WellDiscLayout DiscLayout_96Wells
        {
            get
            {
                if ((this.__DiscLayout_96Wells == null))
                {
                    this.__DiscLayout_96Wells = new C96WellDiscLayout();
                }
                return this.__DiscLayout_96Wells;
            }
            set
            {
                this.__DiscLayout_96Wells = value;
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Creates a new instance of this type.
        /// </summary>
        public CPlateLayout()
        {
        }
        #endregion
    }
    
    /// <summary>
    /// Software configuration holding the software components.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CSoftwareConfiguration", Namespace="PyroSmartDO_1_1.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CSoftwareConfiguration
    {
        /// <summary>
        /// List of system components.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CComponent), ElementName="Component", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CComponentCollection __ComponentCollection;
        
        #region Methods
        /// <summary>
        /// enumerates the components
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Goes through the ComponentCollection property, so enumerating a new object creates
            // an empty list and yields nothing instead of failing on null.
            return this.ComponentCollection.GetEnumerator();
        }
        
        /// <summary>
        /// adds a component
        /// </summary>
        public CComponent Add(CComponent obj)
        {
            // Adding goes through the lazily created list, so the first Add on a new object also
            // creates the collection.
            return this.ComponentCollection.Add(obj);
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// Read-only index access into the component list; there is no setter, so items are
        /// replaced by removing and adding.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CComponent this[int index]
        {
            get
            {
                // Index bounds are not checked here; whatever the collection does with a bad index
                // is passed on to the caller.
                return this.ComponentCollection[index];
            }
        }
        
        /// <summary>
        /// Reading Count on a new object creates the empty collection and returns 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                // The count always comes from the current collection, so it follows any object
                // assigned through the ComponentCollection setter.
                return this.ComponentCollection.Count;
            }
        }
        
        /// <summary>
        /// clears the list
        /// </summary>
        public void Clear()
        {
            // Empties the existing collection rather than replacing it, so anyone holding a
            // reference to ComponentCollection sees it emptied as well.
            this.ComponentCollection.Clear();
        }
        
        /// <summary>
        /// removes the specified item
        /// </summary>
        public CComponent Remove(int index)
        {
            // Looks the item up first so it can be returned to the caller after removal.
            CComponent obj = this.ComponentCollection[index];
            // Removal is by object, not by position, using the item just fetched at that index.
            this.ComponentCollection.Remove(obj);
            // Returns the removed component, e.g. Remove(0) on a list of three components returns
            // the first and leaves a Count of 2.
            return obj;
        }
        
        /// <summary>
        /// removes the specified item
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.ComponentCollection)).Remove(obj);
        }
        
        /// <summary>
        /// Backs every list operation in this class; it is ignored by the serializer, which writes
        /// each entry of __ComponentCollection as a Component element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CComponentCollection ComponentCollection
        {
            get
            {
                // A null field is replaced with a new empty collection on first access, so the
                // members above never see null.
                if ((this.__ComponentCollection == null))
                {
                    // Once created, the collection is stored, so components added through Add stay
                    // in the field that gets serialized.
                    this.__ComponentCollection = new CComponentCollection();
                }
                return this.__ComponentCollection;
            }
            set
            {
                // Setting null is allowed; the next access then creates a fresh, empty collection.
                this.__ComponentCollection = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Creates a new instance of this type.
        /// </summary>
        public CSoftwareConfiguration()
        {
        }
    }
    
    /// <summary>
    /// PyroMark MD instrument parameters
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyroMarkMDInstrumentParameters", Namespace="PyroSmartDO_1_1.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPyroMarkMDInstrumentParameters
    {
        /// <summary>
        /// Target block temperature.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperature", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperature;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BlockTemperatureSpecified;
        
        /// <summary>
        /// Block temperature deviation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BlockTemperatureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BlockTemperatureDiff;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BlockTemperatureDiffSpecified;
        
        /// <summary>
        /// Total cycle time per nucleotide.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CycleTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __CycleTime;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __CycleTimeSpecified;
        
        /// <summary>
        /// Enzyme mix pulse time.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="EnzymemixPulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __EnzymemixPulseTime;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __EnzymemixPulseTimeSpecified;
        
        /// <summary>
        /// Target mixer speed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeed;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MixerSpeedSpecified;
        
        /// <summary>
        /// Mixer speed deviation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MixerSpeedDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MixerSpeedDiff;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MixerSpeedDiffSpecified;
        
        /// <summary>
        /// Nucleotide/substrate/ATP valve closure pressure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressure;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __NucleotidePressureSpecified;
        
        /// <summary>
        /// Nucleotide/substrate/ATP valve closure pressure deviation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePressureDiff;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __NucleotidePressureDiffSpecified;
        
        /// <summary>
        /// Priming time for nucleotide valve.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePrimingTime;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __NucleotidePrimingTimeSpecified;
        
        /// <summary>
        /// Priming pressure for nucleotide valve.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressure;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __NucleotidePrimingPressureSpecified;
        
        /// <summary>
        /// Nucleotide/substrate/ATP valve priming pressure deviation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __NucleotidePrimingPressureDiff;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __NucleotidePrimingPressureDiffSpecified;
        
        /// <summary>
        /// Pulse time for nucleotide valve.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NucleotidePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __NucleotidePulseTime;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __NucleotidePulseTimeSpecified;
        
        /// <summary>
        /// Reagent valve closure pressure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressure;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ReagentPressureSpecified;
        
        /// <summary>
        /// Reagent valve closure pressure deviation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPressureDiff;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ReagentPressureDiffSpecified;
        
        /// <summary>
        /// Priming time for reagent valve.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __ReagentPrimingTime;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ReagentPrimingTimeSpecified;
        
        /// <summary>
        /// Prming pressure for reagent valve.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressure", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressure;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ReagentPrimingPressureSpecified;
        
        /// <summary>
        /// Reagent valve priming pressure deviation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ReagentPrimingPressureDiff", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __ReagentPrimingPressureDiff;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ReagentPrimingPressureDiffSpecified;
        
        /// <summary>
        /// Substrate valve opening pulse time.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SubstratePulseTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SubstratePulseTime;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SubstratePulseTimeSpecified;
        
        /// <summary>
        /// Valve flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ESFlag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESFlag;
        
        /// <summary>
        /// Indicates whether the value is specified.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ESFlagSpecified;
        
        #region Properties
        /// <summary>
        /// Every property below writes its field and raises the matching ...Specified flag, so a
        /// value goes into the XML only if it was assigned through the property or read from XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal BlockTemperature
        {
            get
            {
                // An unset temperature reads as 0; __BlockTemperatureSpecified is the only way to
                // tell it from an assigned 0.
                return this.__BlockTemperature;
            }
            set
            {
                this.__BlockTemperature = value;
                // Without this flag the BlockTemperature element is left out when serializing,
                // even though the field holds a value.
                this.__BlockTemperatureSpecified = true;
            }
        }
        
        /// <summary>
        /// Stored independently of BlockTemperature; setting one does not set or check the other.
        /// </summary>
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
                // Each Diff value has its own flag, so a target can be written without its Diff,
                // or a Diff without its target.
                this.__BlockTemperatureDiffSpecified = true;
            }
        }
        
        /// <summary>
        /// CycleTime is an int while the pulse and priming times are decimal, so fractional cycle
        /// times cannot be held here.
        /// </summary>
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
                // Assigning 0 still raises the flag, so an explicit 0 is written out rather than
                // omitted.
                this.__CycleTimeSpecified = true;
            }
        }
        
        /// <summary>
        /// Decimal keeps the exact decimal digits of the pulse time, with no binary rounding, when
        /// read from or written to XML.
        /// </summary>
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
                // Flag raised so that EnzymemixPulseTime is serialized from now on.
                this.__EnzymemixPulseTimeSpecified = true;
            }
        }
        
        /// <summary>
        /// MixerSpeed is held as decimal and paired with MixerSpeedDiff below; both are just
        /// stored, with no range check.
        /// </summary>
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
        
        /// <summary>
        /// Negative values are accepted; nothing here limits the Diff to positive numbers.
        /// </summary>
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
        /// The pressures in this class are ints, unlike the decimal times, so only whole values can
        /// be stored.
        /// </summary>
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
                // Only this setter marks NucleotidePressure as present; setting the field directly
                // keeps it out of the XML.
                this.__NucleotidePressureSpecified = true;
            }
        }
        
        /// <summary>
        /// Independent of NucleotidePressure; the two are only paired by name.
        /// </summary>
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
        /// Priming time and pressure for the nucleotide valve are separate fields with separate
        /// flags, so either can be present without the other.
        /// </summary>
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
                // Once raised, the flag stays raised for the life of the object.
                this.__NucleotidePrimingTimeSpecified = true;
            }
        }
        
        /// <summary>
        /// Whole-number priming pressure, stored as given.
        /// </summary>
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
        
        /// <summary>
        /// Last of the nucleotide pressure Diff values; it follows the same set-and-flag rule.
        /// </summary>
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
        /// Decimal pulse time for the nucleotide valve, independent of the priming time above.
        /// </summary>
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
        /// The reagent valve values repeat the nucleotide set (pressure, Diff, priming time,
        /// priming pressure and its Diff), each with its own flag.
        /// </summary>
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
                // Flag raised so that ReagentPressure is serialized.
                this.__ReagentPressureSpecified = true;
            }
        }
        
        /// <summary>
        /// Accepts any int, including values larger than ReagentPressure.
        /// </summary>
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
        /// Decimal priming time for the reagent valve.
        /// </summary>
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
        
        /// <summary>
        /// Int priming pressure for the reagent valve; no range check.
        /// </summary>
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
        
        /// <summary>
        /// Same set-and-flag rule as NucleotidePrimingPressureDiff.
        /// </summary>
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
        /// Decimal substrate pulse time; 0 is a legal value and is written out once assigned.
        /// </summary>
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
        /// ESFlag defaults to false; while unflagged it is omitted, so an unset flag and an
        /// explicit false differ only through __ESFlagSpecified.
        /// </summary>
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
                // Raising the flag here means even an assigned false is written to the XML as a
                // boolean element.
                this.__ESFlagSpecified = true;
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Creates a new instance of the PyroMarkMDInstrumentParameters type.
        /// </summary>
        public CPyroMarkMDInstrumentParameters()
        {
        }
        #endregion
    }
}

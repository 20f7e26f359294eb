/*
 * Defines the data model that XmlSerializer maps to and from XML documents in the
 * PyroSmartDO_1_1.xsd namespace: a batch header, a run instruction, and per-well data whose
 * children hold dispensations, pyrogram noise and peak measurements. Each class splits its members
 * the same way. Public double-underscore fields carry the XML mapping attributes and are what the
 * serializer reads and writes. Same-named properties marked XmlIgnore wrap those fields for code.
 * Getters of child-object properties create an empty child when the field is null, so merely
 * reading one changes what is later serialized. Value-type fields each have a Specified flag that
 * the setter raises, and the serializer writes the element only while that flag is true.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    /// <summary>
    /// Carries a batch's Name and RunNr as XML attributes, not child elements. Both properties pass
    /// values through unchanged, so a null value leaves its attribute out of the output.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute()]
    [global::System.Serializable()]
    public class Batch {
        
        /// <summary>
        /// The serializer binds this field to the Name attribute. It must be public because
        /// XmlSerializer maps only public members. EditorBrowsable Advanced hides it from editor
        /// completion, and the Name property reads and writes this same field.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("Name", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        /// <summary>
        /// RunNr is held as a string although its XML type is nonNegativeInteger, a schema type
        /// XmlSerializer maps to string. Nothing in this class checks the text, so a value such as
        /// "-3" or "abc" is stored exactly as assigned.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("RunNr", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger", Namespace="PyroSmartDO_1_1.xsd")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __RunNr;

        /// <summary>
        /// XmlIgnore stops the serializer from also mapping this public read-write property, which
        /// would otherwise write the value a second time as a Name element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }
        
        /// <summary>
        /// Plain pass-through to __RunNr with no conversion. Callers that need a number must parse
        /// the string themselves.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RunNr {
            get {
                return __RunNr;
            }
            set {
                __RunNr = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps a single qualified PyretRunInstruction child element. Serializable also opts the class
    /// into runtime field-based serialization, which copies the double-underscore fields directly
    /// and never runs the lazy getters.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute()]
    [global::System.Serializable()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRunInstruction {
        
        /// <summary>
        /// IsNullable=false means a null field is left out of the output entirely rather than
        /// written with xsi:nil. The lazy getter below makes the field non-null as soon as anyone
        /// reads it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("PyretRunInstruction", typeof(CPyretRunInstruction), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPyretRunInstruction __PyretRunInstruction;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPyretRunInstruction PyretRunInstruction {
            // Creating the child on first read lets callers write
            // run.PyretRunInstruction.Instruction = text without a null check. It also means a
            // read alone causes an empty PyretRunInstruction element to be serialized.
            get {
                if ((__PyretRunInstruction == null))
                {
                    __PyretRunInstruction = new CPyretRunInstruction();
                }
                return __PyretRunInstruction;
            }
            // Assigning null removes the element from the output, but only until the getter is
            // next called, which recreates an empty child.
            set {
                __PyretRunInstruction = value;
            }
        }    
    }
    
    /// <summary>
    /// Holds the instruction text as one qualified Instruction element. A null Instruction is
    /// omitted on writing, leaving an empty PyretRunInstruction element.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute()]
    [global::System.Serializable()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPyretRunInstruction {
        
        [global::System.Xml.Serialization.XmlElementAttribute("Instruction", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Instruction;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Instruction {
            get {
                return __Instruction;
            }
            set {
                __Instruction = value;
            }
        }
    }
    
    /// <summary>
    /// Holds one well's data: WellNr as an attribute, Intensity as text, and four optional child
    /// objects. Every child property follows the lazy pattern of CRunInstruction and never returns
    /// null. To learn whether a child was actually present in a deserialized document, test the
    /// double-underscore field, not the property.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute()]
    [global::System.Serializable()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellData {
        
        /// <summary>
        /// Unlike the Batch attributes, this one sets neither namespace nor form, so it is written
        /// as a plain unqualified attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("WellNr", DataType="string")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        /// <summary>
        /// Intensity is free text, not a number. No parsing or range check happens in this class.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Intensity", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Intensity;
        
        /// <summary>
        /// Maps to a single Dispensations element, whose items appear as repeated Dispensation
        /// elements inside it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Dispensations", typeof(Dispensations), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public Dispensations __Dispensations;
        
        [global::System.Xml.Serialization.XmlElementAttribute("PyrogramValues", typeof(PyrogramValues), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public PyrogramValues __PyrogramValues;
        
        /// <summary>
        /// EDispensation and SDispensation are separate optional elements, each carrying its own
        /// Moment, apart from the entries listed in Dispensations.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("EDispensation", typeof(EDispensation), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public EDispensation __EDispensation;

        [global::System.Xml.Serialization.XmlElementAttribute("SDispensation", typeof(SDispensation), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public SDispensation __SDispensation;
        
        /// <summary>
        /// Plain pass-through: a null WellNr leaves the attribute out of the output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WellNr {
            get {
                return __WellNr;
            }
            set {
                __WellNr = value;
            }
        }
        
        /// <summary>
        /// Plain pass-through. A null Intensity omits the element because the field is declared
        /// with IsNullable=false.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Intensity {
            get {
                return __Intensity;
            }
            set {
                __Intensity = value;
            }
        }
        
        /// <summary>
        /// Returns a usable Dispensations even for a well read from XML without that element, so a
        /// foreach over it runs zero times instead of throwing. The side effect is that the well
        /// then serializes an empty Dispensations element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Dispensations Dispensations {
            get {
                if ((__Dispensations == null))
                {
                    __Dispensations = new Dispensations();
                }
                return __Dispensations;
            }
            set {
                __Dispensations = value;
            }
        }
        
        /// <summary>
        /// A PyrogramValues created here has __ESNoiseSpecified false, so it serializes as an empty
        /// PyrogramValues element until ESNoise is assigned.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public PyrogramValues PyrogramValues {
            get {
                if ((__PyrogramValues == null))
                {
                    __PyrogramValues = new PyrogramValues();
                }
                return __PyrogramValues;
            }
            set {
                __PyrogramValues = value;
            }
        }
        
        /// <summary>
        /// Reading this property just to inspect Moment creates the child. A new EDispensation has
        /// __MomentSpecified false, so it would serialize as an empty EDispensation element with no
        /// Moment inside.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EDispensation EDispensation {
            get {
                if ((__EDispensation == null))
                {
                    __EDispensation = new EDispensation();
                }
                return __EDispensation;
            }
            set {
                __EDispensation = value;
            }
        }
        
        /// <summary>
        /// Same pattern as EDispensation. Reading SDispensation.SPeakValues.PeakArea on a fresh
        /// well creates two nested empty objects, and both then appear in the output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public SDispensation SDispensation {
            get {
                if ((__SDispensation == null))
                {
                    __SDispensation = new SDispensation();
                }
                return __SDispensation;
            }
            set {
                __SDispensation = value;
            }
        }

    }
    
    /// <summary>
    /// Exposes list-style members over DispensationCollection so callers can enumerate, add, index,
    /// count and remove Dispensation items. Every member reaches the collection through the lazy
    /// property, so none of them runs against a null field.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute("Dispensations", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute]
    [global::System.Serializable()]
    public class Dispensations {

        /// <summary>
        /// XmlElement on a collection field makes the serializer write each item as its own
        /// Dispensation element directly inside Dispensations, with no extra wrapper. On reading,
        /// it gathers the repeated Dispensation elements back into the collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Dispensation", typeof(Dispensation), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public DispensationCollection __DispensationCollection;

        /// <summary>
        /// DispId -4 is the COM dispatch id for a new enumerator, which lets COM clients iterate
        /// this object with For Each. C# foreach works too, because the class exposes a public
        /// GetEnumerator even without implementing IEnumerable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public global::System.Collections.IEnumerator GetEnumerator() {
            return this.DispensationCollection.GetEnumerator();
        }

        /// <summary>
        /// Forwards to the collection's Add and passes its return value back unchanged.
        /// </summary>
        public Dispensation Add(Dispensation obj) {
            return this.DispensationCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only indexer: replacing an item in place has to go through DispensationCollection
        /// itself. Indexes outside 0 to Count-1 are left to that collection's own indexer.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Dispensation this[int index] {
            get {
                return this.DispensationCollection[index];
            }
        }
        
        /// <summary>
        /// Count is 0 for a Dispensations read from an empty element, because the getter supplies a
        /// fresh collection.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.DispensationCollection.Count;
            }
        }
        
        /// <summary>
        /// Empties the items but keeps the collection object, so the parent well still writes a
        /// Dispensations element, now with no Dispensation children.
        /// </summary>
        public void Clear() {
            this.DispensationCollection.Clear();
        }
        
        /// <summary>
        /// Fetches the item at index first, hands that item to the collection's Remove, and returns
        /// it, so the caller gets back what was taken out.
        /// </summary>
        public Dispensation Remove(int index) {
            Dispensation aObject = this.DispensationCollection[index];
            this.DispensationCollection.Remove(aObject);
            return aObject;
        }
        
        /// <summary>
        /// For an int argument, overload resolution picks Remove(int) above, so this overload
        /// receives any other value. A boxed int held in an object variable still lands here.
        /// </summary>
        public void Remove(object obj) {
            this.DispensationCollection.Remove(obj);
        }

        /// <summary>
        /// Assigning null here does not break the other members, since the getter recreates an
        /// empty collection on the next access.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public DispensationCollection DispensationCollection {
            get {
                if ((__DispensationCollection == null))
                {
                    __DispensationCollection = new DispensationCollection();
                }
                return __DispensationCollection;
            }
            set {
                __DispensationCollection = value;
            }
        }
    }

    /// <summary>
    /// One dispensation step: an optional Moment, a Substance token and an optional PeakValues
    /// child, each written as a qualified child element.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute("Dispensation", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute]
    [global::System.Serializable()]
    public class Dispensation {

        /// <summary>
        /// Moment is a long, so it always holds some value. The Specified flag below, not this
        /// field, decides whether the element appears in the XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Moment", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Moment;
        
        /// <summary>
        /// XmlSerializer pairs a member named X with a bool named XSpecified. While the flag is
        /// false, the Moment element is left out on writing; reading a document that contains
        /// Moment sets it true. XmlIgnore keeps the flag itself from becoming an element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MomentSpecified;

        /// <summary>
        /// DataType token maps the XML token type onto a plain string. Null omits the element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Substance", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Substance;
        
        [global::System.Xml.Serialization.XmlElementAttribute("PeakValues", typeof(PeakValues), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public PeakValues __PeakValues;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Moment {
            get {
                return __Moment;
            }
            // Any assignment marks the value as present. Setting Moment = 0 writes
            // <Moment>0</Moment>, while a Dispensation whose Moment was never set writes no Moment
            // element, yet both read back as 0 here. No member in this class lowers the flag
            // again; only writing the raw field can.
            set {
                __Moment = value;
                __MomentSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Substance {
            get {
                return __Substance;
            }
            set {
                __Substance = value;
            }
        }
        
        /// <summary>
        /// Lazily created like the other children. A new PeakValues has every Specified flag false
        /// and serializes as an empty PeakValues element.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public PeakValues PeakValues {
            get {
                if ((__PeakValues == null))
                {
                    __PeakValues = new PeakValues();
                }
                return __PeakValues;
            }
            set {
                __PeakValues = value;
            }
        }
    }
    
    /// <summary>
    /// Five optional decimal peak measurements, each with its own Specified flag, so any subset of
    /// them can be present in the XML independently.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute("PeakValues", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute]
    [global::System.Serializable()]
    public class PeakValues {
        
        [global::System.Xml.Serialization.XmlElementAttribute("SignalValue", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SignalValue;

        /// <summary>
        /// Same Specified pairing as Dispensation.Moment, applied here to SignalValue.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SignalValueSpecified;
        
        [global::System.Xml.Serialization.XmlElementAttribute("PeakArea", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __PeakArea;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PeakAreaSpecified;
        
        [global::System.Xml.Serialization.XmlElementAttribute("PeakWidth", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __PeakWidth;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PeakWidthSpecified;
        
        [global::System.Xml.Serialization.XmlElementAttribute("BaselineOffset", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __BaselineOffset;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BaselineOffsetSpecified;
        
        [global::System.Xml.Serialization.XmlElementAttribute("SignalToNoise", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SignalToNoise;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SignalToNoiseSpecified;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SignalValue {
            get {
                return __SignalValue;
            }
            // Setting SignalValue to 0m still raises the flag, so the element is written. An unset
            // value also reads as 0m, and only __SignalValueSpecified tells the two apart.
            set {
                __SignalValue = value;
                __SignalValueSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal PeakArea {
            get {
                return __PeakArea;
            }
            set {
                // As with SignalValue, for example, assigning 2.5m writes
                // <PeakArea>2.5</PeakArea>, and leaving it unset writes nothing.
                __PeakArea = value;
                __PeakAreaSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal PeakWidth {
            get {
                return __PeakWidth;
            }
            set {
                __PeakWidth = value;
                __PeakWidthSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal BaselineOffset {
            get {
                return __BaselineOffset;
            }
            set {
                __BaselineOffset = value;
                __BaselineOffsetSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SignalToNoise {
            get {
                return __SignalToNoise;
            }
            set {
                __SignalToNoise = value;
                __SignalToNoiseSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Holds only the ESNoise measurement, made optional through its Specified flag.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute("PyrogramValues", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute]
    [global::System.Serializable()]
    public class PyrogramValues {

        [global::System.Xml.Serialization.XmlElementAttribute("ESNoise", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __ESNoise;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ESNoiseSpecified;

        /// <summary>
        /// A getter on a never-set ESNoise returns 0m. Check __ESNoiseSpecified to tell a missing
        /// value from a real zero.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal ESNoise {
            get {
                return __ESNoise;
            }
            set {
                __ESNoise = value;
                __ESNoiseSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Carries only an optional Moment, using the same value-plus-Specified pair as Dispensation
    /// but under the EDispensation element.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute("EDispensation", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute]
    [global::System.Serializable()]
    public class EDispensation {

        [global::System.Xml.Serialization.XmlElementAttribute("Moment", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Moment;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MomentSpecified;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Moment {
            get {
                return __Moment;
            }
            // Raises __MomentSpecified on every assignment, so the Moment element appears once any
            // value, zero included, has been set.
            set {
                __Moment = value;
                __MomentSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Pairs an optional Moment with an SPeakValues child. Because SPeakValues is a reference type,
    /// the serializer omits it only while the field is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute("SDispensation", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute]
    [global::System.Serializable()]
    public class SDispensation {
        
        [global::System.Xml.Serialization.XmlElementAttribute("Moment", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Moment;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MomentSpecified;
        
        [global::System.Xml.Serialization.XmlElementAttribute("SPeakValues", typeof(SPeakValues), Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public SPeakValues __SPeakValues;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Moment {
            get {
                return __Moment;
            }
            // Same flag rule as EDispensation.Moment: the setter raises the flag and nothing here
            // lowers it.
            set {
                __Moment = value;
                __MomentSpecified = true;
            }
        }
        
        /// <summary>
        /// Reading this creates an empty SPeakValues, which then serializes as an empty element
        /// inside SDispensation.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public SPeakValues SPeakValues {
            get {
                if ((__SPeakValues == null))
                {
                    __SPeakValues = new SPeakValues();
                }
                return __SPeakValues;
            }
            set {
                __SPeakValues = value;
            }
        }
    }
    
    /// <summary>
    /// Same optional-decimal pattern as PeakValues but without BaselineOffset, so it holds at most
    /// four elements.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute("SPeakValues", Namespace="PyroSmartDO_1_1.xsd")]
    [global::System.Xml.Serialization.XmlRootAttribute]
    [global::System.Serializable()]
    public class SPeakValues {

        [global::System.Xml.Serialization.XmlElementAttribute("SignalValue", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SignalValue;

        /// <summary>
        /// Same X / XSpecified pairing as in PeakValues. A fresh instance writes none of its four
        /// elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SignalValueSpecified;

        [global::System.Xml.Serialization.XmlElementAttribute("PeakArea", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __PeakArea;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PeakAreaSpecified;
        
        [global::System.Xml.Serialization.XmlElementAttribute("PeakWidth", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __PeakWidth;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PeakWidthSpecified;
        
        [global::System.Xml.Serialization.XmlElementAttribute("SignalToNoise", Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", IsNullable=false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __SignalToNoise;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SignalToNoiseSpecified;
        
        /// <summary>
        /// As in PeakValues, each setter raises its flag and nothing lowers it. To drop an element
        /// from the output after setting it, write false to the matching double-underscore
        /// Specified field directly.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SignalValue {
            get {
                return __SignalValue;
            }
            set {
                __SignalValue = value;
                __SignalValueSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal PeakArea {
            get {
                return __PeakArea;
            }
            set {
                __PeakArea = value;
                __PeakAreaSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal PeakWidth {
            get {
                return __PeakWidth;
            }
            set {
                __PeakWidth = value;
                __PeakWidthSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SignalToNoise {
            get {
                return __SignalToNoise;
            }
            set {
                __SignalToNoise = value;
                __SignalToNoiseSpecified = true;
            }
        }
    }
}

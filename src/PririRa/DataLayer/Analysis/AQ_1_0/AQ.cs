namespace PririRa.DataLayer.Analysis.AQ_1_0 {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;
    
    
    /// <summary>
    /// A warning serialized as XML attributes. Each value-type attribute is paired with a Specified
    /// flag. XmlSerializer matches the flag by name to the field before it, writes the attribute
    /// only when the flag is true, and sets the flag on load when the attribute is present.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWarning", Namespace="AQ_1_0")]
    [XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CWarning {
    	// members the business-layer wrappers use
    	[System.Xml.Serialization.XmlAttributeAttribute("MessageId")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public int __MessageId;
    	[System.Xml.Serialization.XmlIgnore] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public bool __MessageIdSpecified;
    	[System.Xml.Serialization.XmlIgnore] public int MessageId { get { return __MessageId; } set { __MessageId = value; __MessageIdSpecified = true; } }
        
        /// <summary>
        /// Assigning this field directly does not set __SeveritySpecified, so the value is dropped
        /// on save. Use the Severity property instead.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="Severity")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STWarningSeverity __Severity;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __SeveritySpecified;
        
        [XmlAttributeAttribute(AttributeName="Type")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STWarningType __Type;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;
        
        /// <summary>
        /// A string needs no Specified flag because XmlSerializer omits the attribute when the
        /// value is null.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="Message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Message;
        
        /// <summary>
        /// Setting this property also marks Severity for output. No public member clears the flag,
        /// so clearing it means setting __SeveritySpecified to false.
        /// </summary>
        [XmlIgnoreAttribute()]
        public STWarningSeverity Severity {
            get {
                return this.__Severity;
            }
            set {
                this.__Severity = value;
                this.__SeveritySpecified = true;
            }
        }
        
        /// <summary>
        /// Setting this property marks Type for output.
        /// </summary>
        [XmlIgnoreAttribute()]
        public STWarningType Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
                this.__TypeSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string Message {
            get {
                return this.__Message;
            }
            set {
                this.__Message = value;
            }
        }
    }
    
#if DATALAYER_DUPLICATE_COPY // one copy built: the PririRa copies of these collections stand in PririRa/DataLayer/Analysis/AQ_1_0/CSequence.cs
    /// <summary>
    /// Typed wrapper over ArrayList. The base Add(object) is still reachable, and anything stored
    /// that is not a CWarning makes the typed indexer throw InvalidCastException on read.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CWarningCollection : System.Collections.ArrayList {
        
        public CWarning Add(CWarning obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates an empty warning, appends it and returns it so the caller can fill it in place.
        /// </summary>
        public CWarning Add() {
            return this.Add(new CWarning());
        }
        
        /// <summary>
        /// index must lie in 0..Count. Count appends at the end, and any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, CWarning obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the first equal entry. Nothing happens if obj is not in the list.
        /// </summary>
        public void Remove(CWarning obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CWarning this[int index] {
            get {
                return ((CWarning)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper with the same rules as CWarningCollection: Add() appends a new empty
    /// item and returns it, and Insert accepts indexes 0..Count.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CPolymorphismResultCollection : System.Collections.ArrayList {
        
        public CPolymorphismResult Add(CPolymorphismResult obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        public CPolymorphismResult Add() {
            return this.Add(new CPolymorphismResult());
        }
        
        public void Insert(int index, CPolymorphismResult obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        public void Remove(CPolymorphismResult obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CPolymorphismResult this[int index] {
            get {
                return ((CPolymorphismResult)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper with the same Add, Insert and Remove rules as CWarningCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CAlleleSetupCollection : System.Collections.ArrayList {
        
        public CAlleleSetup Add(CAlleleSetup obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        public CAlleleSetup Add() {
            return this.Add(new CAlleleSetup());
        }
        
        public void Insert(int index, CAlleleSetup obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        public void Remove(CAlleleSetup obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CAlleleSetup this[int index] {
            get {
                return ((CAlleleSetup)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper with the same Add, Insert and Remove rules as CWarningCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CRegionCollection : System.Collections.ArrayList {
        
        public CRegion Add(CRegion obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        public CRegion Add() {
            return this.Add(new CRegion());
        }
        
        public void Insert(int index, CRegion obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        public void Remove(CRegion obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CRegion this[int index] {
            get {
                return ((CRegion)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper. Because CVariableRegion derives from CRegion, these items also fit
    /// a CRegionCollection, but not the other way round.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CVariableRegionCollection : System.Collections.ArrayList {
        
        public CVariableRegion Add(CVariableRegion obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        public CVariableRegion Add() {
            return this.Add(new CVariableRegion());
        }
        
        public void Insert(int index, CVariableRegion obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        public void Remove(CVariableRegion obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CVariableRegion this[int index] {
            get {
                return ((CVariableRegion)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper with the same Add, Insert and Remove rules as CWarningCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CAlleleResultCollection : System.Collections.ArrayList {
        
        public CAlleleResult Add(CAlleleResult obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        public CAlleleResult Add() {
            return this.Add(new CAlleleResult());
        }
        
        public void Insert(int index, CAlleleResult obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        public void Remove(CAlleleResult obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CAlleleResult this[int index] {
            get {
                return ((CAlleleResult)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper with the same Add, Insert and Remove rules as CWarningCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CSequenceCollection : System.Collections.ArrayList {
        
        public CSequence Add(CSequence obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        public CSequence Add() {
            return this.Add(new CSequence());
        }
        
        public void Insert(int index, CSequence obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        public void Remove(CSequence obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CSequence this[int index] {
            get {
                return ((CSequence)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper with the same Add, Insert and Remove rules as CWarningCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CPolymorphismSetupCollection : System.Collections.ArrayList {
        
        public CPolymorphismSetup Add(CPolymorphismSetup obj) {
            ((System.Collections.ArrayList)(this)).Add(obj);
            return obj;
        }
        
        public CPolymorphismSetup Add() {
            return this.Add(new CPolymorphismSetup());
        }
        
        public void Insert(int index, CPolymorphismSetup obj) {
            ((System.Collections.ArrayList)(this)).Insert(index, obj);
        }
        
        public void Remove(CPolymorphismSetup obj) {
            ((System.Collections.ArrayList)(this)).Remove(obj);
        }
        
        public CPolymorphismSetup this[int index] {
            get {
                return ((CPolymorphismSetup)(((System.Collections.ArrayList)(this))[index]));
            }
            set {
                ((System.Collections.ArrayList)(this))[index] = value;
            }
        }
    }
#endif
    
    /// <summary>
    /// Region data stored as XML attributes. Only Position has a Specified flag, so a Position of 0
    /// set by assigning the field is still omitted from output.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegion", Namespace="AQ_1_0")]
    [XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CRegion {
        
        [XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        [XmlAttributeAttribute(AttributeName="Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __Position;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;
        
        [XmlAttributeAttribute(AttributeName="DispensationOrder", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __DispensationOrder;
        
        [XmlAttributeAttribute(AttributeName="CompensatedTheoreticalHeights", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __CompensatedTheoreticalHeights;
        
        [XmlIgnoreAttribute()]
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
        
        /// <summary>
        /// Setting Position through this property is what causes it to be written.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int Position {
            get {
                return this.__Position;
            }
            set {
                this.__Position = value;
                this.__PositionSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string DispensationOrder {
            get {
                return this.__DispensationOrder;
            }
            set {
                this.__DispensationOrder = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string CompensatedTheoreticalHeights {
            get {
                return this.__CompensatedTheoreticalHeights;
            }
            set {
                this.__CompensatedTheoreticalHeights = value;
            }
        }
    }
    
    /// <summary>
    /// Derives from CRegion, so the base attributes are written as well. Child elements are written
    /// in field order: Polymorphism, then Sequence, then Warnings. Reordering these fields changes
    /// the XML layout.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CVariableRegion", Namespace="AQ_1_0")]
    [XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CVariableRegion : CRegion {
    	// members the business-layer wrappers use
    	[System.Xml.Serialization.XmlAttributeAttribute("ResultType")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public STResultType __ResultType;
    	[System.Xml.Serialization.XmlIgnore] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public bool __ResultTypeSpecified;
    	[System.Xml.Serialization.XmlIgnore] public STResultType ResultType { get { return __ResultType; } set { __ResultType = value; __ResultTypeSpecified = true; } }
        
        [XmlAttributeAttribute(AttributeName="InPhase", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __InPhase;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __InPhaseSpecified;
        
        /// <summary>
        /// Each result is written as a repeated Polymorphism element with no wrapping element. A
        /// null list and an empty list both produce no elements.
        /// </summary>
        [XmlElementAttribute(Type=typeof(CPolymorphismResult), ElementName="Polymorphism", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CPolymorphismResultCollection __PolymorphismCollection;
        
        [XmlElementAttribute(Type=typeof(CSequence), ElementName="Sequence", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CSequenceCollection __SequenceCollection;
        
        /// <summary>
        /// Written only when not null. Reading the Warnings property creates an empty Warnings
        /// object, which is then written as an empty element.
        /// </summary>
        [XmlElementAttribute(Type=typeof(Warnings), ElementName="Warnings", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Warnings __Warnings;
        
        /// <summary>
        /// Setting InPhase marks it for output. An unset InPhase reads as false and is left out of
        /// the XML.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool InPhase {
            get {
                return this.__InPhase;
            }
            set {
                this.__InPhase = value;
                this.__InPhaseSpecified = true;
            }
        }
        
        /// <summary>
        /// The getter never returns null. On first read it creates and keeps an empty collection,
        /// and the setter accepts null to reset it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public CPolymorphismResultCollection PolymorphismCollection {
            get {
                if ((this.__PolymorphismCollection == null)) {
                    this.__PolymorphismCollection = new CPolymorphismResultCollection();
                }
                return this.__PolymorphismCollection;
            }
            set {
                this.__PolymorphismCollection = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public CSequenceCollection SequenceCollection {
            get {
                if ((this.__SequenceCollection == null)) {
                    this.__SequenceCollection = new CSequenceCollection();
                }
                return this.__SequenceCollection;
            }
            set {
                this.__SequenceCollection = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public Warnings Warnings {
            get {
                if ((this.__Warnings == null)) {
                    this.__Warnings = new Warnings();
                }
                return this.__Warnings;
            }
            set {
                this.__Warnings = value;
            }
        }
    }
    
    /// <summary>
    /// Warnings are held in three lists of the same CWarning type, told apart only by element name:
    /// Warning, ResultPatternWarning and QuantificationWarning. Renaming an element breaks reading
    /// of existing files.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Warnings", Namespace="AQ_1_0")]
    [XmlRootAttribute()]
    public class Warnings {
        
        [XmlElementAttribute(Type=typeof(CWarning), ElementName="Warning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CWarningCollection __WarningCollection;
        
        [XmlElementAttribute(Type=typeof(CWarning), ElementName="ResultPatternWarning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CWarningCollection __ResultPatternWarningCollection;
        
        [XmlElementAttribute(Type=typeof(CWarning), ElementName="QuantificationWarning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CWarningCollection __QuantificationWarningCollection;
        
        /// <summary>
        /// Created on first read. The other two warning lists follow the same rule.
        /// </summary>
        [XmlIgnoreAttribute()]
        public CWarningCollection WarningCollection {
            get {
                if ((this.__WarningCollection == null)) {
                    this.__WarningCollection = new CWarningCollection();
                }
                return this.__WarningCollection;
            }
            set {
                this.__WarningCollection = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public CWarningCollection ResultPatternWarningCollection {
            get {
                if ((this.__ResultPatternWarningCollection == null)) {
                    this.__ResultPatternWarningCollection = new CWarningCollection();
                }
                return this.__ResultPatternWarningCollection;
            }
            set {
                this.__ResultPatternWarningCollection = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public CWarningCollection QuantificationWarningCollection {
            get {
                if ((this.__QuantificationWarningCollection == null)) {
                    this.__QuantificationWarningCollection = new CWarningCollection();
                }
                return this.__QuantificationWarningCollection;
            }
            set {
                this.__QuantificationWarningCollection = value;
            }
        }
    }
    
    /// <summary>
    ///Represents a sequence position and pattern.
    ///</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CSequence", Namespace="AQ_1_0")]
    [XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CSequence {
        
        [XmlAttributeAttribute(AttributeName="Position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int __Position;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;
        
        [XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        [XmlIgnoreAttribute()]
        public int Position {
            get {
                return this.__Position;
            }
            set {
                this.__Position = value;
                this.__PositionSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
    }
    
    /// <summary>
    /// Adds Type and Name to a sequence position. Type is written only after it is set through its
    /// property.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphism", Namespace="AQ_1_0")]
    [XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CPolymorphism : CSequence {
        
        [XmlAttributeAttribute(AttributeName="Type")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STPolymorphismType __Type;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;
        
        [XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [XmlIgnoreAttribute()]
        public STPolymorphismType Type {
            get {
                return this.__Type;
            }
            set {
                this.__Type = value;
                this.__TypeSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
    }
    
    /// <summary>
    /// A polymorphism together with its measured result, its edited values and the alleles under
    /// it. Every quality and date has its own Specified flag, so each one is written independently
    /// of the others.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphismResult", Namespace="AQ_1_0")]
    [XmlRootAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class CPolymorphismResult : CPolymorphism {
        
        [XmlAttributeAttribute(AttributeName="ResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ResultPattern;
        
        [XmlAttributeAttribute(AttributeName="Quality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __Quality;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __QualitySpecified;
        
        [XmlAttributeAttribute(AttributeName="EditedQuality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __EditedQuality;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __EditedQualitySpecified;
        
        [XmlAttributeAttribute(AttributeName="EditedResultPattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __EditedResultPattern;
        
        [XmlAttributeAttribute(AttributeName="EditedResultPatternQuality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __EditedResultPatternQuality;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __EditedResultPatternQualitySpecified;
        
        [XmlAttributeAttribute(AttributeName="ResultPatternEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ResultPatternEditedBy;
        
        /// <summary>
        /// Written as an xs:dateTime value. It is only written once
        /// __ResultPatternEditedDateSpecified is true.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="ResultPatternEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __ResultPatternEditedDate;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ResultPatternEditedDateSpecified;
        
        [XmlAttributeAttribute(AttributeName="QualityEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __QualityEditedBy;
        
        [XmlAttributeAttribute(AttributeName="ResultPatternQualityEditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ResultPatternQualityEditedBy;
        
        [XmlAttributeAttribute(AttributeName="ResultPatternQualityEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __ResultPatternQualityEditedDate;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ResultPatternQualityEditedDateSpecified;
        
        [XmlAttributeAttribute(AttributeName="ResultPatternQuality")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public STResultQuality __ResultPatternQuality;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ResultPatternQualitySpecified;
        
        [XmlAttributeAttribute(AttributeName="QualityEditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __QualityEditedDate;
        
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __QualityEditedDateSpecified;
        
        /// <summary>
        /// Alleles are written as repeated Allele elements directly under the polymorphism. The
        /// class also exposes them through its own Add, indexer, Count and enumerator members.
        /// </summary>
        [XmlElementAttribute(Type=typeof(CAlleleResult), ElementName="Allele", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CAlleleResultCollection __AlleleCollection;
        
        /// <summary>
        /// Each edit date starts at the current local time so a new result carries a usable
        /// timestamp, but its Specified flag stays false. The date is therefore not written to XML
        /// until it is assigned through its property, and on load a date attribute in the file
        /// replaces this value.
        /// </summary>
        public CPolymorphismResult() {
            this.__ResultPatternEditedDate = System.DateTime.Now;
            this.__ResultPatternQualityEditedDate = System.DateTime.Now;
            this.__QualityEditedDate = System.DateTime.Now;
        }

		/// <summary>
		/// DispId -4 marks this as the enumerator that COM clients use for For Each. It walks the
		/// allele list and creates the list if it does not exist yet.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() 
		{
			return AlleleCollection.GetEnumerator();
		}
        
        /// <summary>
        /// Appends to the allele list, creating it on first use, and returns the same object so
        /// calls can be chained.
        /// </summary>
        public CAlleleResult Add(CAlleleResult obj) 
        {
            return this.AlleleCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only access by position. An index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnoreAttribute()]
        public CAlleleResult this[int index] 
        {
            get {
                return this.AlleleCollection[index];
            }
        }
        
        /// <summary>
        /// Reading Count on a fresh result creates an empty allele list as a side effect and
        /// returns 0.
        /// </summary>
        [XmlIgnoreAttribute()]
        public int Count 
        {
            get {
                return this.AlleleCollection.Count;
            }
        }
        
        /// <summary>
        /// Empties the list but keeps the same collection instance.
        /// </summary>
        public void Clear() 
        {
            this.AlleleCollection.Clear();
        }
        
        /// <summary>
        /// Looks up the allele at index first, so an index outside 0..Count-1 throws before
        /// anything is removed. The removal itself is by value, which deletes the first equal
        /// entry. If the same object appears more than once, that entry may sit at a smaller index
        /// than the one asked for. The returned object is the one found at index.
        /// </summary>
        public CAlleleResult Remove(int index) 
        {
           CAlleleResult result = this.AlleleCollection[index];
           this.AlleleCollection.Remove(result);
           return result;
        }
        
        /// <summary>
        /// Removes the first entry equal to obj. Nothing happens if obj is absent or null.
        /// </summary>
        public void Remove(object obj) 
        {
            this.AlleleCollection.Remove(obj);
        }
        
        [XmlIgnoreAttribute()]
        public string ResultPattern {
            get {
                return this.__ResultPattern;
            }
            set {
                this.__ResultPattern = value;
            }
        }
        
        /// <summary>
        /// Setting Quality marks it for output. The enum's default value is not written unless it
        /// has been set.
        /// </summary>
        [XmlIgnoreAttribute()]
        public STResultQuality Quality {
            get {
                return this.__Quality;
            }
            set {
                this.__Quality = value;
                this.__QualitySpecified = true;
            }
        }
        
        /// <summary>
        /// Setting EditedQuality marks it for output. It is kept separately from Quality, so the
        /// measured value remains available.
        /// </summary>
        [XmlIgnoreAttribute()]
        public STResultQuality EditedQuality {
            get {
                return this.__EditedQuality;
            }
            set {
                this.__EditedQuality = value;
                this.__EditedQualitySpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string EditedResultPattern {
            get {
                return this.__EditedResultPattern;
            }
            set {
                this.__EditedResultPattern = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public STResultQuality EditedResultPatternQuality {
            get {
                return this.__EditedResultPatternQuality;
            }
            set {
                this.__EditedResultPatternQuality = value;
                this.__EditedResultPatternQualitySpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string ResultPatternEditedBy {
            get {
                return this.__ResultPatternEditedBy;
            }
            set {
                this.__ResultPatternEditedBy = value;
            }
        }
        
        /// <summary>
        /// Stores the value as given, with no conversion. The Utc property converts it.
        /// </summary>
        [XmlIgnoreAttribute()]
        public System.DateTime ResultPatternEditedDate {
            get {
                return this.__ResultPatternEditedDate;
            }
            set {
                this.__ResultPatternEditedDate = value;
                this.__ResultPatternEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// UTC view of the stored local-time date. Reading converts with ToUniversalTime. Writing
        /// converts back with ToLocalTime and marks the date as specified. Example: at UTC+2, a
        /// stored 14:00 reads as 12:00 here. If a UTC value of 12:00 is written, 14:00 is stored. A
        /// stored value whose Kind is Unspecified is treated as local by ToUniversalTime.
        /// </summary>
        [XmlIgnoreAttribute()]
        public System.DateTime ResultPatternEditedDateUtc {
            get {
                return this.__ResultPatternEditedDate.ToUniversalTime();
            }
            set {
                this.__ResultPatternEditedDate = value.ToLocalTime();
                this.__ResultPatternEditedDateSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string QualityEditedBy {
            get {
                return this.__QualityEditedBy;
            }
            set {
                this.__QualityEditedBy = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public string ResultPatternQualityEditedBy {
            get {
                return this.__ResultPatternQualityEditedBy;
            }
            set {
                this.__ResultPatternQualityEditedBy = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public System.DateTime ResultPatternQualityEditedDate {
            get {
                return this.__ResultPatternQualityEditedDate;
            }
            set {
                this.__ResultPatternQualityEditedDate = value;
                this.__ResultPatternQualityEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Same local/UTC round trip as ResultPatternEditedDateUtc, applied to the result pattern
        /// quality edit date.
        /// </summary>
        [XmlIgnoreAttribute()]
        public System.DateTime ResultPatternQualityEditedDateUtc {
            get {
                return this.__ResultPatternQualityEditedDate.ToUniversalTime();
            }
            set {
                this.__ResultPatternQualityEditedDate = value.ToLocalTime();
                this.__ResultPatternQualityEditedDateSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public STResultQuality ResultPatternQuality {
            get {
                return this.__ResultPatternQuality;
            }
            set {
                this.__ResultPatternQuality = value;
                this.__ResultPatternQualitySpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public System.DateTime QualityEditedDate {
            get {
                return this.__QualityEditedDate;
            }
            set {
                this.__QualityEditedDate = value;
                this.__QualityEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// Same local/UTC round trip as ResultPatternEditedDateUtc, applied to the quality edit
        /// date.
        /// </summary>
        [XmlIgnoreAttribute()]
        public System.DateTime QualityEditedDateUtc {
            get {
                return this.__QualityEditedDate.ToUniversalTime();
            }
            set {
                this.__QualityEditedDate = value.ToLocalTime();
                this.__QualityEditedDateSpecified = true;
            }
        }
        
        /// <summary>
        /// The getter never returns null, and all of the allele helpers above go through it. The
        /// setter replaces the list, and null is allowed until the next read.
        /// </summary>
        [XmlIgnoreAttribute()]
        public CAlleleResultCollection AlleleCollection {
            get {
                if ((this.__AlleleCollection == null)) {
                    this.__AlleleCollection = new CAlleleResultCollection();
                }
                return this.__AlleleCollection;
            }
            set {
                this.__AlleleCollection = value;
            }
        }
    }
}

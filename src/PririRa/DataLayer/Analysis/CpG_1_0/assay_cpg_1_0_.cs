namespace PririRa.DataLayer.Analysis.CpG_1_0 {
    using System.Xml.Schema;
    using System.Xml.Serialization;

#if DATALAYER_DUPLICATE_COPY // one copy built: the PririRa copies of these collections stand in PririRa/DataLayer/Analysis/CpG_1_0/CpG_1_0.cs
    /// <summary>
    /// Typed wrapper over ArrayList. ArrayList.Add(object) and the other untyped members stay
    /// public, so anything can be stored, but this indexer's getter casts and throws
    /// InvalidCastException when it meets an item that is not a CVariableRegion.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CVariableRegionCollection : System.Collections.ArrayList {
        /// <summary>
        /// Returns the same instance it was given, so a caller can add an item and go on setting
        /// its properties in one expression.
        /// </summary>
        public CVariableRegion Add(CVariableRegion obj) {
            base.Add(obj);
            return obj;
        }
        /// <summary>
        /// Creates and appends a default CVariableRegion. Its Position and InPhase are not marked
        /// as specified until they are assigned through their properties.
        /// </summary>
        public CVariableRegion Add() {
            return Add(new CVariableRegion());
        }
        public void Insert(int index, CVariableRegion obj) {
            base.Insert(index, obj);
        }
        public void Remove(CVariableRegion obj) {
            base.Remove(obj);
        }
        /// <summary>
        /// Hides the ArrayList indexer. The setter takes only CVariableRegion; an index outside
        /// 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public CVariableRegion this[int index] {
            get {
                return (CVariableRegion)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Same typed-wrapper pattern as CVariableRegionCollection. A foreign object put in through the
    /// untyped base members fails only when this indexer reads it.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRegionCollection : System.Collections.ArrayList {
        public CRegion Add(CRegion obj) {
            base.Add(obj);
            return obj;
        }
        public CRegion Add() {
            return Add(new CRegion());
        }
        public void Insert(int index, CRegion obj) {
            base.Insert(index, obj);
        }
        public void Remove(CRegion obj) {
            base.Remove(obj);
        }
        public CRegion this[int index] {
            get {
                return (CRegion)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Typed list of polymorphism definitions. The serializer fills it through the
    /// __PolymorphismCollection field of CS2A, one item per Polymorphism element.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPolymorphismSetupCollection : System.Collections.ArrayList {
        public CPolymorphismSetup Add(CPolymorphismSetup obj) {
            base.Add(obj);
            return obj;
        }
        public CPolymorphismSetup Add() {
            return Add(new CPolymorphismSetup());
        }
        public void Insert(int index, CPolymorphismSetup obj) {
            base.Insert(index, obj);
        }
        public void Remove(CPolymorphismSetup obj) {
            base.Remove(obj);
        }
        public CPolymorphismSetup this[int index] {
            get {
                return (CPolymorphismSetup)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Typed list of allele definitions with normal ranges. CPolymorphismSetup both serializes it
    /// and exposes it through its own list-like members.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CAlleleSetupCollection : System.Collections.ArrayList {
        public CAlleleSetup Add(CAlleleSetup obj) {
            base.Add(obj);
            return obj;
        }
        public CAlleleSetup Add() {
            return Add(new CAlleleSetup());
        }
        public void Insert(int index, CAlleleSetup obj) {
            base.Insert(index, obj);
        }
        public void Remove(CAlleleSetup obj) {
            base.Remove(obj);
        }
        public CAlleleSetup this[int index] {
            get {
                return (CAlleleSetup)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Typed list of polymorphism results. It is filled from the Polymorphism elements of a
    /// CVariableRegion, which share their element name with the setup list in CS2A but are of a
    /// different type.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CPolymorphismResultCollection : System.Collections.ArrayList {
        public CPolymorphismResult Add(CPolymorphismResult obj) {
            base.Add(obj);
            return obj;
        }
        public CPolymorphismResult Add() {
            return Add(new CPolymorphismResult());
        }
        public void Insert(int index, CPolymorphismResult obj) {
            base.Insert(index, obj);
        }
        public void Remove(CPolymorphismResult obj) {
            base.Remove(obj);
        }
        public CPolymorphismResult this[int index] {
            get {
                return (CPolymorphismResult)base[index];
            }
            set {
                base[index] = value;
            }
        }
    }
#endif

    /// <summary>
    /// Holds polymorphism definitions and sequences. XmlSerializer writes the public __-prefixed
    /// fields; the plain properties carry XmlIgnore, so renaming a field changes the XML, but
    /// renaming a property does not.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CS2A", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CS2A {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Pattern", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Pattern {
            get {
                return __Pattern;
            }
            set {
                __Pattern = value;
            }
        }
        
        /// <summary>
        /// Without a wrapper element, each item is written as a repeated Polymorphism child. A null
        /// or empty collection writes no child at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPolymorphismSetup), ElementName = "Polymorphism", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPolymorphismSetupCollection __PolymorphismCollection;
        
        [System.Xml.Serialization.XmlIgnore()]
        public CPolymorphismSetupCollection PolymorphismCollection {
            // Reading this property creates an empty list. Because an empty list writes no
            // elements, the output stays the same whether or not the getter has run.
            get {
                if (__PolymorphismCollection == null) {
                    __PolymorphismCollection = new CPolymorphismSetupCollection();
				}
                return __PolymorphismCollection;
            }
            set {
                __PolymorphismCollection = value;
            }
        }
        
        /// <summary>
        /// Repeated Sequence children. Order of elements follows list order on write and document
        /// order on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CSequence), ElementName = "Sequence", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CSequenceCollection __SequenceCollection;
        
        [System.Xml.Serialization.XmlIgnore()]
        public CSequenceCollection SequenceCollection {
            get {
                if (__SequenceCollection == null) {
                    __SequenceCollection = new CSequenceCollection();
				}
                return __SequenceCollection;
            }
            set {
                __SequenceCollection = value;
            }
        }
    }

    /// <summary>
    /// A position and pattern pair. CPolymorphism extends this class, so its attributes also appear
    /// on every polymorphism element.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CSequence", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CSequence {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Position", DataType = "int", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Position;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __Position by the name "__Position" + "Specified".
        /// Position is written only while the flag is true, and the flag is set true when the
        /// attribute is read. Renaming either field breaks the pairing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Position {
            get {
                return __Position;
            }
            // Assigning through the property is what makes the attribute appear on output. Writing
            // __Position directly leaves the flag false, so the value is dropped on save,
            // including a value of 0.
            set {
                __Position = value;
                __PositionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Pattern", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Pattern {
            get {
                return __Pattern;
            }
            set {
                __Pattern = value;
            }
        }
    }

    /// <summary>
    /// A region with a pattern, position, dispensation order and compensated heights. The last two
    /// are kept as opaque strings and are not parsed here.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CRegion", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CRegion {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Pattern", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Pattern {
            get {
                return __Pattern;
            }
            set {
                __Pattern = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Position", DataType = "int", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Position;
        
        /// <summary>
        /// Pairs with __Position by name, as in CSequence. When it is false, Position is omitted
        /// and reads back as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Position {
            get {
                return __Position;
            }
            // Only this setter marks Position as present. Object initializers that set the field
            // skip it.
            set {
                __Position = value;
                __PositionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "DispensationOrder", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DispensationOrder;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string DispensationOrder {
            get {
                return __DispensationOrder;
            }
            set {
                __DispensationOrder = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "CompensatedTheoreticalHeights", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CompensatedTheoreticalHeights;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string CompensatedTheoreticalHeights {
            get {
                return __CompensatedTheoreticalHeights;
            }
            set {
                __CompensatedTheoreticalHeights = value;
            }
        }
    }

    /// <summary>
    /// The result form of a region. It adds the phase flag, polymorphism results, sequences and
    /// warnings to the inherited CRegion attributes.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CVariableRegion", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CVariableRegion : CRegion {
    	// members the business-layer wrappers use
    	[System.Xml.Serialization.XmlAttributeAttribute("ResultType")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public STResultType __ResultType;
    	[System.Xml.Serialization.XmlIgnore] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public bool __ResultTypeSpecified;
    	[System.Xml.Serialization.XmlIgnore] public STResultType ResultType { get { return __ResultType; } set { __ResultType = value; __ResultTypeSpecified = true; } }
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "InPhase", DataType = "boolean", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __InPhase;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __InPhaseSpecified;
        
        /// <summary>
        /// A false value is still written when InPhaseSpecified is true. An unset flag and an
        /// explicit false both read back as false, and only __InPhaseSpecified tells them apart.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool InPhase {
            get {
                return __InPhase;
            }
            set {
                __InPhase = value;
                __InPhaseSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPolymorphismResult), ElementName = "Polymorphism", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPolymorphismResultCollection __PolymorphismCollection;
        
        [System.Xml.Serialization.XmlIgnore()]
        public CPolymorphismResultCollection PolymorphismCollection {
            // Lazy creation. It keeps callers from needing a null check; an empty list is not
            // serialized.
            get {
                if (__PolymorphismCollection == null) {
                    __PolymorphismCollection = new CPolymorphismResultCollection();
                }
                return __PolymorphismCollection;
            }
            set {
                __PolymorphismCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CSequence), ElementName = "Sequence", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CSequenceCollection __SequenceCollection;
        
        [System.Xml.Serialization.XmlIgnore()]
        public CSequenceCollection SequenceCollection {
            get {
                if (__SequenceCollection == null) {
                    __SequenceCollection = new CSequenceCollection();
                }
                return __SequenceCollection;
            }
            set {
                __SequenceCollection = value;
            }
        }
        
        /// <summary>
        /// Single Warnings child. Unlike the lists, it becomes an empty Warnings element once
        /// created.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Warnings), ElementName = "Warnings", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Warnings __Warnings;
        
        [System.Xml.Serialization.XmlIgnore()]
        public Warnings Warnings {
            // Reading this property, even only to check for warnings, creates the object. From
            // then on an empty Warnings element is written on save, so checks should read
            // __Warnings instead.
            get {
                if (__Warnings == null) {
                    __Warnings = new Warnings();
                }
                return __Warnings;
            }
            set {
                __Warnings = value;
            }
        }
    }

    /// <summary>
    /// Two lists of the same CWarning type, told apart only by element name: Warning and
    /// ResultPatternWarning. Moving an item between the lists changes which element name it is
    /// written under.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Warnings", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class Warnings {
        /// <summary>
        /// Repeated Warning children, with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CWarning), ElementName = "Warning", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWarningCollection __WarningCollection;
        
        /// <summary>
        /// Repeated ResultPatternWarning children. Both fields are CWarning, so element name alone
        /// maps each item to its list on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CWarning), ElementName = "ResultPatternWarning", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWarningCollection __ResultPatternWarningCollection;
        
        [System.Xml.Serialization.XmlIgnore()]
        public CWarningCollection WarningCollection {
            get {
                if (__WarningCollection == null) {
                    __WarningCollection = new CWarningCollection();
				}
                return __WarningCollection;
            }
            set {
                __WarningCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public CWarningCollection ResultPatternWarningCollection {
            get {
                if (__ResultPatternWarningCollection == null) {
                    __ResultPatternWarningCollection = new CWarningCollection();
				}
                return __ResultPatternWarningCollection;
            }
            set {
                __ResultPatternWarningCollection = value;
            }
        }
    }

    /// <summary>
    /// Base for allele setup and allele result. Name and Pattern are always written when they are
    /// not null, while Nr depends on its Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CAllele", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CAllele {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Name", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Pattern", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Pattern {
            get {
                return __Pattern;
            }
            set {
                __Pattern = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Nr", DataType = "int", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Nr;
        
        /// <summary>
        /// Pairs by name with __Nr. Nr 0 is written only when it was set through the property or
        /// read from the document.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __NrSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Nr {
            get {
                return __Nr;
            }
            set {
                __Nr = value;
                __NrSpecified = true;
            }
        }
    }

    /// <summary>
    /// An allele with an optional normal range. Each bound has its own Specified flag, so either
    /// one may be absent.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CAlleleSetup", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CAlleleSetup : CAllele {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "MinNormalValue", DataType = "decimal", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MinNormalValue;
        
        /// <summary>
        /// When false, MinNormalValue is omitted and reads back as 0m, which cannot be told apart
        /// from an explicit 0 without this flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinNormalValueSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal MinNormalValue {
            get {
                return __MinNormalValue;
            }
            set {
                __MinNormalValue = value;
                __MinNormalValueSpecified = true;
            }
        }
        
        /// <summary>
        /// Written as xs:decimal, so the text uses a period as decimal separator whatever the
        /// current culture; for example, 12.5 is written as "12.5".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "MaxNormalValue", DataType = "decimal", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __MaxNormalValue;
        
        /// <summary>
        /// Independent of the min flag. No ordering between the min and max values is enforced
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MaxNormalValueSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal MaxNormalValue {
            get {
                return __MaxNormalValue;
            }
            set {
                __MaxNormalValue = value;
                __MaxNormalValueSpecified = true;
            }
        }
    }

    /// <summary>
    /// Root of one CpG assay. It carries the sequence before bisulfite treatment, a note, regions,
    /// S2A data and parameters.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CCpG_1_0", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CCpG_1_0 {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "SequenceBeforeBisulfiteTreatment", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SequenceBeforeBisulfiteTreatment;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string SequenceBeforeBisulfiteTreatment {
            get {
                return __SequenceBeforeBisulfiteTreatment;
            }
            set {
                __SequenceBeforeBisulfiteTreatment = value;
            }
        }

        // Direction of the sequence before bisulfite treatment; the CpG wrapper reads and sets it.
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "SBBTDirection")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SequenceDirection __SBBTDirection;
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SBBTDirectionSpecified;
        [System.Xml.Serialization.XmlIgnore()]
        public SequenceDirection SBBTDirection {
            get { return __SBBTDirection; }
            set { __SBBTDirection = value; __SBBTDirectionSpecified = true; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Note", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Note {
            get {
                return __Note;
            }
            set {
                __Note = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CRegions), ElementName = "Regions", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRegions __Regions;
        
        /// <summary>
        /// Like the other single-child getters, the first read creates an empty CRegions, which is
        /// then written as an empty Regions element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CRegions Regions {
            get {
                if (__Regions == null) {
                    __Regions = new CRegions();
				}
                return __Regions;
            }
            set {
                __Regions = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(CS2A), ElementName = "S2A", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS2A __S2A;
        
        /// <summary>
        /// The first read creates an empty CS2A, which is then written as an S2A element with no
        /// Pattern attribute and no children.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CS2A S2A {
            get {
                if (__S2A == null) {
                    __S2A = new CS2A();
				}
                return __S2A;
            }
            set {
                __S2A = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(CParameters), ElementName = "Parameters", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CParameters __Parameters;
        
        /// <summary>
        /// The first read creates an empty CParameters, which is then written as an empty
        /// Parameters element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CParameters Parameters {
            get {
                if (__Parameters == null) {
                    __Parameters = new CParameters();
				}
                return __Parameters;
            }
            set {
                __Parameters = value;
            }
        }
    }

    /// <summary>
    /// A measured allele. Frequency and EditedFrequency are stored separately with their own flags,
    /// so an edit never overwrites the measured value.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CAlleleResult", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CAlleleResult : CAllele {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Frequency", DataType = "decimal", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Frequency;
        
        /// <summary>
        /// When false, the Frequency attribute is left out; a measured 0 needs this flag set to be
        /// saved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FrequencySpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal Frequency {
            get {
                return __Frequency;
            }
            set {
                __Frequency = value;
                __FrequencySpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Copies", DataType = "int", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Copies;
        
        /// <summary>
        /// Controls whether Copies is written. The default int 0 is otherwise indistinguishable
        /// from absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CopiesSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Copies {
            get {
                return __Copies;
            }
            set {
                __Copies = value;
                __CopiesSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "EditedFrequency", DataType = "decimal", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __EditedFrequency;
        
        /// <summary>
        /// Marks whether an edited frequency exists. When it is false, the element has no
        /// EditedFrequency attribute and the property returns 0m.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __EditedFrequencySpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public decimal EditedFrequency {
            get {
                return __EditedFrequency;
            }
            set {
                __EditedFrequency = value;
                __EditedFrequencySpecified = true;
            }
        }
    }

    /// <summary>
    /// A polymorphism at a sequence position. Position and Pattern come from CSequence.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CPolymorphism", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CPolymorphism : CSequence {
        /// <summary>
        /// Enum attribute with no namespace given, so it is written unqualified, as the others are.
        /// Values are written by their enum member names, so renaming a member changes the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Type")]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public STPolymorphismType __Type;
        
        /// <summary>
        /// The enum default is written only when this flag is true, so an unset Type is omitted
        /// rather than saved as the first member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TypeSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public STPolymorphismType Type {
            get {
                return __Type;
            }
            set {
                __Type = value;
                __TypeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Name", DataType = "string", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return __Name;
            }
            set {
                __Name = value;
            }
        }
    }

    /// <summary>
    /// A polymorphism definition with its allele setups. It also acts as a list of those alleles
    /// through Add, the indexer, Count, Clear, Remove and GetEnumerator, all of which delegate to
    /// AlleleCollection.
    /// </summary>
    [System.SerializableAttribute()]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CPolymorphismSetup", Namespace="CpG_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CPolymorphismSetup : CPolymorphism {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Analyze", DataType = "boolean", Namespace="CpG_1_0", Form = XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Analyze;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AnalyzeSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Analyze {
            get {
                return __Analyze;
            }
            set {
                __Analyze = value;
                __AnalyzeSpecified = true;
            }
        }

        /// <summary>
        /// Unqualified enum attribute, written only while __QualityInfluenceSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "QualityInfluence")]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public STQualityInfluence __QualityInfluence;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __QualityInfluenceSpecified;
        
        [System.Xml.Serialization.XmlIgnore()]
        public STQualityInfluence QualityInfluence {
            get {
                return __QualityInfluence;
            }
            set {
                __QualityInfluence = value;
                __QualityInfluenceSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CAlleleSetup), ElementName = "Allele", IsNullable=false, Namespace="CpG_1_0", Form = XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable	(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CAlleleSetupCollection __AlleleCollection;
        
        [System.Xml.Serialization.XmlIgnore()]
        public CAlleleSetupCollection AlleleCollection {
            get {
                if (__AlleleCollection == null) {
                    __AlleleCollection = new CAlleleSetupCollection();
				}
                return __AlleleCollection;
            }
            set {
                __AlleleCollection = value;
            }
        }
        /// <summary>
        /// Delegates to AlleleCollection, which creates the list on first use, and returns the
        /// added instance.
        /// </summary>
        public CAlleleSetup Add(CAlleleSetup obj) {
            return AlleleCollection.Add(obj);
        }
        /// <summary>
        /// XmlIgnore keeps these pass-through members out of the XML, so alleles are serialized
        /// only once, through __AlleleCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CAlleleSetup this[int index] {
            get {
                return AlleleCollection[index];
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return AlleleCollection.Count;
            }
        }
        /// <summary>
        /// Clear on an empty or not yet created list creates it and leaves it empty, which writes
        /// no Allele elements.
        /// </summary>
        public void Clear() {
            AlleleCollection.Clear();
        }
        /// <summary>
        /// Reads the item before removing it, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException and nothing is removed.
        /// </summary>
        public CAlleleSetup Remove(int index) {
            CAlleleSetup ret = AlleleCollection[index];
            AlleleCollection.Remove(ret);
            return ret;
        }
        /// <summary>
        /// Removes the first element equal to obj. When nothing matches, ArrayList.Remove does
        /// nothing and throws no exception.
        /// </summary>
        public void Remove(object obj) {
            AlleleCollection.Remove(obj);
        }
	    /// <summary>
	    /// DispId -4 is the COM DISPID_NEWENUM. This public GetEnumerator also lets foreach iterate
	    /// the alleles directly.
	    /// </summary>
	    [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return AlleleCollection.GetEnumerator();
        }
    }
}

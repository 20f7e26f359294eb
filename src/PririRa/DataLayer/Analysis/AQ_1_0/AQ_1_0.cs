/*
 * Holds the XML data model that XmlSerializer reads and writes for the AQ_1_0 namespace. The
 * CAQ_1_0 root carries a Note attribute and the Regions, S2A and Parameters child elements, and
 * these in turn hold warnings, region lists, polymorphism setups with their alleles, and parameter
 * blocks. Every type keeps its XML-bound data in public fields prefixed with two underscores,
 * while the matching public properties are marked XmlIgnore and wrap those fields for code.
 * Value-type members pair with a bool field ending in Specified that decides whether they are
 * written, and the property setters raise that flag. Reference-type properties create an empty
 * child on first read, so callers can chain into nested objects, but a child created that way is
 * then written out.
 */
namespace PririRa.DataLayer.Analysis.AQ_1_0
{
    using PririRa.DataLayer;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CAlleleSetup", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CAlleleSetup : CAllele {
        /// <summary>
        /// Written as the unqualified MinNormalValue attribute of type xs:decimal, but only when
        /// __MinNormalValueSpecified is true; the serializer pairs the two fields through the name
        /// plus the Specified suffix. Assigning this field directly leaves the flag untouched, so
        /// that value is dropped on output unless the flag is set too.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MinNormalValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __MinNormalValue;
        
        /// <summary>
        /// Controls output of __MinNormalValue, and the serializer sets it to true when it reads
        /// that attribute; XmlIgnore keeps the flag itself out of the XML. It is the only way to
        /// tell an absent value from a real 0, since both read back as 0 through the property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MinNormalValueSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MaxNormalValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __MaxNormalValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __MaxNormalValueSpecified;
        
		/// <summary>
		/// Code-facing accessor; the XML goes through the field above. Example: setting
		/// MinNormalValue = 0 stores 0 and raises the flag, so MinNormalValue="0" is written, while
		/// an allele that was never assigned also reads 0 here but writes no attribute.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal MinNormalValue {
            get {
                return this.__MinNormalValue;
            }
            set {
                this.__MinNormalValue = value;
                // Raising the flag on every assignment means the property can only mark a value
                // present; clearing it takes a direct assignment of false to
                // __MinNormalValueSpecified.
                this.__MinNormalValueSpecified = true;
            }
        }
        
		/// <summary>
		/// Same pattern as MinNormalValue. The two bounds are stored and flagged independently, so
		/// either one may be present in the XML without the other.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal MaxNormalValue {
            get {
                return this.__MaxNormalValue;
            }
            set {
                this.__MaxNormalValue = value;
                this.__MaxNormalValueSpecified = true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CAlleleResult", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CAlleleResult : CAllele {
        /// <summary>
        /// A serialized CAlleleResult carries the Name, Pattern and Nr attributes inherited from
        /// CAllele alongside Frequency, Copies and EditedFrequency, and each of those three is
        /// written only when its own Specified flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Frequency", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __Frequency;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __FrequencySpecified;
        
        /// <summary>
        /// Maps to xs:int. When the attribute is absent on input, this field stays 0 and its flag
        /// stays false, so a 0 here is a real count only when __CopiesSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Copies", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Copies;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CopiesSpecified;
        
        /// <summary>
        /// A separate attribute from Frequency, so both can be present at once; nothing in this
        /// class derives one value from the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedFrequency", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __EditedFrequency;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __EditedFrequencySpecified;
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal Frequency {
            get {
                return this.__Frequency;
            }
            set {
                this.__Frequency = value;
                // Marks Frequency present even for 0m, so a zero frequency set through the
                // property still appears in the output.
                this.__FrequencySpecified = true;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Copies {
            get {
                return this.__Copies;
            }
            set {
                this.__Copies = value;
                // Once Copies has been assigned, the attribute is written on every later
                // serialization, because nothing in the property resets the flag.
                this.__CopiesSpecified = true;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal EditedFrequency {
            get {
                return this.__EditedFrequency;
            }
            set {
                this.__EditedFrequency = value;
                // Setting EditedFrequency leaves Frequency and its flag unchanged.
                this.__EditedFrequencySpecified = true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CAllele", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CAllele {
        /// <summary>
        /// Reference-typed attributes such as Name have no Specified flag: the serializer omits the
        /// attribute when the field is null and writes it when it holds any string.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        /// <summary>
        /// Nr is the only value-type attribute of CAllele, so it is also the only member here with
        /// a Specified companion.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __Nr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __NrSpecified;
        
		/// <summary>
		/// Plain pass-through with no flag to raise, so assigning null removes the Name attribute
		/// from the next output.
		/// </summary>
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
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
        
		/// <summary>
		/// Example: after Nr = 3, the attribute Nr="3" is written; if no assignment was ever made
		/// and the XML lacked Nr, the getter returns 0 while __NrSpecified stays false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Nr {
            get {
                return this.__Nr;
            }
            set {
                this.__Nr = value;
                this.__NrSpecified = true;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegions", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CRegions {
    	// members the business-layer wrappers use
    	[System.Xml.Serialization.XmlAttributeAttribute("MultiShotDispensationOrder")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public string __MultiShotDispensationOrder;
    	/// <summary>
    	/// Unlike the other attributes, this one is declared with only an attribute name, which
    	/// leaves form and namespace to the serializer defaults; like the other strings it is
    	/// omitted when null, and its property is a plain pass-through.
    	/// </summary>
    	[System.Xml.Serialization.XmlIgnore] public string MultiShotDispensationOrder { get { return __MultiShotDispensationOrder; } set { __MultiShotDispensationOrder = value; } }
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        /// <summary>
        /// CopyNumber follows the value-type pattern: written only when __CopyNumberSpecified is
        /// true, and raised by the property setter.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CopyNumber", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __CopyNumber;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CopyNumberSpecified;
        
        /// <summary>
        /// The attribute sets only a name, so the member type's own XML mapping decides how the
        /// value is written; it is emitted only when __OverallQualitySpecified is true, so an
        /// unassigned default is not written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OverallQuality")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public STResultQuality __OverallQuality;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __OverallQualitySpecified;
        
        /// <summary>
        /// DispensationOrder is a string attribute omitted when null; it is stored apart from
        /// MultiShotDispensationOrder and from AnalyzableDispensationOrderLength below.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DispensationOrder", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __DispensationOrder;
        
        /// <summary>
        /// An int attribute kept independently of DispensationOrder; this class does not compare it
        /// with that string's length.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AnalyzableDispensationOrderLength", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public int __AnalyzableDispensationOrderLength;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AnalyzableDispensationOrderLengthSpecified;
        
        /// <summary>
        /// Paired with __ResultPatternOverallQualitySpecified in the same way as __OverallQuality,
        /// and set independently of it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternOverallQuality")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public STResultQuality __ResultPatternOverallQuality;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ResultPatternOverallQualitySpecified;
        
        /// <summary>
        /// Written as a qualified Warnings child element only when the field is non-null;
        /// IsNullable=false means a null field produces no element at all rather than an xsi:nil
        /// one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Warnings", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CRegionsWarnings))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRegionsWarnings __Warnings;
        
        /// <summary>
        /// Because XmlElement sits on a collection-typed field, each CRegion item is written as its
        /// own ConstantRegion element directly inside Regions, with no wrapper element around the
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ConstantRegion", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CRegion))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRegionCollection __ConstantRegionCollection;
        
        /// <summary>
        /// Same layout as the constant regions: every CVariableRegion becomes a VariableRegion
        /// element directly inside Regions, and on input each such element is read back as a
        /// CVariableRegion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VariableRegion", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CVariableRegion))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CVariableRegionCollection __VariableRegionCollection;
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public int CopyNumber {
            get {
                return this.__CopyNumber;
            }
            set {
                this.__CopyNumber = value;
                this.__CopyNumberSpecified = true;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public STResultQuality OverallQuality {
            get {
                return this.__OverallQuality;
            }
            set {
                this.__OverallQuality = value;
                // Assigning OverallQuality marks it for output even when the assigned value equals
                // the type's default.
                this.__OverallQualitySpecified = true;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DispensationOrder {
            get {
                return this.__DispensationOrder;
            }
            set {
                this.__DispensationOrder = value;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public int AnalyzableDispensationOrderLength {
            get {
                return this.__AnalyzableDispensationOrderLength;
            }
            set {
                this.__AnalyzableDispensationOrderLength = value;
                this.__AnalyzableDispensationOrderLengthSpecified = true;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public STResultQuality ResultPatternOverallQuality {
            get {
                return this.__ResultPatternOverallQuality;
            }
            set {
                this.__ResultPatternOverallQuality = value;
                this.__ResultPatternOverallQualitySpecified = true;
            }
        }
        
		/// <summary>
		/// Reading Warnings on an instance that had none creates an empty CRegionsWarnings, which
		/// makes the field non-null, so the next serialization writes an empty Warnings element;
		/// assigning null drops it again.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRegionsWarnings Warnings {
            get {
                if ((this.__Warnings == null)) {
                    this.__Warnings = new CRegionsWarnings();
                }
                return this.__Warnings;
            }
            set {
                this.__Warnings = value;
            }
        }
        
		/// <summary>
		/// Lazy creation spares callers a null check. A list created here but left empty writes no
		/// ConstantRegion elements, since inline repeated elements have no wrapper to show.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRegionCollection ConstantRegionCollection {
            get {
                if ((this.__ConstantRegionCollection == null)) {
                    this.__ConstantRegionCollection = new CRegionCollection();
                }
                return this.__ConstantRegionCollection;
            }
            set {
                this.__ConstantRegionCollection = value;
            }
        }
        
		/// <summary>
		/// Works like ConstantRegionCollection; assigning stores the caller's collection instance
		/// itself, so later changes to it show up in the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CVariableRegionCollection VariableRegionCollection {
            get {
                if ((this.__VariableRegionCollection == null)) {
                    this.__VariableRegionCollection = new CVariableRegionCollection();
                }
                return this.__VariableRegionCollection;
            }
            set {
                this.__VariableRegionCollection = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegionsWarnings", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
    public partial class CRegionsWarnings {
        /// <summary>
        /// Holds the Warning elements written inline inside the Warnings element. Every member
        /// below reaches it through WarningCollection, so the first call to any of them creates the
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Warning", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CWarning))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CWarningCollection __WarningCollection;
		
		/// <summary>
		/// DispId -4 is the COM dispatch id for the enumerator member, which lets COM clients
		/// iterate the warnings; in C#, a public GetEnumerator also lets foreach walk this wrapper
		/// directly.
		/// </summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.WarningCollection.GetEnumerator();
		}

		/// <summary>
		/// Forwards to the collection and returns whatever that collection's Add returns for obj.
		/// </summary>
		public CWarning Add(CWarning obj)
		{
			return this.WarningCollection.Add(obj);
		}

		/// <summary>
		/// Read-only: items can be read by position here, but replacing one has to go through
		/// WarningCollection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWarning this[int index]
		{
			get
			{
				return this.WarningCollection[index];
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count
		{
			get
			{
				// Reading Count on a wrapper whose list is still null creates the inner collection
				// as a side effect.
				return this.WarningCollection.Count;
			}
		}

		public void Clear()
		{
			// Empties the list but keeps the collection object, so the Warnings element, if
			// present, still serializes with no Warning children.
			this.WarningCollection.Clear();
		}

		/// <summary>
		/// Reads the item by index first, so an out-of-range index reaches the collection's indexer
		/// before anything is removed; it then removes by value and returns the item it read. If
		/// the collection matches by equality and an equal item sits at a lower index, that earlier
		/// item is the one removed.
		/// </summary>
		public CWarning Remove(int index)
		{
            CWarning oldValue = this.WarningCollection[index];
			this.WarningCollection.Remove(oldValue);
			return oldValue;
		}

		/// <summary>
		/// Casts to ArrayList and calls its Remove, which drops the first element equal to obj and
		/// does nothing when none matches; unlike Remove(int), it returns nothing.
		/// </summary>
		public void Remove(object obj)
		{
			((System.Collections.ArrayList)this.WarningCollection).Remove(obj);
		}

		/// <summary>
		/// The setter accepts null; the next read then replaces it with a new empty collection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWarningCollection WarningCollection
		{
			get
			{
                if ((this.__WarningCollection == null))
                {
                    this.__WarningCollection = new CWarningCollection();
                }
				return this.__WarningCollection;
			}
            set
            {
                this.__WarningCollection = value;
            }
		}
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CAQ_1_0", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CAQ_1_0
	{
        /// <summary>
        /// Optional Note attribute on the root, omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Note", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Note;
        
        /// <summary>
        /// Regions, S2A and Parameters are each written as a qualified child element only while
        /// their field is non-null, so a root whose fields are still null serializes with no
        /// children until code reads or assigns them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Regions", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CRegions))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CRegions __Regions;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="S2A", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CS2A))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS2A __S2A;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Parameters", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CParameters))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CParameters __Parameters;
        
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
		/// Example: root.Regions.Pattern = value creates the Regions object along the way, so a
		/// Regions element appears in the next output even if nothing else in it is set.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRegions Regions {
            get {
                if ((this.__Regions == null)) {
                    this.__Regions = new CRegions();
                }
                return this.__Regions;
            }
            set {
                this.__Regions = value;
            }
        }
        
		/// <summary>
		/// Same lazy creation as Regions; merely reading S2A is enough to make an empty S2A element
		/// appear on output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CS2A S2A {
            get {
                if ((this.__S2A == null)) {
                    this.__S2A = new CS2A();
                }
                return this.__S2A;
            }
            set {
                this.__S2A = value;
            }
        }
        
		/// <summary>
		/// Reading Parameters, even only to inspect a value, creates the Parameters element for
		/// later output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CParameters Parameters {
            get {
                if ((this.__Parameters == null)) {
                    this.__Parameters = new CParameters();
                }
                return this.__Parameters;
            }
            set {
                this.__Parameters = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CS2A", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CS2A {
        /// <summary>
        /// String attribute omitted when null; CRegions and CAllele each keep their own, separate
        /// Pattern attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pattern", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pattern;
        
        /// <summary>
        /// Each CPolymorphismSetup in the collection becomes a Polymorphism element directly inside
        /// S2A; the element name differs from the item type, and on input every Polymorphism
        /// element is built as a CPolymorphismSetup.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Polymorphism", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CPolymorphismSetup))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CPolymorphismSetupCollection __PolymorphismCollection;
        
        /// <summary>
        /// Sequence elements follow the same inline layout, holding CSequence items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sequence", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CSequence))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CSequenceCollection __SequenceCollection;
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pattern {
            get {
                return this.__Pattern;
            }
            set {
                this.__Pattern = value;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPolymorphismSetupCollection PolymorphismCollection {
            get {
                if ((this.__PolymorphismCollection == null)) {
                    this.__PolymorphismCollection = new CPolymorphismSetupCollection();
                }
                return this.__PolymorphismCollection;
            }
            set {
                this.__PolymorphismCollection = value;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPolymorphismSetup", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CPolymorphismSetup : CPolymorphism {
        /// <summary>
        /// Boolean attribute written as true or false only when __AnalyzeSpecified is set; without
        /// the flag, the property reads false whether or not the XML held the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Analyze", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Analyze;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AnalyzeSpecified;
        
        /// <summary>
        /// Follows the same flag pattern; QualityInfluence is written only after it has been
        /// assigned or read from input.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityInfluence")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public STQualityInfluence __QualityInfluence;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __QualityInfluenceSpecified;
        
        /// <summary>
        /// Alleles are written as repeated Allele elements inside Polymorphism; because the item
        /// type is CAlleleSetup, each allele carries its MinNormalValue and MaxNormalValue bounds
        /// when those are flagged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Allele", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CAlleleSetup))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CAlleleSetupCollection __AlleleCollection;
        
		/// <summary>
		/// Same forwarding pattern as CRegionsWarnings: the polymorphism itself acts as the allele
		/// list, and every member below goes through AlleleCollection, so the list exists before
		/// use.
		/// </summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.AlleleCollection.GetEnumerator();
		}

		public CAlleleSetup Add(CAlleleSetup obj)
		{
			return this.AlleleCollection.Add(obj);
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CAlleleSetup this[int index]
		{
			get
			{
				// Read-only access by position; setting an allele at an index requires going
				// through AlleleCollection.
				return this.AlleleCollection[index];
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count
		{
			get
			{
				// As with the warnings wrapper, asking for Count creates the inner list if it was
				// null.
				return this.AlleleCollection.Count;
			}
		}

		public void Clear()
		{
			this.AlleleCollection.Clear();
		}

		public CAlleleSetup Remove(int index)
		{
            // Reads by index and then removes by value, returning the allele that was read; the
            // same duplicate caveat as in CRegionsWarnings.Remove(int) applies.
            CAlleleSetup oldValue = this.AlleleCollection[index];
			this.AlleleCollection.Remove(oldValue);
			return oldValue;
		}

		/// <summary>
		/// ArrayList-based removal of the first equal element, a no-op when nothing matches.
		/// </summary>
		public void Remove(object obj)
		{
			((System.Collections.ArrayList)this.AlleleCollection).Remove(obj);
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Analyze {
            get {
                return this.__Analyze;
            }
            set {
                this.__Analyze = value;
                // Assigning false still raises the flag, so Analyze="false" is written rather than
                // left out.
                this.__AnalyzeSpecified = true;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public STQualityInfluence QualityInfluence {
            get {
                return this.__QualityInfluence;
            }
            set {
                this.__QualityInfluence = value;
                this.__QualityInfluenceSpecified = true;
            }
        }
        
		/// <summary>
		/// Assigning a collection replaces the list every forwarding member above uses; the
		/// caller's instance is stored, not copied.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CAlleleSetupCollection AlleleCollection {
            get {
                if ((this.__AlleleCollection == null)) {
                    this.__AlleleCollection = new CAlleleSetupCollection();
                }
                return this.__AlleleCollection;
            }
            set {
                this.__AlleleCollection = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CParameters", Namespace="AQ_1_0")]
    [System.Xml.Serialization.XmlRootAttribute()]
	[System.Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CParameters {
        /// <summary>
        /// Decimal attribute of Parameters, written only when __APeakReductionFactorSpecified is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="APeakReductionFactor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __APeakReductionFactor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __APeakReductionFactorSpecified;
        
        /// <summary>
        /// RLUCutOffValue is an attribute on Parameters, stored apart from the RLUCutOff child
        /// element further down; each is written independently of the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RLUCutOffValue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="AQ_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __RLUCutOffValue;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __RLUCutOffValueSpecified;
        
        /// <summary>
        /// Six child elements follow, each omitted while its field is null and each created empty
        /// by its property getter on first read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DispensationParameters", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CDispensationParameters))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CDispensationParameters __DispensationParameters;
        
        /// <summary>
        /// The ElementName string fixes the XML name SupressWarnings, so changing that string would
        /// stop existing documents from reading into this field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SupressWarnings", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(SupressWarnings))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public SupressWarnings __SupressWarnings;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SignalToNoise", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(SignalToNoise))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public SignalToNoise __SignalToNoise;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="StringencyLevel", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CStringencyLevel))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CStringencyLevel __StringencyLevel;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Quality", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(CQuality))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public CQuality __Quality;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RLUCutOff", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0", IsNullable=false, Type=typeof(RLUCutOff))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public RLUCutOff __RLUCutOff;
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal APeakReductionFactor {
            get {
                return this.__APeakReductionFactor;
            }
            set {
                this.__APeakReductionFactor = value;
                // Setting the factor marks it for output; the class places no range on the decimal
                // value.
                this.__APeakReductionFactorSpecified = true;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal RLUCutOffValue {
            get {
                return this.__RLUCutOffValue;
            }
            set {
                this.__RLUCutOffValue = value;
                this.__RLUCutOffValueSpecified = true;
            }
        }
        
		/// <summary>
		/// Like every child getter here, this hands back a live object, so edits through the
		/// returned reference change what this Parameters instance serializes.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CDispensationParameters DispensationParameters {
            get {
                if ((this.__DispensationParameters == null)) {
                    this.__DispensationParameters = new CDispensationParameters();
                }
                return this.__DispensationParameters;
            }
            set {
                this.__DispensationParameters = value;
            }
        }
        
		/// <summary>
		/// Reading SupressWarnings on a Parameters without one creates an empty element for output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public SupressWarnings SupressWarnings {
            get {
                if ((this.__SupressWarnings == null)) {
                    this.__SupressWarnings = new SupressWarnings();
                }
                return this.__SupressWarnings;
            }
            set {
                this.__SupressWarnings = value;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public SignalToNoise SignalToNoise {
            get {
                if ((this.__SignalToNoise == null)) {
                    this.__SignalToNoise = new SignalToNoise();
                }
                return this.__SignalToNoise;
            }
            set {
                this.__SignalToNoise = value;
            }
        }
        
		/// <summary>
		/// StringencyLevel, Quality and RLUCutOff below all follow the same create-on-read rule as
		/// SignalToNoise above.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CStringencyLevel StringencyLevel {
            get {
                if ((this.__StringencyLevel == null)) {
                    this.__StringencyLevel = new CStringencyLevel();
                }
                return this.__StringencyLevel;
            }
            set {
                this.__StringencyLevel = value;
            }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public CQuality Quality {
            get {
                if ((this.__Quality == null)) {
                    this.__Quality = new CQuality();
                }
                return this.__Quality;
            }
            set {
                this.__Quality = value;
            }
        }
        
		/// <summary>
		/// Assigning null removes the RLUCutOff element from the next output, but the next read
		/// recreates an empty one.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public RLUCutOff RLUCutOff {
            get {
                if ((this.__RLUCutOff == null)) {
                    this.__RLUCutOff = new RLUCutOff();
                }
                return this.__RLUCutOff;
            }
            set {
                this.__RLUCutOff = value;
            }
        }
    }
}
#pragma warning restore 1591

/*
 * Maps a CpG analysis document in the CpG_1_0 XML namespace onto classes for
 * System.Xml.Serialization.XmlSerializer. The document root is CpGAnalysis, which holds one
 * CpG_1_0 element. Each class keeps its data in public double-underscore fields that carry the XML
 * mapping, because XmlSerializer reads and writes only public members. Properties of the same
 * names are marked XmlIgnore and give callers the working API over those fields. Value-type
 * members have a companion Specified flag: setters raise it, and deserialization raises it when
 * the attribute is present. Reference members use null for absent, and the object and collection
 * properties create an empty instance the first time they are read.
 */
namespace PririRa.DataLayer.Analysis.CpG_1_0
{
	using System.Xml.Serialization;

	/// <summary>
	/// Holds two integer thresholds written as attributes of a Quality element. Each attribute is
	/// emitted only after its setter has run or after it was read from XML.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Quality", Namespace="CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CQuality
	{
		/// <summary>
		/// The field is public so XmlSerializer can map it. If the companion flag is false, a value
		/// of 0 here cannot be told apart from a value that was never set.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", AttributeName="MaximumNrCheckedOrFailedForPassedQuality", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __MaximumNrCheckedOrFailedForPassedQuality;

		/// <summary>
		/// The name is the field name plus Specified, which XmlSerializer treats as the switch for
		/// writing that field. While this flag is false the attribute is left out, even if the
		/// field holds a value. XmlIgnore keeps the flag itself out of the XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __MaximumNrCheckedOrFailedForPassedQualitySpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", AttributeName="MaximumNrFailedForCheckedQuality", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __MaximumNrFailedForCheckedQuality;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __MaximumNrFailedForCheckedQualitySpecified;

		/// <summary>
		/// The getter returns the raw field, so an attribute missing from the XML reads as 0. Check
		/// __MaximumNrCheckedOrFailedForPassedQualitySpecified to tell missing from zero.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int MaximumNrCheckedOrFailedForPassedQuality
		{
			get
			{
				return this.__MaximumNrCheckedOrFailedForPassedQuality;
			}
			set
			{
				this.__MaximumNrCheckedOrFailedForPassedQuality = value;
				// Any assigned value, including 0, marks the attribute as present. Nothing in this
				// class clears the flag again, so to drop the attribute, set the Specified field
				// back to false directly.
				this.__MaximumNrCheckedOrFailedForPassedQualitySpecified = true;
			}
		}

		/// <summary>
		/// Follows the same rules as the property above: it reads 0 when absent, and setting it
		/// marks the attribute present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int MaximumNrFailedForCheckedQuality
		{
			get
			{
				return this.__MaximumNrFailedForCheckedQuality;
			}
			set
			{
				this.__MaximumNrFailedForCheckedQuality = value;
				this.__MaximumNrFailedForCheckedQualitySpecified = true;
			}
		}
	}

	/// <summary>
	/// Holds two decimal limits written as the CheckLimit and FailedLimit attributes, with the same
	/// rule as CQuality that setting a value marks it present.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="RLUCutOff", Namespace="CpG_1_0")]
	public class RLUCutOff
	{
		/// <summary>
		/// DataType decimal maps to xs:decimal, so the value is written and parsed in
		/// culture-independent form, for example 12.5 and never 12,5.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", AttributeName="CheckLimit", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __CheckLimit;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CheckLimitSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", AttributeName="FailedLimit", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public decimal __FailedLimit;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __FailedLimitSpecified;

		/// <summary>
		/// Returns 0 when the attribute was absent; __CheckLimitSpecified tells whether 0 is real.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal CheckLimit
		{
			get
			{
				return this.__CheckLimit;
			}
			set
			{
				this.__CheckLimit = value;
				// Marks CheckLimit for output whenever a value is set, including 0.
				this.__CheckLimitSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal FailedLimit
		{
			get
			{
				return this.__FailedLimit;
			}
			set
			{
				this.__FailedLimit = value;
				// Marks FailedLimit for output whenever a value is set; only direct access to
				// __FailedLimitSpecified can unmark it.
				this.__FailedLimitSpecified = true;
			}
		}
	}

	/// <summary>
	/// Holds dispensation settings as plain strings: one attribute and six qualified child
	/// elements. There are no Specified flags here because a null string already means absent.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CDispensationParameters", Namespace="CpG_1_0")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CDispensationParameters
	{
		// members the business-layer wrappers use
		[System.Xml.Serialization.XmlAttributeAttribute("BisulfiteControlsPositions")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public string __BisulfiteControlsPositions;
		/// <summary>
		/// A null value leaves the BisulfiteControlsPositions attribute out of the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] public string BisulfiteControlsPositions { get { return __BisulfiteControlsPositions; } set { __BisulfiteControlsPositions = value; } }
		/// <summary>
		/// IsNullable=false means a null string is omitted entirely rather than written as a nil
		/// element. An empty string still produces an empty QualityPeaks element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", ElementName="QualityPeaks", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __QualityPeaks;

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", ElementName="NonSpecificSignalSubtraction", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __NonSpecificSignalSubtraction;

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", ElementName="NormalizationPeaks", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __NormalizationPeaks;

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", ElementName="BlankCheck", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __BlankCheck;

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", ElementName="BlankFail", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __BlankFail;

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string", ElementName="BisulfiteControls", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __BisulfiteControls;

		/// <summary>
		/// Unlike the int and decimal members, these string properties touch no flag. Values are
		/// stored and returned unchanged, and their content is never parsed.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string QualityPeaks
		{
			get
			{
				return this.__QualityPeaks;
			}
			set
			{
				this.__QualityPeaks = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string NonSpecificSignalSubtraction
		{
			get
			{
				return this.__NonSpecificSignalSubtraction;
			}
			set
			{
				this.__NonSpecificSignalSubtraction = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string NormalizationPeaks
		{
			get
			{
				return this.__NormalizationPeaks;
			}
			set
			{
				this.__NormalizationPeaks = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string BlankCheck
		{
			get
			{
				return this.__BlankCheck;
			}
			set
			{
				this.__BlankCheck = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string BlankFail
		{
			get
			{
				return this.__BlankFail;
			}
			set
			{
				this.__BlankFail = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string BisulfiteControls
		{
			get
			{
				return this.__BisulfiteControls;
			}
			set
			{
				this.__BisulfiteControls = value;
			}
		}
	}

	/// <summary>
	/// Holds one warning entry: a numeric id, a severity, a type and a message text, all written as
	/// attributes.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CWarning", Namespace="CpG_1_0")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CWarning
	{
		// members the business-layer wrappers use
		[System.Xml.Serialization.XmlAttributeAttribute("MessageId")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public int __MessageId;
		/// <summary>
		/// This flag is raised by the MessageId setter on the next line and controls whether the
		/// MessageId attribute is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public bool __MessageIdSpecified;
		/// <summary>
		/// Setting any value marks MessageId present. Reading it while the flag is false returns 0.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] public int MessageId { get { return __MessageId; } set { __MessageId = value; __MessageIdSpecified = true; } }
		/// <summary>
		/// For an enum attribute, XmlSerializer writes the member's name (or its XmlEnum name)
		/// rather than its number. Reading fails on a name the enum does not define.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Severity")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public STWarningSeverity __Severity;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SeveritySpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public STWarningType __Type;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __TypeSpecified;

		/// <summary>
		/// Message has no flag; a null value leaves the attribute out.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", AttributeName="Message", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Message;

		/// <summary>
		/// When __SeveritySpecified is false, the getter still returns the field's default, which
		/// is the enum's zero value. Test the flag before relying on the result.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public STWarningSeverity Severity
		{
			get
			{
				return this.__Severity;
			}
			set
			{
				this.__Severity = value;
				this.__SeveritySpecified = true;
			}
		}

		/// <summary>
		/// Type follows the same pattern as Severity: the setter raises __TypeSpecified, and the
		/// getter does not check it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public STWarningType Type
		{
			get
			{
				return this.__Type;
			}
			set
			{
				this.__Type = value;
				this.__TypeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Message
		{
			get
			{
				return this.__Message;
			}
			set
			{
				this.__Message = value;
			}
		}
	}

	/// <summary>
	/// Groups pattern and dispensation-order strings, a copy number and two quality values as
	/// attributes. Warnings and the constant and variable region lists are child elements.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegions", Namespace="CpG_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CRegions
	{
		// members the business-layer wrappers use
		[System.Xml.Serialization.XmlAttributeAttribute("MultiShotDispensationOrder")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public string __MultiShotDispensationOrder;
		/// <summary>
		/// This is a pass-through over the attribute field, so a null value omits
		/// MultiShotDispensationOrder.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] public string MultiShotDispensationOrder { get { return __MultiShotDispensationOrder; } set { __MultiShotDispensationOrder = value; } }
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", AttributeName="Pattern", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Pattern;

		/// <summary>
		/// CopyNumber and AnalyzableDispensationOrderLength are the two integer attributes here.
		/// Each is written only while its Specified flag is true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", AttributeName="CopyNumber", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __CopyNumber;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __CopyNumberSpecified;

		/// <summary>
		/// OverallQuality and ResultPatternOverallQuality are separate attributes of the same enum
		/// type. Each has its own flag, so setting one never marks the other present.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OverallQuality")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public STResultQuality __OverallQuality;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __OverallQualitySpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", AttributeName="DispensationOrder", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __DispensationOrder;

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", AttributeName="AnalyzableDispensationOrderLength", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __AnalyzableDispensationOrderLength;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __AnalyzableDispensationOrderLengthSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResultPatternOverallQuality")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public STResultQuality __ResultPatternOverallQuality;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ResultPatternOverallQualitySpecified;

		/// <summary>
		/// The Warnings element wraps the repeated Warning children through CRegionsWarnings. A
		/// null field means the element is not written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRegionsWarnings), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Warnings", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CRegionsWarnings __Warnings;

		/// <summary>
		/// Type and ElementName make each CRegion item appear as a ConstantRegion element directly
		/// under the parent, with no separate list element around them.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRegion), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="ConstantRegion", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CRegionCollection __ConstantRegionCollection;

		/// <summary>
		/// VariableRegion elements work the same way, with CVariableRegion items.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CVariableRegion), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="VariableRegion", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVariableRegionCollection __VariableRegionCollection;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Pattern
		{
			get
			{
				return this.__Pattern;
			}
			set
			{
				this.__Pattern = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int CopyNumber
		{
			get
			{
				return this.__CopyNumber;
			}
			set
			{
				this.__CopyNumber = value;
				this.__CopyNumberSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public STResultQuality OverallQuality
		{
			get
			{
				return this.__OverallQuality;
			}
			set
			{
				this.__OverallQuality = value;
				this.__OverallQualitySpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string DispensationOrder
		{
			get
			{
				return this.__DispensationOrder;
			}
			set
			{
				this.__DispensationOrder = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int AnalyzableDispensationOrderLength
		{
			get
			{
				return this.__AnalyzableDispensationOrderLength;
			}
			set
			{
				this.__AnalyzableDispensationOrderLength = value;
				this.__AnalyzableDispensationOrderLengthSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public STResultQuality ResultPatternOverallQuality
		{
			get
			{
				return this.__ResultPatternOverallQuality;
			}
			set
			{
				this.__ResultPatternOverallQuality = value;
				this.__ResultPatternOverallQualitySpecified = true;
			}
		}

		/// <summary>
		/// The getter creates an empty CRegionsWarnings on first read. Merely reading Warnings
		/// therefore makes the field non-null, and a later serialization can then write a Warnings
		/// element that the source XML did not have.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRegionsWarnings Warnings
		{
			get
			{
				if ((this.__Warnings == null))
				{
					this.__Warnings = new CRegionsWarnings();
				}
				return this.__Warnings;
			}
			set
			{
				this.__Warnings = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CRegionCollection ConstantRegionCollection
		{
			get
			{
				if ((this.__ConstantRegionCollection == null))
				{
					this.__ConstantRegionCollection = new CRegionCollection();
				}
				return this.__ConstantRegionCollection;
			}
			set
			{
				this.__ConstantRegionCollection = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CVariableRegionCollection VariableRegionCollection
		{
			get
			{
				if ((this.__VariableRegionCollection == null))
				{
					this.__VariableRegionCollection = new CVariableRegionCollection();
				}
				return this.__VariableRegionCollection;
			}
			set
			{
				this.__VariableRegionCollection = value;
			}
		}
	}

	/// <summary>
	/// Wraps the warning list so that the Warnings element contains repeated Warning children.
	/// Every member forwards to WarningCollection, so the first call to any of them creates the
	/// inner collection.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CRegionsWarnings", Namespace="CpG_1_0")]
	public class CRegionsWarnings
	{
		/// <summary>
		/// Each CWarning in this collection is written as a qualified Warning element inside the
		/// enclosing Warnings element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWarning), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Warning", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CWarningCollection __WarningCollection;

		/// <summary>
		/// DispId -4 is the COM DISPID_NEWENUM id, which lets COM and late-bound clients enumerate
		/// the warnings. C# foreach also works on this class because it exposes a public
		/// GetEnumerator.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.WarningCollection.GetEnumerator();
		}

		/// <summary>
		/// Passes the inner collection's return value straight back to the caller.
		/// </summary>
		public CWarning Add(CWarning obj)
		{
			return this.WarningCollection.Add(obj);
		}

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
				return this.WarningCollection.Count;
			}
		}

		public void Clear()
		{
			this.WarningCollection.Clear();
		}

		/// <summary>
		/// Looks up the warning by position, then removes that instance through the collection's
		/// object-based Remove and returns it to the caller.
		/// </summary>
		public CWarning Remove(int index)
		{
			CWarning obj = this.WarningCollection[index];
			this.WarningCollection.Remove(obj);
			return obj;
		}

		/// <summary>
		/// Removes by reference through the inner collection.
		/// </summary>
		public void Remove(object obj)
		{
			this.WarningCollection.Remove(obj);
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWarningCollection WarningCollection
		{
			// Creates the backing collection on first use, which is why the forwarding members
			// above never meet a null list.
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

	/// <summary>
	/// Marks the document root. XmlRoot fixes the element name as CpGAnalysis and the namespace as
	/// CpG_1_0, which XmlSerializer uses for both reading and writing.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "CpGAnalysis", Namespace="CpG_1_0", IsNullable=false)]
	public class CpGAnalysis
	{
		/// <summary>
		/// This is the root's single child: one CpG_1_0 element holding a CCpG_1_0.
		/// IsNullable=false omits it when the field is null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CCpG_1_0), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="CpG_1_0", Namespace="CpG_1_0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CCpG_1_0 __CpG_1_0;

		/// <summary>
		/// Reading this property creates an empty CCpG_1_0 when none exists. After that read,
		/// serialization always writes the child element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CCpG_1_0 CpG_1_0
		{
			get
			{
				if ((this.__CpG_1_0 == null))
				{
					this.__CpG_1_0 = new CCpG_1_0();
				}
				return this.__CpG_1_0;
			}
			set
			{
				this.__CpG_1_0 = value;
			}
		}
	}
}

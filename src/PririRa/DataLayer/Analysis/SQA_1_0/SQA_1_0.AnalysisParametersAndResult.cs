/*
 * Declares the XML-serializable object model for the SQA_1_0 analysis namespace: a root
 * SQAAnalysis element, the analysis parameters (CParameters with a nested RLUCutOff), and the
 * result (CResult with sequences, CQuality counts, CEdit stamps and a Warnings list), plus
 * CDropOff. Each value is stored in a public double-underscore field that carries the
 * XmlSerializer mapping, while a same-named property without the underscores is marked XmlIgnore
 * and is the member callers use. Value-type members come with a "Specified" flag that
 * XmlSerializer reads to decide whether to write the attribute, and the property setters raise
 * that flag. Reference-type properties create an empty child on first read, so merely reading one
 * makes that element appear in the next serialized output.
 */
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml.Schema;

namespace PririRa.DataLayer.Analysis.SQA_1_0
{
	/// <summary>
	/// Root of the serialized document: XmlSerializer reads and writes an "SQAAnalysis" element in
	/// the SQA_1_0 namespace, and the single child below is the only content mapped on it.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("SQAAnalysis", Namespace="SQA_1_0", IsNullable=false)]
	[Serializable()]
	public class SQAAnalysis {
		
		/// <summary>
		/// Because IsNullable is false, a null field makes XmlSerializer omit the child element
		/// entirely rather than write an xsi:nil marker; after deserializing a document without
		/// that child, the field stays null until the property getter below fills it.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("SQA_1_0", typeof(CSQA_1_0), ElementName="SQA_1_0", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PririRa.DataLayer.Analysis.SQA_1_0.CSQA_1_0 __SQA_1_0;
		///<summary>
		/// Gets or sets SQA_1_0 value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CSQA_1_0 SQA_1_0 {
			get {
				// Lazy creation means a caller never gets null here, but the new empty CSQA_1_0
				// stays in the field, so a later serialization writes an SQA_1_0 element even if
				// nothing was set on it.
				if ((this.__SQA_1_0 == null)) {
					this.__SQA_1_0 = new CSQA_1_0();
				}
				return this.__SQA_1_0;
			}
			set {
				this.__SQA_1_0 = value;
			}
		}
	
	}
	
	/// <summary>
	/// Holds the analysis parameters as XML attributes plus one nested RLUCutOff element; every
	/// value-type attribute follows the same field, Specified flag, and property triple.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CParameters", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CParameters {
		
		/// <summary>
		/// The field name plus "Specified" is the member XmlSerializer looks for, so this attribute
		/// is written only while the flag below is true, and reading a document that contains it
		/// sets the flag true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="APeakReductionFactor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __APeakReductionFactor;
		
		/// <summary>
		/// Marked XmlIgnore so the flag itself is never written; it only gates the output of the
		/// field above.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __APeakReductionFactorSpecified;
		///<summary>
		/// Gets or sets APeakReductionFactor value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal APeakReductionFactor {
			get {
				return this.__APeakReductionFactor;
			}
			set {
				this.__APeakReductionFactor = value;
				// Raising the flag here is what makes an assignment visible in the XML; for
				// example, setting the factor to 0 still writes APeakReductionFactor="0", while
				// never setting it omits the attribute and a reader sees the decimal default of 0
				// with the flag false.
				this.__APeakReductionFactorSpecified = true;
			}
		}
		
		/// <summary>
		/// Written as an xs:int attribute under the same Specified rule; a caller that wants to
		/// tell "absent" from 0 must check the flag, since the property itself returns 0 in both
		/// cases.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="QualityControlWindow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __QualityControlWindow;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __QualityControlWindowSpecified;
		///<summary>
		/// Gets or sets QualityControlWindow value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int QualityControlWindow {
			get {
				return this.__QualityControlWindow;
			}
			set {
				this.__QualityControlWindow = value;
				// Assigning through the property is the only path in this class that sets the
				// flag; writing the public field directly leaves the attribute unwritten unless
				// the flag is set too.
				this.__QualityControlWindowSpecified = true;
			}
		}
		
		/// <summary>
		/// DataType "boolean" makes XmlSerializer write the value as "true" or "false"; an unset
		/// flag means the attribute is left out, which reads back as false.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MinusShiftComp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MinusShiftComp;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MinusShiftCompSpecified;
		///<summary>
		/// Gets or sets MinusShiftComp value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool MinusShiftComp {
			get {
				return this.__MinusShiftComp;
			}
			set {
				this.__MinusShiftComp = value;
				this.__MinusShiftCompSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="PlusShiftComp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PlusShiftComp;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PlusShiftCompSpecified;
		///<summary>
		/// Gets or sets PlusShiftComp value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PlusShiftComp {
			get {
				return this.__PlusShiftComp;
			}
			set {
				this.__PlusShiftComp = value;
				this.__PlusShiftCompSpecified = true;
			}
		}
		
		/// <summary>
		/// Same pattern as the two shift flags above: a boolean attribute written only once the
		/// property has been assigned or the document supplied it.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="HomoPolymer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __HomoPolymer;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		
		public bool __HomoPolymerSpecified;
		///<summary>
		/// Gets or sets HomoPolymer value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool HomoPolymer {
			get {
				return this.__HomoPolymer;
			}
			set {
				this.__HomoPolymer = value;
				this.__HomoPolymerSpecified = true;
			}
		}
		
		/// <summary>
		/// Nested as a qualified RLUCutOff child element rather than an attribute; a null field
		/// omits the element because IsNullable is false.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("RLUCutOff", typeof(RLUCutOff), ElementName="RLUCutOff", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public RLUCutOff __RLUCutOff;
		///<summary>
		/// Gets or sets RLUCutOff value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public RLUCutOff RLUCutOff {
			get {
				// Reading RLUCutOff creates and keeps an empty instance, so code that only
				// inspects the limits still causes an empty RLUCutOff element, with no attributes
				// unless its flags are set, to be written on the next serialization.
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
	
	/// <summary>
	/// Carries two decimal limits as attributes on the RLUCutOff element, each written only when
	/// its Specified flag is true.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="RLUCutOff", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[Serializable()]
	public class RLUCutOff {
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __CheckLimit;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CheckLimitSpecified;
		///<summary>
		/// Gets or sets CheckLimit value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal CheckLimit {
			get {
				return this.__CheckLimit;
			}
			set {
				this.__CheckLimit = value;
				// Setting CheckLimit marks it for output independently of FailedLimit; either
				// attribute can appear alone.
				this.__CheckLimitSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailedLimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="decimal", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __FailedLimit;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __FailedLimitSpecified;
		
		///<summary>
		/// Gets or sets FailedLimit value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public decimal FailedLimit {
			get {
				return this.__FailedLimit;
			}
			set {
				this.__FailedLimit = value;
				this.__FailedLimitSpecified = true;
			}
		}
		
	
	}
	
	
	/// <summary>
	/// Holds one analysis result: the base-called sequence before and after editing, matching
	/// quality blocks, the edit stamps for each current value, and the warnings.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CResult", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CResult {
		
		/// <summary>
		/// Strings need no Specified flag: with IsNullable false, a null string omits the element
		/// and any non-null value, including an empty one, is written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("OriginalBaseCalledSequence", ElementName="OriginalBaseCalledSequence", DataType="string", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __OriginalBaseCalledSequence;
		
		[System.Xml.Serialization.XmlElementAttribute("CurrentBaseCalledSequence", ElementName="CurrentBaseCalledSequence", DataType="string", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __CurrentBaseCalledSequence;
		
		/// <summary>
		/// Edit stamps are separate elements, one for the current sequence and one for the current
		/// quality, each of type CEdit.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("CurrentBaseCalledSequenceEdit", typeof(CEdit), ElementName="CurrentBaseCalledSequenceEdit", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CEdit __CurrentBaseCalledSequenceEdit;
		
		/// <summary>
		/// Original and current quality use the same CQuality type, so each is written as its own
		/// element with the same attribute set.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("OriginalQuality", typeof(CQuality), ElementName="OriginalQuality", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CQuality __OriginalQuality;
		
		[System.Xml.Serialization.XmlElementAttribute("CurrentQuality", typeof(CQuality), ElementName="CurrentQuality", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CQuality __CurrentQuality;
		
		[System.Xml.Serialization.XmlElementAttribute("CurrentQualityEdit", typeof(CEdit), ElementName="CurrentQualityEdit", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CEdit __CurrentQualityEdit;
		
		[System.Xml.Serialization.XmlElementAttribute("Warnings", typeof(Warnings), ElementName="Warnings", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Warnings __Warnings;
		///<summary>
		/// Gets or sets OriginalBaseCalledSequence value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string OriginalBaseCalledSequence {
			get {
				// No lazy creation for the string properties: unlike the object-valued ones below,
				// these return null when the element was absent.
				return this.__OriginalBaseCalledSequence;
			}
			set {
				this.__OriginalBaseCalledSequence = value;
			}
		}
		
		/// <summary>
		/// Gets or sets CurrentBaseCalledSequence value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CurrentBaseCalledSequence {
			get {
				return this.__CurrentBaseCalledSequence;
			}
			set {
				this.__CurrentBaseCalledSequence = value;
			}
		}

		///<summary>
		/// Gets or sets CurrentBaseCalledSequenceEdit value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CEdit CurrentBaseCalledSequenceEdit {
			get {
				if ((this.__CurrentBaseCalledSequenceEdit == null)) {
					// A CEdit created here gets the current local time from its constructor, but
					// its date flag stays false, so the EditedDate attribute is not written until
					// a date setter is used.
					this.__CurrentBaseCalledSequenceEdit = new CEdit();
				}
				return this.__CurrentBaseCalledSequenceEdit;
			}
			set {
				this.__CurrentBaseCalledSequenceEdit = value;
			}
		}
		///<summary>
		/// Gets or sets OriginalQuality value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CQuality OriginalQuality {
			get {
				if ((this.__OriginalQuality == null)) {
					// Both quality getters create an empty CQuality on demand, whose int
					// attributes stay unwritten until their setters run.
					this.__OriginalQuality = new CQuality();
				}
				return this.__OriginalQuality;
			}
			set {
				this.__OriginalQuality = value;
			}
		}
		///<summary>
		/// Gets or sets CurrentQuality value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CQuality CurrentQuality {
			get {
				if ((this.__CurrentQuality == null)) {
					this.__CurrentQuality = new CQuality();
				}
				return this.__CurrentQuality;
			}
			set {
				this.__CurrentQuality = value;
			}
		}

		///<summary>
		/// Gets or sets CurrentQualityEdit value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CEdit CurrentQualityEdit {
			get {
				if ((this.__CurrentQualityEdit == null)) {
					this.__CurrentQualityEdit = new CEdit();
				}
				return this.__CurrentQualityEdit;
			}
			set {
				this.__CurrentQualityEdit = value;
			}
		}
		
	
		///<summary>
		/// Gets or sets Warnings value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Warnings Warnings {
			get {
				// Creating Warnings on first read means an empty Warnings element is written
				// afterwards even when the list holds no entries.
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
	/// Wraps a CWarningCollection and forwards enumeration, adding, indexing, counting, clearing
	/// and removal to it, each through the lazily created WarningCollection property so none of
	/// them meets a null collection.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Warnings", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[Serializable()]
	public class Warnings {
		
		/// <summary>
		/// XmlElement on the collection field makes each item appear as a "Warning" child directly
		/// inside the Warnings element, with no extra wrapper element for the collection.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Warning", typeof(PririRa.DataLayer.Analysis.SQA_1_0.CWarning), ElementName="Warning", Namespace="SQA_1_0", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CWarningCollection __WarningCollection;
		
		/// <summary>
		/// DispId -4 is the COM DISPID_NEWENUM value, which lets COM automation clients enumerate
		/// this object with For Each.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		public IEnumerator GetEnumerator() {
			return WarningCollection.GetEnumerator();
		}
		
		/// <summary>
		/// Returns whatever the collection's Add returns, so the caller's reference and the stored
		/// item are whatever that method yields.
		/// </summary>
		public CWarning Add(CWarning obj) {
			return WarningCollection.Add(obj);
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWarning this[int index] {
			get {
				return WarningCollection[index];
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count {
			get {
				return WarningCollection.Count;
			}
		}
		public void Clear() {
			WarningCollection.Clear();
		}

		/// <summary>
		/// Looks the item up by position first so it can be returned, then removes it by value
		/// through the collection's Remove.
		/// </summary>
		public CWarning Remove(int index) {
			CWarning obj = WarningCollection[index];
			WarningCollection.Remove(obj);
			return obj;
		}
		/// <summary>
		/// The cast requires the collection object to be an ArrayList at run time; otherwise this
		/// call throws InvalidCastException before anything is removed.
		/// </summary>
		public void Remove(object obj) {
			((ArrayList)WarningCollection).Remove(obj);
		}
		
		///<summary>
		/// Gets or sets WarningCollection value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWarningCollection WarningCollection {
			get {
				// Every other member of Warnings reaches the list through this getter, which is
				// what keeps them from ever seeing a null collection.
				if ((this.__WarningCollection == null)) {
					this.__WarningCollection = new CWarningCollection();
				}
				return this.__WarningCollection;
			}
			set {
				this.__WarningCollection = value;
			}
		}

	}
	
	/// <summary>
	/// Holds per-sequence quality counts as int attributes, plus one string attribute for the
	/// quality of the base-called sequence.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CQuality", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CQuality {
		// members the business-layer wrappers use
		[System.Xml.Serialization.XmlAttributeAttribute("QualityOfBaseCalledSequence")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public string __QualityOfBaseCalledSequence;
		/// <summary>
		/// This attribute has no Specified flag: it is written whenever the string is non-null and
		/// left out when null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore] public string QualityOfBaseCalledSequence { get { return __QualityOfBaseCalledSequence; } set { __QualityOfBaseCalledSequence = value; } }
		
		/// <summary>
		/// GoodBases, FailedBases and UncertainBases each follow the Specified rule, so only the
		/// counts that were assigned, or read from a document, are written back out.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GoodBases", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __GoodBases;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __GoodBasesSpecified;
		///<summary>
		/// Gets or sets GoodBases value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int GoodBases {
			get {
				return this.__GoodBases;
			}
			set {
				this.__GoodBases = value;
				this.__GoodBasesSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailedBases", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __FailedBases;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __FailedBasesSpecified;
		///<summary>
		/// Gets or sets FailedBases value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int FailedBases {
			get {
				return this.__FailedBases;
			}
			set {
				this.__FailedBases = value;
				this.__FailedBasesSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UncertainBases", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __UncertainBases;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __UncertainBasesSpecified;
		///<summary>
		/// Gets or sets UncertainBases value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int UncertainBases {
			get {
				return this.__UncertainBases;
			}
			set {
				this.__UncertainBases = value;
				this.__UncertainBasesSpecified = true;
			}
		}
		
		/// <summary>
		/// The three Disp counts are independent attributes with the same rule; nothing here checks
		/// or derives one count from another.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GoodDisp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __GoodDisp;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __GoodDispSpecified;
		///<summary>
		/// Gets or sets GoodDisp value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int GoodDisp {
			get {
				return this.__GoodDisp;
			}
			set {
				this.__GoodDisp = value;
				this.__GoodDispSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UncertainDisp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __UncertainDisp;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __UncertainDispSpecified;
		///<summary>
		/// Gets or sets UncertainDisp value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int UncertainDisp {
			get {
				return this.__UncertainDisp;
			}
			set {
				this.__UncertainDisp = value;
				this.__UncertainDispSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="FailedDisp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __FailedDisp;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __FailedDispSpecified;
		
		///<summary>
		/// Gets or sets FailedDisp value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int FailedDisp {
			get {
				return this.__FailedDisp;
			}
			set {
				this.__FailedDisp = value;
				this.__FailedDispSpecified = true;
			}
		}
		
	
	}

	/// <summary>
	/// Records who edited a value and when, written as the EditedBy and EditedDate attributes.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CEdit", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CEdit {
		
		/// <summary>
		/// EditedBy has no Specified flag, so it is written only when non-null.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedBy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __EditedBy;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EditedDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __EditedDate;
		
		/// <summary>
		/// Only the two date setters set this flag; the constructor's time alone never makes
		/// EditedDate appear in the XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __EditedDateSpecified;
		///<summary>
		/// Gets or sets EditedBy value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string EditedBy {
			get {
				return this.__EditedBy;
			}
			set {
				this.__EditedBy = value;
			}
		}
		
		///<summary>
		/// Gets or sets EditedDate value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public DateTime EditedDate {
			get {
				return this.__EditedDate;
			}
			set {
				this.__EditedDate = value;
				// Assigning EditedDate stores the value as given, with no time-zone conversion,
				// and marks it for output.
				this.__EditedDateSpecified = true;
			}
		}

		///<summary>
		/// Gets the EditedDate as UTC
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public DateTime EditedDateUtc {
			// Converts the stored value to UTC on each read; the result depends on the stored
			// DateTime's Kind, because a Local or Unspecified value is shifted by the machine's
			// offset while a Utc value is returned unchanged.
			get {
				return this.__EditedDate.ToUniversalTime();
			}
			set {
				// Stores the value converted to local time, so EditedDate and EditedDateUtc
				// describe the same instant; for example, 12:00 UTC on a machine at UTC+2 is
				// stored as 14:00 local.
				this.__EditedDate = value.ToLocalTime();
				this.__EditedDateSpecified = true;
			}
		}
		
		/// <summary>
		/// Seeds the date with the local time at construction, which is the value a fresh CEdit
		/// reports until a setter or the deserializer replaces it.
		/// </summary>
		public CEdit() {
			__EditedDate = System.DateTime.Now;
		}
	}
	
	/// <summary>
	/// Serialized as a level attribute plus a Values string attribute; the class only stores them
	/// and does not read or split the string.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CDropOff", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CDropOff {
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Level", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Level;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __LevelSpecified;
		///<summary>
		/// Gets or sets Level value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Level {
			get {
				return this.__Level;
			}
			set {
				this.__Level = value;
				this.__LevelSpecified = true;
			}
		}
		
		/// <summary>
		/// A null Values string is omitted from the XML, since no Specified flag governs it.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Values", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="SQA_1_0")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Values;
		///<summary>
		/// Gets or sets Values value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Values {
			get {
				return this.__Values;
			}
			set {
				this.__Values = value;
			}
		}
	
	}

}

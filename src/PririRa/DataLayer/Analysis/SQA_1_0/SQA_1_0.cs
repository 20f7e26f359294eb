namespace PririRa.DataLayer.Analysis.SQA_1_0
{
	using System.Xml.Serialization;
	using System;
	using System.Collections;
	using System.Xml.Schema;
 

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CSQA_1_0", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CSQA_1_0 {
		// members the business-layer wrappers use
		[System.Xml.Serialization.XmlAttributeAttribute("MultiShotDispOrder")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public string __MultiShotDispOrder;
		[System.Xml.Serialization.XmlIgnore] public string MultiShotDispOrder { get { return __MultiShotDispOrder; } set { __MultiShotDispOrder = value; } }
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", AttributeName="Note", Namespace="SQA_1_0")]
		public string __Note;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CParameters), ElementName="Parameters", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
		public CParameters __Parameters;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CResult), ElementName="Result", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="SQA_1_0")]
		public CResult __Result;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "string", ElementName = "DispOrder", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __DispOrder;
		
        [System.Xml.Serialization.XmlElementAttribute(DataType = "string", ElementName = "NormalizedSingelValues", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __NormalizedSingelValues;
		
        [System.Xml.Serialization.XmlElement(DataType = "string", ElementName = "KnownDisp", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __KnownDisp;
		
        [System.Xml.Serialization.XmlElement(Type = typeof(DropOffCurves), ElementName = "DropOffCurves", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DropOffCurves __DropOffCurves;
		
        [System.Xml.Serialization.XmlElement(DataType = "string", ElementName = "ShortDisp", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __ShortDisp;
		
        [System.Xml.Serialization.XmlElement(DataType = "string", ElementName = "OriginalClassification", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __OriginalClassification;
		
        [System.Xml.Serialization.XmlElement(DataType = "double", ElementName = "NormAmp", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public double __NormAmp;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __NormAmpSpecified;

        [System.Xml.Serialization.XmlElement(DataType = "string", ElementName = "CurrentClassification", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __CurrentClassification;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Note {
			get {
				return this.__Note;
			}
			set {
				this.__Note = value;
			}
		}
		
		/// <remarks/>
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
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CResult Result {
			get {
				if ((this.__Result == null)) {
					this.__Result = new CResult();
				}
				return this.__Result;
			}
			set {
				this.__Result = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string DispOrder {
			get {
				return this.__DispOrder;
			}
			set {
				this.__DispOrder = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string NormalizedSingelValues {
			get {
				return this.__NormalizedSingelValues;
			}
			set {
				this.__NormalizedSingelValues = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string KnownDisp {
			get {
				return this.__KnownDisp;
			}
			set {
				this.__KnownDisp = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public DropOffCurves DropOffCurves {
			get {
				if ((this.__DropOffCurves == null)) {
					this.__DropOffCurves = new DropOffCurves();
				}
				return this.__DropOffCurves;
			}
			set {
				this.__DropOffCurves = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string ShortDisp {
			get {
				return this.__ShortDisp;
			}
			set {
				this.__ShortDisp = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string OriginalClassification {
			get {
				return this.__OriginalClassification;
			}
			set {
				this.__OriginalClassification = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public double NormAmp {
			get {
				return this.__NormAmp;
			}
			set {
				this.__NormAmp = value;
				this.__NormAmpSpecified = true;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CurrentClassification {
			get {
				return this.__CurrentClassification;
			}
			set {
				this.__CurrentClassification = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="DropOffCurves", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class DropOffCurves {
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CDropOff), ElementName = "DropOffCurve", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "SQA_1_0")]
		public CDropOffCollection __DropOffCurveCollection;
		
		/// <remarks/>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			return this.DropOffCurveCollection.GetEnumerator();
		}
		
		/// <remarks/>
		public CDropOff Add(CDropOff obj) {
			return this.DropOffCurveCollection.Add(obj);
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CDropOff this[int index] {
			get {
				return this.DropOffCurveCollection[index];
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count {
			get {
				return this.DropOffCurveCollection.Count;
			}
		}
		
		/// <remarks/>
		public void Clear() {
			this.DropOffCurveCollection.Clear();
		}
		
		/// <remarks/>
		public CDropOff Remove(int index) {
			CDropOff obj = this.DropOffCurveCollection[index];
			this.DropOffCurveCollection.Remove(obj);
			return obj;
		}
		
		/// <remarks/>
		public void Remove(object obj) {
			this.DropOffCurveCollection.Remove(obj);
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CDropOffCollection DropOffCurveCollection {
			get {
				if ((this.__DropOffCurveCollection == null)) {
					this.__DropOffCurveCollection = new CDropOffCollection();
				}
				return this.__DropOffCurveCollection;
			}
			set {
				this.__DropOffCurveCollection = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CWarning", Namespace="SQA_1_0")]
	[System.Xml.Serialization.XmlRootAttribute()]
	public class CWarning {
		// members the business-layer wrappers use
		[System.Xml.Serialization.XmlAttributeAttribute("MessageId")] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public int __MessageId;
		[System.Xml.Serialization.XmlIgnore] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] public bool __MessageIdSpecified;
		[System.Xml.Serialization.XmlIgnore] public int MessageId { get { return __MessageId; } set { __MessageId = value; __MessageIdSpecified = true; } }
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Severity")]
		public STWarningSeverity __Severity;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __SeveritySpecified;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
		public STWarningType __Type;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __TypeSpecified;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", AttributeName="Message", Namespace="SQA_1_0")]
		public string __Message;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public STWarningSeverity Severity {
			get {
				return this.__Severity;
			}
			set {
				this.__Severity = value;
				this.__SeveritySpecified = true;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public STWarningType Type {
			get {
				return this.__Type;
			}
			set {
				this.__Type = value;
				this.__TypeSpecified = true;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Message {
			get {
				return this.__Message;
			}
			set {
				this.__Message = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="SQA_1_0")]
	public enum STWarningSeverity {
		
		/// <remarks/>
		HIGH,
		
		/// <remarks/>
		MEDIUM,
		
		/// <remarks/>
		LOW,
		
		/// <remarks/>
		NONE,
		// values the business-layer wrappers use
		Error, Ignore, Information, Warning
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="SQA_1_0")]
	public enum STWarningType {
		
		/// <remarks/>
		SMALLQ,
		
		/// <remarks/>
		SMALLASG,
		
		/// <remarks/>
		NEGASG,

        /// <summary>
        /// Use SMALLQ instead.
        /// </summary>
        [Obsolete("Use SMALLQ instead")]
        smallq,
    	// values the business-layer wrappers use
    	ISU, NrOfALNoFound, ReagentLevel, SA, SQA_1_0, UserMessage, VariablePosition
    }

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CDropOffCollection : System.Collections.ArrayList {
		
		/// <remarks/>
		public CDropOff Add(CDropOff obj) {
			base.Add(obj);
			return obj;
		}
		
		/// <remarks/>
		public CDropOff Add() {
			return this.Add(new CDropOff());
		}
		
		/// <remarks/>
		public void Insert(int index, CDropOff obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CDropOff obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CDropOff this[int index] {
			get {
				return ((CDropOff)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CWarningCollection : System.Collections.ArrayList {
		
		/// <remarks/>
		public CWarning Add(CWarning obj) {
			base.Add(obj);
			return obj;
		}
		
		/// <remarks/>
		public CWarning Add() {
			return this.Add(new CWarning());
		}
		
		/// <remarks/>
		public void Insert(int index, CWarning obj) {
			base.Insert(index, obj);
		}
		
		/// <remarks/>
		public void Remove(CWarning obj) {
			base.Remove(obj);
		}
		
		/// <remarks/>
		public new CWarning this[int index] {
			get {
				return ((CWarning)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
}

/*
 * Defines XML shapes for dispensation data in the PyroSmartDO_1_1.xsd namespace, read and written
 * by XmlSerializer. Dispensations holds a lazily allocated list written as repeated Dispensation
 * elements, and each Dispensation carries a Moment, a Substance token and a PeakValues child.
 * Numeric values follow one pattern: a public backing field is paired with a bool Specified field
 * that the serializer checks before writing the element, and the property setter raises that flag.
 * PyrogramValues, EDispensation and SDispensation reuse the pattern, and SPeakValues is PeakValues
 * without BaselineOffset.
 */
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[XmlType(TypeName="Dispensations", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class Dispensations 
	{
		/// <summary>
		/// Each item becomes one qualified Dispensation element directly under Dispensations. A
		/// null or empty list writes no child elements.
		/// </summary>
		[XmlElement(Type=typeof(Dispensation), ElementName="Dispensation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DispensationCollection __DispensationCollection = null;
	
		/// <summary>Enumerates all elements of this collection.</summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() 
		{ 
			// Every member reaches the list through DispensationCollection, so calls on a new
			// Dispensations object see an empty list instead of null.
			return DispensationCollection.GetEnumerator(); 
		}
		/// <summary>Adds an element.</summary>
		public Dispensation Add(Dispensation obj) 
		{ 
			return DispensationCollection.Add(obj); 
		}
		/// <summary>Returns an element.</summary>
		[XmlIgnore]
		public Dispensation this[ int index ] 
		{ 
			get { return DispensationCollection[index]; }
		}
		/// <summary>Returns the number of elements.</summary>
		[XmlIgnore]
		public int Count 
		{ 
			get { return DispensationCollection.Count; }
		}
		/// <summary>Removes all elements.</summary>
		public void Clear() 
		{ 
			DispensationCollection.Clear(); 
		}
		/// <summary>Removes the element at index.</summary>
		public Dispensation Remove( int index ) 
		{ 
			// The index lookup comes first so the removed item can be returned. The removal itself
			// is by value through the collection.
			Dispensation val = DispensationCollection[index]; 
			DispensationCollection.Remove( val );
			return val;
		}
		public void Remove( object obj ) 
		{ 
			DispensationCollection.Remove( obj );
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public DispensationCollection DispensationCollection 
		{ 
			get 
			{ 
				if( __DispensationCollection == null ) 
					__DispensationCollection = new DispensationCollection();
				return __DispensationCollection; 
			}
			
			// A null assigned here is replaced by a new empty list on the next read.
			set { __DispensationCollection = value; }
		}
	}
	
	/// <summary>
	/// A single dispensation entry. Moment is optional in the output, Substance is omitted when
	/// null, and PeakValues is written whenever its field is non-null.
	/// </summary>
	[XmlType(TypeName="Dispensation", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class Dispensation 
	{
		[XmlElement(ElementName="Moment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public long __Moment;
	
		/// <summary>
		/// XmlSerializer writes __Moment only while this flag is true, and sets the flag when it
		/// reads a Moment element. Assigning __Moment directly leaves the flag unchanged, so the
		/// value would not be saved. Use the Moment property instead.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MomentSpecified;
		/// <summary>
		/// Serialized as an xs:token. Because IsNullable is false, a null Substance writes no
		/// element at all, not an xsi:nil one.
		/// </summary>
		[XmlElement(ElementName="Substance", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Substance;
	
		/// <summary>
		/// Stays null until the PeakValues property is read or assigned, or a PeakValues element is
		/// deserialized. While it is null, no element is written.
		/// </summary>
		[XmlElement(Type=typeof(PeakValues), ElementName="PeakValues", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PeakValues __PeakValues = null;

		[XmlIgnore]
		public long Moment 
		{
			get
			{
				return __Moment;
			}
			set
			{
				__Moment = value;
				// Raising the flag is what makes the value reach the XML. For example, Moment = 0
				// writes a Moment element containing 0, while a Moment that was never set writes
				// nothing, even though it also reads as 0.
				__MomentSpecified = true;
			}
		}
		[XmlIgnore]
		public string Substance 
		{
			get
			{
				return __Substance;
			}
			set
			{
				__Substance = value;
			}
		}
		/// <summary>Optional property: Allocates the type if necessary.</summary>
		[XmlIgnore]
		public PeakValues PeakValues 
		{
			get
			{
				// Reading the property, even just to inspect it, creates an empty PeakValues. That
				// object then serializes as a PeakValues element with no children while none of
				// its values are set. Check __PeakValues for null to test presence without this
				// side effect.
				if (__PeakValues == null) 
					__PeakValues = new PeakValues();
				return __PeakValues;
			}
			set { __PeakValues = value; }
		}
	}
	
	/// <summary>
	/// Five optional decimal measurements. Each is written only after its property setter has run
	/// or the serializer has read its element.
	/// </summary>
	[XmlType(TypeName="PeakValues", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class PeakValues 
	{
		[XmlElement(ElementName="SignalValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __SignalValue;
	
		/// <summary>
		/// Flag for __SignalValue. The same pairing of field and flag repeats below for PeakArea,
		/// PeakWidth, BaselineOffset and SignalToNoise.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SignalValueSpecified;
		[XmlElement(ElementName="PeakArea", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __PeakArea;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PeakAreaSpecified;
		[XmlElement(ElementName="PeakWidth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __PeakWidth;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PeakWidthSpecified;
		[XmlElement(ElementName="BaselineOffset", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __BaselineOffset;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BaselineOffsetSpecified;
		[XmlElement(ElementName="SignalToNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __SignalToNoise;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SignalToNoiseSpecified;

		[XmlIgnore]
		public decimal SignalValue 
		{
			get
			{
				return __SignalValue;
			}
			set
			{
				__SignalValue = value;
				// Setting SignalValue to 0 still marks it as specified, so a zero is written. No
				// property ever clears a flag, so the element is only omitted again by writing
				// false to the Specified field.
				__SignalValueSpecified = true;
			}
		}
		[XmlIgnore]
		public decimal PeakArea 
		{
			get
			{
				return __PeakArea;
			}
			set
			{
				__PeakArea = value;
				__PeakAreaSpecified = true;
			}
		}
		[XmlIgnore]
		public decimal PeakWidth 
		{
			get
			{
				return __PeakWidth;
			}
			set
			{
				__PeakWidth = value;
				__PeakWidthSpecified = true;
			}
		}
		[XmlIgnore]
		public decimal BaselineOffset 
		{
			get
			{
				return __BaselineOffset;
			}
			set
			{
				__BaselineOffset = value;
				__BaselineOffsetSpecified = true;
			}
		}
		[XmlIgnore]
		public decimal SignalToNoise 
		{
			get
			{
				return __SignalToNoise;
			}
			set
			{
				__SignalToNoise = value;
				__SignalToNoiseSpecified = true;
			}
		}
	}
	
	/// <summary>
	/// Holds one optional ESNoise decimal using the same Specified-flag pattern. With the flag
	/// false, the PyrogramValues element is written empty.
	/// </summary>
	[XmlType(TypeName="PyrogramValues", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class PyrogramValues 
	{
		[XmlElement(ElementName="ESNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __ESNoise;

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ESNoiseSpecified;

		[XmlIgnore]
		public decimal ESNoise 
		{
			get
			{
				return __ESNoise;
			}
			set
			{
				__ESNoise = value;
				__ESNoiseSpecified = true;
			}
		}
	}
	
	/// <summary>
	/// Carries only an optional Moment. Within this class, the Moment setter is the only member
	/// that turns on __MomentSpecified.
	/// </summary>
	[XmlType(TypeName="EDispensation", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class EDispensation 
	{
		[XmlElement(ElementName="Moment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public long __Moment;
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MomentSpecified;

		[XmlIgnore]
		public long Moment 
		{
			get
			{
				return __Moment;
			}
			set
			{
				__Moment = value;
				__MomentSpecified = true;
			}
		}
	}
	
	/// <summary>
	/// Like Dispensation, but with no Substance, and its peak data sits in an SPeakValues child
	/// written under the SPeakValues element name.
	/// </summary>
	[XmlType(TypeName="SDispensation", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class SDispensation 
	{
		[XmlElement(ElementName="Moment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public long __Moment;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MomentSpecified;
		/// <summary>
		/// Null until the SPeakValues property is read or assigned, or the element is deserialized,
		/// so no element is written until then.
		/// </summary>
		[XmlElement(Type=typeof(SPeakValues), ElementName="SPeakValues", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SPeakValues __SPeakValues = null;

		[XmlIgnore]
		public long Moment 
		{
			get
			{
				return __Moment;
			}
			set
			{
				__Moment = value;
				__MomentSpecified = true;
			}
		}
		/// <summary>Optional property: Allocates the type if necessary.</summary>
		[XmlIgnore]
		public SPeakValues SPeakValues 
		{
			get
			{
				// As with PeakValues, a read alone allocates the child, which then produces an
				// empty SPeakValues element on save.
				if (__SPeakValues == null) 
					__SPeakValues = new SPeakValues();
				return __SPeakValues;
			}
			set { __SPeakValues = value; }
		}
	}
	
	/// <summary>
	/// Has the same members as PeakValues except BaselineOffset, with identical element names and
	/// flag handling.
	/// </summary>
	[XmlType(TypeName="SPeakValues", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class SPeakValues 
	{
		[XmlElement(ElementName="SignalValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __SignalValue;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SignalValueSpecified;
		[XmlElement(ElementName="PeakArea", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __PeakArea;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PeakAreaSpecified;
		[XmlElement(ElementName="PeakWidth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __PeakWidth;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PeakWidthSpecified;
		[XmlElement(ElementName="SignalToNoise", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="PyroSmartDO_1_1.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public decimal __SignalToNoise;
	
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SignalToNoiseSpecified;

		[XmlIgnore]
		public decimal SignalValue 
		{
			get
			{
				return __SignalValue;
			}
			set
			{
				__SignalValue = value;
				__SignalValueSpecified = true;
			}
		}
		[XmlIgnore]
		public decimal PeakArea 
		{
			get
			{
				return __PeakArea;
			}
			set
			{
				__PeakArea = value;
				__PeakAreaSpecified = true;
			}
		}
		[XmlIgnore]
		public decimal PeakWidth 
		{
			get
			{
				return __PeakWidth;
			}
			set
			{
				__PeakWidth = value;
				__PeakWidthSpecified = true;
			}
		}
		[XmlIgnore]
		public decimal SignalToNoise 
		{
			get
			{
				return __SignalToNoise;
			}
			set
			{
				__SignalToNoise = value;
				__SignalToNoiseSpecified = true;
			}
		}
	}
}

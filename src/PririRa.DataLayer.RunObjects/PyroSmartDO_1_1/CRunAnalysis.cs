using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
	/// <summary>
	/// Analysis part of a run. WellAnalysis and CurrentWellSetup are optional child objects, and
	/// Note is an optional string.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName="CRunAnalysis", Namespace="PyroSmartDO_1_2.xsd")]
	[Serializable()]
	public class CRunAnalysis 
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(WellAnalysis), ElementName="WellAnalysis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
		public WellAnalysis __WellAnalysis = null;
	
	
		/// <summary>
		/// A null Note writes no element. An empty string writes an empty Note element.
		/// </summary>
		[XmlElement(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_2.xsd")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Note;
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CurrentWellSetup), ElementName="CurrentWellSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
		public CurrentWellSetup __CurrentWellSetup = null;

		/// <summary>Optional property: Allocates the type if necessary.</summary>
		[XmlIgnore]
		public WellAnalysis WellAnalysis 
		{
			get
			{
				// Reading the property is enough to create the child and make it appear as an
				// empty element on save. Test __WellAnalysis when absence matters.
				if (__WellAnalysis == null) 
					__WellAnalysis = new WellAnalysis();
				return __WellAnalysis;
			}
			set { __WellAnalysis = value; }
		}
		[XmlIgnore]
		public string Note 
		{
			get
			{
				return __Note;
			}
			set
			{
				__Note = value;
			}
		}
		/// <summary>Optional property: Allocates the type if necessary.</summary>
		[XmlIgnore]
		public CurrentWellSetup CurrentWellSetup 
		{
			get
			{
				// Same rule as WellAnalysis. A read alone produces an empty CurrentWellSetup
				// element.
				if (__CurrentWellSetup == null) 
					__CurrentWellSetup = new CurrentWellSetup();
				return __CurrentWellSetup;
			}
			set { __CurrentWellSetup = value; }
		}
	}
	
	/// <summary>
	/// List of per-well result groups, written as repeated WellAnalysisMethodResults elements.
	/// </summary>
	[XmlType(TypeName="WellAnalysis", Namespace="PyroSmartDO_1_2.xsd")]
	[Serializable()]
	public class WellAnalysis 
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(WellAnalysisMethodResults), ElementName="WellAnalysisMethodResults", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
		public WellAnalysisMethodResultsCollection __WellAnalysisMethodResultsCollection = null;
	
		/// <summary>Enumerates all elements of this collection.</summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() 
		{ 
			// Every member allocates the list on demand, so an empty analysis never throws.
			return this.WellAnalysisMethodResultsCollection.GetEnumerator(); 
		}
		/// <summary>Adds an element.</summary>
		public WellAnalysisMethodResults Add(WellAnalysisMethodResults obj) 
		{ 
			return this.WellAnalysisMethodResultsCollection.Add(obj); 
		}
		/// <summary>Returns an element.</summary>
		[XmlIgnore]
		public WellAnalysisMethodResults this[ int index ] 
		{ 
			get { return this.WellAnalysisMethodResultsCollection[index]; }
		}
		/// <summary>Returns the number of elements.</summary>
		[XmlIgnore]
		public int Count 
		{ 
			get { return this.WellAnalysisMethodResultsCollection.Count; }
		}
		/// <summary>Removes all elements.</summary>
		public void Clear() 
		{ 
			this.WellAnalysisMethodResultsCollection.Clear(); 
		}
		/// <summary>Removes the element at index.</summary>
		public WellAnalysisMethodResults Remove( int index ) 
		{ 
			// Lookup by index, then removal by value through the collection's Remove(object).
			WellAnalysisMethodResults val = this.WellAnalysisMethodResultsCollection[index]; 
			this.WellAnalysisMethodResultsCollection.Remove( val );
			return val;
		}
		public void Remove( object obj ) 
		{ 
			this.WellAnalysisMethodResultsCollection.Remove( obj );
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public WellAnalysisMethodResultsCollection WellAnalysisMethodResultsCollection 
		{ 
			get 
			{ 
				if( __WellAnalysisMethodResultsCollection == null ) 
					__WellAnalysisMethodResultsCollection = new WellAnalysisMethodResultsCollection();
				return __WellAnalysisMethodResultsCollection; 
			}
			
			set { __WellAnalysisMethodResultsCollection = value; }
		}
	}
	
	/// <summary>
	/// Results for one well. WellNr is written as an attribute with no namespace. Two lists of the
	/// same element type are kept apart only by their element names.
	/// </summary>
	[XmlType(TypeName="WellAnalysisMethodResults", Namespace="PyroSmartDO_1_2.xsd")]
	[Serializable()]
	public class WellAnalysisMethodResults 
	{
		/// <summary>
		/// As an attribute, WellNr is omitted when null. It is kept as a string, so its format is
		/// not checked here.
		/// </summary>
		[XmlAttribute(AttributeName="WellNr", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __WellNr;
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CWellAnalysisMethodResult), ElementName="WellAnalysisMethodResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
		public CWellAnalysisMethodResultCollection __WellAnalysisMethodResultCollection = null;
	
		/// <summary>
		/// Same item type as the list above, but written under UserWellAnalysisMethodResult, so the
		/// two lists stay separate in the XML.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CWellAnalysisMethodResult), ElementName="UserWellAnalysisMethodResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
		public CWellAnalysisMethodResultCollection __UserWellAnalysisMethodResultCollection = null;

		[XmlIgnore]
		public string WellNr 
		{
			get
			{
				return __WellNr;
			}
			set
			{
				__WellNr = value;
			}
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public CWellAnalysisMethodResultCollection WellAnalysisMethodResultCollection 
		{ 
			get 
			{ 
				// Each of the two lists is allocated on its own. Reading one does not create the
				// other.
				if( __WellAnalysisMethodResultCollection == null ) 
					__WellAnalysisMethodResultCollection = new CWellAnalysisMethodResultCollection();
				return __WellAnalysisMethodResultCollection; 
			}
			
			set { __WellAnalysisMethodResultCollection = value; }
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public CWellAnalysisMethodResultCollection UserWellAnalysisMethodResultCollection 
		{ 
			get 
			{ 
				if( __UserWellAnalysisMethodResultCollection == null ) 
					__UserWellAnalysisMethodResultCollection = new CWellAnalysisMethodResultCollection();
				return __UserWellAnalysisMethodResultCollection; 
			}
			
			set { __UserWellAnalysisMethodResultCollection = value; }
		}
	}
	
	/// <summary>
	/// List of per-well analysis setups, written as repeated CurrentWellAnalysisSetup elements.
	/// </summary>
	[XmlType(TypeName="CurrentWellSetup", Namespace="PyroSmartDO_1_2.xsd")]
	[Serializable()]
	public class CurrentWellSetup 
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CurrentWellAnalysisSetup), ElementName="CurrentWellAnalysisSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
		public CurrentWellAnalysisSetupCollection __CurrentWellAnalysisSetupCollection = null;
	
		/// <summary>Enumerates all elements of this collection.</summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() 
		{ 
			// Every member allocates the list on demand.
			return this.CurrentWellAnalysisSetupCollection.GetEnumerator(); 
		}
		/// <summary>Adds an element.</summary>
		public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj) 
		{ 
			return this.CurrentWellAnalysisSetupCollection.Add(obj); 
		}
		/// <summary>Returns an element.</summary>
		[XmlIgnore]
		public CurrentWellAnalysisSetup this[ int index ] 
		{ 
			get { return this.CurrentWellAnalysisSetupCollection[index]; }
		}
		/// <summary>Returns the number of elements.</summary>
		[XmlIgnore]
		public int Count 
		{ 
			get { return this.CurrentWellAnalysisSetupCollection.Count; }
		}
		/// <summary>Removes all elements.</summary>
		public void Clear() 
		{ 
			this.CurrentWellAnalysisSetupCollection.Clear(); 
		}
		/// <summary>Removes the element at index.</summary>
		public CurrentWellAnalysisSetup Remove( int index ) 
		{ 
			// Lookup by index, then removal by value through the collection's Remove(object).
			CurrentWellAnalysisSetup val = this.CurrentWellAnalysisSetupCollection[index]; 
			this.CurrentWellAnalysisSetupCollection.Remove( val );
			return val;
		}
		public void Remove( object obj ) 
		{ 
			this.CurrentWellAnalysisSetupCollection.Remove( obj );
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public CurrentWellAnalysisSetupCollection CurrentWellAnalysisSetupCollection 
		{ 
			get 
			{ 
				if( __CurrentWellAnalysisSetupCollection == null ) 
					__CurrentWellAnalysisSetupCollection = new CurrentWellAnalysisSetupCollection();
				return __CurrentWellAnalysisSetupCollection; 
			}
			
			set { __CurrentWellAnalysisSetupCollection = value; }
		}
	}
	
#if DATALAYER_DUPLICATE_COPY // one copy built: the 1_2 CurrentWellAnalysisSetup stands in PririRa.DataLayer.RunObjects/PyroSmartDO_1_2/CurrentWellAnalysisSetup.cs
	/// <summary>
	/// Setups for one well, keyed by the WellNr attribute. The type also acts as the collection of
	/// its WellAnalysisSetup elements.
	/// </summary>
	[XmlType(TypeName="CurrentWellAnalysisSetup", Namespace="PyroSmartDO_1_2.xsd")]
	[Serializable()]
	public class CurrentWellAnalysisSetup 
	{
		/// <summary>
		/// Omitted from the XML when null. Uniqueness across wells is not enforced here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="WellNr", DataType="string")]
		public string __WellNr;
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CWellAnalysisSetup), ElementName="WellAnalysisSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
		public CWellAnalysisSetupCollection __WellAnalysisSetupCollection = null;

		/// <summary>Enumerates all elements of this collection.</summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() 
		{ 
			// Every member allocates the list on demand, so an empty setup enumerates as empty.
			return WellAnalysisSetupCollection.GetEnumerator(); 
		}
		/// <summary>Adds an element.</summary>
		public CWellAnalysisSetup Add(CWellAnalysisSetup obj) 
		{ 
			return WellAnalysisSetupCollection.Add(obj); 
		}
		/// <summary>Returns an element.</summary>
		[XmlIgnore]
		public CWellAnalysisSetup this[ int index ] 
		{ 
			get { return WellAnalysisSetupCollection[index]; }
		}
		/// <summary>Returns the number of elements.</summary>
		[XmlIgnore]
		public int Count 
		{ 
			get { return WellAnalysisSetupCollection.Count; }
		}
		/// <summary>Removes all elements.</summary>
		public void Clear() 
		{ 
			WellAnalysisSetupCollection.Clear(); 
		}
		/// <summary>Removes the element at index.</summary>
		public CWellAnalysisSetup Remove( int index ) 
		{ 
			// Lookup by index, then removal by value through the collection's Remove(object).
			CWellAnalysisSetup val = WellAnalysisSetupCollection[index]; 
			WellAnalysisSetupCollection.Remove( val );
			return val;
		}
		public void Remove( object obj ) 
		{ 
			WellAnalysisSetupCollection.Remove( obj );
		}
		[XmlIgnore]
		public string WellNr 
		{
			get
			{
				return __WellNr;
			}
			set
			{
				__WellNr = value;
			}
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public CWellAnalysisSetupCollection WellAnalysisSetupCollection 
		{ 
			get 
			{ 
				if( __WellAnalysisSetupCollection == null ) 
					__WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
				return __WellAnalysisSetupCollection; 
			}
			
			// Null is accepted here. The next read recreates an empty list.
			set { __WellAnalysisSetupCollection = value; }
		}
	}
#endif
}

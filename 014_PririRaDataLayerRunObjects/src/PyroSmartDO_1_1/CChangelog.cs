/*
 * Wraps a list of CChange items that XmlSerializer writes as repeated qualified Change elements
 * directly inside the CChangelog element, with no wrapper element. Every list member goes through
 * ChangeCollection, which allocates the list on first use, so a new changelog with no entries
 * returns 0 from Count and enumerates as empty instead of throwing.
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
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName="CChangelog", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class CChangelog 
	{
		/// <summary>
		/// Public so the serializer can fill it. It stays null until ChangeCollection is first read
		/// or the field is assigned.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CChange), ElementName="Change", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		public CChangeCollection __ChangeCollection = null;
	
		/// <summary>Enumerates all elements of this collection.</summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() 
		{ 
			// The DispId of -4 marks this as the COM enumerator. Being a public GetEnumerator, it
			// also lets C# foreach walk the changelog directly.
			return ChangeCollection.GetEnumerator(); 
		}
		/// <summary>Adds an element.</summary>
		public CChange Add(CChange obj) 
		{ 
			return ChangeCollection.Add(obj); 
		}
		/// <summary>Returns an element.</summary>
		[XmlIgnore]
		public CChange this[ int index ] 
		{ 
			get { return ChangeCollection[index]; }
		}
		/// <summary>Returns the number of elements.</summary>
		[XmlIgnore]
		public int Count 
		{ 
			get { return ChangeCollection.Count; }
		}
		/// <summary>Removes all elements.</summary>
		public void Clear() 
		{ 
			ChangeCollection.Clear(); 
		}
		/// <summary>Removes the element at index.</summary>
		public CChange Remove( int index ) 
		{ 
			// The item is looked up by index first so it can be returned, then removed by value
			// through the collection.
			CChange val = ChangeCollection[index]; 
			ChangeCollection.Remove( val );
			return val;
		}
		public void Remove( object obj ) 
		{ 
			ChangeCollection.Remove( obj );
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public CChangeCollection ChangeCollection 
		{ 
			get 
			{ 
				if( __ChangeCollection == null ) 
					__ChangeCollection = new CChangeCollection();
				return __ChangeCollection; 
			}
			
			set { __ChangeCollection = value; }
		}
	}
}

/*
 * Keeps a list of CComponent items that XmlSerializer writes as repeated qualified Component
 * elements in the PyroSmartDO_1_1.xsd namespace, directly under CSoftwareConfiguration. Add,
 * Count, the indexer, Clear, Remove and enumeration all go through ComponentCollection, which
 * allocates the list on first use.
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
	[XmlType(TypeName="CSoftwareConfiguration", Namespace="PyroSmartDO_1_1.xsd")]
	[Serializable()]
	public class CSoftwareConfiguration 
	{
		/// <summary>
		/// Public for the serializer. While it is null, no Component elements are written, the same
		/// as with an empty list.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(CComponent), ElementName="Component", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		public CComponentCollection __ComponentCollection = null;
	
		/// <summary>Enumerates all elements of this collection.</summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() 
		{ 
			return ComponentCollection.GetEnumerator(); 
		}
		/// <summary>Adds an element.</summary>
		public CComponent Add(CComponent obj) 
		{ 
			return ComponentCollection.Add(obj); 
		}
		/// <summary>Returns an element.</summary>
		[XmlIgnore]
		public CComponent this[ int index ] 
		{ 
			get { return ComponentCollection[index]; }
		}
		/// <summary>Returns the number of elements.</summary>
		[XmlIgnore]
		public int Count 
		{ 
			get { return ComponentCollection.Count; }
		}
		/// <summary>Removes all elements.</summary>
		public void Clear() 
		{ 
			ComponentCollection.Clear(); 
		}
		/// <summary>Removes the element at index.</summary>
		public CComponent Remove( int index ) 
		{ 
			// The index lookup comes first, then removal is by value, and the looked-up item is
			// returned to the caller.
			CComponent val = ComponentCollection[index]; 
			ComponentCollection.Remove( val );
			return val;
		}
		public void Remove( object obj ) 
		{ 
			ComponentCollection.Remove( obj );
		}
		/// <summary>Optional property: Allocates a collection if necessary.</summary>
		[XmlIgnore]
		public CComponentCollection ComponentCollection 
		{ 
			get 
			{ 
				if( __ComponentCollection == null ) 
					__ComponentCollection = new CComponentCollection();
				return __ComponentCollection; 
			}
			
			// Null is accepted. The next read of ComponentCollection swaps in a new empty list, so
			// the other members never see null.
			set { __ComponentCollection = value; }
		}
	}
}

/*
 * Wraps a CComponentCollection and exposes it as a list of components. Enumerate, add, index,
 * count, clear and remove all pass through the ComponentCollection property. That property creates
 * the collection on first use, so none of these calls meets a null. In XML the components appear
 * as repeated Component elements directly inside this element, with no wrapper element.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;


namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[XmlType(TypeName="CSoftwareConfiguration", Namespace="PyroSmartDO_1_1.xsd")]
	[XmlRoot]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSoftwareConfiguration {

		#region Private Member
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		[XmlElement(ElementName="Component", Type=typeof(CComponent), IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
		public CComponentCollection __ComponentCollection;

		#endregion

		#region Accessor methods
		/// <summary>
		/// DispId -4 marks this as the enumerator that COM clients use for iteration. The method
		/// also lets foreach work on this object.
		/// </summary>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return ComponentCollection.GetEnumerator();
		}

		public CComponent Add(CComponent obj)
		{
			return ComponentCollection.Add(obj);
		}
		#endregion

		#region IList pass throughs
		[XmlIgnore]
		public CComponent this[int index] {
			get { return ComponentCollection[index]; }
		}

		[XmlIgnore]
		public int Count {
			get { return ComponentCollection.Count; }
		}

		public void Clear()
		{
			ComponentCollection.Clear();
		}

		/// <summary>
		/// Removes by value after looking up the item at index. If the same item also sits earlier
		/// in the list, that earlier entry is removed instead. An index out of range throws.
		/// </summary>
		public CComponent Remove(int index)
		{
			CComponent tmp = ComponentCollection[index];
			ComponentCollection.Remove(tmp);
			return tmp;
		}

		public void Remove(object obj)
		{
			ComponentCollection.Remove(obj);
		}
		#endregion

		#region XML Helper methods
		[XmlIgnore]
		public CComponentCollection ComponentCollection {
			get {  
				if (__ComponentCollection == null) 
				{
					__ComponentCollection = new CComponentCollection();
				}
				return __ComponentCollection;
			}
			set 
			{ 
				__ComponentCollection = value;
			}
		}
		#endregion
	}
}

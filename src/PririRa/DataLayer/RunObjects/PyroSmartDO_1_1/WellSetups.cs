/*
 * Wraps a CWellSetupCollection so that a WellSetups element holds repeated WellSetup children.
 * Enumeration, Add, indexing, Count, Clear and Remove are forwarded to the collection. Each of
 * them goes through the WellSetupCollection property, which creates the collection on first use,
 * so none of them meets a null collection.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.Serializable()]
	[XmlType(TypeName = "WellSetups", Namespace = "PyroSmartDO_1_1.xsd")]
	public class WellSetups
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "WellSetup", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CWellSetup), Namespace = "PyroSmartDO_1_1.xsd")]
		public CWellSetupCollection __WellSetupCollection;

		/// <summary>
		/// DISPID -4 marks this as the COM enumerator, letting COM clients iterate; C# foreach also
		/// binds to this method.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.WellSetupCollection.GetEnumerator();
		}

		/// <summary>
		/// Returns whatever the collection's Add returns, so the caller gets the stored element
		/// back for chaining.
		/// </summary>
		public CWellSetup Add(CWellSetup obj)
		{
			return this.WellSetupCollection.Add(obj);
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellSetup this[int index]
		{
			get { return this.WellSetupCollection[index]; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public int Count
		{
			get { return this.WellSetupCollection.Count; }
		}

		public void Clear()
		{
			this.WellSetupCollection.Clear();
		}

		public CWellSetup Remove(int index)
		{
			// Removes by object rather than by position: the element is fetched at index first,
			// then removed and returned.
			CWellSetup obj = this.WellSetupCollection[index];
			this.WellSetupCollection.Remove(obj);
			return obj;
		}

		public void Remove(object obj)
		{
			((System.Collections.ArrayList)this.WellSetupCollection).Remove(obj);
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellSetupCollection WellSetupCollection
		{
			get
			{
				if(this.__WellSetupCollection == null)
				{
					this.__WellSetupCollection = new CWellSetupCollection();
				}
				return this.__WellSetupCollection;
			}
			set
			{
				this.__WellSetupCollection = value;
			}
		}
	}
}

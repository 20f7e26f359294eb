/*
 * Holds CVariableRegion objects in order on an ArrayList. The parameterless Add builds a default
 * instance, and the other typed members forward to ArrayList directly.
 */
namespace PririRa.DataLayer.Analysis.CpN_1_0
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;
	// using PyroMark.XMLSerializerUtilities; (nothing here uses it)
	using PririRa.DataLayer;

	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CVariableRegionCollection : System.Collections.ArrayList
	{
		public CVariableRegion Add(CVariableRegion obj)
		{
			base.Add(obj);
			return obj;
		}

		public CVariableRegion Add()
		{
			return Add(new CVariableRegion());
		}

		public void Insert(int index, CVariableRegion obj)
		{
			base.Insert(index, obj);
		}
		
		public void Remove(CVariableRegion obj)
		{
			base.Remove(obj);
		}
		
		/// <summary>
		/// Hides ArrayList's object indexer only when accessed through a reference whose static
		/// type is this class.
		/// </summary>
		public new CVariableRegion this[int index]
		{
			get { return (CVariableRegion) base[index]; }
			set { base[index] = value; }
		}
	}
}

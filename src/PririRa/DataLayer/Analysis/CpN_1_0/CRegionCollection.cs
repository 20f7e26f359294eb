/*
 * Keeps CRegion objects as an ordered ArrayList, exposing typed wrappers that only forward to the
 * base list and cast on read.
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
	public class CRegionCollection : System.Collections.ArrayList
	{
		public CRegion Add(CRegion obj)
		{
			base.Add(obj);
			// Returns its argument, so a caller can add an item and keep a reference to it in one
			// step.
			return obj;
		}

		public CRegion Add()
		{
			return Add(new CRegion());
		}

		public void Insert(int index, CRegion obj)
		{
			base.Insert(index, obj);
		}
		
		public void Remove(CRegion obj)
		{
			base.Remove(obj);
		}
		
		public new CRegion this[int index]
		{
			get { return (CRegion) base[index]; }
			set { base[index] = value; }
		}
	}
}

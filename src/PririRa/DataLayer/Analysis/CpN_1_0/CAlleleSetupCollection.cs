/*
 * Wraps ArrayList as an ordered list of CAlleleSetup objects, with typed add, insert, remove and
 * index access layered over the untyped base storage.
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
	public class CAlleleSetupCollection : System.Collections.ArrayList
	{
		public CAlleleSetup Add(CAlleleSetup obj)
		{
			base.Add(obj);
			return obj;
		}

		public CAlleleSetup Add()
		{
			// Appends a default-constructed instance and returns it so the caller can fill it in
			// place.
			return Add(new CAlleleSetup());
		}

		public void Insert(int index, CAlleleSetup obj)
		{
			base.Insert(index, obj);
		}
		
		public void Remove(CAlleleSetup obj)
		{
			base.Remove(obj);
		}
		
		public new CAlleleSetup this[int index]
		{
			get { return (CAlleleSetup) base[index]; }
			set { base[index] = value; }
		}
	}
}

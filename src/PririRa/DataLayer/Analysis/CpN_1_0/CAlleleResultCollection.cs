/*
 * Holds CAlleleResult objects in insertion order on top of ArrayList. The typed members here wrap
 * base calls, and the indexer casts each stored object back to CAlleleResult on read.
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
	public class CAlleleResultCollection : System.Collections.ArrayList
	{
		public CAlleleResult Add(CAlleleResult obj)
		{
			base.Add(obj);
			return obj;
		}

		public CAlleleResult Add()
		{
			return Add(new CAlleleResult());
		}

		public void Insert(int index, CAlleleResult obj)
		{
			base.Insert(index, obj);
		}
		
		public void Remove(CAlleleResult obj)
		{
			base.Remove(obj);
		}
		
		public new CAlleleResult this[int index]
		{
			// Throws InvalidCastException if inherited untyped members stored some other type
			// here.
			get { return (CAlleleResult) base[index]; }
			set { base[index] = value; }
		}
	}
}

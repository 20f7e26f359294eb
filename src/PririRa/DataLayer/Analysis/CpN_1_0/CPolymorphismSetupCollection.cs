/*
 * Narrows ArrayList's Add, Insert, Remove and indexer to CPolymorphismSetup, giving an ordered
 * list of those objects while the inherited untyped members stay available.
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
	public class CPolymorphismSetupCollection : System.Collections.ArrayList
	{
		public CPolymorphismSetup Add(CPolymorphismSetup obj)
		{
			base.Add(obj);
			return obj;
		}

		public CPolymorphismSetup Add()
		{
			return Add(new CPolymorphismSetup());
		}

		public void Insert(int index, CPolymorphismSetup obj)
		{
			// ArrayList throws ArgumentOutOfRangeException unless index is between 0 and Count. An
			// index equal to Count appends.
			base.Insert(index, obj);
		}
		
		public void Remove(CPolymorphismSetup obj)
		{
			base.Remove(obj);
		}
		
		public new CPolymorphismSetup this[int index]
		{
			get { return (CPolymorphismSetup) base[index]; }
			set { base[index] = value; }
		}
	}
}

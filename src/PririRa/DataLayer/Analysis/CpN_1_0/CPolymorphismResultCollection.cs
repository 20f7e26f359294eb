/*
 * Stores CPolymorphismResult objects in an ArrayList-backed list. Each typed member forwards to
 * the base list, so ordering, growth and equality rules are those of ArrayList.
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
	public class CPolymorphismResultCollection : System.Collections.ArrayList
	{
		public CPolymorphismResult Add(CPolymorphismResult obj)
		{
			base.Add(obj);
			return obj;
		}

		public CPolymorphismResult Add()
		{
			return Add(new CPolymorphismResult());
		}

		public void Insert(int index, CPolymorphismResult obj)
		{
			base.Insert(index, obj);
		}
		
		public void Remove(CPolymorphismResult obj)
		{
			// Removes only the first element that Equals reports as matching, and does nothing if
			// none matches.
			base.Remove(obj);
		}
		
		public new CPolymorphismResult this[int index]
		{
			get { return (CPolymorphismResult) base[index]; }
			set { base[index] = value; }
		}
	}
}

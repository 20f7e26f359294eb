/*
 * Serves as a typed ArrayList of CSequence objects: adds, inserts and removals go straight to the
 * base list, and reads cast back to CSequence.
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
	public class CSequenceCollection : System.Collections.ArrayList
	{
		public CSequence Add(CSequence obj)
		{
			base.Add(obj);
			return obj;
		}

		public CSequence Add()
		{
			return Add(new CSequence());
		}

		public void Insert(int index, CSequence obj)
		{
			base.Insert(index, obj);
		}
		
		public void Remove(CSequence obj)
		{
			base.Remove(obj);
		}
		
		public new CSequence this[int index]
		{
			// Index must be from 0 to Count minus 1, or ArrayList throws
			// ArgumentOutOfRangeException.
			get { return (CSequence) base[index]; }
			set { base[index] = value; }
		}
	}
}

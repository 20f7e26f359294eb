/*
 * Gathers CWarning objects in an ArrayList-backed ordered list whose typed members forward to the
 * base list. The Serializable attribute marks the list for runtime serialization.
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
	public class CWarningCollection : System.Collections.ArrayList
	{
		public CWarning Add(CWarning obj)
		{
			base.Add(obj);
			// A null argument is accepted and stored, and is returned as null.
			return obj;
		}

		public CWarning Add()
		{
			return Add(new CWarning());
		}

		public void Insert(int index, CWarning obj)
		{
			base.Insert(index, obj);
		}
		
		public void Remove(CWarning obj)
		{
			base.Remove(obj);
		}
		
		public new CWarning this[int index]
		{
			get { return (CWarning) base[index]; }
			set { base[index] = value; }
		}
	}
}

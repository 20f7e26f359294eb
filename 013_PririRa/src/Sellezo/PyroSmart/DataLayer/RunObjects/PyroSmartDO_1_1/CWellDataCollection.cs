/*
 * Shadows ArrayList's Add, Insert, Remove and indexer to hold CWellData with typed access. Calls
 * through the base type stay untyped.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWellDataCollection: ArrayList
	{
		new public CWellData Add(CWellData obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public CWellData Add()
		{
			CWellData obj;
			obj = new CWellData();
			return(Add(obj));
		}

		new public void Insert(int index, CWellData obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Removes only the first element equal to obj, and does nothing if no such element is
		/// found.
		/// </summary>
		new public void Remove(CWellData obj)
		{
			base.Remove(obj);
		}

		new public CWellData this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CWellData)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

/*
 * Typed ArrayList of CWellSetup in which the hidden base members are replaced by typed Add,
 * Insert, Remove and indexer.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWellSetupCollection: ArrayList
	{
		new public CWellSetup Add(CWellSetup obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public CWellSetup Add()
		{
			CWellSetup obj;
			obj = new CWellSetup();
			return(Add(obj));
		}

		new public void Insert(int index, CWellSetup obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(CWellSetup obj)
		{
			base.Remove(obj);
		}

		new public CWellSetup this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CWellSetup)(o));
			}
			// Setting replaces the item at index and does not append, so the index must be below
			// Count.
			set 
			{
				base[index] = value;
			}
		}
	}
}

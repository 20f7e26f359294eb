/*
 * Stores CChange items in an ArrayList and hides the untyped Add, Insert, Remove and indexer
 * behind typed versions, so callers get CChange back without casting. Calls made through an
 * ArrayList or IList reference still reach the untyped base members.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CChangeCollection: ArrayList
	{
		new public CChange Add(CChange obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public CChange Add()
		{
			CChange obj;
			obj = new CChange();
			return(Add(obj));
		}

		new public void Insert(int index, CChange obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(CChange obj)
		{
			base.Remove(obj);
		}

		new public CChange this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CChange)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

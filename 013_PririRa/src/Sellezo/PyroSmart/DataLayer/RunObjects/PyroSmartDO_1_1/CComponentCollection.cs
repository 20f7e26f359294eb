/*
 * A typed list of CComponent built on ArrayList, where the `new` members shadow the base ones.
 * Code holding it as a plain ArrayList bypasses the typing.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CComponentCollection: ArrayList
	{
		/// <summary>
		/// Unlike ArrayList.Add, this returns the added item rather than its index, so a call can
		/// be chained.
		/// </summary>
		new public CComponent Add(CComponent obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public CComponent Add()
		{
			CComponent obj;
			obj = new CComponent();
			return(Add(obj));
		}

		new public void Insert(int index, CComponent obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(CComponent obj)
		{
			base.Remove(obj);
		}

		new public CComponent this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CComponent)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

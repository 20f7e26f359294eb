/*
 * ArrayList subclass whose shadowing members give typed CWellInfo access. Use through a base
 * reference returns to untyped behaviour.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWellInfoCollection: ArrayList
	{
		new public CWellInfo Add(CWellInfo obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public CWellInfo Add()
		{
			CWellInfo obj;
			obj = new CWellInfo();
			return(Add(obj));
		}

		/// <summary>
		/// Accepts an index from 0 to Count inclusive. Outside that range ArrayList throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		new public void Insert(int index, CWellInfo obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(CWellInfo obj)
		{
			base.Remove(obj);
		}

		new public CWellInfo this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CWellInfo)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

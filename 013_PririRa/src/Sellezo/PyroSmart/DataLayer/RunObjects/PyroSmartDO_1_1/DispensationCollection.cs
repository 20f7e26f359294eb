/*
 * Typed wrapper over ArrayList for Dispensation items. The shadowing members apply only when it is
 * used through this class's own type.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class DispensationCollection: ArrayList
	{
		new public Dispensation Add(Dispensation obj)
		{
			base.Add(obj);
			return (obj);
		}

		/// <summary>
		/// Appends a new default Dispensation through the typed Add and returns it.
		/// </summary>
		new public Dispensation Add()
		{
			Dispensation obj;
			obj = new Dispensation();
			return(Add(obj));
		}

		new public void Insert(int index, Dispensation obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(Dispensation obj)
		{
			base.Remove(obj);
		}

		new public Dispensation this[int index]
		{
			get 
			{
				object o = base[index];
				return ((Dispensation)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

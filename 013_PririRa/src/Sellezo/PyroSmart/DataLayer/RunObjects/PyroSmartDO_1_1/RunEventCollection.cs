/*
 * A RunEvent list derived from ArrayList with typed Add, Insert, Remove and indexer hiding the
 * base members.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class RunEventCollection: ArrayList
	{
		new public RunEvent Add(RunEvent obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public RunEvent Add()
		{
			RunEvent obj;
			obj = new RunEvent();
			return(Add(obj));
		}

		new public void Insert(int index, RunEvent obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(RunEvent obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Reading casts the stored object to RunEvent, and writing stores the value as given.
		/// </summary>
		new public RunEvent this[int index]
		{
			get 
			{
				object o = base[index];
				return ((RunEvent)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

/*
 * Holds CurrentWellAnalysisSetup items in an ArrayList. Its `new` members return and accept the
 * element type, while base-typed references keep the untyped members.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CurrentWellAnalysisSetupCollection: ArrayList
	{
		/// <summary>
		/// Unlike ArrayList.Add, this returns the item itself rather than its index. A null
		/// argument is stored and returned as null.
		/// </summary>
		new public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public CurrentWellAnalysisSetup Add()
		{
			CurrentWellAnalysisSetup obj;
			obj = new CurrentWellAnalysisSetup();
			return(Add(obj));
		}

		new public void Insert(int index, CurrentWellAnalysisSetup obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(CurrentWellAnalysisSetup obj)
		{
			base.Remove(obj);
		}

		new public CurrentWellAnalysisSetup this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CurrentWellAnalysisSetup)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

/*
 * A CWellAnalysisMethodResult list on top of ArrayList, where each `new` member adds typing to the
 * base operation of the same name. Calls through a base-typed reference skip these wrappers.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWellAnalysisMethodResultCollection: ArrayList
	{
		new public CWellAnalysisMethodResult Add(CWellAnalysisMethodResult obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public CWellAnalysisMethodResult Add()
		{
			CWellAnalysisMethodResult obj;
			obj = new CWellAnalysisMethodResult();
			return(Add(obj));
		}

		new public void Insert(int index, CWellAnalysisMethodResult obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(CWellAnalysisMethodResult obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// The getter casts, so an element of another type placed through the base ArrayList throws
		/// InvalidCastException when it is read here.
		/// </summary>
		new public CWellAnalysisMethodResult this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CWellAnalysisMethodResult)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

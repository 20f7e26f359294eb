/*
 * Typed ArrayList for CWellAnalysisSetup whose shadowing members cast or return the element type.
 * Base members stay reachable through an ArrayList reference.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWellAnalysisSetupCollection: ArrayList
	{
		new public CWellAnalysisSetup Add(CWellAnalysisSetup obj)
		{
			base.Add(obj);
			return (obj);
		}

		/// <summary>
		/// Creates a default CWellAnalysisSetup, appends it and returns it, so the caller can fill
		/// it in place.
		/// </summary>
		new public CWellAnalysisSetup Add()
		{
			CWellAnalysisSetup obj;
			obj = new CWellAnalysisSetup();
			return(Add(obj));
		}

		new public void Insert(int index, CWellAnalysisSetup obj)
		{
			base.Insert(index, obj);
		}

		new public void Remove(CWellAnalysisSetup obj)
		{
			base.Remove(obj);
		}

		new public CWellAnalysisSetup this[int index]
		{
			get 
			{
				object o = base[index];
				return ((CWellAnalysisSetup)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

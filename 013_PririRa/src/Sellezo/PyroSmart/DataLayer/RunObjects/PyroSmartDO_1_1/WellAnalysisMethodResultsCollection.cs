/*
 * Keeps WellAnalysisMethodResults items in an ArrayList and offers typed versions of its core
 * members. The untyped base members remain reachable through an ArrayList reference.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class WellAnalysisMethodResultsCollection: ArrayList
	{
		new public WellAnalysisMethodResults Add(WellAnalysisMethodResults obj)
		{
			base.Add(obj);
			return (obj);
		}

		new public WellAnalysisMethodResults Add()
		{
			WellAnalysisMethodResults obj;
			obj = new WellAnalysisMethodResults();
			return(Add(obj));
		}

		new public void Insert(int index, WellAnalysisMethodResults obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Matching uses the element's Equals, so only the first equal entry is removed and an
		/// absent one is ignored.
		/// </summary>
		new public void Remove(WellAnalysisMethodResults obj)
		{
			base.Remove(obj);
		}

		new public WellAnalysisMethodResults this[int index]
		{
			get 
			{
				object o = base[index];
				return ((WellAnalysisMethodResults)(o));
			}
			set 
			{
				base[index] = value;
			}
		}
	}
}

using System;	
using System.Collections;	
using System.Collections.Generic;	
using System.Xml.Xsl;
using System.Linq;
using PririRa.DataLayer.Analysis.SQA_1_0;
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
	//========================================================================
	// CWellAnalysisMethodResultComparer
	//========================================================================
	public class CWellAnalysisMethodResultComparer : IComparer
	{
		/// <summary>
		/// Compare two CWellAnalysisMethodResult objects
		/// First, compare on type (String.Compare)
		/// Second, compare on Index (integer subtraction)
		/// Third, compare on CreatedDate (date subtraction)
		/// Finally, compare on hash code (integer subtraction)
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(
			object x, 
			object y
			)
		{
			// A non-CWellAnalysisMethodResult argument becomes null here and is ordered like null.
			CWellAnalysisMethodResult WAMR1 = 
				x as CWellAnalysisMethodResult;
			CWellAnalysisMethodResult WAMR2 = 
				y as CWellAnalysisMethodResult;

			// Nulls sort after every real result. Two nulls compare equal.
			if (null == WAMR1 && null == WAMR2)
			{
				return 0;
			}
			if (null == WAMR1)
			{
				return 1;
			}
			if (null == WAMR2)
			{
				return -1;
			}

			// x.Equals() is a virtual equal function while 
			// WAMR1.Equals() isn't.
			if (x.Equals(y))
			{
				return 0;
			}

			if (WAMR1.WellAnalysisResult.AssayType != 
				WAMR2.WellAnalysisResult.AssayType)
			{
				// String.Compare is culture-sensitive, and a null Type sorts before any non-null
				// one.
				return String.Compare(
					WAMR1.WellAnalysisResult.AssayType, 
					WAMR2.WellAnalysisResult.AssayType);
			}
			if (WAMR1.Index != WAMR2.Index)
			{
				// Higher Index comes first. For example, Index 5 against Index 2 gives 2 - 5 = -3,
				// so the 5 sorts first.
				return (WAMR2.Index - WAMR1.Index);
			}
			// Within the same Type and Index, the newer CreatedDate comes first.
			if (WAMR2.CreatedDate > WAMR1.CreatedDate)
			{
				return 1;
			}
			if (WAMR2.CreatedDate < WAMR1.CreatedDate)
			{
				return -1;
			}
			// The last tie-break uses hash codes, so the order among otherwise identical results
			// depends on identity, not on content.
			return (WAMR2.GetHashCode() - WAMR1.GetHashCode());
		}
	}

}

/*
 * Holds an optional overall analysis quality for a result and exposes its warnings, with an empty
 * list standing in when no quality was set.
 */
using System.Collections.Generic;

namespace PririRa.Analysis.Structures
{
	public abstract partial class BaseAnalysisMethodResult
	{
		#region fields
		protected AnalysisQuality m_overallQuality;
		#endregion

		#region constructors
		public BaseAnalysisMethodResult()
		{
		}
		#endregion

		public void SetOverallQuality(AnalysisQuality quality)
		{
			m_overallQuality = quality;
		}

		public List<Warning> GetOverallWarnings()
		{
			if (m_overallQuality != null)
				return m_overallQuality.Warnings;

			// A new list is made on each call, so anything added to it is not kept.
			return new List<Warning>();
		}
	}
}

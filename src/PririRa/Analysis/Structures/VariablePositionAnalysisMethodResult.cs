#region Using Directives

using System.Collections.Generic;

using PririRa.Utils;

#endregion

namespace PririRa.Analysis.Structures
{
	public abstract partial class VariablePositionAnalysisMethodResult : BaseAnalysisMethodResult
	{
		public abstract List<Quality> GetSiteQualites();
		public abstract ResultType GetRegionResultType(int regionIdx);

		/// <summary>
		/// A set overall quality overrides the per-site qualities completely; otherwise they are
		/// counted against the two limits.
		/// </summary>
		public static Quality GetTotalQuality(AnalysisQuality overallQuality, List<Quality> qualities,
			int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
		{
			// If no branch below replaces this object, its Quality reflects the single AddQuality
			// call.
			AnalysisQuality analysisQuality = new AnalysisQuality();

			if (overallQuality != null)
				return overallQuality.Quality;

			int nrPassed = 0;
			int nrChecked = 0;
			int nrFailed = 0;
			int nrNa = 0;
		
			// Findout, how often is each case (Passed, Checked, ...) found
			foreach (Quality q in qualities)
			{
				switch (q)
				{
					case Quality.Passed:
						nrPassed++;
						break;
					case Quality.Checked:
						nrChecked++;
						break;
					case Quality.Failed: // Likelyfailed too
						nrFailed++;
						break;
					case Quality.Na:
						nrNa++;
						break;
					case Quality.Error:
						// A single Error site makes the whole result Error, ignoring the rest.
						return Quality.Error;
				}
			}

			// With limits 1 and 0, one Checked site still gives Passed; two Checked sites give
			// Checked; and one Failed plus one Checked gives Likelyfailed.
			if (nrPassed + nrChecked + nrFailed > 0) // If at least one could be passed, checked,...failed
			{
				if (nrChecked + nrFailed > maximalNrCheckedOrFailedForPassedQuality) // If too much was checked or failed => no passed
				{
					if (nrFailed > maximalNrFailedForCheckedQuality) // Too much failed => failed
						analysisQuality.AddQuality(Quality.Likelyfailed);
					else // else => checked
						analysisQuality.AddQuality(Quality.Checked);
				}
				else // Not too much checked/failed => passed
					analysisQuality.AddQuality(Quality.Passed);
			}
			else // Not in any category => n/a
			{
				// if all sites could not be analyzed, set na
				if (nrNa == qualities.Count)
					analysisQuality = new AnalysisQuality(Quality.Na);
				else // else: invalid
					analysisQuality = new AnalysisQuality(Quality.Invalid);
			}

			return analysisQuality.Quality;
		}

		public Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
		{
			List<Quality> qualities = GetSiteQualites();

			return GetTotalQuality(m_overallQuality, qualities, maximalNrCheckedOrFailedForPassedQuality,
				maximalNrFailedForCheckedQuality);
		}
	}
}

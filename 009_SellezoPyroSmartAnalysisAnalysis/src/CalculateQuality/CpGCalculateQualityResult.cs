/*
 * Builds a flat list of per-CpG quality values from a theoretical histogram, using the histogram
 * kept by the AQ quality result base. Regions are walked in order, and within each CpG region its
 * subsequences are walked in order, so list entry i belongs to the i-th CpG found. A caller can
 * force every entry to one quality instead of the values stored on each site.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
	public class CpGCalculateQualityResult : AQCalculateQualityResult
	{
		#region Construction

		public CpGCalculateQualityResult( TheoreticalHistogram theoreticalHistogram )
			: base( theoreticalHistogram )
		{
		}

		#endregion

		#region Public Methods

		public List<PyroSmart.Utils.Quality> GetCpGQualites()
		{
			// Undefined means no override, so each entry comes from the site's own analysis
			// result.
			return GetCpGQualites( Quality.Undefined );
		}

		public List<PyroSmart.Utils.Quality> GetCpGQualites( PyroSmart.Utils.Quality overridingQuality )
		{
			List<PyroSmart.Utils.Quality> CpGQualities = new List<PyroSmart.Utils.Quality>();

			foreach( SequenceRegion region in TheoreticalHistogram.Regions )
			{
				if( region is CpGRegion )
				{
					CpGRegion cpgReg = (CpGRegion)region;

					foreach( SubSequence subSeq in cpgReg.Sequence.SubSequences )
					{
						PyroSmart.Utils.Quality quality = Quality.Undefined;

						if( subSeq is CpG )
						{
							CpG cpg = (CpG)subSeq;

							// An override other than Undefined wins even over a present analysis
							// result.
							if( overridingQuality != Quality.Undefined )
							{
								quality = overridingQuality;
							}
							else if( cpg.AnalysisResult != null )
							{
								quality = cpg.AnalysisResult.Quality.Quality;
							}
							// Only CpG subsequences add an entry, so other subsequences leave no
							// gap. A CpG with no analysis result and no override still adds
							// Undefined, which keeps the list length equal to the number of CpGs
							// in CpG regions.
							CpGQualities.Add( quality );
						}
					}
				}
			}

			return CpGQualities;
		}
		#endregion
	}
}

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    using System.Collections.Generic;

    using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using PririRa.Analysis.Structures;
    using PririRa.Utils;

	/// <summary>
	/// Contains quality results. These can either be for the entire sequence or
	/// a per polymorphism basis. 
	/// </summary>
    public class AQCalculateQualityResult : VariablePositionCalculateQualityResult
	{
		/// <summary>
        /// Initializes a new instance of the <see cref="AQCalculateQualityResult"/> class.
		/// </summary>
		/// <param name="theoreticalHistogram">The theoretical histogram containing
		/// polymorphisms.</param>
		public AQCalculateQualityResult( TheoreticalHistogram theoreticalHistogram )
            : base( theoreticalHistogram )
		{
		}

		/// <summary>
		/// Gets the qualities ('AvailableForAnalysis', 'Good', 'Marginal', 'PolymorphismsOutOfPhase',
		/// 'SequencePeaksLow', 'PolymorphismsOutsideLinearRange', 'TooFewDispensationsInVariablePosition'
		/// and 'FAIL') for all 'normal' polymorphisms 
		/// in analyzed sequence in their position order.
		/// </summary>
		/// <returns>Qualities in the order specified.</returns>
		public List<Quality> GetPolymorphismQualities()
		{
			// Passing OverridingNone means no override is applied, so each SNP reports its own
			// analysed quality.
			return GetPolymorphismQualities( Quality.OverridingNone );
		}

		/// <summary>
		/// Gets the qualities ('AvailableForAnalysis', 'Good', 'Marginal', 'PolymorphismsOutOfPhase',
		/// 'SequencePeaksLow', 'PolymorphismsOutsideLinearRange', 'TooFewDispensationsInVariablePosition'
		/// and 'FAIL') for all 'normal' polymorphisms 
		/// in analyzed sequence in their position order.
		/// </summary>
		/// <param name="overridingQuality">%Quality that overrides any quality otherwise set, excluding
		/// none quality. If no override should be performed use
		/// <see cref="Quality.OverridingNone"/>.</param>
		/// <returns>Qualities in the order specified.</returns>
		public List<Quality> GetPolymorphismQualities( Quality overridingQuality )
		{
			// One entry is added per SNP, in region and subsequence order. Regions that are not
			// SNPRegions and subsequences that are not SNPs contribute nothing, so indexes line up
			// only with SNPs.
			List<Quality> qualities = new List<Quality>();

			foreach( SequenceRegion region in TheoreticalHistogram.Regions )
			{
				if( region is SNPRegion )
				{
					foreach( SubSequence subSequence in ( (SNPRegion)region ).Sequence.SubSequences )
					{
						// This stays OverridingNone when there is no override and the SNP has no
						// AnalysisResult, so unanalysed SNPs still keep their slot in the list.
						Quality quality = Quality.OverridingNone;
						if( subSequence is SNP )
						{
							SNP polymorphism = (SNP)subSequence;

							// Set the overriding quality, that can be set from above!
							if( overridingQuality != Quality.OverridingNone )
							{
								// The override wins even over an existing analysis result.
								quality = overridingQuality;
							}
							else if( polymorphism.AnalysisResult != null )
							{
								quality = polymorphism.AnalysisResult.Quality.Quality;
							}

							qualities.Add( quality );
						}
					}
				}
			}

			return qualities;
		}
	}
}
